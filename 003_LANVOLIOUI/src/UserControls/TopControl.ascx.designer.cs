namespace LANVOLIO.UI.UserControls
{
    public partial class TopControl
    {
        protected global::System.Web.UI.WebControls.LinkButton btnLogout;

        protected global::System.Web.UI.WebControls.HiddenField hdnLANVOLIOTitle;

        protected global::System.Web.UI.WebControls.Literal ltrLoggedUserName;
    }
}
