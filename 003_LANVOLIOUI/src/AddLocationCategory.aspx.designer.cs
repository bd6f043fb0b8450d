namespace LANVOLIO.UI
{
    public partial class AddLocationCategory
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtLocationCategory;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqLocationCategory;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceLocationCategory;
        protected global::System.Web.UI.WebControls.CustomValidator cvLocationCategory;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceLocationCategoryDuplication;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
