namespace LANVOLIO.UI
{
    public partial class ReportArrivalList
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtArrivalDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtArrivalDate;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtArrivalDate;
        protected global::System.Web.UI.WebControls.DropDownList ddlLocation;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::Microsoft.Reporting.WebForms.ReportViewer rptvwrArrivalList;
    }
}
