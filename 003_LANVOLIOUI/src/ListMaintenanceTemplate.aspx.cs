/*
 * Lists maintenance templates with a device-type filter and a search box. Loading, sorting and
 * paging go through an ObjectDataSource whose Selecting handler passes the view-state sort, the
 * trimmed search text and the selected device-type ID to the static GetMaintenanceData and
 * GetTotalRowCount. Those two return rows only when there is search text or the logged-in user is
 * a super administrator or a driver. The search button and the device-type change both rebuild the
 * return-URL data, which is also saved to session, and then rebind. New Template sends the user to
 * MaintenanceAddEdit.aspx, based on the last template for the chosen device type. Two WebMethods
 * save dashboard refresh settings and give customer autocomplete text.
 */
#region [ Name Space ]

using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion

namespace LANVOLIO.UI
{
    public partial class ListMaintenanceTemplate : System.Web.UI.Page
    {
        /// <summary>
        /// Kept in view state, so each load or search sets it for the current user only.
        /// </summary>
        public string encodedQueryStringData
        {
            // Convert.ToString turns a missing view-state entry into an empty string, not null.
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }
        #region [ Events ]

        #region [ Page Events ]
        protected void Page_Load(object sender, EventArgs e)
        {
            // The message area is hidden on each request, so a validation message lasts only one
            // response.
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                DateTime objDTEstTime = DateTime.Now;
                if (CommonLogic.GetConfigValue("UseESTTime").ToLower() == "yes")
                {
                    objDTEstTime = CommonLogic.GetESTTimefromLocalTime(objDTEstTime);
                }
                ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
                // The device types are loaded with a "Select Device Type" item of value "0" at
                // index 0. btnNewTemplate_Click and the Selecting handler both use that item.
                BindDeviceType();

                // By default the list is sorted by ID, descending. No header link matches "id", so
                // no header is marked until one is clicked.
                this.ViewState["SortBy"] = "ID";
                this.ViewState["AscDesc"] = "DESC";

                // The search box is filled from a "searchtext" query value first, so the
                // return-URL data built next can include it.
                SetEncodedQueryStringData();

                encodedQueryStringData = GetEncodedQueryStringData();
            }
        }
        #endregion

        #region [ Control Events ]

        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            // Each sort click flips the direction: empty gives DESC, ASC gives DESC, and anything
            // else gives ASC.
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                if (this.ViewState["AscDesc"] == null || this.ViewState["AscDesc"].ToString() == "")
                {
                    this.ViewState["AscDesc"] = "DESC";
                }
                else
                {
                    if (this.ViewState["AscDesc"].ToString() == "ASC")
                        this.ViewState["AscDesc"] = "DESC";
                    else
                        this.ViewState["AscDesc"] = "ASC";
                }

