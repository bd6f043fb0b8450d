namespace LANVOLIO.UI
{
    public partial class RealTimeInventory
    {
        protected global::System.Web.UI.UpdatePanel upManageLocationRestriction;
        protected global::System.Web.UI.WebControls.HiddenField hfRealTimeInventoryDetailURL;
        protected global::System.Web.UI.WebControls.CheckBox cbAutoRefresh;
        protected global::System.Web.UI.WebControls.HiddenField hdfAutoRefreshSeconds;
        protected global::System.Web.UI.WebControls.TextBox txtAutoRefreshSeconds;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender ftbeAutoRefreshSeconds;
        protected global::System.Web.UI.WebControls.Label lblDashboardRefreshMsg;
        protected global::System.Web.UI.WebControls.TextBox txtTotalEqupment;
        protected global::System.Web.UI.WebControls.TextBox txtTotalIssued;
        protected global::System.Web.UI.WebControls.TextBox txtTotalReserved;
        protected global::System.Web.UI.WebControls.TextBox txtTotalInactive;
        protected global::System.Web.UI.WebControls.TextBox txtTotalAvailable;
        protected global::System.Web.UI.WebControls.DropDownList ddlDeviceType;
        protected global::System.Web.UI.WebControls.TextBox txtArrivalDate;
        protected global::System.Web.UI.WebControls.TextBox txtArrivalTime;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgArrivalTimePickerEdit;
        protected global::System.Web.UI.WebControls.DropDownList ddlDeviceStyle;
        protected global::System.Web.UI.WebControls.TextBox txtDepartureDate;
        protected global::System.Web.UI.WebControls.TextBox txtDepartureTime;
        protected global::System.Web.UI.HtmlControls.HtmlImage img1;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.DropDownList ddlParentLocation;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Repeater rptDevicePerParentLocation;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divRecordNotFound;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
