namespace LANVOLIO.UI
{
    public partial class AddCustomerPickupLocation
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.TextBox txtPickupLocationName;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.CheckBox chkShippingAddress;
    }
}
