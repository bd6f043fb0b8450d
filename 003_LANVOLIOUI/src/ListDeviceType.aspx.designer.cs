namespace LANVOLIO.UI
{
    public partial class ListDeviceType
    {
        protected global::System.Web.UI.UpdatePanel upDeviceType;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button btnAddDeviceType;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.HiddenField hfAddedDevice;
        protected global::System.Web.UI.WebControls.ListView lvDeviceType;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsDeviceType;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
