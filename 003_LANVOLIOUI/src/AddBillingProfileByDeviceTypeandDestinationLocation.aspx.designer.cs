namespace LANVOLIO.UI
    {
    public partial class AddBillingProfileByDeviceTypeandDestinationLocation
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtDeviceName;
        protected global::System.Web.UI.WebControls.TextBox txtItemName;
        protected global::System.Web.UI.WebControls.TextBox txtFromHours;
        protected global::System.Web.UI.WebControls.TextBox txtToHours;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtDescription;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtDesctiption;
        protected global::System.Web.UI.WebControls.TextBox txtRegularPrice;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtRegularPrice;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtRegularPrice;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regRegularPrice;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallRegularPrice;
        protected global::System.Web.UI.WebControls.TextBox txtCompPrice;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtCompPrice;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtCompPrice;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regCompPrice;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCompPrice;
        protected global::System.Web.UI.WebControls.TextBox txtRewardsPoint;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtRewardsPoint;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtRewardsPoint;
        protected global::System.Web.UI.WebControls.DropDownList ddlEnabled;
        protected global::System.Web.UI.WebControls.DropDownList ddlBillingProfiletype;
        protected global::System.Web.UI.WebControls.CheckBox chkCustomerReservationPortal;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
