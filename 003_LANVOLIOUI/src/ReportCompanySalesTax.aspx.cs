/*
 * Shows a company sales tax report in a local ReportViewer for super admins and site admins. Super
 * admins get rows for all locations, and other admins get rows limited to the comma-separated IDs
 * of the locations they can access. The from date defaults to today on first load, the to date
 * starts empty, and either date left blank is passed as null. The sort column and order come from
 * two dropdowns. The report is built on first load and again on each Search.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.Reporting.WebForms;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using System.Collections.Generic;
using LANVOLIO.Utility;

namespace LANVOLIO.UI
{
    public partial class ReportCompanySalesTax : System.Web.UI.Page
    {
        private DateTime currentLocalTime = DateTime.Now;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Anyone else is redirected to NoAccess.aspx, which ends the response.
            if (!LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSuperAdmin() && !LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }

            if (!IsPostBack)
            {
                if (CommonLogic.GetConfigValue("UseESTTime").ToLower() == "yes")
                {
                    currentLocalTime = CommonLogic.GetESTTimefromLocalTime(currentLocalTime);
                }

                txtFromDate.Text = currentLocalTime.ToString("MM/dd/yyyy");

                // Only non-super-admins get their location IDs written into the hidden field; for
                // super admins it stays empty.
                if (!LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSuperAdmin())
                {
                    hdnLocationIds.Value = GetAllLocationIds();
                }

                BindSaleHistoryReportData();
            }
        }


        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindSaleHistoryReportData();
        }

        private void BindSaleHistoryReportData()
        {
            DateTime? FromDate = null;
            DateTime? ToDate = null;
            // A blank date box gives null, so the report query gets no bound on that side of the
            // range.
            if (!string.IsNullOrEmpty(txtFromDate.Text))
            {
                FromDate = Convert.ToDateTime(txtFromDate.Text);
            }

            if (!string.IsNullOrEmpty(txtToDate.Text))
            {
                ToDate = Convert.ToDateTime(txtToDate.Text);
            }

            // Cleared first so each search replaces the data source instead of adding another; the
            // name set below must match the dataset in the report definition.
            rptvwrSaleTax.LocalReport.DataSources.Clear();
            ReportDataEntity reportDataEntity = new ReportDataEntity();

            List<rptCompanySaleTaxReport_Result> CompanySaleTaxReport = new List<rptCompanySaleTaxReport_Result>();

            if (LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSuperAdmin())
            {
                // True with an empty ID list means all locations; false with the joined IDs
                // restricts the rows to the user's own locations.
                CompanySaleTaxReport = reportDataEntity.GetCompanySaleTaxReportData(FromDate, ToDate, true, string.Empty, ddlSortBy.SelectedValue, ddlSortOrder.SelectedValue);
            }
            else
            {
                CompanySaleTaxReport = reportDataEntity.GetCompanySaleTaxReportData(FromDate, ToDate, false, GetAllLocationIds(), ddlSortBy.SelectedValue, ddlSortOrder.SelectedValue);
            }

            ReportDataSource dataSource = new ReportDataSource();
            dataSource.Name = "CompanySaleTaxDataSet";
            dataSource.Value = CompanySaleTaxReport;
            rptvwrSaleTax.LocalReport.EnableHyperlinks = true;
            rptvwrSaleTax.LocalReport.DataSources.Add(dataSource);
        }

        /// <summary>
        /// Joins the accessible location IDs with ", ", e.g. 3 and 7 give "3, 7". With none it
        /// returns "0", so the restricted query never receives an empty list.
        /// </summary>
        private string GetAllLocationIds()
        {
            string locationIds = string.Empty;
            LocationEntity locationEntity = new LocationEntity();
            foreach (Location loc in locationEntity.GetAllAccessibleRentalLocationByUserID(LANVOLIO.UI.Helper.Authentication.GetLoggedUserID()))
            {
                if (string.IsNullOrEmpty(locationIds))
                {
                    locationIds = loc.ID.ToString();
                }
                else
                {
                    locationIds = locationIds + ", " + loc.ID.ToString();
                }
            }

            if (string.IsNullOrEmpty(locationIds))
            {
                locationIds = "0";
            }

            return locationIds;
        }
    }
}
