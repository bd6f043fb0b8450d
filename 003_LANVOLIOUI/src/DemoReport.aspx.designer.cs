namespace LANVOLIO.UI
{
    public partial class DemoReport
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager sds;
    }
}
