namespace LANVOLIO.UI
{
    public partial class ListCustomerPickupLocation
    {
        protected global::System.Web.UI.UpdatePanel upPickupLocation;
        protected global::System.Web.UI.WebControls.Button btnAddPickupLocation;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvPickupLocation;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsPickupLocation;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
