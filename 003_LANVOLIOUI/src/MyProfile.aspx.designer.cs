namespace LANVOLIO.UI
{
    public partial class MyProfile
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtFirstName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallFirstName;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtLastName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallLastName;
        protected global::System.Web.UI.WebControls.TextBox txtEmailAddress;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
