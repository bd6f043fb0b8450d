/*
 * Lets staff choose which device types an accessory type is restricted to, identified by the
 * restrictedFor query value. Page_Load turns away site users and drivers, reads that ID, sets the
 * header and, on first load, fills the repeater with device types and points the Cancel button at
 * a return URL that IsLocalUrl has checked. Saving joins the device type IDs of the checked rows
 * into one comma-separated string. It passes that string with the ID to
 * AccessoryTypeRestrictionEntity, then shows a success message or the exception message.
 */
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ManageDeviceRestriction : System.Web.UI.Page
    {
        /// <summary>
        /// Read from the query string on every request, because a page instance does not survive
        /// between postbacks, and SaveData relies on it.
        /// </summary>
        private int restrictedFor;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Authentication.HasLoggedUserAsSiteUser() || Authentication.HasLoggedUserAsDriver())
            {
                Response.Redirect("NoAccess.aspx");
            }

            // Hidden on each request, so a message that SaveData sets appears only in the response
            // to that save.
            divMsg.Visible = false;

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("restrictedFor")))
            {
                restrictedFor = Convert.ToInt32(CommonLogic.QueryString("restrictedFor"));

                SetHeaderMessage();
            }

            // Copied into a hidden field so that BindDeviceType reads the ID from the control.
            hfrestrictedFor.Value = CommonLogic.QueryString("restrictedFor");

            if (!Page.IsPostBack)
            {
                BindDeviceType();

                string returnURL = string.Empty;
                // An explicit returnURL takes precedence over the referrer. It is URL-decoded and
                // then dropped if IsLocalUrl rejects it, which leaves Cancel with an empty target.
                if (!String.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    returnURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (!IsLocalUrl(returnURL))
                    {
                        returnURL = string.Empty;
                    }
                }
                else if (Request.UrlReferrer != null)
                {
                    // With no returnURL, the stored last search URL is reused only when it
                    // contains the referring page's file name, for example a referrer ending in
                    // ListAccessoryType.aspx matching a stored search URL for that page.
                    var PrevUrl = System.IO.Path.GetFileName(Request.UrlReferrer.AbsolutePath);
                    var LastSearchUrl = CommonLogic.GetSessionValue("LastSearchURL");
                    if (LastSearchUrl.Contains(PrevUrl))
                    {
                        returnURL = LastSearchUrl;
                    }
                }
                // The URL is JavaScript-string encoded because it sits inside a quoted script
                // literal, and return false stops the button from posting back.
                btnCancel.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(returnURL) + "'); return false;";
            }
        }

        /// <summary>
        /// Accepts relative paths and absolute http or https URLs whose host matches the current
        /// request's host. Any string that fails to parse returns false.
        /// </summary>
        private bool IsLocalUrl(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri))
            {
                return false;
            }
            if (!uri.IsAbsoluteUri)
            {
                string trimmed = url.TrimStart();
                // Relative strings starting with //, /\ or \ are refused because browsers can
                // resolve them to another host, while Search.aspx or /Search.aspx pass.
                return !trimmed.StartsWith("//") && !trimmed.StartsWith("/\\") && !trimmed.StartsWith("\\");
            }
            return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void BindDeviceType()
        {
            AccessoryTypeRestrictionEntity accessoryTypeRestrictionEntity = new AccessoryTypeRestrictionEntity();
            var deviceTypeRestrictionModel = accessoryTypeRestrictionEntity.GetAssociatedDeviceTypeOnAccessory(Convert.ToInt32(hfrestrictedFor.Value));

            if (deviceTypeRestrictionModel != null && deviceTypeRestrictionModel.Count > 0)
            {
                rptDeviceTypeList.DataSource = deviceTypeRestrictionModel;
                rptDeviceTypeList.DataBind();
            }
        }

        private void SaveData()
        {
            try
            {
                // Checked rows are joined in repeater order, so checking the rows holding IDs 3
                // and 7 gives 3,7. With nothing checked, an empty string is sent.
                StringBuilder ids = new StringBuilder();

                foreach (RepeaterItem item in rptDeviceTypeList.Items)
                {
                    CheckBox chkDeviceType = item.FindControl("chkDeviceType") as CheckBox;
                    HiddenField hfDeviceTypeID = item.FindControl("hfDeviceTypeID") as HiddenField;

                    if (chkDeviceType.Checked)
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(ids)))
                        {
                            ids.Append(Convert.ToString(hfDeviceTypeID.Value));
                        }
                        else
                        {
                            ids.Append("," + Convert.ToString(hfDeviceTypeID.Value));
                        }
                    }
                }

                AccessoryTypeRestrictionEntity accessoryTypeRestrictionEntity = new AccessoryTypeRestrictionEntity();
                // The whole selection goes in a single call, keyed by the accessory type ID read
                // from the query string.
                accessoryTypeRestrictionEntity.AssociatedAccessoryDeviceTypeRestrictionInsertNDelete(restrictedFor, Convert.ToString(ids));
                CommonHelper.ShowMessage(MessageType.Success, "Your changes have been saved.", divMsg, lblMsg);
            }
            catch (Exception ex)
            {
                // The exception's own message is shown in the same message area used for success.
                CommonHelper.ShowMessage(MessageType.Error, ex.Message, divMsg, lblMsg);
            }
        }

        public void SetHeaderMessage()
        {
            AccessoryTypeRestrictionEntity accessoryTypeRestrictionEntity = new AccessoryTypeRestrictionEntity();
            var accessoryName = accessoryTypeRestrictionEntity.GetAccessoryNameToRestrictByID(restrictedFor);
            lblHeader.Text = String.Format("{0} Type Restriction For \"{1}\" by Device Type", "Accessory", accessoryName);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Passing false lets the rest of the request finish instead of ending the response at
            // once.
            Response.Redirect("ListAccessoryType.aspx", false);
        }
    }
}
