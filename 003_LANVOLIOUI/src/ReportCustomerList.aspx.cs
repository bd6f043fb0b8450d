/*
 * Renders the updated-customer list report for super or site administrators in a local report
 * viewer. Page_Load turns other users away. On first load, and again from the search button,
 * BindCustomerListReportData reads the optional from and to dates, fetches the rows for the
 * logged-in user and attaches them to the viewer under the data set name "CustomerListDataSet".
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
    public partial class ReportCustomerList : System.Web.UI.Page
    {

        #region PageEvents

        /// <summary>
        /// Called when [page load].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //// AUTHORIZATION.
            if (!Authentication.HasLoggedUserAsSuperAdmin()
               && !Authentication.HasLoggedUserAsSiteAdmin())
            {
                // The one-argument Redirect ends the response, so an unauthorized request never
                // reaches the report binding below.
                Response.Redirect("NoAccess.aspx");
            }

            if (!IsPostBack)
            {
                // Postbacks do not rebind here; btnSearch_Click does that.
                this.BindCustomerListReportData();
            }
        }

        #endregion

        #region ControlsEvents

        /// <summary>
        /// Handles the OnClick event. (Button)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The EventArgs.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.BindCustomerListReportData();
        }

        #endregion

        #region PrivateMethods
        /// <summary>
        /// Binds the customer list report data.
        /// </summary>
        private void BindCustomerListReportData()
        {
            DateTime? fromDate = null; DateTime? toDate = null;
            long loggedInUserId = Authentication.GetLoggedUserID();
            // An empty box leaves the bound as null. Text that does not parse as a date makes
            // Convert.ToDateTime throw a FormatException.
            if (!string.IsNullOrEmpty(txtFromDate.Text))
            {
                fromDate = Convert.ToDateTime(txtFromDate.Text);
            }

            if (!string.IsNullOrEmpty(txtToDate.Text))
            {
                toDate = Convert.ToDateTime(txtToDate.Text);
            }

            // Clearing first keeps the previous search's data source from sitting beside the new
            // one.
            rptvwrCustomerList.LocalReport.DataSources.Clear();
            ReportDataEntity reportDataEntity = new ReportDataEntity();

            List<rptUpdatedCustomerListReportByUser_Result> customerList = reportDataEntity.GetUpdatedCustomerListReportDataByUser(loggedInUserId, fromDate, toDate);

            // The report definition looks up its rows by this data set name, so the two must
            // match.
            ReportDataSource reportDataSource = new ReportDataSource("CustomerListDataSet", customerList);
            rptvwrCustomerList.LocalReport.EnableHyperlinks = true;
            rptvwrCustomerList.LocalReport.DataSources.Add(reportDataSource);
        }
        #endregion
    }
}
