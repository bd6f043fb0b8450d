namespace LANVOLIO.UI
{
    public partial class ListPayorBilling
    {
        protected global::System.Web.UI.UpdatePanel upPayorBilling;

        protected global::System.Web.UI.WebControls.TextBox txtSearchText;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtSearchText;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtSearchText;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.ListView lvPayorBilling;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsPayorBilling;

        protected global::System.Web.UI.WebControls.RadioButton rdlTodayArrival;

        protected global::System.Web.UI.WebControls.RadioButton rdlTomorrowArrival;

        protected global::System.Web.UI.WebControls.RadioButton rdlDateRange;

        protected global::System.Web.UI.WebControls.TextBox txtFromDate;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtFromDate;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtFromDate;

        protected global::System.Web.UI.WebControls.TextBox txtToDate;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtToDate;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtToDate;

        protected global::System.Web.UI.WebControls.DropDownList ddlLocation;

        protected global::System.Web.UI.WebControls.Button btnSubmit;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
