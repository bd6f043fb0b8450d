namespace LANVOLIO.UI
{
    public partial class ListReceiptTemplate
    {
        protected global::System.Web.UI.UpdatePanel upReceiptTemplate;
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvReceiptTemplate;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsReceiptTemplate;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
