namespace LANVOLIO.UI
{

    public partial class AddQuickCustomer
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator firstnamechk;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtLastName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtLastName;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator lastnamechk;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender6;
        protected global::System.Web.UI.WebControls.TextBox txtBasicCellAreaCode;
        protected global::System.Web.UI.WebControls.TextBox txtBasicCellPhone1;
        protected global::System.Web.UI.WebControls.TextBox txtBasicCellPhone2;
        protected global::System.Web.UI.WebControls.CustomValidator custxtBasicCellPhone2;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallReqBasicCellPhone2;
        protected global::System.Web.UI.WebControls.CustomValidator cusCellPhone;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallcusCellPhone;
        protected global::System.Web.UI.WebControls.TextBox txtBasicHomeAreaCode;
        protected global::System.Web.UI.WebControls.TextBox txtBasicHomePhone1;
        protected global::System.Web.UI.WebControls.TextBox txtBasicHomePhone2;
        protected global::System.Web.UI.WebControls.CustomValidator custxtBasicHomePhone2;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallReqBasicHomePhone2;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regEmail;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valEmail;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
