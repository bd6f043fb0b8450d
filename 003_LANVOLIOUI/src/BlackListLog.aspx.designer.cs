namespace LANVOLIO.UI
{
    public partial class BlackListLog
    {
        protected global::System.Web.UI.UpdatePanel upOperatorSignatureByLocation;

        protected global::System.Web.UI.WebControls.Literal userName;

        protected global::System.Web.UI.WebControls.Literal ltrHeader;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvBlackListMainDiv;

        protected global::System.Web.UI.HtmlControls.HtmlTable BlackListLogData;

        protected global::System.Web.UI.WebControls.Repeater rptBlackListLog;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trBlackListLog;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
