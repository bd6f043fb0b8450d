namespace LANVOLIO.UI
{
    public partial class SearchCustomer
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnFor;
        protected global::System.Web.UI.UpdatePanel upRateInformation;
        protected global::System.Web.UI.WebControls.TextBox txtSearchText;
        protected global::System.Web.UI.WebControls.CustomValidator custtxtSearchText;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valcusttxtSearchText;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnAddQuickCustomer;
        protected global::System.Web.UI.WebControls.ListView lvSearchCustomer;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.HyperLink hypAddNewCustomer;
    }
}
