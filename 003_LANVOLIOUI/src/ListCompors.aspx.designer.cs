namespace LANVOLIO.UI
{
    public partial class ListCompors
    {
        protected global::System.Web.UI.UpdatePanel upCompor;

        protected global::System.Web.UI.WebControls.TextBox txtSearchText;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtSearchText;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtSearchText;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.WebControls.Button btnCreateCompor;

        protected global::System.Web.UI.WebControls.Button btnSubmit;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.ListView lvCompors;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsCompor;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
