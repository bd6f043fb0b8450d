namespace LANVOLIO.UI
{
    public partial class AddCompanyOrder
    {
        protected global::LANVOLIO.UI.UserControls.TopControl ucTopControl;
        protected global::LANVOLIO.UI.UserControls.MenuControl ucMenuControl;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Literal ltrOrderNumber;
        protected global::System.Web.UI.WebControls.Literal ltrPONumber;
        protected global::System.Web.UI.WebControls.Literal ltrAccount;
        protected global::System.Web.UI.WebControls.Literal ltrCompor;
        protected global::System.Web.UI.WebControls.Literal ltrDestination;
        protected global::System.Web.UI.WebControls.Repeater rptOrderItem;
        protected global::System.Web.UI.WebControls.Literal ltrSubTotal;
        protected global::System.Web.UI.WebControls.Literal ltrDeliveryFee;
        protected global::System.Web.UI.WebControls.Literal ltrOrderTotal;
    }
}
