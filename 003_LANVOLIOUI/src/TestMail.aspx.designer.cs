namespace LANVOLIO.UI
{
    public partial class TestMail
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtFromAddress;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqFromAddress;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender calFromAddress;
        protected global::System.Web.UI.WebControls.TextBox txtToAddress;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtToAddress;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtToAddress;
        protected global::System.Web.UI.WebControls.TextBox txtSubject;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtSubject;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtSubject;
        protected global::System.Web.UI.WebControls.TextBox txtBody;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtBody;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtBody;
        protected global::System.Web.UI.WebControls.Button btnSendMail;
    }
}
