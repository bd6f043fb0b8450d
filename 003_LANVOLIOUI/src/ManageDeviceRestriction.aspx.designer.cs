namespace LANVOLIO.UI
{
    public partial class ManageDeviceRestriction
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.HiddenField hfrestrictedFor;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Repeater rptDeviceTypeList;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Label lblHeader;
    }
}
