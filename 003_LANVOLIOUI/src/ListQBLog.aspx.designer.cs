namespace LANVOLIO.UI
{
    public partial class ListQBLog
    {
        protected global::System.Web.UI.UpdatePanel upCustomers;
        protected global::System.Web.UI.WebControls.DropDownList reportparameter;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvCustomers;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsCustomer;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
