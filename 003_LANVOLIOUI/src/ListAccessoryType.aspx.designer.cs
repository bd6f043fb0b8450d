namespace LANVOLIO.UI
{
    public partial class ListAccessoryType
    {
        protected global::System.Web.UI.UpdatePanel upAccessoryType;
        protected global::System.Web.UI.WebControls.Button btnAddAccessoryType;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvAccessoryType;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsAccessoryType;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
