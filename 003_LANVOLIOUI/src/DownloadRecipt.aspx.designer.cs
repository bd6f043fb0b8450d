namespace LANVOLIO.UI
{
    public partial class DownloadRecipt
    {
        protected global::System.Web.UI.WebControls.Literal ltrHeader;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.ListView lvOrderItem;
    }
}
