namespace LANVOLIO.UI
{
    public partial class AddInventory
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.UpdatePanel upMainPanel;
        protected global::System.Web.UI.WebControls.TextBox txtEquipmentName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator regtxtEquipmentName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalltxtEquipmentName;
        protected global::System.Web.UI.WebControls.TextBox txtMakeOfItem;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtMakeOfItem;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtMakeOfItem;
        protected global::System.Web.UI.WebControls.TextBox txtModelOfItem;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtModelOfItem;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtModelOfItem;
        protected global::System.Web.UI.WebControls.TextBox txtMaximumWeightCapacity;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtMaximumWeightCapacity;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtMaximumWeightCapacity;
        protected global::System.Web.UI.WebControls.RadioButton rdDevice;
        protected global::System.Web.UI.WebControls.RadioButton rdAccessory;
        protected global::System.Web.UI.WebControls.DropDownList ddlDeviceType;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlDeviceType;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valcalddlDeviceType;
        protected global::System.Web.UI.WebControls.DropDownList ddlDefaultDeviceAccessory;
        protected global::System.Web.UI.WebControls.DropDownList ddlAccessoryType;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlAccessoryType;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valddlAccessoryType;
        protected global::System.Web.UI.WebControls.DropDownList ddlEquipmentColor;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlEquipmentColor;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalEquipmentColor;
        protected global::System.Web.UI.WebControls.DropDownList ddlLocationofItem;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlLocationofItem;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCalLocationofItem;
        protected global::System.Web.UI.WebControls.TextBox txtSerialNumber;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtSerialNumber;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtSerialNumber;
        protected global::System.Web.UI.WebControls.TextBox txtEMVID;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtEMVID;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valtxtEMVID;
        protected global::System.Web.UI.WebControls.CustomValidator custxtEMVID;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valCallEMVID;
        protected global::System.Web.UI.WebControls.DropDownList ddlActive;
        protected global::System.Web.UI.WebControls.DropDownList ddlIsGPSEnable;
        protected global::System.Web.UI.WebControls.TextBox txtGPSTrackingID;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInventoryNote;
        protected global::System.Web.UI.WebControls.Repeater rptLatestInventoryComment;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trNoNotesFounds;
        protected global::System.Web.UI.WebControls.LinkButton lnkbtnViewAllNote;
        protected global::System.Web.UI.WebControls.TextBox txtInventoryNote;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtInventoryNote;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender valcalreqtxtInventoryNote;
        protected global::System.Web.UI.WebControls.Button btnAddNoteRecord;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
