/*
 * Shows the sales history report for super or site administrators over an optional date range,
 * limited to the rental locations the logged-in user can reach, and can export the same data as a
 * PDF. The first load binds an empty list, so the viewer shows no rows until the search button
 * calls BindSaleHistoryReportData. btnGeneratePDF_Click runs the same query and turns each row
 * into a 25-column HTML table through CommonLogic.GetMyTable. It then adds a style block and a
 * header row and hands the markup to HiQPdfEntity.GeneratePDF under the title "Sales History".
 * Both paths use GetAllLocationIds for the location filter.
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
    public partial class ReportSalesHistory : System.Web.UI.Page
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
                // The one-argument Redirect ends the response, so nothing below runs for other
                // users.
                Response.Redirect("NoAccess.aspx");
            }

            if (!IsPostBack)
            {
                // An empty list is bound under the same data set name, so the report shows its
                // layout with no rows instead of running the query before the user has chosen
                // dates.
                ReportDataEntity reportDataEntity = new ReportDataEntity();
                List<SaleHistoryReport> saleHistoryList = new List<SaleHistoryReport>();

                ReportDataSource reportDataSource = new ReportDataSource("SaleHistoryDataSet", saleHistoryList);
                rptvwrSaleHistory.LocalReport.EnableHyperlinks = true;
                rptvwrSaleHistory.LocalReport.DataSources.Add(reportDataSource);
            }
        }

        /// <summary>
        /// Handles the OnClick event. (Button)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The EventArgs.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Each click runs the query again with the current box values.
            this.BindSaleHistoryReportData();
        }
        #endregion


        /// <summary>
        /// Binds the sale history report data.
        /// </summary>
        private void BindSaleHistoryReportData()
        {
            DateTime? fromDate = null; DateTime? toDate = null;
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

            // Clearing removes the empty first-load source, or the previous search's source,
            // before the new one is added under the same name.
            rptvwrSaleHistory.LocalReport.DataSources.Clear();
            ReportDataEntity reportDataEntity = new ReportDataEntity();
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            List<rptSaleHistoryReport_Result> customerList = new List<rptSaleHistoryReport_Result>();

            // The query result replaces the empty list created above.
            customerList = reportDataEntity.GetSaleHistoryReportData(fromDate, toDate, this.GetAllLocationIds());

            ReportDataSource reportDataSource = new ReportDataSource("SaleHistoryDataSet", customerList);
            rptvwrSaleHistory.LocalReport.EnableHyperlinks = true;
            rptvwrSaleHistory.LocalReport.DataSources.Add(reportDataSource);
        }
        #region ControlsEvents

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
                // 4 and 9 give "4, 9".
                if (string.IsNullOrEmpty(locationIds))
                {
                    locationIds = location.ID.ToString();
                }
                else
                {
                    locationIds = locationIds + ", " + location.ID.ToString();
                }
            }

            // With no accessible location, "0" is sent, so the query never gets an empty list.
            if (string.IsNullOrEmpty(locationIds)) //// Set Default Location ID to '0'
            {
                locationIds = "0";
            }

            return locationIds;
        }

        #endregion

        /// <summary>
        /// Exports the sales history as a PDF. It parses the dates the same way as
        /// BindSaleHistoryReportData and runs the query itself instead of reading the viewer, so it
        /// does not depend on an earlier search.
        /// </summary>
        protected void btnGeneratePDF_Click(object sender, EventArgs e)
        {
            DateTime? fromDate = null; DateTime? toDate = null;
            // An empty box leaves the bound as null, and text that does not parse makes
            // Convert.ToDateTime throw a FormatException.
            if (!string.IsNullOrEmpty(txtFromDate.Text))
            {
                fromDate = Convert.ToDateTime(txtFromDate.Text);
            }

            if (!string.IsNullOrEmpty(txtToDate.Text))
            {
                toDate = Convert.ToDateTime(txtToDate.Text);
            }

            ReportDataEntity reportDataEntity = new ReportDataEntity();
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            // This is the same query with the same location filter the viewer uses, so the PDF
            // holds the rows a search with these dates would show.
            var customerList = reportDataEntity.GetSaleHistoryReportData(fromDate, toDate, this.GetAllLocationIds());

            // Each selector yields one cell per row, in the order given. That order must match the
            // 25 header cells built below, so adding or moving a column means changing both lists.
            // Dates are turned into text with the current culture and split on spaces: part [0]
            // becomes the date cell and part [1] the time cell, and any later part, such as an
            // AM/PM marker, is not shown. A null date becomes "", whose split has one empty part,
            // which gives empty cells. Split never returns null or an empty array.
            string rptResultHtml = CommonLogic.GetMyTable(customerList, y => y.SlipNumber,
                                                            y => y.RateSelected,
                                                            y => y.PayorFirstName,
                                                            y => y.PayorLastName,
                                                            y => y.PayorMiddleName,
                                                            y => y.OperatorFirstName,
                                                            y => y.OperatorLastName,
                                                            y => y.OperatorMiddleName,
                                                            y => y.OccupantFirstName,
                                                            y => y.OccupantLastName,
                                                            y => y.OccupantMiddleName,
                                                            y => y.LocationName,
                                                            y => y.Compor,
                                                            y => Convert.ToString(y.ArrivalDate).Split(' ')[0],
                                                            y => Convert.ToString(y.ArrivalDate).Split(' ') != null && Convert.ToString(y.ArrivalDate).Split(' ').Length > 1 ? Convert.ToString(y.ArrivalDate).Split(' ')[1] : string.Empty,
                                                            y => Convert.ToString(y.DepartureDate).Split(' ') != null && Convert.ToString(y.DepartureDate).Split(' ').Length > 0 ? Convert.ToString(y.DepartureDate).Split(' ')[0] : string.Empty,
                                                            y => Convert.ToString(y.DepartureDate).Split(' ') != null && Convert.ToString(y.DepartureDate).Split(' ').Length > 1 ? Convert.ToString(y.DepartureDate).Split(' ')[1] : string.Empty,
                                                            y => y.ItemPrice,
                                                            y => y.DeliveryFee,
                                                            y => y.PONumber,
                                                            y => y.AccountName,
                                                            y => y.CreatedBy,
                                                            y => y.Associate,
                                                            y => y.CurrentStatus,
                                                            y=> y.OrderID
                                                            );

            // The CSS collapses the borders into single lines, sets a 20px font and asks the
            // renderer not to split the table or its cells across pages. The .equip class pads the
            // header cells.
            string style = "<style>table{border-collapse: collapse;page-break-inside: avoid;}" +
                    "table, th, td {border: 1px solid black;font-size: 20px;page-break-inside: avoid;}" +
                        ".equip{padding: 8px 20px 8px 0px;display: inline;}" +
                    "</style>";
            // display:table-header-group repeats this row at the top of each printed page when the
            // table runs over several pages. The header cells are td elements, so the td rules in
            // the style above apply to them.
            string header = "<thead style='display:table-header-group'><tr>" +
                       "<td class='equip' align='left' valign='top'>Slip Number</td>" +
                       "<td class='equip' align='left' valign='top'>Rate Selected</td>" +
                       "<td class='equip' align='left' valign='top'>PayorFirstName</td>" +
                       "<td class='equip' align='left' valign='top'>PayorLastName</td>" +
                       "<td class='equip' align='left' valign='top'>PayorMiddleName</td>" +
                       "<td class='equip' align='left' valign='top'>OperatorFirstName</td>" +
                       "<td class='equip' align='left' valign='top'>OperatorLastName</td>" +
                       "<td class='equip' align='left' valign='top'>OperatorMiddleName</td>" +
                       "<td class='equip' align='left' valign='top'>OccupantFirstName</td>" +
                       "<td class='equip' align='left' valign='top'>OccupantLastName</td>" +
                       "<td class='equip' align='left' valign='top'>OccupantMiddleName</td>" +
                       "<td class='equip' align='left' valign='top'>LocationName</td>" +
                       "<td class='equip' align='left' valign='top'>Compor</td>" +
                        "<td class='equip' align='left' valign='top'>ArrivalDate</td>" +
                       "<td class='equip' align='left' valign='top'>ArrivalTime</td>" +
                        "<td class='equip' align='left' valign='top'>DepartureDate</td>" +
                       "<td class='equip' align='left' valign='top'>DepartureTime</td>" +
                       "<td class='equip' align='left' valign='top'>ItemPrice</td>" +
                       "<td class='equip' align='left' valign='top'>DeliveryFee</td>" +
                       "<td class='equip' align='left' valign='top'>PONumber</td>" +
                       "<td class='equip' align='left' valign='top'>AccountName</td>" +
                       "<td class='equip' align='left' valign='top'>CreatedBy</td>" +
                       "<td class='equip' align='left' valign='top'>Associate</td>" +
                       "<td class='equip' align='left' valign='top'>CurrentStatus</td>" +
                       "<td class='equip' align='left' valign='top'>OrderID</td>" +
                       "</tr></thead>";

            // The header goes in front of the rows. Both are then wrapped in one centered table
            // with the style block placed before it, giving an HTML fragment with no html or body
            // element.
            rptResultHtml = header + rptResultHtml;
            rptResultHtml = style + "<center><table>" + rptResultHtml + "</table></center>";


            LANVOLIO.BAL.HiQPdfEntity hiQPdfEntity = new LANVOLIO.BAL.HiQPdfEntity();
            // The generated markup and the title "Sales History" are handed to the PDF entity as
            // the last step of the click.
            hiQPdfEntity.GeneratePDF(rptResultHtml, "Sales History");

        }
    }
}
