/*
 * Creates or edits the receipt template for one location, chosen by the locationID and tc query
 * values. Page_Load parses these values on every request, so the click handlers can use them too.
 * On the first load an existing template is shown, or the default template for that code can be
 * imported. The template HTML is read straight from the posted form and saved as an update or as a
 * new LocationReceiptTemplate record.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using System.IO;

namespace LANVOLIO.UI
{
    public partial class AddReceiptTemplate : System.Web.UI.Page
    {
        /// <summary>
        /// Page objects are created anew for each request, so these fields hold only what Page_Load
        /// parsed from the query string this time; templateCode stays 0 when tc is absent.
        /// </summary>
        private int locationID;
        private int templateCode = 0;
        /// <summary>
        /// Template HTML loaded for the current request; it is set only by BindData or the import
        /// button and is otherwise null.
        /// </summary>
        protected string htmlTemplateValue { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every request, so a message from an earlier postback does not carry over.
            divMsg.Visible = false;

            // Site users, drivers and site admins are sent away; this Redirect overload ends the
            // response, so nothing below runs for them.
            if (Helper.Authentication.HasLoggedUserAsSiteUser() || Helper.Authentication.HasLoggedUserAsDriver() || Helper.Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            if (!String.IsNullOrEmpty(CommonLogic.QueryString("locationID")))
            {
                // Convert.ToInt32 throws FormatException for a value that is present but not
                // numeric.
                locationID = Convert.ToInt32(CommonLogic.QueryString("locationID"));
                SetHeaderMessage();
            }

            if (!String.IsNullOrEmpty(CommonLogic.QueryString("tc")))
            {
                templateCode = Convert.ToInt32(CommonLogic.QueryString("tc"));
            }
            if (!Page.IsPostBack)
            {
                // Existing content is loaded only on the first load when tc is above 0; on
                // postbacks the posted values are kept instead of being reloaded.
                if (templateCode > 0)
                {
                    //edit mode
                    BindData();
                }
                Page.Title = "Receipt Template";
            }
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        protected void btnImportDefaultReceipt_Click(object sender, EventArgs e)
        {
            LANVOLIO.BAL.ReceiptTemplateEntity receiptTemplateEntity = new LANVOLIO.BAL.ReceiptTemplateEntity();
            LocationReceiptTemplateEntity locationReceiptTemplateEntity = new LocationReceiptTemplateEntity();
            // The location's own record is used only for its name, and only when the name box is
            // empty.
            LANVOLIO.DAL.LocationReceiptTemplate locationReceiptTemplate = locationReceiptTemplateEntity.GetLocationReceiptTemplateData(locationID, templateCode );

            if (locationReceiptTemplate != null)
            {
                if (String.IsNullOrEmpty(txtTemplateName.Text.Trim()))
                    txtTemplateName.Text = locationReceiptTemplate.TemplateName;
            }

            // The default template for the same code comes second, so its name fills the box only
            // if it is still empty. Its content always replaces htmlTemplateValue, e.g. a location
            // name "Front" with a default named "Standard" keeps "Front" but shows the default
            // HTML.
            LANVOLIO.DAL.ReceiptTemplate receiptTemplate = receiptTemplateEntity.GetReceiptTemplateByTemplateCode(templateCode);
            if (receiptTemplate != null)
            {
                if (String.IsNullOrEmpty(txtTemplateName.Text.Trim()))
                    txtTemplateName.Text = receiptTemplate.TemplateName;
                htmlTemplateValue = receiptTemplate.TemplateContent;

            }
        }
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListReceiptTemplate.aspx?locationID=" + locationID.ToString());
        }

        private void BindData()
        {
            LocationReceiptTemplateEntity objEntity = new LocationReceiptTemplateEntity();
            LANVOLIO.DAL.ReceiptWithLocationTemplateContent obj = objEntity.GetReceiptWithLocationTemplateContent(locationID, templateCode);
            if (obj != null)
            {
                txtTemplateName.Text = obj.TemplateName;
                htmlTemplateValue = obj.TemplateContent;

            }
        }

        private void SaveData()
        {
            // The HTML is read from the raw posted field rather than from a server control, so an
            // absent or empty field stops the save with a message.
            string htmlValue = Convert.ToString(Request.Form["taHTMLTemplate"]);

            if (String.IsNullOrEmpty(htmlValue))
            {
                Helper.CommonHelper.ShowMessage(MessageType.Failure, "Template content is required!", divMsg, lblMsg);
                return;
            }

            LocationReceiptTemplateEntity locationTemplateEntity = new LocationReceiptTemplateEntity();
            // Works as an upsert: an existing record for this location and code gets UpdatedBy,
            // and a new one gets CreatedBy. Both cases then receive the same name, content and
            // keys.
            LANVOLIO.DAL.LocationReceiptTemplate obj = locationTemplateEntity.GetLocationReceiptTemplateData(locationID, templateCode);
            if (obj != null)
            {
                obj.UpdatedBy = Helper.Authentication.GetLoggedUserID();
            }
            else
            {
                obj = locationTemplateEntity.Create();
                obj.CreatedBy = Helper.Authentication.GetLoggedUserID();
            }
            obj.TemplateName = txtTemplateName.Text.Trim();
            obj.TemplateContent = htmlValue;
            obj.TemplateCode = templateCode;
            obj.LocationID = locationID;
            locationTemplateEntity.Save(obj);

            // Passing false lets the request finish, and status=s and the location go back to the
            // list.
            Response.Redirect("ListReceiptTemplate.aspx?status=s&locationID=" + locationID.ToString(), false);
        }


        public void SetHeaderMessage()
        {
            LocationEntity objLocationRepo = new LocationEntity();
            LANVOLIO.DAL.Location objLocation = new LANVOLIO.DAL.Location();
            // The new Location created above is replaced by this lookup, and the header changes
            // only when a location is found, e.g. "Main St" gives Edit Receipt Template For "Main
            // St".
            objLocation = objLocationRepo.GetByLocationID(locationID);
            if (objLocation != null)
            {
                lblHeader.Text = String.Format("Edit Receipt Template For \"{0}\"", objLocation.LocationName);
            }
        }
    }
}
