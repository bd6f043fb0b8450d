namespace LANVOLIO.UI
{
    public partial class ManageLocationRestriction
    {
        protected global::System.Web.UI.UpdatePanel upManageLocationRestriction;
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.HiddenField hfrestrictedType;
        protected global::System.Web.UI.WebControls.HiddenField hfrestrictedFor;
        protected global::System.Web.UI.WebControls.HiddenField hfAddedLocation;
        protected global::System.Web.UI.WebControls.Repeater rptParentLocation;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAnonymousLocation;
        protected global::System.Web.UI.WebControls.Repeater rptAnonymousLocation;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
