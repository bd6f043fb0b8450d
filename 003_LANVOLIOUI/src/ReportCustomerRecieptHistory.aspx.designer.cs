namespace LANVOLIO.UI
{
    public partial class ReportCustomerRecieptHistory
    {
        protected global::LANVOLIO.UI.UserControls.TopControl ucTopControl;

        protected global::LANVOLIO.UI.UserControls.MenuControl ucMenuControl;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.TextBox txtSearchText;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::Microsoft.Reporting.WebForms.ReportViewer rptvwrCustomerRecieptHistory;
    }
}
