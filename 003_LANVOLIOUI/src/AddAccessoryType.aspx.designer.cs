namespace LANVOLIO.UI
{
    public partial class AddAccessoryType
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtAccessoryTypeName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtAccessoryTypeName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalreqtxtAccessoryTypeName;
        protected global::System.Web.UI.WebControls.CustomValidator custxtAccessoryTypeName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalcustxtAccessoryTypeName;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
