namespace LANVOLIO.UI.UserControls
{
    public partial class BottomControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lanvolioTitle;
    }
}
