namespace LANVOLIO.UI
{
    public partial class ListCustomer
    {
        protected global::System.Web.UI.UpdatePanel upCustomers;
        protected global::System.Web.UI.WebControls.TextBox txtSearchText;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtSearchText;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtSearchText;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnCreatePayor;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvCustomers;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsCustomer;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
