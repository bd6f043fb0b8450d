/*
 * Lists maintenance forms filtered by parent location, device type and search text, with column
 * sorting, a per-row PDF download and a PDF export of the whole filtered list. Filter state lives
 * in the dropdowns and text box, and sort state lives in the ViewState keys SortBy and AscDesc.
 * Each filter change or sort command rebinds lvMaintenance, and odsMaintenance_Selecting copies
 * that state into the data source's input parameters. The static GetMaintenanceData and
 * GetTotalRowCount take those same parameter names and return rows or a count only when search
 * text is given or the user is a super administrator or driver, otherwise null or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;

namespace LANVOLIO.UI
{
    public partial class ListMaintenance : System.Web.UI.Page
    {
        #region Property
        /// <summary>
        /// Kept in ViewState so it survives postbacks; Convert.ToString turns a missing entry into
        /// an empty string rather than null.
        /// </summary>
        public string encodedQueryStringData
        {
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every request, so a message shown by btnNewTemplate_Click appears only in
            // the response to that click.
            divMsg.Visible = false;
            // Makes the export button do a full postback even inside the UpdatePanel, because the
            // PDF is written to the response and a partial postback cannot deliver a file.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnExport);
            if (!IsPostBack)
            {
                DateTime currentDateTime = DateTime.Now;
                if (CommonLogic.GetConfigValue("UseESTTime").ToLower() == "yes")
                {
                    currentDateTime = CommonLogic.GetESTTimefromLocalTime(currentDateTime);
                }
                BindParentLocation();
                // The placeholder must exist before BindDeviceStyle runs, since that method
                // converts ddlDeviceType.SelectedValue to an int and an empty dropdown would give
                // no number.
                ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
                BindDeviceStyle();
                GetRealTimeAvailableInventory();
                // Both sort keys must be set on first load because odsMaintenance_Selecting and
                // btnExport_Click call ToString on them without a null check. "ID" matches none of
                // the cases in SetSortImage, so no column shows an arrow at first.
                ViewState["SortBy"] = "ID";
                ViewState["AscDesc"] = "DESC";
                SetEncodedQueryStringData();
                // Runs after SetEncodedQueryStringData so that a search text arriving in the query
                // string is already in the text box and is carried into the return URL.
                encodedQueryStringData = GetEncodedQueryStringData();
            }
        }
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            // Every sort click flips the direction, even when a different column is chosen.
            // Missing or empty becomes DESC, ASC becomes DESC, and anything else becomes ASC.
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                if ((ViewState["AscDesc"] == null) || (ViewState["AscDesc"].ToString() == ""))
                {
                    ViewState["AscDesc"] = "DESC";
                }
                else
                {
                    if (ViewState["AscDesc"].ToString() == "ASC")
                    {
                        ViewState["AscDesc"] = "DESC";
                    }
                    else
                    {
                        ViewState["AscDesc"] = "ASC";
                    }
                }
                // The command argument is the sort key that SetSortImage maps back to a header
                // link, for example "createdon" to the created date link.
                ViewState["SortBy"] = e.CommandArgument;
                lvMaintenance.DataBind();
            }
        }
        #region ListView Events
        /// <summary>
        /// For Set Sorting image after binding of ListView
        /// You can not do this in OnLayoutCreated event because that function called before 
        /// ListView Databind call. So we use OnPreRender event.
        /// </summary>
        protected void lvMaintenance_PreRender(object sender, EventArgs e)
        {
            // The sort links are looked up only when rows exist. SetSortImage calls Attributes on
            // each FindControl result directly, so a link that cannot be found would fail there.
            if (lvMaintenance.Items.Count > 0)
            {
                SetSortImage();
            }
        }
        /// <summary>
        /// Use for give image for sorting as per column name
        /// </summary>
        private void SetSortImage()
        {
            LinkButton lnkSortParentLocationName = lvMaintenance.FindControl("lnkSortParentLocationName") as LinkButton;
            LinkButton lnkSortCreatedDateTime = lvMaintenance.FindControl("lnkSortCreatedDateTime") as LinkButton;
            LinkButton lnkSortFormNumber = lvMaintenance.FindControl("lnkSortFormNumber") as LinkButton;
            LinkButton lnkSortCreatedBy = lvMaintenance.FindControl("lnkSortCreatedBy") as LinkButton;
            LinkButton lnkSortCompletedDateTime = lvMaintenance.FindControl("lnkSortCompletedDateTime") as LinkButton;
            // All five links are cleared first, so only the current sort column keeps an ascending
            // or descending class after a column change.
            lnkSortParentLocationName.Attributes.Add("class", "");
            lnkSortCreatedDateTime.Attributes.Add("class", "");
            lnkSortFormNumber.Attributes.Add("class", "");
            lnkSortCreatedBy.Attributes.Add("class", "");
            lnkSortCompletedDateTime.Attributes.Add("class", "");
            LinkButton lnkSortSelected = null;
            if (this.ViewState["SortBy"] != null)
            {
                switch (this.ViewState["SortBy"].ToString().ToLower())
                {
                    case "parentlocationname":
                        lnkSortSelected = lvMaintenance.FindControl("lnkSortParentLocationName") as LinkButton;
                        break;
                    case "createdon":
                        lnkSortSelected = lvMaintenance.FindControl("lnkSortCreatedDateTime") as LinkButton;
                        break;
                    case "name":
                        lnkSortSelected = lvMaintenance.FindControl("lnkSortFormNumber") as LinkButton;
                        break;
                    case "createdbyname":
                        lnkSortSelected = lvMaintenance.FindControl("lnkSortCreatedBy") as LinkButton;
                        break;
                    case "updatedon":
                        lnkSortSelected = lvMaintenance.FindControl("lnkSortCompletedDateTime") as LinkButton;
                        break;
                }
            }
            if (lnkSortSelected != null)
            {
                if (this.ViewState["AscDesc"].ToString().ToLower() == "asc")
                {
                    lnkSortSelected.Attributes.Add("class", "ascending");
                }
                else
                {
                    lnkSortSelected.Attributes.Add("class", "descending");
                }
            }
        }
        #endregion
        #region Page Control Events
        /// <summary>
        /// Use for bind Device type dropdowm if select perent Location
        /// </summary>
        protected void ddlParentLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The location id is a long and is narrowed to int for the device type lookup. A
            // placeholder value yields 0 through GetSelectedParentLocationId.
            int LocationId = Convert.ToInt32(GetSelectedParentLocationId());
            List<DeviceType> deviceType = new DeviceTypeEntity().GetAllDeviceType(LocationId);
            // Clearing and then reinserting the "0" placeholder resets the device type selection
            // to none whenever the location changes.
            this.ddlDeviceType.Items.Clear();
            if (deviceType != null && deviceType.Count > 0)
            {
                ddlDeviceType.DataSource = deviceType;
                ddlDeviceType.DataTextField = "DeviceTypeName";
                ddlDeviceType.DataValueField = "ID";
                ddlDeviceType.DataBind();
            }
            this.ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
            // The return URL is rebuilt before rebinding so that it matches the filters the list
            // is now showing.
            encodedQueryStringData = GetEncodedQueryStringData();
            lvMaintenance.DataBind();
        }
        /// <summary>
        /// Use for bind Device style depends device type ID
        /// </summary>
        protected void ddlDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDeviceStyle();
            encodedQueryStringData = GetEncodedQueryStringData();
            lvMaintenance.DataBind();
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            encodedQueryStringData = GetEncodedQueryStringData();
            lvMaintenance.DataBind();
        }
        protected void lvMaintenance_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
        }
        protected void lvMaintenance_ItemCommand(object sender, ListViewCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "PDF":
                    // The row id arrives as the command argument text and is parsed as Int64
                    // before DownloadPDF fetches and sends that form.
                    Int64 Id = Convert.ToInt64(e.CommandArgument);
                    MaintenanceFormEntity maintenanceFormEntity = new MaintenanceFormEntity();
                    maintenanceFormEntity.DownloadPDF(Id);
                    break;

            }
        }
        protected void odsMaintenance_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            // These keys must match the parameter names of the static select and count methods,
            // for example sortField and ParentLocationId.
            e.InputParameters["sortField"] = ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = ViewState["AscDesc"].ToString();
            e.InputParameters["searchText"] = this.txtSearchText.Text.Trim();

            e.InputParameters["ParentLocationId"] = GetSelectedParentLocationId();
            // The "0" placeholder passes device type 0, which the export header also reads as
            // "All".
            e.InputParameters["DeviceTypeId"] = Convert.ToInt64(this.ddlDeviceType.SelectedValue);
        }
        private long GetSelectedParentLocationId()
        {
            // Any value that is not a single integer gives 0. For example, the non-admin
            // placeholder value "4,7" fails long.TryParse and becomes 0.
            long id;
            return long.TryParse(this.ddlParentLocation.SelectedValue, out id) ? id : 0;
        }
        #endregion
        protected void btnNewTemplate_Click(object sender, EventArgs e)
        {
            // Index 0 is the placeholder in both dropdowns, unless the parent location list was
            // locked with a single entry by BindParentLocation.
            if (ddlParentLocation.SelectedIndex == 0 || ddlDeviceType.SelectedIndex == 0)
            {
                CommonHelper.ShowMessage(MessageType.ErrorMge, "Please Select Perent Location and Device Type", divMsg, lblMsg);
            }
            // The redirect depends only on a real device type being chosen, and it passes both
            // selected values in the query string to MaintenanceAddEdit.aspx.
            if (ddlDeviceType.SelectedIndex != 0)
            {
                Response.Redirect("MaintenanceAddEdit.aspx?parentLocationId=" + ddlParentLocation.SelectedValue + "&deviceTypeId=" + ddlDeviceType.SelectedValue);
            }
        }
        /// <summary>
        /// Get Total Row Count only If Search Text Contain Something or Logged in User as Super Admin then give Count
        /// </summary>
        public static int GetTotalRowCount(string sortField, string sortDirection, string searchText, long ParentLocationId, long DeviceTypeId)
        {
            LocationEntity LocationEntity = new LocationEntity();
            // The same gate as GetMaintenanceData, so the count and the rows agree. Without search
            // text, other users get 0 here and null there.
            if (!string.IsNullOrEmpty(searchText) || LocationEntity.IsSuperAdministrator(Authentication.GetLoggedUserID()) || LocationEntity.IsDriver(Authentication.GetLoggedUserID()))
            {
                return new MaintenanceFormEntity().GetNoOfMaintenanceBySearch(searchText, ParentLocationId, DeviceTypeId, Authentication.GetLoggedUserID());
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Use for Read String From QueryString and fill Controll with that data
        /// </summary>
        private void SetEncodedQueryStringData()
        {
            string strCurrentPageSortField = CommonLogic.QueryString("searchtext");
            if (!string.IsNullOrEmpty(strCurrentPageSortField))
            {
                // A value equal to "testopt" in any letter case leaves the box empty. Any other
                // value is shown as given.
                this.txtSearchText.Text = strCurrentPageSortField.ToLower() == "testopt" ? "" : strCurrentPageSortField;
            }
        }

        private void BindParentLocationANDAnonymousLocation()
        {
            LocationEntity objLocation = new LocationEntity();
            List<Location> lstLocation = new List<Location>();

            // Super administrators get every location that has child locations, and other users
            // get only the parent locations tied to their user id.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                lstLocation = objLocation.GetAllLocationThatHasChildLocation();
            }
            else
            {
                List<Location> lstTempLocation = objLocation.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                if (lstTempLocation != null)
                {
                    foreach (var item in lstTempLocation)
                    {
                        lstLocation.Add(item);
                    }
                }
            }
        }
        /// <summary>
        /// Use for bind Drop Down of all avalible device type
        /// </summary>
        private void BindDeviceType()
        {
            // Loads every device type with no location filter, then adds the "0" placeholder at
            // the top whether or not any rows came back.
            List<DeviceType> deviceType = new DeviceTypeEntity().GetAllDeviceType();
            if (deviceType != null && deviceType.Count > 0)
            {
                ddlDeviceType.DataSource = deviceType;
                ddlDeviceType.DataTextField = "DeviceTypeName";
                ddlDeviceType.DataValueField = "ID";
                ddlDeviceType.DataBind();
            }
            ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
        }
        /// <summary>
        /// Bind Device Style depends on device type ID
        /// </summary>
        private void BindDeviceStyle()
        {
            InventoryEntity InventoryStyleEntity = new InventoryEntity();
            // A positive device type id selects that type's inventory, and the placeholder "0"
            // selects the list of unique device inventory instead.
            if (Convert.ToInt32(ddlDeviceType.SelectedValue) > 0)
            {
                List<Inventory> inventoryStyle = InventoryStyleEntity.GetInventoryByDeviceID(Convert.ToInt32(ddlDeviceType.SelectedValue));
                if (inventoryStyle != null)
                {
                    int count = inventoryStyle.Count;
                }
            }
            else
            {
                List<GetAllUniqDeviceInventoryList> inventoryStyle = InventoryStyleEntity.GetAllUniqDeviceInventoryList();
                if (inventoryStyle != null)
                {
                    int count = inventoryStyle.Count;
                }
            }
        }
        public void GetRealTimeAvailableInventory()
        {
            InventoryEntity inventoryEntity = new InventoryEntity();
            // Empty selections fall back to 0 for the device type and "0" for the location, so no
            // conversion is attempted on an empty string.
            var deviceTypeId = !string.IsNullOrEmpty(ddlDeviceType.SelectedValue) ? Convert.ToInt32(ddlDeviceType.SelectedValue) : 0;
            var parentLocationId = !string.IsNullOrEmpty(ddlParentLocation.SelectedValue) ? Convert.ToString(ddlParentLocation.SelectedValue) : "0";
           
        }
        public void BindRealTimeAvailableInventory()
        {
            MaintenanceFormEntity rfae = new MaintenanceFormEntity();
            // A start row of 1 with a page size of 30 gives page index 0 by integer division, so
            // this fetches the first page.
            List<GetMaintenanceDetail_Result> lstRTAI = GetMaintenanceData("", "", "", 30, 1, Convert.ToInt64(ddlParentLocation.SelectedValue), Convert.ToInt64(ddlDeviceType.SelectedValue));
            lvMaintenance.DataSource = lstRTAI;
            // When ViewState holds inventory rows, they replace the maintenance rows as the list's
            // data source before binding.
            var data = this.ViewState["RealTimeAvailableInventory"] as List<RealTimeAvailableInventory_Result>;
            if (data != null && data.Count > 0)
            {
                string Toatal = (data.Select(x => x.TotalEquipment).Sum()).ToString();
                string Rented = (data.Select(x => x.Rented).Sum()).ToString();
                string Reserved = (data.Select(x => x.Reserved).Sum()).ToString();
                string InActive = (data.Select(x => x.InActive).Sum()).ToString();
                string Available = (data.Select(x => x.Available).Sum()).ToString();
                lvMaintenance.DataSource = data;
                lvMaintenance.DataBind();
            }
            lvMaintenance.DataBind();
        }
        /// <summary>
        /// Binding List of parent locations
        /// </summary>
        private void BindParentLocation()
        {
            LocationEntity objLocation = new LocationEntity();

            List<Location> lstLocation = new List<Location>();

            // Super administrators see all parent locations, and other users see only those linked
            // to their user id. A null result leaves the list empty.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                lstLocation = objLocation.GetAllParentLocation();
            }
            else
            {
                List<Location> lstTempLocation = objLocation.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                if (lstTempLocation != null)
                {
                    foreach (var item in lstTempLocation)
                    {
                        lstLocation.Add(item);
                    }
                }
            }

            if (lstLocation != null && lstLocation.Count > 0)
            {
                ddlParentLocation.DataSource = lstLocation;
                ddlParentLocation.DataTextField = "LocationName";
                ddlParentLocation.DataValueField = "ID";
                ddlParentLocation.DataBind();
            }
            ddlParentLocation.Enabled = true;

            if(!Authentication.HasLoggedUserAsSuperAdmin() || !Authentication.HasLoggedUserAsDriver())
            {
                // With zero or one location, the dropdown is disabled and the method returns
                // before any placeholder is added, so the only location stays selected and becomes
                // the filter.
                if (lstLocation.Count <= 1)
                {
                    ddlParentLocation.Enabled = false;
                    return;
                }
            }
            if (Authentication.HasLoggedUserAsSuperAdmin() || Authentication.HasLoggedUserAsDriver())
            {
                // Super administrators and drivers get the placeholder value "0", which means all
                // locations.
                ddlParentLocation.Items.Insert(0, new ListItem("Select Location", "0"));
            }
            else
            {
                // Other users get a placeholder whose value joins their location ids with commas,
                // for example IDs 4 and 7 give "4,7". GetSelectedParentLocationId reads that value
                // as 0.
                ddlParentLocation.Items.Insert(0, new ListItem("Select Location", String.Join(",", lstLocation.Select(x => x.ID))));
            }
        }
        #region AJAX
        [System.Web.Services.WebMethod]
        public static int ChangeDashboardRefreshSecond(int seconds, bool autoRefreshDashboard)
        {
            // Any failure while saving is reported to the caller as -1 instead of an exception. On
            // success, the requested seconds are echoed back.
            try
            {
                UsersEntity usersEntity = new UsersEntity();
                usersEntity.ChangeDashboardRefreshSecond(Authentication.GetLoggedUserID(), seconds, autoRefreshDashboard);
            }
            catch (Exception)
            {
                seconds = -1;
            }
            return seconds;
        }
		[System.Web.Services.WebMethod]
        public static List<string> BindAutoComplete(string searchText)
        {
            // Returns customer search suggestions for the given text, passing false as the second
            // argument.
            return new CustomerEntity().GetCustomerSearchText(searchText, false);
        }
        #endregion
        private string GetEncodedQueryStringData()
        {
            string encodedQueryStringData = string.Empty;
            // With no search text the result is empty, and the session's LastSearchURL is left as
            // it was.
            if (!string.IsNullOrEmpty(Convert.ToString(this.txtSearchText.Text)))
            {
                string listPageURL = "ListMaintenance.aspx?"
                                   + "searchtext=" + Convert.ToString(this.txtSearchText.Text);
                // For the text "pump", the list URL is ListMaintenance.aspx?searchtext=pump, and
                // the returned fragment is &returnURL= followed by that URL encoded, starting with
                // "&" so it can be appended to another query string.
                encodedQueryStringData = "&returnURL=" + System.Web.HttpUtility.UrlEncode(listPageURL);
                CommonLogic.SetSessionValue("LastSearchURL", listPageURL);
            }             

            return encodedQueryStringData;
        }
        public static List<GetMaintenanceDetail_Result> GetMaintenanceData(string sortField, string sortDirection, string searchText, int pageSize, int startRowIndex, long ParentLocationId, long DeviceTypeId)
        {
            LocationEntity LocationEntity = new LocationEntity();
            if (!string.IsNullOrEmpty(searchText) || LocationEntity.IsSuperAdministrator(Authentication.GetLoggedUserID()) || LocationEntity.IsDriver(Authentication.GetLoggedUserID()))
            {
                // The start row is converted to a zero-based page index, for example start row 60
                // with page size 30 gives page 2. A page size of 0 would throw here.
                int pageIndex = startRowIndex / pageSize;
                List<LANVOLIO.DAL.GetMaintenanceDetail_Result> lstMaintenance = new MaintenanceFormEntity().GetAllMaintenanceBySearch(sortField, sortDirection, searchText, pageSize, pageIndex, ParentLocationId, DeviceTypeId, Authentication.GetLoggedUserID());
                // The fetched page is also kept in the session under maintenanceList.
                System.Web.HttpContext.Current.Session["maintenanceList"] = lstMaintenance;
                return lstMaintenance;
            }
            else
            {
                return null;
            }
        }
        public static List<GetMaintenanceDetail_Result> GetMaintenanceDataForExport(string sortField, string sortDirection, string searchText, int pageSize, int startRowIndex, long ParentLocationId, long DeviceTypeId)
        {
            LocationEntity LocationEntity = new LocationEntity();
            if (!string.IsNullOrEmpty(searchText) || LocationEntity.IsSuperAdministrator(Authentication.GetLoggedUserID()) || LocationEntity.IsDriver(Authentication.GetLoggedUserID()))
            {
                // This matches GetMaintenanceData but does not store anything in the session. The
                // export calls it with start row 0 and page size 100000, which gives page index 0.
                int pageIndex = startRowIndex / pageSize;
                return new MaintenanceFormEntity().GetAllMaintenanceBySearch(sortField, sortDirection, searchText, pageSize, pageIndex, ParentLocationId, DeviceTypeId, Authentication.GetLoggedUserID());
            }
            else
            {
                return null;
            }
        }
        protected void btnExport_Click(object sender, EventArgs e)
        {
            long parentLocationId = GetSelectedParentLocationId();
            long deviceTypeId = Convert.ToInt64(ddlDeviceType.SelectedValue);
            string Search = this.txtSearchText.Text.Trim();
            string str = string.Empty;
            List<LANVOLIO.DAL.GetMaintenanceDetail_Result> maintenanceList = new List<LANVOLIO.DAL.GetMaintenanceDetail_Result>();
            maintenanceList = GetMaintenanceDataForExport(this.ViewState["SortBy"].ToString(), this.ViewState["AscDesc"].ToString(), Search, 100000, 0, Convert.ToInt64(parentLocationId), Convert.ToInt64(deviceTypeId));
            // Id 0 prints "All", which covers both the placeholders and the comma-joined location
            // value.
            str = "<b style='font-size:20px;'>Parent Location : </b>" + (parentLocationId == 0 ? "All" : ddlParentLocation.SelectedItem.Text) +
        " &nbsp;&nbsp;&nbsp;&nbsp;" + "&nbsp;&nbsp;&nbsp;<b style='font-size:20px;'>" +
        " Device Type : </b>" + (deviceTypeId == 0 ? "All" : ddlDeviceType.SelectedItem.Text) + " ";
            MaintenanceFormEntity maintenanceFormEntity = new MaintenanceFormEntity();
            // The five selectors set the column order, and it must stay in step with the header
            // cells added below.
            string HTMLContent = CommonLogic.GetMyTable<GetMaintenanceDetail_Result>(maintenanceList,
              x => x.ParentLocationName, x => x.CreatedOn, x => x.Name, x => x.CreatedByName, x => x.UpdatedOn);

            string Css = "<style>table{border-collapse: collapse;page-break-inside: avoid;}table, th, td {border: 1px solid black;font-size: 20px;page-break-inside: avoid;}.equip{padding: 8px 20px 8px 0px;display: inline;}</style>";
            string Style = "Generated Date/Time : " + Convert.ToString(DateTime.Now) + "<br /><b style='font-size:25px;'>Maintenance Form</b><br />" +
                str + "<br /><b style='font-size:20px;'> Search : </b>" + this.txtSearchText.Text + "<br /><br />";
            // The header is prepended to the rows produced by GetMyTable. Displaying it as a table
            // header group lets the PDF renderer repeat it on each page.
            HTMLContent = "<thead style='display:table-header-group'><tr><td class='equip' align='left' width='19%' valign='top'>Parent Location Name</td><td class='equip' align='left' width='19%' valign='top'>Created Date/Time</td><td class='equip' align='left' width='13%' valign='top'>Form Number</td><td class='equip' align='left' width='16%' valign='top'>Created By</td><td class='equip' align='left' width='19%' valign='top'>Completed Date/Time</td></tr></thead>" + HTMLContent;
            // The style block and title text go before the table, and the whole document is then
            // passed to HiQPdfEntity with the name used for the generated file.
            HTMLContent = Css + Style + "<center><table>" + HTMLContent + "</table></center>";
            HiQPdfEntity hiQPdfEntity = new HiQPdfEntity();
            hiQPdfEntity.GeneratePDF(HTMLContent, "MaintenaceFormList");
        }
    }
}
