namespace LANVOLIO.UI
{
    public partial class ListInventoryNote
    {
        protected global::System.Web.UI.WebControls.Literal ltrInvetoryName;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Repeater rptInventoryNote;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trNoDatafound;
        protected global::System.Web.UI.WebControls.Button btnExport;
    }
}