                // The command argument is the column name that SetSortImage matches in lower case.
                this.ViewState["SortBy"] = e.CommandArgument;
                lvMaintenanceTemplate.DataBind();
            }

        }

        protected void lvMaintenanceTemplate_PreRender(object sender, EventArgs e)
        {
            // Header classes are applied only when there are rows.
            if (lvMaintenanceTemplate.Items.Count > 0)
            {
                SetSortImage();
            }
        }

        /// <summary>
        /// The three header classes are cleared, then the header for devicetype, createdon or
        /// createdbyname is marked. Any other sort column leaves all three unmarked.
        /// </summary>
        private void SetSortImage()
        {
            (lvMaintenanceTemplate.FindControl("lnkSortDeviceType") as LinkButton).Attributes.Add("class", "");
            (lvMaintenanceTemplate.FindControl("lnkSortCreatedDateTime") as LinkButton).Attributes.Add("class", "");
            (lvMaintenanceTemplate.FindControl("lnkSortCreatedBy") as LinkButton).Attributes.Add("class", "");
            LinkButton actLink = null;
            if (this.ViewState["SortBy"] != null)
            {
                switch (this.ViewState["SortBy"].ToString().ToLower())
                {
                    case "devicetype":
                        actLink = lvMaintenanceTemplate.FindControl("lnkSortDeviceType") as LinkButton;
                        break;
                    case "createdon":
                        actLink = lvMaintenanceTemplate.FindControl("lnkSortCreatedDateTime") as LinkButton;
                        break;
                    case "createdbyname":
                        actLink = lvMaintenanceTemplate.FindControl("lnkSortCreatedBy") as LinkButton;
                        break;
                }
            }

            if (actLink != null)
            {
                // Any direction other than "asc" shows as descending.
                if (this.ViewState["AscDesc"].ToString().ToLower() == "asc")
                {
                    actLink.Attributes.Add("class", "ascending");
                }
                else
                {
                    actLink.Attributes.Add("class", "descending");
                }
            }
        }

        protected void ddlDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The return-URL data is rebuilt from the current search text. The rebind then runs
            // odsMaintenanceTemplate_Selecting, which reads the newly chosen device type.
            encodedQueryStringData = GetEncodedQueryStringData();
            lvMaintenanceTemplate.DataBind();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Same as a device-type change: the return-URL data is rebuilt and the list reloads
            // with the current search text and filter.
            encodedQueryStringData = GetEncodedQueryStringData();
            lvMaintenanceTemplate.DataBind();
        }

        protected void lvMaintenanceTemplate_ItemCommand(object sender, ListViewCommandEventArgs e)
        {
            if (e.CommandName == "PDF")
            {
                // The PDF command's argument is the maintenance form ID, parsed as Int64 and
                // passed to DownloadPDF.
                long maintenanceformId = Convert.ToInt64(e.CommandArgument);
                MaintenanceFormEntity obj = new MaintenanceFormEntity();
                obj.DownloadPDF(maintenanceformId);
            }
        }

        protected void odsMaintenanceTemplate_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();
            // The search text is trimmed before the query. The placeholder item makes DeviceTypeId
            // 0.
            e.InputParameters["searchText"] = txtSearchText.Text.Trim();
            e.InputParameters["DeviceTypeId"] = Convert.ToInt64(ddlDeviceType.SelectedValue);
        }

        #endregion

        protected void btnNewTemplate_Click(object sender, EventArgs e)
        {
            // With the placeholder still selected, only a failure message shows and there is no
            // redirect.
            if (ddlDeviceType.SelectedIndex == 0)
            {
                CommonHelper.ShowMessage(MessageType.Fail, "Please Select Device Type", divMsg, lblMsg);
            }
            if (ddlDeviceType.SelectedIndex != 0)
            {
                MaintenanceFormEntity oMaintenanceFormEntity = new MaintenanceFormEntity();
                MaintenanceForm objMaintenanceForm = new MaintenanceForm();
                // This looks up the last maintenance template for the chosen device type.
                objMaintenanceForm = oMaintenanceFormEntity.GetLastMaintenanceTemplateUsingId(Convert.ToInt64(ddlDeviceType.SelectedValue));
                // With an existing template, the edit page gets its ID as MFid. Otherwise it gets
                // the device-type ID as dtID. Both URLs carry IsDefaultTemplate=1.
                if (objMaintenanceForm != null && objMaintenanceForm.MaintenanceFormId > 0)
                {
                    Response.Redirect("MaintenanceAddEdit.aspx?IsDefaultTemplate=1&MFid=" + objMaintenanceForm.MaintenanceFormId.ToString());
                }
                else
                { Response.Redirect("MaintenanceAddEdit.aspx?IsDefaultTemplate=1&dtID=" + ddlDeviceType.SelectedValue); }
            }
        }
        #endregion

        #region [ Methods ]

        private void SetEncodedQueryStringData()
        {
            string searchTextQuery = CommonLogic.QueryString("searchtext");

            if (!string.IsNullOrEmpty(searchTextQuery))
            {
                // A search value of "testopt", in any case, leaves the box empty; any other value
                // is copied as it was given.
                txtSearchText.Text = searchTextQuery.ToLower() == "testopt" ? "" : searchTextQuery;
            }

        }
        private void BindDeviceType()
        {
            DeviceTypeEntity oDeviceTypeEntity = new DeviceTypeEntity();
            List<DeviceType> lstDeviceType = oDeviceTypeEntity.GetAllDeviceType();

            // Clearing removes any items added earlier, including the placeholder put in by
            // Page_Load.
            ddlDeviceType.Items.Clear();

            if (lstDeviceType != null && lstDeviceType.Count > 0)
            {
                ddlDeviceType.DataSource = lstDeviceType;
                ddlDeviceType.DataTextField = "DeviceTypeName";
                ddlDeviceType.DataValueField = "ID";
                ddlDeviceType.DataBind();
            }
            // The placeholder is added even when no device types come back, so index 0 is always
            // the "0" item.
            ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
        }

        /// <summary>
        /// Saves the dashboard refresh interval and the auto-refresh flag for the logged-in user.
        /// </summary>
        [WebMethod]
        public static int ChangeDashboardRefreshSecond(int seconds, bool autoRefreshDashboard)
        {
            try
            {
                UsersEntity objUsersEntity = new UsersEntity();
                objUsersEntity.ChangeDashboardRefreshSecond(Helper.Authentication.GetLoggedUserID(), seconds, autoRefreshDashboard);
            }
            catch (Exception)
            {
                // Any exception makes the method return -1, not the seconds value, so the caller
                // can tell that the save failed.
                seconds = -1;
            }
            return seconds;
        }

        [WebMethod]
        public static List<string> BindAutoComplete(string searchText)
        {
            CustomerEntity objCustomerEntity = new CustomerEntity();
            // Returns customer search text for autocomplete.
            return objCustomerEntity.GetCustomerSearchText(searchText, false);
        }

        /// <summary>
        /// Builds "&amp;returnURL=" plus the URL-encoded link back to this page with the current
        /// search text. For example, "abc" gives
        /// "&amp;returnURL=ListMaintenanceTemplate.aspx%3fsearchtext%3dabc". An empty search box
        /// gives an empty string.
        /// </summary>
        private string GetEncodedQueryStringData()
        {
            string encodedQueryStringData = string.Empty;
            string lastSearchUrl = string.Empty;

            if (!string.IsNullOrEmpty(Convert.ToString(txtSearchText.Text)))
            {
                lastSearchUrl = "ListMaintenanceTemplate.aspx?searchtext=" + Convert.ToString(txtSearchText.Text);
                encodedQueryStringData = "&returnURL=" + HttpUtility.UrlEncode(lastSearchUrl);

                // Session LastSearchURL gets the unencoded URL, and only when there is search
                // text; otherwise the earlier value is kept.
                CommonLogic.SetSessionValue("LastSearchURL", lastSearchUrl);
            }
            return encodedQueryStringData;
        }
        public static List<GetMaintenanceDetail_Result> GetMaintenanceData(string sortField, string sortDirection, string searchText, int pageSize, int startRowIndex, long DeviceTypeId)
        {
            LocationEntity objLocationEntity = new LocationEntity();
            // Rows are returned only with search text or for a super administrator or driver.
            // Otherwise null is returned, and the list shows no rows.
            if (!string.IsNullOrEmpty(searchText) || objLocationEntity.IsSuperAdministrator(Authentication.GetLoggedUserID()) || objLocationEntity.IsDriver(Authentication.GetLoggedUserID()))
            {
                // This is the zero-based page number: startRowIndex 50 with pageSize 25 gives page
                // 2.
                int currentPage = startRowIndex / pageSize;

                List<GetMaintenanceDetail_Result> menageData = new MaintenanceFormEntity().GetAllMaintenanceTemplateBySearch(sortField, sortDirection,
                                                                        searchText, pageSize, currentPage, 0, DeviceTypeId, Authentication.GetLoggedUserID());

                // The page just fetched is also kept in session under "maintenanceList".
                System.Web.HttpContext.Current.Session["maintenanceList"] = menageData;
                return menageData;
            }
            else
                return null;
        }
        public static int GetTotalRowCount(string sortField, string sortDirection, string searchText, long DeviceTypeId)
        {
            LocationEntity objLocationEntity = new LocationEntity();
            // This uses the same condition as GetMaintenanceData, so the pager total is 0 whenever
            // the rows are withheld.
            if (!string.IsNullOrEmpty(searchText) || objLocationEntity.IsSuperAdministrator(Authentication.GetLoggedUserID()) || objLocationEntity.IsDriver(Authentication.GetLoggedUserID()))
            {
                return new MaintenanceFormEntity().GetNoOfMaintenanceTemplateBySearch(searchText, 0, DeviceTypeId, Authentication.GetLoggedUserID());
            }
            else
                return 0;
        }
        #endregion

    }
}
