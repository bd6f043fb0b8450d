namespace LANVOLIO.UI
{
    public partial class AddCompors
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnLastAssociatedCompany;
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanResetPassword;
        protected global::System.Web.UI.WebControls.Button btnResetPassword;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtFirstName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtFirstName;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtLastName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected global::System.Web.UI.WebControls.TextBox txtEmailAddress;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtEmailAddress;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtEmailAddress;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regEmailAddressCheck;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtEmailAddressCheck;
        protected global::System.Web.UI.WebControls.CustomValidator custxtEmailAddress;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallEmailAddress;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl hidecelldiv;
        protected global::System.Web.UI.WebControls.TextBox txtBasicCellAreaCode;
        protected global::System.Web.UI.WebControls.TextBox txtBasicCellPhone1;
        protected global::System.Web.UI.WebControls.TextBox txtBasicCellPhone2;
        protected global::System.Web.UI.WebControls.CustomValidator custxtBasicCellPhone2;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallReqBasicCellPhone2;
        protected global::System.Web.UI.WebControls.CustomValidator cusCellPhone;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallcusCellPhone;
        protected global::System.Web.UI.UpdatePanel upCompor;
        protected global::System.Web.UI.WebControls.DropDownList ddlUserAccessLevel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlUserAccessLevel;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valddlUserAccessLevel;
        protected global::System.Web.UI.WebControls.DropDownList ddlAssociatedCompany;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlAssociatedCompany;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valddlAssociatedCompany;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAccountName;
        protected global::System.Web.UI.WebControls.DropDownList ddlAccountName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlAccountName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallAccountNameAssignment;
        protected global::System.Web.UI.WebControls.Button btnSubmitAssignment;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAssignedAccounts;
        protected global::System.Web.UI.WebControls.Repeater rptAccountSiteAssignment;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor CustomerOrderNotificationLog;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
