namespace LANVOLIO.UI
{
    public partial class AddPromotion
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtName;
        protected global::System.Web.UI.WebControls.TextBox txtCode;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtCode;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtCode;
        protected global::System.Web.UI.WebControls.CustomValidator cvCodeDuplicate;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceCodeDuplicate;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtDescription;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtDescription;
        protected global::System.Web.UI.WebControls.RadioButton rdPercentage;
        protected global::System.Web.UI.WebControls.RadioButton rdDollarAmount;
        protected global::System.Web.UI.WebControls.DropDownList ddlPercentage;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlPercentage;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valddlPercentage;
        protected global::System.Web.UI.WebControls.TextBox txtDollarAmount;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqDollarAmount;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valDollarAmount;
        protected global::System.Web.UI.WebControls.DropDownList ddlDestination;
        protected global::System.Web.UI.WebControls.TextBox txtActivationDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvActivationDate;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceActivationDate;
        protected global::System.Web.UI.WebControls.TextBox txtExpirationDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvExpirationDate;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceExpirationDate;
        protected global::System.Web.UI.WebControls.DropDownList ddlEnabled;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
