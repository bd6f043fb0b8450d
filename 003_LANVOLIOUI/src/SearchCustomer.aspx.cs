using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    /// <summary>
    /// Class SearchCustomer.
    /// Implements the <see cref="System.Web.UI.Page" />
    /// </summary>
    /// <seealso cref="System.Web.UI.Page" />
    public partial class SearchCustomer : Page
    {
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Keeps the "for" query value in the page so it survives postbacks.
                hdnFor.Value = CommonLogic.QueryString("for");
                txtSearchText.Text = CommonLogic.QueryString("stext");
                BindCustomerData();
                // The add-new link carries the current query string, leading "?" included, e.g.
                // "?for=x&stext=ab" gives "AddNewCustomer.aspx?for=x&stext=ab".
                hypAddNewCustomer.NavigateUrl = "AddNewCustomer.aspx" + this.Request.Url.Query;
            }
            
        }

        /// <summary>
        /// Handles the Click event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindCustomerData();
        }


        /// <summary>
        /// Handles the Click event of the btnAddQuickCustomer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btnAddQuickCustomer_Click(object sender, EventArgs e)
        {
            // Forwards the same query string to the quick-add page.
            Response.Redirect("AddQuickCustomerPop.aspx" + this.Request.Url.Query);
        }

        protected void lvSearchCustomer_ItemDataBound(object sender, ListViewItemEventArgs e)
        {

        }

        protected void lvSearchCustomer_PreRender(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Binds the customer data.
        /// </summary>
        private void BindCustomerData()
        {
            CustomerEntity objCustomerEntity = new CustomerEntity();
            List<GetCustomerSearchDetail_Result> objCustomerList = new List<GetCustomerSearchDetail_Result>();
           
            // A trimmed search of zero or one character binds an empty list without querying.
            if (txtSearchText.Text.Trim().Length > 1)
                objCustomerList = objCustomerEntity.GetAllCustomerBySearch(txtSearchText.Text.Trim());
            lvSearchCustomer.DataSource = objCustomerList;
            lvSearchCustomer.DataBind();
        }

        /// <summary>
        /// Static page method for autocomplete; it cannot reach page controls or ViewState and
        /// applies no minimum length to the search text.
        /// </summary>
        [WebMethod]
        public static List<string> BindAutoComplete(string searchText)
        {
            List<string> lstName = new List<string>();
            CustomerEntity objCustomerEntity = new CustomerEntity();
            lstName = objCustomerEntity.GetCustomerSearchText(searchText, true);
            return lstName;
        }
    }
}
