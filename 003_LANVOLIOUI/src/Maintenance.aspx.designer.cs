namespace LANVOLIO.UI
{
    public partial class Maintenance
    {
        protected global::System.Web.UI.WebControls.Button btnExport;
        protected global::System.Web.UI.WebControls.DropDownList ddlDeviceType;
        protected global::System.Web.UI.WebControls.DropDownList ddlParentLocation;
        protected global::System.Web.UI.WebControls.Repeater rptDevicePerParentLocation;
        protected global::System.Web.UI.WebControls.TextBox txtSearchText;
    }
}
