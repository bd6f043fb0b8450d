namespace LANVOLIO.UI
{
    public partial class RateInformation
    {
        protected global::System.Web.UI.UpdatePanel upRateInformation;
        protected global::System.Web.UI.WebControls.DropDownList ddlDeviceType;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlDeviceType;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valcalddlDeviceType;
        protected global::System.Web.UI.WebControls.DropDownList ddlLocation;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlLocation;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valcalddlLocation;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.ListView lvBilling;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
