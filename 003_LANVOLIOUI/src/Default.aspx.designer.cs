namespace LANVOLIO.UI
{
    public partial class Default
    {
        protected global::System.Web.UI.WebControls.Button btnDownloadIndexCardHidden;

        protected global::System.Web.UI.WebControls.Button btnExportToPDFHidden;

        protected global::LANVOLIO.UI.UserControls.TopControl ucTopControl;

        protected global::LANVOLIO.UI.UserControls.MenuControl ucMenuControl;

        protected global::System.Web.UI.UpdatePanel upMainPanel;

        protected global::System.Web.UI.WebControls.HiddenField hdnUserGPSTrackingRight;

        protected global::System.Web.UI.WebControls.HiddenField hdnDuplicateEmv;

        protected global::System.Web.UI.WebControls.HiddenField hdnGPSTrackLink;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.CheckBox cbAutoRefresh;

        protected global::System.Web.UI.WebControls.HiddenField hdfAutoRefreshSeconds;

        protected global::System.Web.UI.WebControls.HiddenField hdfSearchType;

        protected global::System.Web.UI.WebControls.TextBox txtAutoRefreshSeconds;

        protected global::AjaxControlToolkit.FilteredTextBoxExtender ftbeAutoRefreshSeconds;

        protected global::System.Web.UI.WebControls.Label lblDashboardRefreshMsg;

        protected global::System.Web.UI.WebControls.Button btnOrderCount;

        protected global::System.Web.UI.WebControls.Button btnExportToPDF;

        protected global::System.Web.UI.WebControls.Button btnDownloadIndexCard;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.ListView lvOrderItem;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkIncludeCompleted;

        protected global::System.Web.UI.WebControls.RadioButton rdlTodayOrder;

        protected global::System.Web.UI.WebControls.RadioButton rdlTomorrowOrder;

        protected global::System.Web.UI.WebControls.RadioButton rdlDateRange;

        protected global::System.Web.UI.WebControls.TextBox txtFromDate;

        protected global::System.Web.UI.WebControls.TextBox txtToDate;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkSearchBylocation;

        protected global::System.Web.UI.WebControls.DropDownList ddlLocation;

        protected global::System.Web.UI.WebControls.CheckBox chkReturn;

        protected global::System.Web.UI.WebControls.CheckBox chkPickup;

        protected global::System.Web.UI.WebControls.Button btnSubmit;

        protected global::System.Web.UI.WebControls.DropDownList ddlDeviceEquipment;

        protected global::System.Web.UI.WebControls.DropDownList ddlLocationForActiveOrder;

        protected global::System.Web.UI.WebControls.Button btnAllActiveOrder;

        protected global::System.Web.UI.WebControls.RadioButton rdlTodayOpenOrder;

        protected global::System.Web.UI.WebControls.RadioButton rdlTomorrowOpenOrder;

        protected global::System.Web.UI.WebControls.RadioButton rdlDateOpenOrder;

        protected global::System.Web.UI.WebControls.TextBox txtOpenOrderFromDate;

        protected global::System.Web.UI.WebControls.TextBox txtOpenOrderToDate;

        protected global::System.Web.UI.WebControls.Button btnOpenOrderSubmit;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
