/*
 * Shows the customer receipt history report for super or site administrators, filtered by free
 * search text and limited to the rental locations the logged-in user can reach. On first load, a
 * "searchtext" query-string value is copied into the search box before the report is bound, so a
 * link back to this page restores the earlier search. BindCustomerRecieptHistoryData fetches the
 * rows sorted by customer name ascending and attaches them to the viewer. It also passes two
 * hidden report parameters: the site URL and a "&returnURL=" fragment from
 * GetEncodedQueryStringData, which records the search URL in session as a side effect.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using Microsoft.Reporting.WebForms;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace LANVOLIO.UI
{
    /// <summary>
    /// Customer Report Code Behind
    /// </summary>
    public partial class ReportCustomerRecieptHistory : System.Web.UI.Page
    {
        #region Page Events
        /// <summary>
        /// Pages the load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //// AUTHORIZATION.
            if (!Authentication.HasLoggedUserAsSuperAdmin()
                && !Authentication.HasLoggedUserAsSiteAdmin())
            {
                // The one-argument Redirect ends the response, so the binding below never runs for
                // other users.
                Response.Redirect("NoAccess.aspx");
            }

            if (!IsPostBack)
            {
                // This must run before the bind, so that the query-string text is already in the
                // box when the query reads it.
                this.SetEncodedQueryStringData();
                this.BindCustomerRecieptHistoryData();
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Handles the event Button Search on Click event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The EventArgs.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.BindCustomerRecieptHistoryData();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Binds the customer reciept history data.
        /// </summary>
        private void BindCustomerRecieptHistoryData()
        {
            rptvwrCustomerRecieptHistory.LocalReport.DataSources.Clear();
            ReportDataEntity reportDataEntity = new ReportDataEntity();
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            // The search text is trimmed, and the location list comes from GetAllLocationIds, for
            // example "3, 7, 12", or "0" when the user has no accessible location.
            List<rptCustomerOrderHistoryReportDetail_Result> customerList = reportDataEntity.GetCustomerOrderHistoryReportDetail(txtSearchText.Text.Trim(),"CustomerName","ASC", this.GetAllLocationIds());

            ReportDataSource reportDataSource = new ReportDataSource("CustomerRecieptHistoryDataset", customerList);
            rptvwrCustomerRecieptHistory.LocalReport.EnableHyperlinks = true;
            rptvwrCustomerRecieptHistory.LocalReport.DataSources.Add(reportDataSource);

            List<ReportParameter> reportParametrs = new List<ReportParameter>();
            // The third argument, false, keeps each parameter hidden from the viewer's parameter
            // area.
            reportParametrs.Add(new ReportParameter("SiteURL", CommonLogic.GetSiteURL(), false));
            // The report receives the return fragment on every bind. Building it also refreshes
            // the "LastSearchURL" session value when there is search text.
            reportParametrs.Add(new ReportParameter("EncodedQueryStringData", this.GetEncodedQueryStringData(), false));

            this.rptvwrCustomerRecieptHistory.LocalReport.SetParameters(reportParametrs);
        }

        /// <summary>
        /// Gets all location ids.
        /// </summary>
        /// <returns>string</returns>
        private string GetAllLocationIds()
        {
            string locationIds = string.Empty;
            LocationEntity locationEntity = new LocationEntity();
            List<LANVOLIO.DAL.Location> rentalLocationlist = locationEntity.GetAllAccessibleRentalLocationByUserID(Authentication.GetLoggedUserID());
            foreach (LANVOLIO.DAL.Location location in rentalLocationlist)
            {
                // The first ID starts the string and each later one is appended after ", ", so IDs
                // 3, 7 and 12 give "3, 7, 12".
                if (string.IsNullOrEmpty(locationIds))
                {
                    locationIds = location.ID.ToString();
                }
                else
                {
                    locationIds = locationIds + ", " + location.ID.ToString();
                }
            }

            // With no accessible location the string would stay empty. "0" is sent instead, so the
            // query always gets a non-empty list.
            if (string.IsNullOrEmpty(locationIds)) //// Set Default Location ID to '0'
            {
                locationIds = "0";
            }

            return locationIds;
        }

        /// <summary>
        /// Sets the encoded query string data.
        /// </summary>
        private void SetEncodedQueryStringData()
        {
            //// Searchtext.
            string searchText = CommonLogic.QueryString("searchtext");
            // An absent or empty value leaves the box as it is.
            if (!string.IsNullOrEmpty(searchText))
            {
                this.txtSearchText.Text = searchText;
            }
        }

        /// <summary>
        /// Gets the encoded query string data.
        /// </summary>
        /// <returns>String</returns>
        private string GetEncodedQueryStringData()
        {
            string encodedQueryStringData = string.Empty;
            string returnUrl = string.Empty;
            if (!string.IsNullOrEmpty(Convert.ToString(this.txtSearchText.Text)))
            {
                // For example, the search text "smith" gives a returnUrl of
                // "ReportCustomerReceiptHistory.aspx?searchtext=smith" and a result of
                // "&returnURL=ReportCustomerReceiptHistory.aspx%3fsearchtext%3dsmith". The whole
                // URL is encoded so that its ? and = stay inside the outer query string.
                returnUrl = "ReportCustomerReceiptHistory.aspx?searchtext=" + Convert.ToString(this.txtSearchText.Text);
                encodedQueryStringData = "&returnURL=" + HttpUtility.UrlEncode(returnUrl);
                // The unencoded URL is stored in session under "LastSearchURL" on each bind that
                // has search text, including each search click.
                CommonLogic.SetSessionValue("LastSearchURL", returnUrl);
            }
            else
            {
                // With no search text, the fragment still carries the key, with an empty value.
                encodedQueryStringData = "&returnURL=";
            }

            return encodedQueryStringData;
        }
        #endregion
    }
}
