namespace LANVOLIO.UI
{
    public partial class RealTimeInventoryDetail
    {
        protected global::System.Web.UI.UpdatePanel upUser;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvRealTimeAvailableInventoryDetail;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsRealTimeAvailableInventoryDetail;
    }
}
