namespace LANVOLIO.UI
{
    public partial class ShowOrderCount
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCashOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCreditCardOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCompanyOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtBonusDayOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtBonusDayAndCreditCardOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtServiceRecoveryOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtTotalOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtDeclinedOrders;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtHeldOrders;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCancelledOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtMMSPortalOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCashPortalOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCompPortalOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtSTDSEqType;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtHDSEqType;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span3;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtExtraOrders;
    }
}
