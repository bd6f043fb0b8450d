/*
 * Shows an arrival list report for one date and one location in a local ReportViewer, for super
 * admins and site admins only. First load fills the date with today, in Eastern time when
 * configured, fills the location list and shows the report; Search rebuilds it after validation.
 * Each build clears the viewer's data sources, loads the rows for the date and location, and
 * passes the location name, the date and a configured title as report parameters.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.Reporting.WebForms;
using System.Collections.Generic;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.Utility;

namespace LANVOLIO.UI
{
    public partial class ReportArrivalList : System.Web.UI.Page
    {
        private DateTime currentLocalTime = DateTime.Now;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Any other user is sent to NoAccess.aspx; Redirect ends the response there, so the
            // rest of the page does not run.
            if (!LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSuperAdmin() && !LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }

            if(!IsPostBack)
            {
                if (CommonLogic.GetConfigValue("UseESTTime").ToLower() == "yes")
                {
                    currentLocalTime = CommonLogic.GetESTTimefromLocalTime(currentLocalTime);
                }

                txtArrivalDate.Text = currentLocalTime.ToString("MM/dd/yyyy");
                BindLocation();
                BindArrivalListReportData();

            }

        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                BindArrivalListReportData();
            }
        }

        /// <summary>
        /// No placeholder is added, so the first accessible location is selected by default and the
        /// report always targets a single location.
        /// </summary>
        private void BindLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            List<Location> locationList = locationEntity.GetAllAccessibleRentalLocationByUserID(LANVOLIO.UI.Helper.Authentication.GetLoggedUserID());
            if (locationList != null && locationList.Count > 0)
            {
                ddlLocation.DataSource = locationList;
                ddlLocation.DataTextField = "LocationName";
                ddlLocation.DataValueField = "ID";
                ddlLocation.DataBind();
            }
        }

        private void BindArrivalListReportData()
        {
            // Cleared first so repeated searches do not add a second data source with the same
            // name.
            rptvwrArrivalList.LocalReport.DataSources.Clear();
            ReportDataEntity reportDataEntity = new ReportDataEntity();

            // Stays 0 when the user has no accessible locations, and that 0 is passed to the
            // query.
            int? rentalLocationID = 0;

            if (ddlLocation.Items.Count > 0)
            {
                rentalLocationID = Convert.ToInt32(ddlLocation.SelectedValue);
            }

            List<rptArrivalListReport_Result> ArrivalListReport = reportDataEntity.GetArrivalListReportData(Convert.ToDateTime(txtArrivalDate.Text), rentalLocationID);

            ReportDataSource dataSource = new ReportDataSource();
            // This name must match the dataset name in the report definition, or the viewer cannot
            // bind the rows.
            dataSource.Name = "ArrivalListDataSet";
            dataSource.Value = ArrivalListReport;
            rptvwrArrivalList.LocalReport.EnableHyperlinks = true;
            rptvwrArrivalList.LocalReport.DataSources.Add(dataSource);

            List<ReportParameter> lstReportParameter = new List<ReportParameter>();
            // SelectedItem is null when no locations were bound, so an empty name is passed then.
            lstReportParameter.Add(new ReportParameter("LocationName", ddlLocation.SelectedItem != null ? ddlLocation.SelectedItem.Text : string.Empty));
            // The date is passed as a string from DateTime.ToString(), in the server's current
            // culture format.
            lstReportParameter.Add(new ReportParameter("ArrivalDate", Convert.ToDateTime(txtArrivalDate.Text).ToString()));
            lstReportParameter.Add(new ReportParameter("LANVOLIOTitle", CommonLogic.GetConfigValue("LANVOLIOTitle")));

            rptvwrArrivalList.LocalReport.SetParameters(lstReportParameter);
        }
    }
}
