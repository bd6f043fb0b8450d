/*
 * Lets a super-admin or site-admin add or edit a destination category's name and description.
 * Page_Load reads the optional "id" query value into locationCategoryID on every request; on the
 * first request it loads the record when the ID is positive and sets the heading. Submit runs the
 * page validators, including the duplicate-name check keyed by the same ID, and then SaveData
 * writes the text boxes onto the loaded or new record, saves it and redirects to the list with
 * "status=s".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.Utility;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;

namespace LANVOLIO.UI
{
    public partial class AddLocationCategory : System.Web.UI.Page
    {
        #region Variable
        /// <summary>
        /// Zero means a new category. It is set again on each request, postbacks included, so the
        /// validator and SaveData see the same ID as the first load.
        /// </summary>
        int locationCategoryID = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The user is redirected only when they are neither super-admin nor site-admin.
            if (!Helper.Authentication.HasLoggedUserAsSuperAdmin() && !Helper.Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                locationCategoryID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }

            if (!Page.IsPostBack)
            {
                // For example, "Edit" gives "Edit  Destination Category", with the two spaces kept
                // from the format string.
                string heading = "{0}  Destination Category";
                if (locationCategoryID > 0)
                {
                    BindData();              
                     lblHeader.Text = string.Format(heading, "Edit");
                     this.Page.Title = string.Format(heading, "Edit");
                }
                else
                {
                     lblHeader.Text = string.Format(heading, "Add");
                     this.Page.Title = string.Format(heading, "Add");
                }
            }
        }
        #endregion

        #region btnBack click
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListLocationCategory.aspx",false);
        }
        #endregion

        #region btnSubmit click
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveData();
            }
        }
        #endregion

        #region Custom Validation
        protected void cvLocationCategory_ServerValidate(object source, ServerValidateEventArgs args)
        {
            LocationCategoryEntity locCatEntity = new LocationCategoryEntity();
            // Passes the current ID, 0 when adding, along with the entered name.
            bool isDuplicate = locCatEntity.IsDuplicateLocationCategoryName(args.Value, locationCategoryID);
            if (isDuplicate)
            {
                args.IsValid = false;
            }
            else
            {
                args.IsValid = true;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Bind data for editing
        /// </summary>
        private void BindData()
        {
            LocationCategoryEntity locationCategoryEntity = new LocationCategoryEntity();
            // When no category is found, both boxes stay empty.
            DAL.LocationCategory locationCategory = locationCategoryEntity.GetLocationCategoryByID(locationCategoryID);
            if (locationCategory != null)
            {
               txtLocationCategory.Text =  locationCategory.CategoryName;
               txtDescription.Text = locationCategory.Description;
            }

        }

        /// <summary>
        /// Save data
        /// </summary>
        private void SaveData()
        {
            LocationCategoryEntity locationCategoryEntity = new LocationCategoryEntity();
            DAL.LocationCategory locationCategory= null; ;

            //For editing
            if (locationCategoryID > 0)
            {
                // Editing reloads the stored record and stamps UpdatedBy; adding uses Create and
                // stamps CreatedBy.
                locationCategory = locationCategoryEntity.GetLocationCategoryByID(locationCategoryID);
                locationCategory.UpdatedBy = Helper.Authentication.GetLoggedUserID();
            }
            else //for adding new
            {
                locationCategory = locationCategoryEntity.Create();
                locationCategory.CreatedBy = Helper.Authentication.GetLoggedUserID();
            }

            locationCategory.CategoryName = txtLocationCategory.Text.Trim();
            locationCategory.Description = txtDescription.Text.Trim();

            // save data here
            locationCategoryEntity.Save(locationCategory);
            // Passing false lets the request finish instead of ending the response at once.
            Response.Redirect("ListLocationCategory.aspx?status=s", false);
        }

        #endregion
    }
}
