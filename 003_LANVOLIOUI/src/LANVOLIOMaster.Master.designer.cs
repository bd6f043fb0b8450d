namespace LANVOLIO.UI
{
    public partial class LANVOLIOMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager lanvolioScriptManager;
        protected global::LANVOLIO.UI.UserControls.TopControl ucTopControl;
        protected global::LANVOLIO.UI.UserControls.MenuControl ucMenuControl;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContent;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContentWide;
        protected global::LANVOLIO.UI.UserControls.BottomControl UCBottom;
    }
}
