namespace LANVOLIO.UI
{
    public partial class MaintenanceAddEdit
    {
        protected global::System.Web.UI.UpdatePanel upManageLocationRestriction;
        protected global::System.Web.UI.WebControls.HiddenField columnHeaderData;
        protected global::System.Web.UI.WebControls.HiddenField dynamData;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pdfcontent;
        protected global::System.Web.UI.WebControls.TextBox propertyName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DeviceName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl FormName;
        protected global::System.Web.UI.WebControls.Button btnAddEditFormColumn;
        protected global::System.Web.UI.WebControls.Button btnDiscard;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dynamicHtmlTable;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanPDF;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl openingInventory;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl unitsServiced;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl outOfOrder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl notUsedPreviouslyServied;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl activeRental;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl missing;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl confirmedOpeningInventory;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea MaintenanceComment;
        protected global::System.Web.UI.WebControls.TextBox ackByPrintName;
        protected global::System.Web.UI.WebControls.TextBox ackByPrintDate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl secConfirmedOpeningInventory;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl returnedToInventory;
        protected global::System.Web.UI.WebControls.ListBox lstReturnedToInventory;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl removedFromInventory;
        protected global::System.Web.UI.WebControls.ListBox lstRemovedFromInventory;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl closingInventoryTotal;
        protected global::System.Web.UI.WebControls.TextBox mmsPrintName;
        protected global::System.Web.UI.WebControls.TextBox mmsPrintDate;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnValidationsave;
        protected global::System.Web.UI.WebControls.Button btnHold;
        protected global::System.Web.UI.WebControls.Button btnValidationHold;
        protected global::System.Web.UI.WebControls.HiddenField hdnDynamicHtmlTableContent;
        protected global::System.Web.UI.WebControls.HiddenField hdnTableValues;
        protected global::System.Web.UI.WebControls.HiddenField hdnFlagVarticalColumn;
        protected global::System.Web.UI.WebControls.HiddenField hdnFlagCheckBoxInEachRow;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnRegenerateHtml;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl showPaymentProgessbar;
    }
}
