namespace LANVOLIO.UI
{
    public partial class CustomerRewardPoint
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Literal lblCustomerName;
        protected global::System.Web.UI.WebControls.RadioButton rdlTurnOn;
        protected global::System.Web.UI.WebControls.RadioButton rdlTurnOff;
        protected global::System.Web.UI.WebControls.Literal lblCurrentRewardBalance;
        protected global::System.Web.UI.WebControls.RadioButton rdAddRewards;
        protected global::System.Web.UI.WebControls.RadioButton rdSubtractRewards;
        protected global::System.Web.UI.WebControls.TextBox txtAdjustmentRewards;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtAdjustmentRewards;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valreqtxtAdjustmentRewards;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regtxtAdjustmentRewards;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valregtxtAdjustmentRewards;
        protected global::System.Web.UI.WebControls.Button btnSaveOperator;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
