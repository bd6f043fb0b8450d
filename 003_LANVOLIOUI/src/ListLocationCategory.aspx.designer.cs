namespace LANVOLIO.UI
{
    public partial class ListLocationCategory
    {
        protected global::System.Web.UI.UpdatePanel upAccessoryType;
        protected global::System.Web.UI.WebControls.Button btnAddLocationCategory;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvLocationCategory;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsLocationCategory;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
