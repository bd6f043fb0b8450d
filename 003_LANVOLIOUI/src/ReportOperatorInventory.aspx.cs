/*
 * Shows the operator inventory report for super or site administrators, filtered by an optional
 * customer and operator. On first load, BindCustomer fills the customer list, BindOperator fills
 * the operator list from the customer selection, and then the report is bound. That order matters
 * because BindOperator reads ddlCustomer, and the report binding reads both lists. Changing the
 * customer rebinds only the operator list, and the search button rebinds the report once page
 * validation passes. A customer value of "0", or an operator value of "0" or empty, means no
 * filter and is passed on as null.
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
    public partial class ReportOperatorInventory : System.Web.UI.Page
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
                // The one-argument Redirect ends the response, so the bindings below never run for
                // other users.
                Response.Redirect("NoAccess.aspx");
            }

            if (!IsPostBack)
            {
                this.BindCustomer();
                this.BindOperator();
                this.BindOperatorInventoryReportData();
            }
        }

        /// <summary>
        /// Handles the OnClick event. (Button)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The EventArgs.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            //// Page Validation check.
            if (Page.IsValid)
            {
                // When validation fails, nothing is rebound and the viewer keeps its previous
                // data.
                this.BindOperatorInventoryReportData();
            }
        }
        #endregion

        #region ControlsEvents
        /// <summary>
        /// Binds the customer.
        /// </summary>
        private void BindCustomer()
        {
            CustomerEntity customerEntity = new CustomerEntity();
            List<CustomerShortInfo> customerlist = customerEntity.GetCustomerShirtInfoList();

            // A null or empty list binds nothing, but the "Select All Customer" entry below is
            // still added.
            if (customerlist != null && customerlist.Count > 0)
            {
                this.ddlCustomer.DataSource = customerlist;
                this.ddlCustomer.DataTextField = "CustomerName";
                this.ddlCustomer.DataValueField = "ID";
                this.ddlCustomer.DataBind();
            }

            // This is inserted after DataBind because DataBind replaces the items. Its value "0"
            // is what BindOperator and BindOperatorInventoryReportData read as all customers.
            this.ddlCustomer.Items.Insert(0, new ListItem("Select All Customer", "0"));
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the ddlCustomer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void ddlCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the operator list is refreshed on a customer change; the report waits for the
            // search button.
            this.BindOperator();
        }

        /// <summary>
        /// Binds the Operator.
        /// </summary>
        private void BindOperator()
        {
            // Clearing first drops the operators of the previously chosen customer before the list
            // is rebuilt.
            this.ddlOperator.Items.Clear();
            this.ddlOperator.Enabled = true;
            // For all customers, the operator list is disabled and holds only the placeholder
            // inserted below.
            if (this.ddlCustomer.SelectedValue == "0")
            {
                this.ddlOperator.Enabled = false;
            }
            else
            {
                this.ddlOperator.Enabled = true;

                OperatorEntity operatorEntity = new OperatorEntity();
                // The selected customer value is parsed as an int, so it must be a whole number
                // within int range.
                List<Operator> operatorlist = operatorEntity.GetAllOperatorByCustomerID(Convert.ToInt32(this.ddlCustomer.SelectedValue));

                this.ddlOperator.DataSource = operatorlist;
                this.ddlOperator.DataTextField = "FullName";
                this.ddlOperator.DataValueField = "ID";
                this.ddlOperator.DataBind();
            }

            // The placeholder's empty value is read by BindOperatorInventoryReportData as no
            // operator filter.
            this.ddlOperator.Items.Insert(0, new ListItem("Select Operator Name", ""));
        }

        /// <summary>
        /// Binds the operator inventory report data.
        /// </summary>
        private void BindOperatorInventoryReportData()
        {
            rptvwrOperatorInventory.LocalReport.DataSources.Clear();
            ReportDataEntity reportDataEntity = new ReportDataEntity();
            long loggedInUserId = Authentication.GetLoggedUserID();
            int? customerId = null;
            int? operatorId = null;

            bool IsSuperAdmin = false;

            // The "0" of "Select All Customer" leaves customerId null.
            if(this.ddlCustomer.SelectedValue != "0")
            {
                customerId = Convert.ToInt32(ddlCustomer.SelectedValue);
            }

            // The value is cut at the first '-' and the part before it is parsed, so "12-3" gives
            // 12 and "12" also gives 12. Values of "0" or empty leave operatorId null.
            if (this.ddlOperator.SelectedValue != "0" && !string.IsNullOrEmpty(ddlOperator.SelectedValue))
            {
                operatorId = Convert.ToInt32(this.ddlOperator.SelectedValue.Split('-')[0]);
            }

            // Super-admin status is passed to the query as its own flag, next to the user ID.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                IsSuperAdmin = true;
            }

            List<rptOperatorInventoryReportByUser_Result> rptOperatorInventorys = reportDataEntity.GetOperatorInventoryReportDataByUser(loggedInUserId, customerId, operatorId, IsSuperAdmin);

            // Earlier sources were cleared at the top, so this is the viewer's only data source.
            ReportDataSource reportDataSource = new ReportDataSource("OperatorInventoryDataset", rptOperatorInventorys);
            rptvwrOperatorInventory.LocalReport.EnableHyperlinks = true;
            rptvwrOperatorInventory.LocalReport.DataSources.Add(reportDataSource);
        }
        #endregion
    }
}
