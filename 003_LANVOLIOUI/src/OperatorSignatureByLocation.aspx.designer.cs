namespace LANVOLIO.UI
{
    public partial class OperatorSignatureByLocation
    {
        protected global::System.Web.UI.UpdatePanel upOperatorSignatureByLocation;

        protected global::System.Web.UI.WebControls.HiddenField hdnOperatorIDOnSignOnFile;

        protected global::System.Web.UI.WebControls.HiddenField hdnOperatorID;

        protected global::System.Web.UI.WebControls.HiddenField hdnIsSuperAdmin;

        protected global::System.Web.UI.WebControls.Literal ltrHeader;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvOperatorAssociatedLocation;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdEditAssociatedCompanyHeader;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDeleteAssociatedCompanyHeader;

        protected global::System.Web.UI.WebControls.Repeater rptOperatorAssociatedLocation;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trOperatorAssociatedLocation;

        protected global::System.Web.UI.WebControls.Button btnSignLocation;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::System.Web.UI.WebControls.TextBox txtSignDate;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvSignDate;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valSignDate;

        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
