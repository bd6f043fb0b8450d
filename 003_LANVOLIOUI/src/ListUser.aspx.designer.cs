namespace LANVOLIO.UI
{
    public partial class ListUser
    {
        protected global::System.Web.UI.UpdatePanel upUser;
        protected global::System.Web.UI.WebControls.TextBox txtsearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnUser;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvUser;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsUser;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
