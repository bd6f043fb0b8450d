namespace LANVOLIO.UI
{
    public partial class CustomerOrderHistory
    {
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Literal ltrCustomerName;
        protected global::System.Web.UI.WebControls.Literal ltrCustomerID;
    }
}
