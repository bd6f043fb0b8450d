namespace LANVOLIO.UI
{
    public partial class AddCustomerCreditCard
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtFirstName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valcalreqtxtFirstName;
        protected global::System.Web.UI.WebControls.TextBox txtMiddleName;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtLastName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valcalreqtxtLastName;
        protected global::System.Web.UI.WebControls.TextBox txtPhoneAreaCode;
        protected global::System.Web.UI.WebControls.TextBox txtPhone1;
        protected global::System.Web.UI.WebControls.TextBox txtPhone2;
        protected global::System.Web.UI.WebControls.TextBox txtEmailAddress;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regEmailAddressCheck;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtEmailAddressCheck;
        protected global::System.Web.UI.WebControls.TextBox txtAddress1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtAddress1;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtAddress1;
        protected global::System.Web.UI.WebControls.TextBox txtAddress2;
        protected global::System.Web.UI.WebControls.TextBox txtCity;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtCity;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtCity;
        protected global::System.Web.UI.UpdatePanel upStateCountrySelection;
        protected global::System.Web.UI.WebControls.DropDownList ddlCountry;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvOtherCountry;
        protected global::System.Web.UI.WebControls.TextBox txtOtherCountry;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvOtherCountry;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceOtherCountry;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvOtherState;
        protected global::System.Web.UI.WebControls.TextBox txtOtherState;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvOtherState;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vceOtherState;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvState;
        protected global::System.Web.UI.WebControls.DropDownList ddlState;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlState;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valcalddlState;
        protected global::System.Web.UI.WebControls.TextBox txtZip;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtZip;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtZip;
        protected global::System.Web.UI.WebControls.DropDownList ddlCreditCardType;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlCreditCardType;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valddlCreditCardType;
        protected global::System.Web.UI.WebControls.TextBox txtCreditCardNumber;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtCreditCardNumber;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtCreditCardNumber;
        protected global::System.Web.UI.WebControls.TextBox txtCSV;
        protected global::System.Web.UI.WebControls.DropDownList ddlExpiryMonth;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlExpiryMonth;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valddlExpiryMonth;
        protected global::System.Web.UI.WebControls.DropDownList ddlExpiryYear;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlExpiryYear;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valddlExpiryYear;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
