namespace LANVOLIO.UI
{
    public partial class LocationConfigurations
    {
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.UpdatePanel upLocationConfig;
        protected global::System.Web.UI.WebControls.DropDownList ddlParentLocation;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regddlParentLocation;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallParentLocation;
        protected global::System.Web.UI.WebControls.CheckBox chkGenerate;
        protected global::System.Web.UI.WebControls.DropDownList ddlRentalLocation;
        protected global::System.Web.UI.WebControls.Button btnSelectSite;
        protected global::System.Web.UI.WebControls.Repeater rptLocationConfiguration;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
