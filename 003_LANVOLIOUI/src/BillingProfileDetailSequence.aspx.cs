/*
 * Lists billing profile detail rows for the logged-in user, scoped by the dID and lID query
 * values, and saves a new display order for them. The repeater is bound from the business layer on
 * the first request. The save handler reads a comma-separated ID list from a hidden field and
 * turns each position into a 1-based order. It writes all pairs in one call, rebinds the repeater
 * and then registers a startup script that calls the client function closeWindow(). Super-admin
 * status is looked up on each call and passed with the user ID to both the read and the write.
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
    /// Class for BillingProfileDetailSequence.
    /// </summary>
    public partial class BillingProfileDetailSequence : System.Web.UI.Page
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
            // The list is bound only on the first request, so a postback does not reload it before
            // the click handler runs; the save handler rebinds on its own after writing.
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
            // This flag goes with the logged-in user's ID into the write call below.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                isSuperAdmin = true;
            }

            // The browser posts this hidden value back; it holds profile IDs separated by commas,
            // in the order they should be shown.
            string sequence = hfBillingProfileSequence.Value;
            // An empty value skips the write, the rebind and the close script, so the page stays
            // open and unchanged.
            if (!string.IsNullOrEmpty(sequence))
            {
                string[] billingProfileArray = sequence.Split(',');
                StringBuilder billingDisplaySequence = new StringBuilder();

                for (int i = 0; i < billingProfileArray.Length; i++)
                {
                    // The order is the 1-based position in the posted list, so the order of the
                    // IDs alone defines the sequence.
                    string displayOrder = (i + 1).ToString();
                    string billingID = Convert.ToString(billingProfileArray[i]);

                    // The builder is empty only before the first append, so "#" separates pairs
                    // but never leads. For "7,3,9" the result is "7,1#3,2#9,3".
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
                BillingProfileDetailEntity billingBL = new BillingProfileDetailEntity();
                // The whole "id,order#id,order" string is sent in a single call, not one call per
                // profile.
                billingBL.SetBillingProfileDetailDisplaySequence(isSuperAdmin, Authentication.GetLoggedUserID(), finalString);

                // Get updated data
                GetBillingData();

                // This script is registered after the rebind, so the response carries the
                // refreshed list and then runs closeWindow() on load.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "closeWindow();", true);
            }
        }

        /// <summary>
        /// Gets the billing data.
        /// </summary>
        public void GetBillingData()
        {
            // Get data
            BillingProfileDetailEntity billingBL = new BillingProfileDetailEntity();

            bool isSuperAdmin = false;
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                isSuperAdmin = true;
            }

            // dID and lID go through Convert.ToInt32, so a null value becomes 0 and a non-numeric
            // one throws FormatException before any data is read.
            List<GetBillingProfileDetailDisplaySequence> lstgetBillingProfiles = billingBL.GetBillingProfileDetailDisplaySequence(isSuperAdmin, Authentication.GetLoggedUserID(), Convert.ToInt32(CommonLogic.QueryString("dID")), Convert.ToInt32(CommonLogic.QueryString("lID")));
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

            // This walks the items in bound order. Each item must hold a Literal named
            // ltrBillingID with integer text, or the cast or the conversion fails.
            foreach (RepeaterItem item in rptBillingProfile.Items)
            {
                // Get control
                int billingID = Convert.ToInt32((item.FindControl("ltrBillingID") as Literal).Text);

                // This uses the same first-pair check as the save handler but a query-string-like
                // form: IDs 7 and 3 give "billingProfileID=7,1&billingProfileID=3,2".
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
