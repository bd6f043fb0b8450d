namespace LANVOLIO.UI
{
    public partial class ListAccount
    {
        protected global::System.Web.UI.UpdatePanel upAccount;
        protected global::System.Web.UI.WebControls.TextBox txtSearchText;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtSearchText;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtSearchText;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnCreateAccount;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvAccount;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsAccount;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
