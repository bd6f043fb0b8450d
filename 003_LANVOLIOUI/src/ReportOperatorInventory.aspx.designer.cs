namespace LANVOLIO.UI
{
    public partial class ReportOperatorInventory
    {
        protected global::LANVOLIO.UI.UserControls.TopControl ucTopControl;

        protected global::LANVOLIO.UI.UserControls.MenuControl ucMenuControl;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.UpdatePanel upCustomerOperator;

        protected global::System.Web.UI.WebControls.DropDownList ddlCustomer;

        protected global::System.Web.UI.WebControls.DropDownList ddlOperator;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::Microsoft.Reporting.WebForms.ReportViewer rptvwrOperatorInventory;
    }
}
