namespace LANVOLIO.UI
{
    public partial class BillingProfileSequence
    {
        /// <summary>
        /// divMsg control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        /// <summary>
        /// lblMsg control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblMsg;

        /// <summary>
        /// rptBillingProfile control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater rptBillingProfile;

        /// <summary>
        /// hfBillingProfileSequence control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hfBillingProfileSequence;

        /// <summary>
        /// btnSaveBillingSequence control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnSaveBillingSequence;
    }
}
