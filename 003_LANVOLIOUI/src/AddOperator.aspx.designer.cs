namespace LANVOLIO.UI
{
    public partial class AddOperator
    {
        protected global::System.Web.UI.UpdatePanel upOtherOperator;
        protected global::System.Web.UI.WebControls.ImageButton imgDefineOperatorOperator;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorFirstName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtOperatorFirstName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender6;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator chktxtOperatorFirstName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorMiddleName;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator chktxtOperatorMiddleName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorLastName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtOperatorLastName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtOperatorLastName;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator chkOperatorLastName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender5;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorDOB;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorCellAreaCode;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorCellPhone1;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorCellPhone2;
        protected global::System.Web.UI.WebControls.CustomValidator custxtOperatorCellPhone2;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallReqOperatorCellPhone2;
        protected global::System.Web.UI.WebControls.CustomValidator ReqCellValidation;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallReqBasicHomePhone2;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorHomeAreaCode;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorHomePhone1;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorHomePhone2;
        protected global::System.Web.UI.WebControls.CustomValidator custxtOperatorHomePhone2;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallReqOperatorHomePhone2;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorEmailAddress;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtOperatorEmailAddress;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regextxtOperatorEmailAddress;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorLicenceNo;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender ftbeOperatorLicenceNo;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorExpiryDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvOperatorExpiryDate;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceOperatorExpiryDate;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorWeight;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtOperatorWeight;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender7;
        protected global::System.Web.UI.WebControls.DropDownList ddlOperatorHeightft;
        protected global::System.Web.UI.WebControls.DropDownList ddlOperatorHeightin;
        protected global::System.Web.UI.WebControls.DropDownList ddlOperatorDeviceType;
        protected global::System.Web.UI.WebControls.DropDownList ddlOperatorDeviceStyle;
        protected global::System.Web.UI.WebControls.DropDownList ddlOperatorAccessoryType;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkSignatureOnFile;
        protected global::System.Web.UI.WebControls.TextBox txtSignedDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtSignedDate;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtSignedDate;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor OperatorSingonFile;
        protected global::System.Web.UI.WebControls.TextBox txtOperatorNote;
        protected global::System.Web.UI.WebControls.Button btnOperatorInsertDate;
        protected global::System.Web.UI.WebControls.Button btnSaveOperator;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
