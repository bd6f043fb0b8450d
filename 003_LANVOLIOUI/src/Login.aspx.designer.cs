namespace LANVOLIO.UI
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager loginScriptManager;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor hrefLANVOLIOTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtUsername;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtUsername;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtUsername;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtPassword;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtPassword;
        protected global::System.Web.UI.WebControls.CheckBox chkKeepMeSign;
        protected global::System.Web.UI.WebControls.Button btnLogin;
    }
}
