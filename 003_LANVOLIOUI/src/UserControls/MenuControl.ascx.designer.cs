namespace LANVOLIO.UI.UserControls
{
    public partial class MenuControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl parentmainNavigation;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainNavigation;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liCustomer;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liAccount;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liInventory;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulDeviceAndAccessory;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liMaintenance;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liMaintenanceForm;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liTemplate;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liOrder;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liUser;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulReceiptTemplate;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liLocation;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liPromotion;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liBilling;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liReport;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liQBLog;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liVideo;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liProfile;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liLANVOLIOSetting;
    }
}
