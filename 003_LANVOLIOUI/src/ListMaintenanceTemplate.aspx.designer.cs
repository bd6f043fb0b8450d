namespace LANVOLIO.UI
{
    public partial class ListMaintenanceTemplate
    {
        protected global::System.Web.UI.UpdatePanel upMaintenanceTemplates;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList ddlDeviceType;
        protected global::System.Web.UI.WebControls.TextBox txtSearchText;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnNewTemplate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvMaintenanceTemplate;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsMaintenanceTemplate;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
