namespace LANVOLIO.UI
{
    public partial class SetSecurityQuestion
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.DropDownList ddlSecurityQues;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regddlSecurityQues;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallSecurityQues;
        protected global::System.Web.UI.WebControls.TextBox txtAnswer;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtAnswer;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtAnswer;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
