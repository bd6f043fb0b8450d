namespace LANVOLIO.UI
{
    public partial class ReportCompanySalesTax
    {
        protected global::LANVOLIO.UI.UserControls.TopControl ucTopControl;
        protected global::LANVOLIO.UI.UserControls.MenuControl ucMenuControl;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.HiddenField hdnLocationIds;
        protected global::System.Web.UI.WebControls.TextBox txtFromDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtFromDate;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtFromDate;
        protected global::System.Web.UI.WebControls.TextBox txtToDate;
        protected global::System.Web.UI.WebControls.DropDownList ddlSortBy;
        protected global::System.Web.UI.WebControls.DropDownList ddlSortOrder;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::Microsoft.Reporting.WebForms.ReportViewer rptvwrSaleTax;
    }
}
