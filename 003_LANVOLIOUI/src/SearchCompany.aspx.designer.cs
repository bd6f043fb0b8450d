namespace LANVOLIO.UI
{
    public partial class SearchCompany
    {
        protected global::System.Web.UI.UpdatePanel upRateInformation;
        protected global::System.Web.UI.WebControls.TextBox txtSearchText;
        protected global::System.Web.UI.WebControls.CustomValidator custtxtSearchText;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valcusttxtSearchText;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.ListView lvSearchCompany;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
