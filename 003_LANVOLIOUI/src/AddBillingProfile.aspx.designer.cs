namespace LANVOLIO.UI
{
    public partial class AddBillingProfile
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtItemName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtItemName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtItemName;
        protected global::System.Web.UI.WebControls.CustomValidator cvDuplicateItemName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceDuplicateName;
        protected global::System.Web.UI.WebControls.TextBox txtFromHours;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFromHour;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceFromHour;
        protected global::System.Web.UI.WebControls.TextBox txtToHours;
        protected global::System.Web.UI.WebControls.CompareValidator cvHoursRange;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceHoursRange;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvToHour;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceToHour;
        protected global::System.Web.UI.WebControls.CustomValidator cvHoursAvailability;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceHoursAvailability;
        protected global::System.Web.UI.WebControls.DropDownList ddlBillingProfileActiveStatus;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvddlBillingProfileActiveStatus;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcerfvddlBillingProfileActiveStatus;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
