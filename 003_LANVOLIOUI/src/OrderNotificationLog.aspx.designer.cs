namespace LANVOLIO.UI
{
    public partial class OrderNotificationLog
    {
        protected global::System.Web.UI.UpdatePanel upOperatorSignatureByLocation;

        protected global::System.Web.UI.WebControls.Literal userName;

        protected global::System.Web.UI.HtmlControls.HtmlInputText searchAttestation;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.WebControls.Button btnExport;

        protected global::System.Web.UI.WebControls.HiddenField hdnOperatorIDOnSignOnFile;

        protected global::System.Web.UI.WebControls.HiddenField hdnOperatorID;

        protected global::System.Web.UI.WebControls.HiddenField hdnIsSuperAdmin;

        protected global::System.Web.UI.WebControls.Literal ltrHeader;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvOperatorAssociatedLocation;

        protected global::System.Web.UI.HtmlControls.HtmlTable OrderNotificationData;

        protected global::System.Web.UI.WebControls.Repeater rptOperatorAndPayor;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trOperatorAssociatedLocation;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
