namespace LANVOLIO.UI
{
    public partial class UpdateReceiptTemplate
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnLastParentOffice;

        protected global::System.Web.UI.WebControls.Label lblHeader;

        protected global::System.Web.UI.WebControls.Button btnBack;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.TextBox txtTemplateName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtFirstName;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtFirstName;

        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
