namespace LANVOLIO.UI
{
    public partial class AddOccupant
    {
        protected global::System.Web.UI.WebControls.HiddenField hdfOccupant;

        protected global::System.Web.UI.UpdatePanel upRateInformation;

        protected global::System.Web.UI.WebControls.HiddenField hdfOccupantID;

        protected global::System.Web.UI.WebControls.Label lblHeader;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAddExistigOccupant;

        protected global::System.Web.UI.WebControls.ListView lvOccupant;

        protected global::System.Web.UI.WebControls.CheckBox operatorOccupantSame;

        protected global::System.Web.UI.WebControls.ImageButton imgDefineOperatorOccupant;

        protected global::System.Web.UI.WebControls.TextBox txtOccupantFirstName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtOccupantFirstName;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtOccupantFirstName;

        protected global::System.Web.UI.WebControls.TextBox txtOccupantMiddleName;

        protected global::System.Web.UI.WebControls.TextBox txtOccupantLastName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtOccupantLastName;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtOccupantLastName;

        protected global::System.Web.UI.WebControls.DropDownList ddlOccupantFeet;

        protected global::System.Web.UI.WebControls.DropDownList ddlOccupantInches;

        protected global::System.Web.UI.WebControls.TextBox txtOccupantWeight;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtOccupantWeight;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtOccupantWeight;

        protected global::System.Web.UI.WebControls.DropDownList ddlOperatorDeviceType;

        protected global::System.Web.UI.WebControls.DropDownList ddlOperatorDeviceStyle;

        protected global::System.Web.UI.WebControls.DropDownList ddlAccessoryType;

        protected global::System.Web.UI.WebControls.TextBox txtOccupantNotes;

        protected global::System.Web.UI.WebControls.Button btnSubmit;

        protected global::System.Web.UI.WebControls.Button btnReset;

        protected global::System.Web.UI.WebControls.HiddenField hdnOperatorID;

        protected global::System.Web.UI.WebControls.HiddenField hdnOccupantID;

        protected global::System.Web.UI.WebControls.Button btnAddExistingOccupant;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
