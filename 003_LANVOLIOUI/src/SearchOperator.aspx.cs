/*
 * Searches operators by the text box value and binds the matches to a ListView, on the first load
 * and on each search click.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class SearchOperator : Page
    {
        #region --- Page Events ---
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                BindOperatorData();

                if (!string.IsNullOrEmpty(CommonLogic.QueryString("tc")))
                {
                    // Set to 1 only when the tc query value is non-empty, and only on the first
                    // load.
                    hdfOperator.Value = "1";
                }
            }
        }
        #endregion

        #region --- Control Events ---
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindOperatorData();
        }
        #endregion

        #region --- Methods ---
        private void BindOperatorData()
        {
            List<GetOperatorBySearch_Result> lstOperator = new List<GetOperatorBySearch_Result>();
            // Fewer than two non-space characters bind an empty list instead of searching; for
            // example, 'a' clears the results, while 'ab' runs the query.
            if (txtSearchText.Text.Trim().Length > 1)
            {
                lstOperator = new OperatorEntity().GetOperatorBySearch(txtSearchText.Text.Trim());
            }
            lvSearchOperator.DataSource = lstOperator;
            lvSearchOperator.DataBind();
        }
        #endregion
    }
}
