namespace LANVOLIO.UI
{
    public partial class AddNewOccupant
    {
        protected global::System.Web.UI.UpdatePanel upOtherOccupant;

        protected global::System.Web.UI.WebControls.ImageButton imgDefineOperatorOperator;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.TextBox txtOccupantFirstName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtOccupantFirstName;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender6;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator chktxtOccupantFirstName;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;

        protected global::System.Web.UI.WebControls.TextBox txtOccupantMiddleName;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator chktxtOccupantMiddleName;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;

        protected global::System.Web.UI.WebControls.TextBox txtOccupantLastName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtOccupantLastName;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtOccupantLastName;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator chkOccupantLastName;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender5;

        protected global::System.Web.UI.WebControls.DropDownList ddlOccupantHeightft;

        protected global::System.Web.UI.WebControls.DropDownList ddlOccupantHeightin;

        protected global::System.Web.UI.WebControls.TextBox txtOccupantWeight;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtOccupantWeight;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender7;

        protected global::System.Web.UI.WebControls.DropDownList ddlOccupantDeviceType;

        protected global::System.Web.UI.WebControls.DropDownList ddlOccupantDeviceStyle;

        protected global::System.Web.UI.WebControls.DropDownList ddlOccupantAccessoryType;

        protected global::System.Web.UI.WebControls.TextBox txtOccupantNote;

        protected global::System.Web.UI.WebControls.Button btnOccupantInsertDate;

        protected global::System.Web.UI.WebControls.Button btnSaveOccupant;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
