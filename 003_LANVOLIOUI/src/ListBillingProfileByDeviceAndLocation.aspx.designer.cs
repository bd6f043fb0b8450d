namespace LANVOLIO.UI
{
    public partial class ListBillingProfileByDeviceAndLocation
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.HiddenField hdnDeviceTypeID;
        protected global::System.Web.UI.WebControls.HiddenField hdnLocationID;
        protected global::System.Web.UI.WebControls.CheckBox AllowSameDayCancellation;
        protected global::System.Web.UI.WebControls.CheckBox AllowCancellation;
        protected global::System.Web.UI.WebControls.CheckBox cbReturnTime;
        protected global::System.Web.UI.WebControls.TextBox txtReturnTime;
        protected global::System.Web.UI.WebControls.CheckBox cbSameDayReservation;
        protected global::System.Web.UI.WebControls.CheckBox chkSunday;
        protected global::System.Web.UI.WebControls.TextBox txtSundayStartTime;
        protected global::System.Web.UI.WebControls.TextBox txtSundayEndTime;
        protected global::System.Web.UI.WebControls.CheckBox chkMonday;
        protected global::System.Web.UI.WebControls.TextBox txtMondayStartTime;
        protected global::System.Web.UI.WebControls.TextBox txtMondayEndTime;
        protected global::System.Web.UI.WebControls.CheckBox chkTuesday;
        protected global::System.Web.UI.WebControls.TextBox txtTuesdayStartTime;
        protected global::System.Web.UI.WebControls.TextBox txtTuesdayEndTime;
        protected global::System.Web.UI.WebControls.CheckBox chkWednesday;
        protected global::System.Web.UI.WebControls.TextBox txtWednesdayStartTime;
        protected global::System.Web.UI.WebControls.TextBox txtWednesdayEndTime;
        protected global::System.Web.UI.WebControls.CheckBox chkThursday;
        protected global::System.Web.UI.WebControls.TextBox txtThursdayStartTime;
        protected global::System.Web.UI.WebControls.TextBox txtThursdayEndTime;
        protected global::System.Web.UI.WebControls.CheckBox chkFriday;
        protected global::System.Web.UI.WebControls.TextBox txtFridayStartTime;
        protected global::System.Web.UI.WebControls.TextBox txtFridayEndTime;
        protected global::System.Web.UI.WebControls.CheckBox chkSaturday;
        protected global::System.Web.UI.WebControls.TextBox txtSaturdayStartTime;
        protected global::System.Web.UI.WebControls.TextBox txtSaturdayEndTime;
        protected global::System.Web.UI.WebControls.ListView lvBilling;
        protected global::System.Web.UI.WebControls.RadioButton rdViewAllItems;
        protected global::System.Web.UI.WebControls.RadioButton rdViewEnable;
        protected global::System.Web.UI.WebControls.RadioButton rdViewDisable;
        protected global::System.Web.UI.WebControls.RadioButton rdViewBonusItems;
        protected global::System.Web.UI.WebControls.TextBox txtCompPriceDescription;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnCancelCompPriceDescription;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnSaveCompPriceDescription;
        protected global::System.Web.UI.WebControls.Label lblCompPriceDescription;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnEditCompPriceDescription;
        protected global::System.Web.UI.WebControls.HiddenField hdnBillingProfilePriceDescriptionID;
        protected global::System.Web.UI.WebControls.TextBox txtRegularPriceDescription;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnCancelRegularPriceDescription;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnSaveRegularPriceDescription;
        protected global::System.Web.UI.WebControls.Label lblRegularPriceDescription;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnEditRegularPriceDescription;
        protected global::System.Web.UI.WebControls.Label lblMsg2;
        protected global::System.Web.UI.WebControls.Label lblHeader;
    }
}
