/*
 * Lists maintenance records for the logged-in user, with location and device type pickers, text
 * search, PDF download per record, a PDF export of all forms and a page method that saves
 * dashboard refresh settings. On first load it fills the location list by role and binds the
 * repeater with the first page from GetMaintenanceData. GetMaintenanceData returns null for users
 * who are not super administrators unless they enter search text. Choosing a location reloads the
 * device types for it. Both lists must have a selection before the new-template button redirects
 * to the edit page with their values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using System.Web.Services;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI;

namespace LANVOLIO.UI
{
    public partial class Maintenance : System.Web.UI.Page
    {
        /// <summary>
        /// Being static, this value is shared by every request in the application, not held per
        /// page.
        /// </summary>
        public static string encodedQueryStringData = string.Empty;

        #region Event Functions

        protected void Page_Load(object sender, EventArgs e)
        {
            // Registering the export button as a postback control makes it do a full postback, so
            // its PDF response is not treated as a partial-page update.
            ScriptManager scriptMgr = ScriptManager.GetCurrent(this.Page);
            scriptMgr.RegisterPostBackControl(btnExport);
            if (!Page.IsPostBack)
            {
                System.DateTime Currenttime = System.DateTime.Now;
                if (CommonLogic.GetConfigValue("UseESTTime").ToLower() == "yes")
                {
                    Currenttime = CommonLogic.GetESTTimefromLocalTime(Currenttime);
                }
                BindParentLocation();
                // On first load the device type list holds only this placeholder; real types
                // arrive when a location is chosen.
                ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
                BindDeviceStyle();
                GetRealTimeAvailableInventory();
                BindRealTimeAvailableInventory();
            }
        }

        protected void rptDevicePerParentLocation_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "PDF")
            {
                // The command argument carries the maintenance record's ID, parsed as a 64-bit
                // integer.
                long MaintenanceID = Convert.ToInt64(e.CommandArgument);
                MaintenanceFormEntity entity = new MaintenanceFormEntity();
                entity.DownloadPDF(MaintenanceID);
            }
        }

        protected void rptDevicePerParentLocation_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            switch (e.Item.ItemType)
            {
                case ListItemType.Item:
                    break;
            }

        }

        private void BindParentLocationANDAnonymousLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            List<LANVOLIO.DAL.Location> parentLocation = new List<LANVOLIO.DAL.Location>();

            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                parentLocation = locationEntity.GetAllLocationThatHasChildLocation();
            }
            else
            {
                var location = locationEntity.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                if (location != null)
                    foreach (var item in location)
                    {
                        parentLocation.Add(item);
                    }

            }

        }

        private void BindDeviceType()
        {
            List<DeviceType> deviceTypes = new DeviceTypeEntity().GetAllDeviceType();
            if (deviceTypes != null && deviceTypes.Count > 0)
            {
                ddlDeviceType.DataSource = deviceTypes;
                ddlDeviceType.DataTextField = "DeviceTypeName";
                ddlDeviceType.DataValueField = "ID";
                ddlDeviceType.DataBind();
            }
            ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));

        }

        private void BindDeviceStyle()
        {
            var _Inventory = new InventoryEntity();
            if (Convert.ToInt32(ddlDeviceType.SelectedValue) > 0)
            {
                var deviceStyleInventory = _Inventory.GetInventoryByDeviceID(Convert.ToInt32(ddlDeviceType.SelectedValue));
                if (deviceStyleInventory != null)
                {
                    var count = deviceStyleInventory.Count;
                }
            }
            else
            {
                var inventoryList = _Inventory.GetAllUniqDeviceInventoryList();
                if (inventoryList != null)
                {
                    var count = inventoryList.Count;
                }
            }

        }

        public void GetRealTimeAvailableInventory()
        {
            var _Inventory = new InventoryEntity();
            long deviceId = !string.IsNullOrEmpty(ddlDeviceType.SelectedValue)
                                ? Convert.ToInt32(ddlDeviceType.SelectedValue)
                                : 0;
            string deviceStyleId = !string.IsNullOrEmpty(ddlParentLocation.SelectedValue)
                                       ? Convert.ToString(ddlParentLocation.SelectedValue)
                                       : "";
        }

        public void BindRealTimeAvailableInventory()
        {
            MaintenanceFormEntity maintenanceEntity = new MaintenanceFormEntity();
            // Loads the first page with no search text: page size 30 and row index 1 give 1 / 30 =
            // page 0. For users who are not super administrators this returns null, so the
            // repeater shows no rows.
            List<GetMaintenanceDetail_Result> template = GetMaintenanceData("", "", "", 30, 1);
            rptDevicePerParentLocation.DataSource = template;
            // When an inventory list is found in ViewState, it replaces the maintenance data as
            // the repeater's source.
            var list = this.ViewState["RealTimeAvailableInventory"] as List<RealTimeAvailableInventory_Result>;
            if (list != null && list.Count > 0)
            {
                var t = Convert.ToString(list.Sum(x => x.TotalEquipment));
                var r = Convert.ToString(list.Sum(x => x.Rented));
                var re = Convert.ToString(list.Sum(x => x.Reserved));
                var i = Convert.ToString(list.Sum(x => x.InActive));
                var a = Convert.ToString(list.Sum(x => x.Available));

                rptDevicePerParentLocation.DataSource = list;
                rptDevicePerParentLocation.DataBind();
            }
            rptDevicePerParentLocation.DataBind();
        }

        private void BindParentLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            List<LANVOLIO.DAL.Location> parentLocation = new List<LANVOLIO.DAL.Location>();

            // Super administrators see every parent location; other users see only the parent
            // locations linked to their user ID.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                parentLocation = locationEntity.GetAllParentLocation();
            }
            else
            {
                var location = locationEntity.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                if (location != null)
                    foreach (var item in location)
                    {
                        parentLocation.Add(item);
                    }
            }
            if (parentLocation != null && parentLocation.Count > 0)
            {
                ddlParentLocation.DataSource = parentLocation;
                ddlParentLocation.DataTextField = "LocationName";
                ddlParentLocation.DataValueField = "ID";
                ddlParentLocation.DataBind();
            }
            ddlParentLocation.Enabled = true;

            // A non-super-admin with one location or none gets a locked list and no placeholder.
            // For a super administrator this test stops at the first condition, so Count is never
            // read when that branch's list is null.
            if (!Authentication.HasLoggedUserAsSuperAdmin() && parentLocation.Count <= 1)
            {
                ddlParentLocation.Enabled = false;
                return;
            }

            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                // For super administrators the placeholder value is "0".
                ddlParentLocation.Items.Insert(0, new ListItem("Select Location", "0"));
                return;
            }

            // For other users the placeholder value is the comma-joined list of their location
            // IDs, e.g. IDs 4 and 7 give "4,7".
            ddlParentLocation.Items.Insert(0, new ListItem("Select Location", string.Join(",", parentLocation.Select(x => x.ID))));
        }

        /// <summary>
        /// Exposed as a page method for client script. It returns the saved seconds value, or -1 if
        /// saving throws.
        /// </summary>
        [WebMethod]
        public static int ChangeDashboardRefreshSecond(int seconds, bool autoRefreshDashboard)
        {
            try
            {
                UsersEntity entity = new UsersEntity();
                entity.ChangeDashboardRefreshSecond(Authentication.GetLoggedUserID(), seconds, autoRefreshDashboard);
            }
            catch (Exception)
            {
                seconds = -1;
            }

            return seconds;
        }

        protected void ddlDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDeviceStyle();
        }
        protected void ddlParentLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            int DeviceTypeId;
            // A comma-joined placeholder value such as "4,7" does not parse, so TryParse leaves 0
            // and that value is passed to GetAllDeviceType.
            int.TryParse(ddlParentLocation.SelectedValue, out DeviceTypeId);
            var deviceTypes = new DeviceTypeEntity().GetAllDeviceType(DeviceTypeId);
            // Old items are removed first, so the list holds only types for the newly chosen
            // location plus the placeholder.
            ddlDeviceType.Items.Clear();
            if (deviceTypes != null && deviceTypes.Count > 0)
            {
                ddlDeviceType.DataSource = deviceTypes;
                ddlDeviceType.DataTextField = "DeviceTypeName";
                ddlDeviceType.DataValueField = "ID";
                ddlDeviceType.DataBind();
            }
            ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
        }
        protected void btnNewTemplate_Click(object sender, EventArgs e)
        {
            // Index 0 is the placeholder in both lists, so each empty choice registers its own
            // client-side validation script.
            if(ddlParentLocation.SelectedIndex == 0)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ParentLocationValidation", "fnParentLocation();", true);
            }
            if (ddlDeviceType.SelectedIndex == 0)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "DeviceSelectionValidation", "fnDeviceSelection();", true);
            }

            // The redirect depends only on a device type being chosen, and it carries both
            // selected values in the query string.
            if (ddlDeviceType.SelectedIndex != 0)
	        {
                Response.Redirect("MaintenanceAddEdit.aspx?parentLocationId=" + ddlParentLocation.SelectedValue + "&deviceTypeId=" + ddlDeviceType.SelectedValue);
	        }
            
        }
        protected void btnExport_Click(object sender, EventArgs e)
        {
            MaintenanceFormEntity entity = new MaintenanceFormEntity();
            List<MaintenanceForm> data = new List<MaintenanceForm>();

            // Each selector yields one cell per form, in the same order as the header row below:
            // creation time, form number, creator's full name and completion time.
            string tableStructure = CommonLogic.GetMyTable<LANVOLIO.DAL.MaintenanceForm>(entity.GetAllMaintenanceForm(),
               x => x.CreatedOn,
               y => y.Name,
               y => y.User.FirstName + " " + y.User.LastName,
               y => y.UpdatedOn);
            string style = @"<style>table{border-collapse: collapse;page-break-inside: avoid;}" +
                           @"table, th, td {border: 1px solid black;font-size: 20px;page-break-inside: avoid;}.equip{padding: 8px 20px 8px 0px;display: inline;}</style>";
            // The generated time is the server's local time, in the default string format.
            string header = "Generated Date/Time : " + Convert.ToString(DateTime.Now) + "<br />" +
                "<b style='font-size:25px;'>" + "Maintenance Form" + "</b>" + "<br /><br />";
            string tableHead = @"<thead style='display:table-header-group'><tr><td class='equip' align='left' width='19%' valign='top'>Created Date/Time</td><td class='equip' align='left' width='13%' valign='top'>Form Number</td><td class='equip' align='left' width='20%' valign='top'>Created By</td><td class='equip' align='left' width='15%' valign='top'>Completed Date/Time</td></tr></thead>";
            tableStructure = tableHead + tableStructure;
            string tablecontent = "<center><table>" + tableStructure + @"</table></center>";
            string raw = style + header + tablecontent;

            HiQPdfEntity hipdfEntity = new HiQPdfEntity();
            // The combined style, heading and table HTML is handed to the PDF generator along with
            // the file name to use.
            hipdfEntity.GeneratePDF(raw, "MaintenaceFormList");

        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            MaintenanceFormEntity maintenanceEntity = new MaintenanceFormEntity();
            // Search results use page size 30 and row index 1, which also gives page index 0.
            List<GetMaintenanceDetail_Result> template = GetMaintenanceData("", "", txtSearchText.Text, 30, 1);
            rptDevicePerParentLocation.DataSource = template;
            rptDevicePerParentLocation.DataBind();
        }
        #endregion

        #region Helper Functions

        public static List<GetMaintenanceDetail_Result> GetMaintenanceData(string sortField, string sortDirection, string searchText, int pageSize, int startRowIndex)
        {
            LocationEntity _Location = new LocationEntity();
            // With empty search text, only super administrators get results; everyone else
            // receives null.
            if (string.IsNullOrEmpty(searchText) && !_Location.IsSuperAdministrator(Authentication.GetLoggedUserID()))
            {
                return null;
            }
            int pageIndex = startRowIndex / pageSize;

            // The two zero arguments are passed as fixed values, and the logged-in user's ID is
            // passed along with the search.
            return new MaintenanceFormEntity().GetAllMaintenanceBySearch(sortField, sortDirection, searchText, pageSize, pageIndex, 0, 0, Authentication.GetLoggedUserID());
        }

        #endregion

    }

    /// <summary>
    /// Holds one form value as four string properties.
    /// </summary>
    public class FormData
    {

        public string dataid { get; set; }
        public string datacolumnid { get; set; }
        public string value { get; set; }
        public string datachecked { get; set; }
        
    }

    /// <summary>
    /// Holds the inventory counts of a maintenance calculation, all stored as strings.
    /// </summary>
    public class TableCalculation
    {

        public string openingInventory { get; set; }
        public string unitsServiced { get; set; }
        public string outOfOrder { get; set; }
        public string notUsedPreviouslyServied { get; set; }
        public string activeRental { get; set; }
        public string missing { get; set; }
        public string confirmedOpeningInventory { get; set; }
        public string secConfirmedOpeningInventory { get; set; }
        public string returnedToInventory { get; set; }
        public string removedFromInventory { get; set; }
        public string closingInventoryTotal { get; set; }      

    }
}
