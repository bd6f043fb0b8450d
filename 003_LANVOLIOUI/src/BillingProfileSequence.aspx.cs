/*
 * Lists the logged-in user's billing profiles and saves a new display order for them, with no
 * query-string scoping. The repeater is bound only on the first request. On save, a
 * comma-separated ID list from a hidden field becomes "id,order" pairs joined by "#", and they are
 * written in one call. The page then rebinds and registers a startup script that calls
 * closeWindow(). Super-admin status is checked on every read and write and passed along with the
 * user ID.
 */
namespace LANVOLIO.UI
{
    using LANVOLIO.BAL;
    using LANVOLIO.UI.Helper;
    using LANVOLIO.Utility;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using LANVOLIO.DAL;

    /// <summary>
    /// Class for BillingProfileSequence.
    /// </summary>
    public partial class BillingProfileSequence : System.Web.UI.Page
    {
        /// <summary>
        /// Declaration of encodedQueryStringData.
        /// </summary>
        public static string encodedQueryStringData = string.Empty;

        /// <summary>
        /// Declaration of reArrangeSequenceDate.
        /// </summary>
        public string reArrangeSequenceDate = string.Empty;

        /// <summary>
        /// Page_Loads the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding is skipped on postbacks, so the click handler runs against the list as it
            // was and rebinds only after the write.
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")))
                {
                    if (CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                    {
                    }
                }

                this.GetBillingData();
            }
        }

        /// <summary>
        /// BTNs the save billing sequence_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btnSaveBillingSequence_Click(object sender, EventArgs e)
        {
            bool isSuperAdmin = false;
            // The super-admin flag is worked out per call, not stored on the page.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                isSuperAdmin = true;
            }

            // The browser posts this hidden field back with the profile IDs, separated by commas,
            // in their new order.
            string sequence = hfBillingProfileSequence.Value;
            // With an empty value nothing is written, rebound or closed.
            if (!string.IsNullOrEmpty(sequence))
            {
                string[] billingProfileArray = sequence.Split(',');
                StringBuilder billingDisplaySequence = new StringBuilder();

                for (int i = 0; i < billingProfileArray.Length; i++)
                {
                    // The order comes from the position alone: the first ID gets 1, the second 2,
                    // and so on.
                    string displayOrder = (i + 1).ToString();
                    string billingID = Convert.ToString(billingProfileArray[i]);

                    // "#" is added only once the builder already holds a pair. For "4,12" the
                    // string becomes "4,1#12,2".
                    if (string.IsNullOrEmpty(Convert.ToString(billingDisplaySequence)))
                    {
                        billingDisplaySequence.Append(billingID + "," + displayOrder);
                    }
                    else
                    {
                        billingDisplaySequence.Append("#" + billingID + "," + displayOrder);
                    }
                }

                // Get final string
                string finalString = Convert.ToString(billingDisplaySequence);

                // Update Query
                BillingProfileEntity billingBL = new BillingProfileEntity();
                // All pairs go to the business layer together, with the super-admin flag and the
                // user ID.
                billingBL.SetBillingProfileDisplaySequence(isSuperAdmin, Authentication.GetLoggedUserID(), finalString);

                // Get updated data
                GetBillingData();

                // The close script runs only after a successful write and the rebind that follows
                // it.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "closeWindow();", true);
            }
        }

        /// <summary>
        /// Gets the billing data.
        /// </summary>
        public void GetBillingData()
        {
            // Get data
            BillingProfileEntity billingBL = new BillingProfileEntity();

            bool isSuperAdmin = false;
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                isSuperAdmin = true;
            }

            // This is the same lookup as on the detail page but keyed only by the super-admin flag
            // and the user ID, so every profile visible to that user is listed.
            List<GetBillingProfileDisplaySequence> lstgetBillingProfiles = billingBL.GetBillingProfileDisplaySequence(isSuperAdmin, Authentication.GetLoggedUserID());
            rptBillingProfile.DataSource = lstgetBillingProfiles;
            rptBillingProfile.DataBind();
        }

        /// <summary>
        /// Gets the newly arrange billing profile sequence.
        /// </summary>
        /// <returns>Returns the string variable.</returns>
        public string GetNewlyArrangeBillingProfileSequence()
        {
            int displayOrder = 1;
            StringBuilder billingOrderDisplay = new StringBuilder();

            // Each repeater item must contain a Literal ltrBillingID whose text parses as an
            // integer. Numbering follows the order in which items were bound.
            foreach (RepeaterItem item in rptBillingProfile.Items)
            {
                // Get control
                int billingID = Convert.ToInt32((item.FindControl("ltrBillingID") as Literal).Text);

                // The first pair has no "&". Items with IDs 4 and 12 give
                // "billingProfileID=4,1&billingProfileID=12,2". An empty repeater returns an empty
                // string.
                if (string.IsNullOrEmpty(Convert.ToString(billingOrderDisplay)))
                {
                    billingOrderDisplay.Append("billingProfileID=" + billingID.ToString() + "," + displayOrder.ToString());
                }
                else
                {
                    billingOrderDisplay.Append("&billingProfileID=" + billingID.ToString() + "," + displayOrder.ToString());
                }

                displayOrder++;
            }

            return billingOrderDisplay.ToString();
        }
    }
}
