/*
 * Searches occupants under the customer named in the query string and lists them, leaving out the
 * operator named there. The list binds on first load and on each search click.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.UI
{
    public partial class SearchOccupant : System.Web.UI.Page
    {
        #region Private Variable
        private Int64 OperatorID = 0;
        private Int64 CustomerID = 0;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Both IDs are read again from the query string on every request; a missing value
            // converts to 0.
            OperatorID = Convert.ToInt32(Request.QueryString["OperatorID"]);
            CustomerID = Convert.ToInt32(Request.QueryString["CustomerID"]);

            if (!Page.IsPostBack)
            {
                BindOccupantData();
            }
        }
        
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindOccupantData();
        }

        #region "BindOccupantData"
        private void BindOccupantData()
        {
            List<GetOccupantBySearch_Result> occuList = new List<GetOccupantBySearch_Result>();
            // Search text shorter than two characters after trimming binds an empty list, which
            // clears earlier results.
            if (txtSearchText.Text.Trim().Length > 1)
            {
                OccupantEntity occEntity = new OccupantEntity();
                occuList = occEntity.GetOccupantBySearch(txtSearchText.Text.Trim(),CustomerID);
            }
            if (occuList != null && occuList.Count > 0)
            {
                // Drops every row whose OperatorID equals the page's OperatorID.
                occuList = occuList.Where(x => x.OperatorID != OperatorID).ToList();
            }
            
            lvSearchOperator.DataSource = occuList;            
            lvSearchOperator.DataBind();
        }
        #endregion
    }
}
