/*
 * Shows the sales tax report for super or site administrators over a date range and an optional
 * destination. First load sets the from-date box to today, optionally in Eastern time, fills
 * ddlLocation and then binds the report, which reads that list. Super admins query every location;
 * other users pass the values of ddlLocation as a comma-separated location list. For them the
 * drop-down serves both as the filter choice and as the access list. Picking any entry other than
 * the first narrows the query to that one location ID.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using Microsoft.Reporting.WebForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace LANVOLIO.UI
{
    public partial class ReportSalesTax : System.Web.UI.Page
    {
        /// <summary>
        /// This is set when the page object is created, once per request, and only the first load
        /// reads it.
        /// </summary>
        private DateTime currentLocalTime = DateTime.Now;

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
                // The one-argument Redirect ends the response, so the binding below never runs for
                // other users.
                Response.Redirect("NoAccess.aspx");
            }

            if (!IsPostBack)
            {
                // The config value is lower-cased before comparing, so "Yes" or "YES" also switch
                // to Eastern time.
                if (CommonLogic.GetConfigValue("UseESTTime").ToLower() == "yes")
                {
                    currentLocalTime = CommonLogic.GetESTTimefromLocalTime(currentLocalTime);
                }
                // The box starts at today's date in MM/dd/yyyy form, so the first report runs from
                // today with no upper bound.
                txtFromDate.Text = currentLocalTime.ToString("MM/dd/yyyy");

                // The location list must be filled before the report binding, which reads
                // ddlLocation.
                this.BindRentalLocation();
                this.BindSaleHistoryReportData();
            }
        }

        /// <summary>
        /// Handles the OnClick event. (Button)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The EventArgs.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.BindSaleHistoryReportData();
        }
        #endregion


        /// <summary>
        /// Binds the sale history report data.
        /// </summary>
        private void BindSaleHistoryReportData()
        {
            DateTime? fromDate = null; DateTime? toDate = null; int? locationCode = null;
            // An unparsable from-date makes Convert.ToDateTime throw a FormatException.
            if (!string.IsNullOrEmpty(txtFromDate.Text))
            {
                fromDate = Convert.ToDateTime(txtFromDate.Text);
            }

            DateTime parsedToDate;
            // An unparsable to-date fails TryParse and is treated like an empty box, with no
            // exception.
            if (!string.IsNullOrEmpty(txtToDate.Text) && DateTime.TryParse(txtToDate.Text, out parsedToDate))
            {
                toDate = parsedToDate;
            }

            // Index 0 is "All Destination", so only another entry sets locationCode. With no
            // items, SelectedIndex is not read.
            if (this.ddlLocation.Items.Count > 0 && this.ddlLocation.SelectedIndex != 0)
            {
                locationCode = Convert.ToInt32(this.ddlLocation.SelectedValue);
            }

            rptvwrSaleTax.LocalReport.DataSources.Clear();
            ReportDataEntity reportDataEntity = new ReportDataEntity();
            List<rptSaleTaxReport_Result> customerList = new List<rptSaleTaxReport_Result>();

            // Super admins send true and an empty location list. Other users send false and every
            // drop-down value from GetAllLocationIds.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                customerList = reportDataEntity.GetSaleTaxReportData(fromDate, toDate, true, string.Empty, locationCode);
            }
            else
            {
                customerList = reportDataEntity.GetSaleTaxReportData(fromDate, toDate, false, this.GetAllLocationIds(), locationCode);
            }

            ReportDataSource reportDataSource = new ReportDataSource("SaleTaxDataSet", customerList);
            rptvwrSaleTax.LocalReport.EnableHyperlinks = true;
            rptvwrSaleTax.LocalReport.DataSources.Add(reportDataSource);
            // Refresh makes the viewer render again from the newly added data source.
            rptvwrSaleTax.LocalReport.Refresh();
        }
        #region ControlsEvents
        /// <summary>
        /// Binds the rental location.
        /// </summary>
        private void BindRentalLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            List<Location> rentalLocationlist = new List<Location>();
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                // Only the non-super-admin branch below sorts its list by name.
                rentalLocationlist = locationEntity.GetAllRentalAndDispatchLocation();
            }
            else
            {
                rentalLocationlist = locationEntity.GetAllAccessibleRentalLocationByUserID(Authentication.GetLoggedUserID());
                // Parent locations are appended to the accessible ones, and then the combined list
                // is ordered by LocationName.
                List<Location> Parentlist = locationEntity.GetParentLocationByUserID(Authentication.GetLoggedUserID());

                if (Parentlist != null)
                {
                    foreach (var item in Parentlist)
                    {
                        rentalLocationlist.Add(item);
                    }
                }
                rentalLocationlist = rentalLocationlist.OrderBy(x => x.LocationName).ToList();
            }

            if (rentalLocationlist != null && rentalLocationlist.Count > 0)
            {
                this.ddlLocation.DataSource = rentalLocationlist;
                this.ddlLocation.DataTextField = "LocationName";
                this.ddlLocation.DataValueField = "ID";
                this.ddlLocation.DataBind();
            }

            // "All Destination" with value "0" is inserted after binding, so it stays first
            // whatever the sort order.
            this.ddlLocation.Items.Insert(0, new ListItem("All Destination", "0"));
        }

        /// <summary>
        /// Gets all location Ids.
        /// </summary>
        /// <returns></returns>
        private string GetAllLocationIds()
        {
            string locationIds = string.Empty;
            // Every item is joined, including "All Destination", so the items "0", 5 and 9 give
            // "0, 5, 9". With no items the result is an empty string.
            foreach (ListItem location in this.ddlLocation.Items)
            {
                if (string.IsNullOrEmpty(locationIds))
                {
                    locationIds = location.Value;
                }
                else
                {
                    locationIds = locationIds + ", " + location.Value;
                }
            }

            return locationIds;
        }
        #endregion
    }
}
