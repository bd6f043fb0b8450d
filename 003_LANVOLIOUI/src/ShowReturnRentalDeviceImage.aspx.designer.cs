namespace LANVOLIO.UI
{
    public partial class ShowReturnRentalDeviceImage
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtOrderId;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl imagDiv;
        protected global::System.Web.UI.WebControls.Image RentalImage;
        protected global::System.Web.UI.WebControls.HiddenField imagename;
        protected global::System.Web.UI.WebControls.CheckBox markasreturned;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
