namespace LANVOLIO.UI
{
    public partial class OrderNotificationConfiguration
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.TextBox txtInitialNotificationTime;

        protected global::System.Web.UI.HtmlControls.HtmlImage imgReturnTime;

        protected global::System.Web.UI.WebControls.TextBox txtFinalOrderNotification;

        protected global::System.Web.UI.HtmlControls.HtmlImage img1;

        protected global::System.Web.UI.WebControls.TextBox txtLateOrderNotification;

        protected global::System.Web.UI.HtmlControls.HtmlImage img3;

        protected global::System.Web.UI.WebControls.Button btnSubmit;

        protected global::System.Web.UI.WebControls.TextBox txtNotificationToCharge;

        protected global::System.Web.UI.HtmlControls.HtmlImage img2;

        protected global::System.Web.UI.WebControls.Button btnSubmitBatteryTime;

        protected global::System.Web.UI.WebControls.TextBox txtDashboarHighlight;

        protected global::System.Web.UI.HtmlControls.HtmlImage img4;

        protected global::System.Web.UI.WebControls.Button btnDashboarHighlight;
    }
}
