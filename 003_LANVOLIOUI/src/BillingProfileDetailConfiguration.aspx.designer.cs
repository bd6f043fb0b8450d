namespace LANVOLIO.UI
{
    public partial class BillingProfileDetailConfiguration
    {
        protected global::System.Web.UI.WebControls.TextBox txtBillingProfile;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtBillingProfile;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallBillilngProfile;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel upBillilngProfileConfig;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Repeater rptBillingProfileDetailConfiguration;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
