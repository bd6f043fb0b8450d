namespace LANVOLIO.UI
{
    public partial class ForgotPassword
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager forgotPasswordScriptManager;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor hrefLANVOLIOTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtEmailAddress;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtEmailAddress;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regEmailAddressCheck;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtEmailAddress;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtEmailAddressCheck;
        protected global::System.Web.UI.WebControls.DropDownList ddlSecurityQues;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regddlSecurityQues;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallddlSecurityQues;
        protected global::System.Web.UI.WebControls.TextBox txtAnswer;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtAnswer;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtAnswer;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
