namespace LANVOLIO.UI
{
    public partial class SearchOperator
    {
        protected global::System.Web.UI.WebControls.HiddenField hdfOperator;
        protected global::System.Web.UI.UpdatePanel upRateInformation;
        protected global::System.Web.UI.WebControls.TextBox txtSearchText;
        protected global::System.Web.UI.WebControls.CustomValidator custtxtSearchText;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valcusttxtSearchText;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.ListView lvSearchOperator;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
