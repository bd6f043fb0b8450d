/*
 * Shows a customer's black-list log: the header shows the first and last name from the query
 * string, HTML-encoded, and on the first request a repeater is bound to the log rows fetched for
 * the customerId query value.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.Reporting.WebForms;
using LANVOLIO.DAL;
using System.Data.Entity;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using Newtonsoft.Json.Linq;


namespace LANVOLIO.UI
{
    public partial class BlackListLog : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both query values are encoded together, so markup typed into a name is shown as text
            // rather than rendered as HTML.
            userName.Text = HttpUtility.HtmlEncode(Convert.ToString(Request.QueryString["firstName"])+" "+ Convert.ToString(Request.QueryString["lastName"]));
            // Convert.ToInt32 returns 0 when customerId is absent, so the lookup then runs for
            // customer 0; a non-numeric value throws a FormatException.
            long customerId = Convert.ToInt32(Request.QueryString["customerId"]);
            if (!Page.IsPostBack)
            {
                CustomerBlackListEntity customerBlackListEntity = new CustomerBlackListEntity();
                List<BlackListLog> blackListLogData = new List<BlackListLog>();
                // Kept in ViewState so the sort order is carried across postbacks of this page.
                this.ViewState["Sortorder"] = "DESC";
                rptBlackListLog.DataSource = customerBlackListEntity.GetCustomerBlackListLog(customerId);
                rptBlackListLog.DataBind();
            }
        }
    }
}
