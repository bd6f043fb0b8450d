namespace LANVOLIO.UI
{
    public partial class AddPickupInstruction
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.UpdatePanel upLocationConfig;
        protected global::System.Web.UI.WebControls.Label lbldeviceName;
        protected global::System.Web.UI.WebControls.Label lblPickupLocation;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
