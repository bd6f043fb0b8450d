/*
 * Lists locations for super admins only, with paging, column sorting and deletion, and shows the
 * configure and device-sequence links only on rental locations. The sort column and direction are
 * kept in ViewState: they are set on first load, flipped by Custom_Command and passed to the data
 * source in odsLocation_Selecting. The static GetLocationData and GetTotalRowCount take parameters
 * with those same names and query LocationEntity. Before rendering, the header link of the sorted
 * column gets an ascending or descending class.
 */
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LANVOLIO.DAL;

namespace LANVOLIO.UI
{
    public partial class ListLocation : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Any user who is not a super admin is redirected, and Response.Redirect ends the
            // response here.
            if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }              
                // On first load the list sorts by location name, ascending.
                ViewState["SortBy"] = "LocationName";
                ViewState["AscDesc"] = "ASC";
            }
        }
        protected void btnAddLocation_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddLocation.aspx");
        }
        protected void lvLocations_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                LocationDetail locationDetail = e.Item.DataItem as LocationDetail;
                if (locationDetail != null)
                {
                    HyperLink hypConfigure = e.Item.FindControl("hypConfigure") as HyperLink;
                    HyperLink HypManageDeviceSequence = e.Item.FindControl("HypManageDeviceSequence") as HyperLink;
                    // Both links are shown only for rental locations and hidden for every other
                    // type. A row whose item is not a LocationDetail keeps the visibility set in
                    // the markup.
                    if (locationDetail.LocationTypeID == (int)LocationType.Rental)
                    {
                        HypManageDeviceSequence.Visible = hypConfigure.Visible = true;
                    }
                    else
                    {
                        HypManageDeviceSequence.Visible = hypConfigure.Visible = false;
                    }
                }
            }
        }
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                // Each click flips the direction, whichever column is clicked. A missing or empty
                // direction becomes DESC.
                if (ViewState["AscDesc"] == null || ViewState["AscDesc"].ToString() == "")
                {
                    ViewState["AscDesc"] = "DESC";
                }
                else if (ViewState["AscDesc"].ToString() == "ASC")
                {
                    ViewState["AscDesc"] = "DESC";
                }
                else
                {
                    ViewState["AscDesc"] = "ASC";
                }

                ViewState["SortBy"] = e.CommandArgument;
                lvLocations.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                // An ID that matches no location is ignored silently. A delete exception is shown
                // with its message and the list is not rebound.
                LocationEntity lEntity = new LocationEntity();
                Location location = lEntity.GetByLocationID(Convert.ToInt32(e.CommandArgument));
                if (location != null)
                {
                    try
                    {
                        lEntity.Delete(location);
                        lvLocations.DataBind();
                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Location Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }
        }
        /// <summary>
        /// This relies on the ViewState values set in Page_Load, and passes no paging arguments.
        /// </summary>
        protected void odsLocation_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = ViewState["AscDesc"].ToString();
        }
        protected void lvLocations_PreRender(object sender, EventArgs e)
        {
            // The header links are styled only when there are rows.
            if (lvLocations.Items.Count > 0)
            {
                SetSortImage();
            }
        }
        public static List<LocationDetail> GetLocationData(string sortField, string sortDirection, int pageSize, int startRowIndex)
        {
            // This is a zero-based page. For example, startRowIndex 30 with pageSize 10 gives page
            // 3.
            int pageNumber = startRowIndex / pageSize;
            var data = new LocationEntity().GetAllLocationDetail(sortField, sortDirection, pageSize, pageNumber);
            return data;
        }
        /// <summary>
        /// The count ignores both sort arguments and covers all location details.
        /// </summary>
        public static int GetTotalRowCount( string sortField, string sortDirection)
        {
            return new LocationEntity().GetNoOfLocationDetail();
        }
        private void SetSortImage()
        {
            LinkButton columnSortLocationName = lvLocations.FindControl("lnkSortLocation") as LinkButton;
            LinkButton columnSortLocationType = lvLocations.FindControl("lnkSortLocationType") as LinkButton;
            // Both header classes are cleared before the current one is marked. Sort keys other
            // than "locationname" and "locationtypename" leave both links unmarked.
            columnSortLocationName.Attributes.Add("class", "");
            columnSortLocationType.Attributes.Add("class", "");
            LinkButton columnSort = null;
            if (ViewState["SortBy"] != null)
            {
                switch (ViewState["SortBy"].ToString().ToLower())
                {
                    case "locationname":
                        columnSort = (LinkButton)lvLocations.FindControl("lnkSortLocation");
                        break;
                    case "locationtypename":
                        columnSort = (LinkButton)lvLocations.FindControl("lnkSortLocationType");
                        break;
                }
            }
            if (columnSort != null)
            {
                if (ViewState["AscDesc"].ToString().ToLower() == "asc")
                {
                    columnSort.Attributes.Add("class", "ascending");
                }
                else
                {
                    columnSort.Attributes.Add("class", "descending");
                }
            }
        }
    }
}
