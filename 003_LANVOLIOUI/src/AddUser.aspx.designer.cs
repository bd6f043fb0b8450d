namespace LANVOLIO.UI
{
    public partial class AddUser
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnLastParentOffice;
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
        protected global::System.Web.UI.UpdatePanel upUser;
        protected global::System.Web.UI.WebControls.DropDownList ddlUserAccessLevel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlUserAccessLevel;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valddlUserAccessLevel;
        protected global::System.Web.UI.WebControls.DropDownList ddlUserParentOffice;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlUserParentOffice;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valddlUserParentOffice;
        protected global::System.Web.UI.WebControls.ListBox ddlUserMultiParentOffice;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlUserMultiParentOffice;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valddlUserMultiParentOffice;
        protected global::System.Web.UI.WebControls.DropDownList ddlIsGPSEnable;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divRentalSite;
        protected global::System.Web.UI.WebControls.DropDownList ddlRentalSiteAssignment;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlRentalSiteAssignment;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallRentalSiteAssignment;
        protected global::System.Web.UI.WebControls.Button btnSubmitAssignment;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAssignedSite;
        protected global::System.Web.UI.WebControls.Repeater rptRentalSiteAssignment;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
