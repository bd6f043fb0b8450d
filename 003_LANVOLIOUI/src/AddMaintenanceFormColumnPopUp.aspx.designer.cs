namespace LANVOLIO.UI
{
    public partial class AddMaintenanceFormColumnPopUp
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnLastAssociatedCompany;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl showPaymentProgessbar;

        protected global::System.Web.UI.WebControls.Label lblHeader;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.HiddenField hdnSequenceList;

        protected global::System.Web.UI.WebControls.TextBox txtColumnName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtColumnName;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtFirstName;

        protected global::System.Web.UI.WebControls.HiddenField hdntxtColumnName;

        protected global::System.Web.UI.WebControls.HiddenField hdntxtColumnId;

        protected global::System.Web.UI.WebControls.HiddenField dynamDataForEdit;

        protected global::System.Web.UI.WebControls.Button btnSubmit;

        protected global::System.Web.UI.WebControls.Button btnSaveSequence;

        protected global::System.Web.UI.WebControls.Button btnDelete;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl columnList;
    }
}
