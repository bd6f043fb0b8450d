/*
 * Lists device types in a sortable, paged ListView for super or site admins, with add and delete
 * actions, and maintains the stored comma-separated list of device type IDs chosen for SMS
 * notification. Custom_Command updates the SortBy and AscDesc ViewState values,
 * odsDeviceType_Selecting passes them to the static select, and PreRender marks the active header.
 * Each bound row ticks its checkbox when its ID appears in the stored ElectricDeviceId list. The
 * notification button merges the current page's ticked and unticked rows back into that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using System.Text;

namespace LANVOLIO.UI
{
    public partial class ListDeviceType : System.Web.UI.Page
    {
        #region[--Page Load Event--]

        protected void Page_Load(object sender, EventArgs e)
        {
            // Redirect without the endResponse flag ends the request, so users with neither admin
            // role never reach the rest of the page.
            if (!Authentication.HasLoggedUserAsSuperAdmin() && !Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }

            divMsg.Visible = false;
            
            if (!Page.IsPostBack)
            {
                this.Page.Title = "Device Type List - " + CommonLogic.GetConfigValue("LANVOLIOTitle");

                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }

                // Defaults read by odsDeviceType_Selecting, which calls ToString on both, so they
                // must exist before the first select runs.
                ViewState["SortBy"] = "DeviceTypeName";
                ViewState["AscDesc"] = "ASC";
            }
        }
        #endregion
        #region[--Button Event--]
          
        protected void btnAddDeviceType_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddDeviceType.aspx");
        }
        /// <summary>
        /// Builds two comma lists from the rows bound on the current page, one of checked and one
        /// of unchecked IDs, read from each checkbox's data-DeviceID attribute. It then merges them
        /// into the stored ElectricDeviceId list, so IDs of rows not on this page keep their stored
        /// state.
        /// </summary>
        public void SaveDeviceForSMSNotificaton()
        {
            StringBuilder allowedIDs = new StringBuilder();
            StringBuilder notAllowedIDs = new StringBuilder();
            foreach (ListViewDataItem item in lvDeviceType.Items)
            {
                CheckBox objChk = (CheckBox)item.FindControl("chkSMSNotification");

                if (objChk.Checked)
                {
                    // The builder is empty only before the first ID, so commas fall between IDs
                    // and never at the front.
                    if (String.IsNullOrEmpty(Convert.ToString(allowedIDs)))
                    {
                        allowedIDs.Append(objChk.Attributes["data-DeviceID"].ToString());
                    }
                    else
                    {
                        allowedIDs.Append("," + objChk.Attributes["data-DeviceID"].ToString());
                    }
                }
                else
                {
                    if(String.IsNullOrEmpty(Convert.ToString(notAllowedIDs)))
                    {
                        notAllowedIDs.Append(objChk.Attributes["data-DeviceID"].ToString());
                    }
                    else
                    {
                        notAllowedIDs.Append("," + objChk.Attributes["data-DeviceID"].ToString());
                    }
                }
            }
            //Get Previous Value
            SMSNotificationConfiguration objConfiguration = new OrderNotificationEntity().GetOrderNotificationConfiguration();
            string availableElectricDevices = objConfiguration.ElectricDeviceId;
            List<string> existingIdList = new List<string>();
            // An empty stored value yields an empty list rather than a single blank entry from
            // Split.
            existingIdList = !string.IsNullOrEmpty(availableElectricDevices) ?
                availableElectricDevices.Split(',').ToList<string>() : new List<string>(); ;
            List<string> newAllowedIdList = new List<string>();
            newAllowedIdList = Convert.ToString(allowedIDs).Split(',').ToList<string>();
            List<string> newNotAllowedIdList = new List<string>();
            newNotAllowedIdList = Convert.ToString(notAllowedIDs).Split(',').ToList<string>();

            StringBuilder mergedNewAllowedIds = new StringBuilder();
            foreach (string item in newAllowedIdList)
            {
                // A ticked ID is queued only when it is not already stored, so no ID is added
                // twice.
                if(!existingIdList.Contains(item))
                {
                    if (String.IsNullOrEmpty(Convert.ToString(mergedNewAllowedIds)))
                    {
                        mergedNewAllowedIds.Append(item);
                    }
                    else
                    {
                        mergedNewAllowedIds.Append("," + item);
                    }
                }
            }
            //Remove newly Unchecked id
            foreach (string item in newNotAllowedIdList)
            {
                // RemoveAll drops every copy of an unticked ID from the stored list.
                if(existingIdList.Contains(item))
                {
                    existingIdList.RemoveAll(x=> x == item);
                }
            }
            // Example: stored 1,2,3, with 2 and 4 ticked and 1 and 3 unticked on this page, queues
            // 4, keeps 2 and saves 2,4.
            string finalMergedText = string.Join(",", existingIdList);
            finalMergedText = string.IsNullOrEmpty(finalMergedText) ? Convert.ToString(mergedNewAllowedIds) : finalMergedText + "," + Convert.ToString(mergedNewAllowedIds);

            objConfiguration.ElectricDeviceId = finalMergedText;
            // The same configuration object that was loaded is saved back, with only
            // ElectricDeviceId changed by this method.
            new OrderNotificationEntity().SaveOrderNotificationConfiguration(objConfiguration);
            CommonHelper.ShowMessage(MessageType.Success, "Device Saved For SMS Notification", divMsg, lblMsg);
        }

        protected void btnAddDeviceTypeForNotification_Click(object sender, EventArgs e)
        {
            SaveDeviceForSMSNotificaton();
        }
        #endregion
        #region[--Command Event--]
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                // Each sort click flips the direction even when a different column is chosen, and
                // a missing or empty value becomes DESC. Example: ASC becomes DESC, and a second
                // click gives ASC again.
                if (ViewState["AscDesc"] == null || ViewState["AscDesc"].ToString() == "")
                {
                    ViewState["AscDesc"] = "DESC";
                }
                else
                {
                    if (ViewState["AscDesc"].ToString() == "ASC")
                        ViewState["AscDesc"] = "DESC";
                    else
                        ViewState["AscDesc"] = "ASC";
                }
                // CommandArgument names the sort column; SetSortImage matches it to a header link.
                ViewState["SortBy"] = e.CommandArgument;
                lvDeviceType.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {

                DeviceTypeEntity entity = new DeviceTypeEntity();
                // CommandArgument carries the row's ID; if no type is found, nothing is deleted
                // and no message appears.
                DeviceType objType = entity.GetDeviceTypeByID(Convert.ToInt32(e.CommandArgument));

                if (objType != null)
                {
                    try
                    {
                        entity.Delete(objType);
                        lvDeviceType.DataBind();
                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Device Type Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }
        }

        #endregion
        #region[--ListView Event--]
        protected void lvDeviceType_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            // The configuration is loaded and split for every item, including non-data items,
            // before the item type is checked.
            SMSNotificationConfiguration objConfiguration = new OrderNotificationEntity().GetOrderNotificationConfiguration();
            List<string> notifyDeviceIds = Convert.ToString(objConfiguration.ElectricDeviceId).Split(',').ToList<string>();
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                LANVOLIO.DAL.DeviceTypeDetail objDeviceType = e.Item.DataItem as LANVOLIO.DAL.DeviceTypeDetail;
                // The row ID is matched as an exact string against the stored entries, and an
                // empty stored value ticks nothing; the checkbox is only ever set to true here,
                // never cleared.
                if (!string.IsNullOrEmpty(objConfiguration.ElectricDeviceId) && notifyDeviceIds.Contains(Convert.ToString(objDeviceType.ID)))
                {
                    ((CheckBox)e.Item.FindControl("chkSMSNotification")).Checked = true; 
                }
            }
        }
        protected void lvDeviceType_PreRender(object sender, EventArgs e)
        {
            if (lvDeviceType.Items.Count > 0)
                SetSortImage();
        }
        #endregion
        #region[--Object Data Source Event--]
        protected void odsDeviceType_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = ViewState["AscDesc"].ToString();
        }
        #region[--Method--]
        public static List<DeviceTypeDetail> GetDeviceTypeData(string sortField, string sortDirection, int pageSize, int startRowIndex)
        {
            // Integer division turns the zero-based row offset into a zero-based page number; for
            // example, startRowIndex 45 with pageSize 15 gives page 3.
            int page = startRowIndex / pageSize;

            return new DeviceTypeEntity().GetAllDeviceTypeDetail(sortField, sortDirection, pageSize, page);
        }
        /// <summary>
        /// The sort arguments are accepted but unused, so the count is the same for any sort.
        /// </summary>
        public static int GetTotalRowCount(string sortField, string sortDirection)
        {
            return new DeviceTypeEntity().GetNoOfDeviceTypeDetail();
        }

        #endregion
        #region[--User Define Funciton--]
        /// <summary>
        /// Set arrow image for sorting
        /// </summary>
        private void SetSortImage()
        {
            LinkButton lnkSortName = (lvDeviceType.FindControl("lnkSortName") as LinkButton);
            LinkButton lnkSortCode = (lvDeviceType.FindControl("lnkSortCode") as LinkButton);


           // Both headers are cleared first so that only the active one ends with a marker.
           lnkSortName.Attributes.Add("class", "");
           lnkSortCode.Attributes.Add("class", "");


            LinkButton lnkSortTemp = null;
            if (ViewState["SortBy"] != null)
            {
                // Maps the sort key, compared case-insensitively, to its header link; a key that
                // matches neither case leaves both headers unmarked.
                switch (ViewState["SortBy"].ToString().ToLower())
                {
                    case "devicetypename":
                        lnkSortTemp = (lvDeviceType.FindControl("lnkSortName") as LinkButton);
                        break;
                    case "devicetypeshortname":
                        lnkSortTemp = (lvDeviceType.FindControl("lnkSortCode") as LinkButton);
                        break;
                }
            }

            if (lnkSortTemp != null)
            {
                if (ViewState["AscDesc"].ToString().ToLower() == "asc")
                {
                    lnkSortTemp.Attributes.Add("class", "ascending");
                }
                else
                {
                    lnkSortTemp.Attributes.Add("class", "descending");
                }
            }
        }
        #endregion      
        #endregion
    }
}
