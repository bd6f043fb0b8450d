/*
 * Displays a set of order counts that are all passed in the query string; the page does no data
 * access of its own. Each named parameter is converted to a number and written as text into its
 * matching span, so the page that opens this one decides every value shown. It runs on every
 * request, not only the first load.
 */
using LANVOLIO.Utility;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace LANVOLIO.UI
{
    /// <summary>
    /// Class ShowOrderCount.
    /// Implements the <see cref="System.Web.UI.Page" />
    /// </summary>
    /// <seealso cref="System.Web.UI.Page" />
    public partial class ShowOrderCount : Page
    {
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Convert.ToInt32 returns 0 for a missing parameter, so absent counts show as 0.
            // Non-numeric text throws FormatException, and values outside the int range throw
            // OverflowException, even though each result is stored in a long.
            long totalOrder = Convert.ToInt32(Request.QueryString["TotalOrder"]);
            long totalCompanyOrder = Convert.ToInt32(Request.QueryString["CompanyOrder"]);
            long totalCashOrder = Convert.ToInt32(Request.QueryString["CashOrder"]);
            long totalBonusOrder = Convert.ToInt32(Request.QueryString["BonusOrder"]);
            long totalServiceRecoveryOrder = Convert.ToInt32(Request.QueryString["ServiceRecoveryOrder"]);
            long totalCreditCardOrder = Convert.ToInt32(Request.QueryString["CreditCardOrder"]);
            long totalMMSPortalOrder = Convert.ToInt32(Request.QueryString["MMSPortalOrder"]);
            long totalCashPortalOrder = Convert.ToInt32(Request.QueryString["CashPortalOrder"]);
            long totalCompPortalOrder = Convert.ToInt32(Request.QueryString["CompPortalOrder"]);
            long totalCancelledOrder = Convert.ToInt32(Request.QueryString["CancelledOrder"]);
            long totalDeclinedOrder = Convert.ToInt32(Request.QueryString["DeclinedOrder"]);
            long totalHeldOrder = Convert.ToInt32(Request.QueryString["HeldOrder"]);
            long totalExtraOrder = Convert.ToInt32(Request.QueryString["ExtraOrder"]);
            // The two equipment type counts are read the same way as the order counts and also
            // default to 0.
            long totalHDSEqType = Convert.ToInt32(Request.QueryString["HDSEqType"]);
            long totalSTDSEqType = Convert.ToInt32(Request.QueryString["STDSEqType"]);
            // This count reads the BonusAndCreditCardOrder parameter, whose name differs from the
            // span it fills.
            long totalBonusCreditCardOrder = Convert.ToInt32(Request.QueryString["BonusAndCreditCardOrder"]);

            // Each count is written through InnerText, so it is rendered HTML-encoded. Span1,
            // Span2 and Span3 are not set here and keep their markup content.
            txtTotalOrder.InnerText = totalOrder.ToString();
            txtCompanyOrder.InnerText = totalCompanyOrder.ToString();
            txtCashOrder.InnerText = totalCashOrder.ToString();
            txtBonusDayOrder.InnerText = totalBonusOrder.ToString();
            txtServiceRecoveryOrder.InnerText = totalServiceRecoveryOrder.ToString();
            txtCreditCardOrder.InnerText = totalCreditCardOrder.ToString();
            txtMMSPortalOrder.InnerText = totalMMSPortalOrder.ToString();
            txtCashPortalOrder.InnerText = totalCashPortalOrder.ToString();
            txtCompPortalOrder.InnerText = totalCompPortalOrder.ToString();
            txtCancelledOrder.InnerText = totalCancelledOrder.ToString();
            txtDeclinedOrders.InnerText = totalDeclinedOrder.ToString();
            txtHeldOrders.InnerText = totalHeldOrder.ToString();
            txtExtraOrders.InnerText = totalExtraOrder.ToString();
            txtHDSEqType.InnerText = totalHDSEqType.ToString();
            txtSTDSEqType.InnerText = totalSTDSEqType.ToString();
            txtBonusDayAndCreditCardOrder.InnerText = totalBonusCreditCardOrder.ToString();

        }
    }
}
