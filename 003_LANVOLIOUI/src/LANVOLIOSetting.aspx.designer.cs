namespace LANVOLIO.UI
{
    public partial class LANVOLIOSetting
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.CheckBox chckStateIssuedIDAndDriverLicenseMandatoryForCash;

        protected global::System.Web.UI.WebControls.CheckBox chckStateIssuedIDAndDriverLicenseMandatoryForComp;

        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
