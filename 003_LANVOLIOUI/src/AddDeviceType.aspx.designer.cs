namespace LANVOLIO.UI
{
    public partial class AddDeviceType
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.TextBox txtDeviceTypeName;
        protected global::System.Web.UI.WebControls.TextBox txtDeviceTypeShortName;
        protected global::System.Web.UI.WebControls.TextBox txtChairPadPrice;
        protected global::System.Web.UI.WebControls.CheckBox chkOccupantRequirement;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDeviceImage;
        protected global::System.Web.UI.WebControls.Image imgDevice;
        protected global::System.Web.UI.WebControls.TextBox txtItemTrainingVideoAttestation;
        protected global::System.Web.UI.WebControls.TextBox txtItemRentalOperatingSafety;
        protected global::System.Web.UI.WebControls.TextBox txtItemTermsAndCondition;
        protected global::System.Web.UI.WebControls.CheckBoxList chkBoxListDeviceProperties;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtChairPadPrice;
        protected global::System.Web.UI.WebControls.FileUpload fuDeviceImage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
    }
}
