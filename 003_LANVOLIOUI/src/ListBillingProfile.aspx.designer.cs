namespace LANVOLIO.UI
{
    public partial class ListBillingProfile
    {
        protected global::System.Web.UI.UpdatePanel upBilling;
        protected global::System.Web.UI.WebControls.RadioButtonList rdtBillingProfileStatus;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnBillingProfile;
        protected global::System.Web.UI.WebControls.Button btnManageSequence;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvBilling;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsBilling;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Button btnDetailSequence;
    }
}
