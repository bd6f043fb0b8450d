/*
 * Lets a super admin edit or add a billing profile detail for a device type and location.
 * Page_Load reads the detail ID from the query string on every request. On the first request it
 * fills the form through BindData when that ID is positive, and it wires the client-side Back
 * button to a checked return URL. btnSubmit_Click calls SaveData, which checks From hours against
 * the chosen profile type, copies the form into an entity, saves it through the business layer and
 * redirects to the list page with a success flag.
 */
using System;
using System.Web;
using LANVOLIO.Utility;
using LANVOLIO.BAL;
using LANVOLIO.DAL;

namespace LANVOLIO.UI
    {
    public partial class AddBillingProfileByDeviceTypeandDestinationLocation : System.Web.UI.Page
    {
        /// <summary>
        /// Taken from the "id" query value and left at 0 when that value is absent; SaveData treats
        /// 0 as creating a new detail.
        /// </summary>
        private int billingProfileDetailID;

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs first so that only super admins reach the form; the one-argument
            // Response.Redirect ends the request, so nothing below runs for other users.
            if (!UI.Helper.Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }

            // Parsed on every request, postbacks included, because each request builds a new page
            // instance and SaveData needs the ID to choose between update and create.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            { billingProfileDetailID = Convert.ToInt32(CommonLogic.QueryString("id")); }

            if (!Page.IsPostBack)
            {
                // Only an existing detail gets the edit header and prefilled fields; when the ID
                // is 0 the markup defaults stay.
                if (billingProfileDetailID > 0)
                {
                    lblHeader.Text = "Edit Billing Profile Detail";
                    Page.Title = "Edit Billing Profile Detail";

                    BindData();
                }
                string returnURL = string.Empty;
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    returnURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    // A return URL the helper rejects is blanked, so the Back script gets either
                    // an empty string or a local address.
                    if (!UI.Helper.CommonHelper.IsLocalUrl(returnURL))
                    {
                        returnURL = string.Empty;
                    }
                }

                // JavaScriptStringEncode escapes quotes so the URL stays inside the single-quoted
                // script argument; return false cancels the button's postback.
                btnBack.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(returnURL) + "'); return false;";
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSubmit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        /// <summary>
        /// Handles the Click event of the btnBack control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListBillingProfileByDeviceAndLocation.aspx?dID=" + CommonLogic.QueryString("id") + "&lID=" + CommonLogic.QueryString("id"), false);
        }

        /// <summary>
        /// Saves the data.
        /// </summary>
        private void SaveData()
        {
            bool isValid = true;
            if (Page.IsValid)
            {
                try
                {
                    // Only the exact trimmed text 0 counts as zero. For example, type 2 with 0
                    // fails, type 1 or 3 with 4 fails, and type 2 with 4 or type 1 with 0 passes.
                    // Type values other than 1, 2 and 3 skip these checks.
                    if (Convert.ToString(txtFromHours.Text.Trim()) == "0" && Convert.ToInt32(ddlBillingProfiletype.SelectedItem.Value) == 2)
                    {
                        isValid = false;
                        UI.Helper.CommonHelper.ShowMessage(MessageType.Notification, "From hour should be greater than 0 for Extension profile type.", divMsg, lblMsg);
                    }
                    else if (Convert.ToString(txtFromHours.Text.Trim()) != "0" && Convert.ToInt32(ddlBillingProfiletype.SelectedItem.Value) == 1)
                    {
                        isValid = false;
                        UI.Helper.CommonHelper.ShowMessage(MessageType.Notification, "From hours should be 0 for Regular profile type.", divMsg, lblMsg);
                    }
                    else if (Convert.ToString(txtFromHours.Text.Trim()) != "0" && Convert.ToInt32(ddlBillingProfiletype.SelectedItem.Value) == 3)
                    {
                        isValid = false;
                        UI.Helper.CommonHelper.ShowMessage(MessageType.Notification, "From hours should be 0 for Bonus day profile type.", divMsg, lblMsg);
                    }                    
                    // When any rule above fails, its message is shown and nothing is saved.
                    if (isValid)
                    {
                        BillingProfileDetailEntity billingProfileDetailBAL = new BillingProfileDetailEntity();
                        BillingProfileDetails billingProfileDetail = new BillingProfileDetails();

                        // Editing starts from the stored entity, so fields the form does not set
                        // keep their saved values; only UpdatedBy is stamped here, not CreatedBy.
                        if (billingProfileDetailID > 0)
                        {
                            billingProfileDetail = billingProfileDetailBAL.GetBillingProfileDetailByID(billingProfileDetailID);
                            billingProfileDetail.UpdatedBy = UI.Helper.Authentication.GetLoggedUserID();
                        }
                        if (billingProfileDetailID == 0)
                        {
                            billingProfileDetail.CreatedBy = UI.Helper.Authentication.GetLoggedUserID();
                        }

                        billingProfileDetail.DeviceTypeID = billingProfileDetail.DeviceTypeID;

                        // Non-numeric text makes Convert.ToDecimal throw, and the catch below
                        // shows that as a page message.
                        billingProfileDetail.RegularPrice = Convert.ToDecimal(txtRegularPrice.Text.Trim());
                        billingProfileDetail.CompPrice = Convert.ToDecimal(txtCompPrice.Text.Trim());
                        billingProfileDetail.RewardPoint = Convert.ToDecimal(txtRewardsPoint.Text.Trim());
                        // A dropdown value of 1 means enabled and any other value means disabled,
                        // which matches how BindData maps IsEnable back to "1" or "0".
                        if (Convert.ToInt32(ddlEnabled.SelectedValue) == 1)
                        {
                            billingProfileDetail.IsEnable = true;
                        }
                        else
                        { billingProfileDetail.IsEnable = false; }

                        billingProfileDetail.BillingProfileType = Convert.ToInt32(ddlBillingProfiletype.SelectedValue);
                        billingProfileDetail.IsDispalyOnReservationPortal = chkCustomerReservationPortal.Checked;

                        billingProfileDetail.LocationID = billingProfileDetail.LocationID;
                        billingProfileDetail.Description = txtDescription.Text;

                        billingProfileDetailBAL.Save(billingProfileDetail);
                        // Passing false avoids the ThreadAbortException that ending the response
                        // would raise inside this try, where the catch would show it as an error.
                        Response.Redirect("ListBillingProfileByDeviceAndLocation.aspx?status=s&deviceTypeID=" + billingProfileDetail.DeviceTypeID.ToString() + "&locationID=" + billingProfileDetail.LocationID.ToString(), false);
                    }
                }
                catch (Exception ex)
                {
                    // Shows the exception text in the page message area.
                    UI.Helper.CommonHelper.ShowMessage(MessageType.Notification, ex.Message, divMsg, lblMsg);
                }
            }
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        private void BindData()
        {
            BillingProfileDetailEntity billingProfileDetailBAL = new BillingProfileDetailEntity();
            // Prices, description, flags and type come from the detail, while item name and
            // From/To hours come from its parent billing profile. SaveData's From hours check
            // therefore sees the parent's value unless the user changes it.
            BillingProfileDetails billingProfileDetail = billingProfileDetailBAL.GetBillingProfileDetailByID(billingProfileDetailID);
            BillingProfileEntity billingProfileBAL = new BillingProfileEntity();
            if (billingProfileDetail != null)
            {
                BillingProfile billingProfile = billingProfileBAL.GetBillingProfileByID((long)billingProfileDetail.BillingProfileID);
                txtItemName.Text = billingProfile.ItemName;
                txtFromHours.Text = Convert.ToString(billingProfile.FromHour);
                txtToHours.Text = Convert.ToString(billingProfile.ToHour);
                txtDescription.Text = billingProfileDetail.Description;
                txtRegularPrice.Text = Convert.ToString(billingProfileDetail.RegularPrice);
                txtCompPrice.Text = Convert.ToString(billingProfileDetail.CompPrice);
                txtRewardsPoint.Text = Convert.ToString(billingProfileDetail.RewardPoint);
                // Both assigned strings must match list items in the markup, or the dropdown
                // throws.
                ddlEnabled.SelectedValue = billingProfileDetail.IsEnable == true ? "1" : "0";
                ddlBillingProfiletype.SelectedValue = Convert.ToString(billingProfileDetail.BillingProfileType);
                chkCustomerReservationPortal.Checked = billingProfileDetail.IsDispalyOnReservationPortal;
            }
        }
    }
}
