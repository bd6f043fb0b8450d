/*
 * Serves a form that adds a new accessory type or edits an existing one, and only super or site
 * administrators can use it. The id query value picks the record. On first load a positive id
 * fills the name and description boxes from the stored type, and zero means add. On submit a
 * custom validator checks the name against existing types. SaveData writes only when every
 * validator passed, then sends the user back to the list with status=s.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddAccessoryType : System.Web.UI.Page
    {
        private int accessoryTypeID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the response, so a user who lacks both
            // roles never reaches the code below.
            if (!Authentication.HasLoggedUserAsSuperAdmin() && !Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // Read on every request, postbacks included, because the field lasts only for one page
            // instance and the validator and SaveData both depend on it. A non-numeric id makes
            // Convert.ToInt32 throw FormatException.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                accessoryTypeID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }
            if (!Page.IsPostBack)
            {
                Page.Title = "Accessory Type - " + CommonLogic.GetConfigValue("LANVOLIOTitle");

                if (accessoryTypeID > 0)
                {
                    BindData();
                    lblHeader.Text = "Edit Accessory Type";
                    Page.Title = "Edit Accessory Type";
                }
                else
                {
                    lblHeader.Text = "Add Accessory Type";
                    Page.Title = "Add Accessory Type";
                }

            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListAccessoryType.aspx", false);
        }

        protected void cusCustom_ServerAccessoryTypeNameValidate(object sender, ServerValidateEventArgs e)
        {

            // The typed name is passed with the current id, which is zero when a new type is being
            // added.
            if (new AccessoryTypeEntity().IsDuplicateAccessoryTypeName(e.Value, accessoryTypeID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        private void BindData()
        {
            AccessoryTypeEntity accessoryTypeEntity = new AccessoryTypeEntity();
            var accessoryType = accessoryTypeEntity.GetAccessoryTypeByID(accessoryTypeID);
            if (accessoryType != null)
            {
                txtAccessoryTypeName.Text = accessoryType.AccessoryTypeName;
                txtDescription.Text = accessoryType.Description;
            }
        }

        private void SaveData()
        {
            AccessoryTypeEntity accessoryTypeEntity = new AccessoryTypeEntity();
            AccessoryType accessoryType = accessoryTypeEntity.Create();
            // For an edit, the loaded record replaces the fresh entity from Create, so Save
            // receives the stored row carrying the new name and description.
            if (accessoryTypeID > 0)
            {
                accessoryType = accessoryTypeEntity.GetAccessoryTypeByID(accessoryTypeID);
            }
            accessoryType.AccessoryTypeName = txtAccessoryTypeName.Text.Trim();
            accessoryType.Description = txtDescription.Text.Trim();
            accessoryTypeEntity.Save(accessoryType);
            Response.Redirect("ListAccessoryType.aspx?status=s", false);
        }
    }
}
