/*
 * Serves the billing profile form for super administrators and either edits the profile chosen by
 * the id query value or adds a new one. Edit mode loads the item name, the hour range and the
 * active flag into the controls, and the status list uses 1 for active and 2 for inactive. On
 * submit, one custom validator checks the item name for duplicates. Another asks
 * BillingProfileEntity whether the from-to hour range is available and shows any message it
 * returns. SaveData then writes the profile, stamping the current user as creator or updater, and
 * redirects to the list.
 */
using LANVOLIO.UI.Helper;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.Utility;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Xml.Serialization;

namespace LANVOLIO.UI
{
    public partial class AddBillingProfile : System.Web.UI.Page
    {
        private int billingID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the response, so non-super-administrators
            // go no further.
            if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // Read on every request, because the validators and SaveData all need the id on
            // postback too.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                billingID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }
            if (!Page.IsPostBack)
            {

                if (billingID > 0)
                {
                    BindData();

                    lblHeader.Text = "Edit Billing Profile";
                    Page.Title = "Edit Billing Profile";
                }
                else
                {
                    lblHeader.Text = "Add Billing Profile";
                    Page.Title = "Add Billing Profile";
                }


                string referenceURL = string.Empty;
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    referenceURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (!CommonHelper.IsLocalUrl(referenceURL))
                    {
                        referenceURL = string.Empty;
                    }
                }

                btnBack.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(referenceURL) + "'); return false;";
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListBillingProfile.aspx", false);
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        protected void cvDuplicateItemName_ServerItemNameValidate(object sender, ServerValidateEventArgs e)
        { 
            // Reads the name box directly, trimmed, and sends it with the current id, which is
            // zero when adding.
            if (new BillingProfileEntity().IsDuplicateItemName(txtItemName.Text.Trim(),billingID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }


        }

        private void BindData()
        {
            var BillingProfile = new BillingProfileEntity().GetBillingProfileByID(billingID);
            if (BillingProfile != null)
            {
                txtItemName.Text = BillingProfile.ItemName;
                txtFromHours.Text = Convert.ToString(BillingProfile.FromHour);
                txtToHours.Text = BillingProfile.ToHour.ToString();

                ddlBillingProfileActiveStatus.ClearSelection();
                // Maps the flag to the list values: true selects 1 and false selects 2.
                // ClearSelection runs first because a single-select list throws when two items end
                // up selected.
                ddlBillingProfileActiveStatus.Items.FindByValue(BillingProfile.IsActive ? "1" : "2").Selected = true;
            }
        }

        private void SaveData()
        {
            BillingProfileEntity billingProfileEntity = new BillingProfileEntity();
            LANVOLIO.DAL.BillingProfile billingProfile;

            if (billingID > 0)
            {
                billingProfile = billingProfileEntity.GetBillingProfileByID(billingID);
                billingProfile.UpdatedBy = Authentication.GetLoggedUserID();
            }
            else
            {
                billingProfile = billingProfileEntity.Create();
                billingProfile.CreatedBy = Authentication.GetLoggedUserID();
            }

            billingProfile.ItemName = txtItemName.Text.Trim();     
            // Each hour box is parsed as a 16-bit integer and then widened to int?. Text outside
            // -32768 to 32767 throws OverflowException, and non-numeric text throws
            // FormatException.
            billingProfile.ToHour = (int?)Convert.ToInt16(txtToHours.Text);
            billingProfile.FromHour = (int?)Convert.ToInt16(txtFromHours.Text);
            int status = Convert.ToInt32(ddlBillingProfileActiveStatus.SelectedValue);
            // Only status 1 gives true. For example, 2 passes the greater-than-zero test, fails
            // the equals-1 test and stores false; 0 or a negative value also gives false.
            billingProfile.IsActive = (status) > 0 ? status == 1 ? true : false : false;
            billingProfileEntity.Save(billingProfile);
            Response.Redirect("ListBillingProfile.aspx?status=s", false);
        }

        protected void cvHoursAvailability_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // The call returns error text when the name and hour range conflict with existing
            // data; a null or empty result means the range is accepted. The returned text replaces
            // the validator's ErrorMessage, so the callout shows the specific reason.
            string errorMessage = new BillingProfileEntity().CheckBillingProfileAvailability(txtItemName.Text.Trim(), Convert.ToInt16(txtFromHours.Text), Convert.ToInt16(txtToHours.Text),billingID);

            if (!string.IsNullOrEmpty(errorMessage))
            {
                cvHoursAvailability.ErrorMessage = errorMessage;
                args.IsValid = false;
            }
            else
            {
                args.IsValid = true;
            }
        }
    }
}
