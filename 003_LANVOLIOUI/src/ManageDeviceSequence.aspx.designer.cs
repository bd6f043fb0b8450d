namespace LANVOLIO.UI
{
    public partial class ManageDeviceSequence
    {
        protected global::System.Web.UI.WebControls.Literal ltrlLocationName;
        protected global::System.Web.UI.WebControls.Repeater rptDeviceSequence;
        protected global::System.Web.UI.WebControls.HiddenField hfDeviceSequence;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
    }
}
