/*
 * Lists accessory types in a sortable, paged ListView for super or site admins, with add and
 * delete actions. The sort column and direction live in ViewState and reach the data source's
 * select through the Selecting event. The static select and count methods turn the paging row
 * offset into a page number for the entity layer. Sort and delete commands rebind the list, and
 * PreRender marks the active header as ascending or descending.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;

namespace LANVOLIO.UI
{
    public partial class ListAccessoryType : System.Web.UI.Page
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
                this.Page.Title = "Accessory Type List - " + CommonLogic.GetConfigValue("LANVOLIOTitle");

                // A status value of s, in any case, shows the saved message on the first load
                // only.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }

                // Defaults read by odsAccessoryType_Selecting, which calls ToString on both, so
                // they must exist before the first select runs.
                ViewState["SortBy"] = "AccessoryTypeName";
                ViewState["AscDesc"] = "ASC";
            }
        }
        #endregion
        #region[--Button Event--]
        protected void btnAddAccessoryType_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddAccessoryType.aspx");
        }
        #endregion
        #region[--Command Event--]
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            // Each sort click flips the direction even when a different column is chosen, and a
            // missing or empty value becomes DESC. Example: ASC becomes DESC, and a second click
            // gives ASC again.
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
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
                ViewState["SortBy"] = e.CommandArgument;
                lvAccessoryType.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {

                AccessoryTypeEntity entity = new AccessoryTypeEntity();
                // CommandArgument carries the row's ID; if no type is found, nothing is deleted
                // and no message appears.
                AccessoryType objType = entity.GetAccessoryTypeByID(Convert.ToInt32(e.CommandArgument));

                if (objType != null)
                {
                    try
                    {
                        entity.Delete(objType);
                        // Rebinding after the delete refreshes the list so the removed row
                        // disappears.
                        lvAccessoryType.DataBind();
                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Accessory Type Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }
        }

        #endregion
        #region[--Listview Event--]
        protected void lvAccessoryType_PreRender(object sender, EventArgs e)
        {
            if (lvAccessoryType.Items.Count > 0)
                SetSortImage();
        }
        #endregion
        #region[--Object Data Source Event--]
        protected void odsAccessoryType_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            // Hands the ViewState sort settings to the select and count methods through parameters
            // named sortField and sortDirection.
            e.InputParameters["sortField"] = ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = ViewState["AscDesc"].ToString();
        }
        #region[--Method--]
        public static List<AccessoryTypeDetail> GetAccessoryTypeData(string sortField, string sortDirection, int pageSize, int startRowIndex)
        {
            // Integer division turns the zero-based row offset into a zero-based page number; for
            // example, startRowIndex 20 with pageSize 10 gives page 2.
            int page = startRowIndex / pageSize;

            return new AccessoryTypeEntity().GetAllAccessoryTypeDetail(sortField, sortDirection, pageSize, page);
        }
        /// <summary>
        /// The sort arguments are accepted but unused, so the count is the same for any sort.
        /// </summary>
        public static int GetTotalRowCount(string sortField, string sortDirection)
        {
            return new AccessoryTypeEntity().GetNoOfAccessoryTypeDetail();
        }

        #endregion
        #region[--User Define Funciton--]
        /// <summary>
        /// Set arrow image for sorting
        /// </summary>
        private void SetSortImage()
        {
            LinkButton lnkSortName = (lvAccessoryType.FindControl("lnkSortName") as LinkButton);


            // Clears any earlier marker before the current one is set.
            lnkSortName.Attributes.Add("class", "");


            LinkButton lnkSortTemp = null;
            // Only the AccessoryTypeName sort, compared case-insensitively, has a header link to
            // mark; any other sort value leaves no marker.
            if (ViewState["SortBy"] != null && ViewState["SortBy"].ToString().ToLower() == "accessorytypename")
            {
                lnkSortTemp = (lvAccessoryType.FindControl("lnkSortName") as LinkButton);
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
