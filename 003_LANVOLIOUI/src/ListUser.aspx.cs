/*
 * Lists users for search, sorting, paging, editing and deletion, and turns away site users and
 * drivers. An ObjectDataSource calls the static GetUserData and GetTotalRowCount methods.
 * odsUser_Selecting fills in the sort state from ViewState, the search box text and a list of
 * location IDs chosen by the caller's role. The current search text is also encoded into a return
 * URL that is appended to every edit link, so the edit page can come back to the same search. That
 * return string is kept in ViewState between postbacks and rebuilt on each search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using LANVOLIO.BAL;
using LANVOLIO.DAL;

namespace LANVOLIO.UI
{
    public partial class ListUser : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the "&amp;returnURL=..." suffix appended to edit links, or an empty string when
        /// there is no search text; it is stored in ViewState so it survives postbacks.
        /// </summary>
        public string encodedQueryStringData
        {
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Site users and drivers are redirected; every other logged-in role stays on the page.
            if (Authentication.HasLoggedUserAsSiteUser() || Authentication.HasLoggedUserAsDriver())
            {
                Response.Redirect("NoAccess.aspx");
            }
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Info, "Record saved successfully.", divMsg, lblMsg);
                }
                // Order matters here: the search box is first refilled from the "searchlocation"
                // query value, and the return-URL suffix is then built from that text.
                ViewState["SortBy"] = "EmployeeID"; ViewState["AscDesc"] = "ASC";
                SetEncodedQueryStringData();
                encodedQueryStringData = GetEncodedQueryStringData();
            }
        }

        protected void lvUser_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                GetUsersDetail_Result currentUser = e.Item.DataItem as GetUsersDetail_Result;
                HyperLink hypEdit = e.Item.FindControl("hypEdit") as HyperLink;
                // The link carries the employee ID plus any return-URL suffix; for example, ID 5
                // with search "north" gives
                // AddUser.aspx?id=5&returnURL=ListUser.aspx%3fsearchlocation%3dnorth.
                hypEdit.NavigateUrl = "AddUser.aspx?id=" + Convert.ToString(currentUser.EmployeeID) + encodedQueryStringData;
                ImageButton imgBtnDelete = e.Item.FindControl("imgbtnDelete") as ImageButton;
                // The delete button is hidden for the default user and for the logged-in user's
                // own row.
                if (currentUser.IsDefault || Authentication.GetLoggedUserID() == currentUser.EmployeeID)
                {
                    imgBtnDelete.Visible = false;
                }
            }
        }

        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                // Every sort click flips the direction, even on a new column. With nothing stored
                // it starts at DESC; otherwise ASC becomes DESC and anything else becomes ASC.
                if (ViewState["AscDesc"] == null || ViewState["AscDesc"].ToString() == "")
                {
                    ViewState["AscDesc"] = "DESC";//Default DESC sorting
                }
                else
                {
                    if (ViewState["AscDesc"].ToString() == "ASC")
                    {
                        this.ViewState["AscDesc"] = "DESC";
                    }
                    else
                    {
                        this.ViewState["AscDesc"] = "ASC";
                    }
                }
                ViewState["SortBy"] = e.CommandArgument;
                lvUser.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                UsersEntity usersEntity = new UsersEntity();
                // The command argument must be a numeric employee ID; an unknown ID makes the
                // command do nothing.
                var userEntityObjectToDelete = usersEntity.GetUserByID(Convert.ToInt32(e.CommandArgument));
                if (userEntityObjectToDelete != null)
                {
                    try
                    {
                        usersEntity.Delete(userEntityObjectToDelete);
                        lvUser.DataBind();
                        CommonHelper.ShowMessage(MessageType.Info, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        // A failed delete shows the exception message and leaves the list as it
                        // was.
                        CommonHelper.ShowMessage(MessageType.Error, "User Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }
        }        

        protected void lvUser_PreRender(object sender, EventArgs e)
        {
            // SetSortImage checks for rows itself before touching the header links.
            SetSortImage();
        }

        protected void odsUser_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = ViewState["AscDesc"].ToString();
            // The search box text is read on every data request, so paging and sorting keep
            // filtering by whatever text is currently in the box.
            e.InputParameters["searchText"] = Convert.ToString(this.txtsearch.Text);
            // The location ID list is rebuilt on each data request from the caller's role, never
            // taken from the browser.
            e.InputParameters["parentLocationIDs"] = GetAllLocationIds();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // The suffix is rebuilt before DataBind because lvUser_ItemDataBound reads it while
            // building each edit link; rebuilding it afterwards would leave links carrying the
            // previous search.
            encodedQueryStringData = GetEncodedQueryStringData();
            lvUser.DataBind();
        }

        protected void btnUser_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddUser.aspx");
        }

        /// <summary>
        /// GetUserData is called from ObjectDataSource (In Frontend)
        /// Purpose : Method to Get User Data
        /// </summary>
        /// <param name="sortField"></param>
        /// <param name="sortDirection"></param>
        /// <param name="pageSize"></param>
        /// <param name="startRowIndex"></param>
        /// <returns>List of User Records</returns>
        public static List<GetUsersDetail_Result> GetUserData(string sortField, string sortDirection, string searchText, string parentLocationIDs, int pageSize, int startRowIndex)
        {
            // The row offset is turned into a zero-based page number; for example, startRowIndex
            // 20 with pageSize 10 gives page 2. pageSize must be above zero.
            int pageIndex = startRowIndex / pageSize;
            return new UsersEntity().GetAllUserDetailBySearch(sortField, sortDirection, searchText, parentLocationIDs, pageSize, pageIndex, Authentication.HasLoggedUserAsSuperAdmin());
        }
        /// <summary>
        /// GetTotalRowCount is called from ObjectDataSource (In Frontend)
        /// Purpose : Method to Get Total Record Count
        /// </summary>
        /// <param name="sortField"></param>
        /// <param name="sortDirection"></param>
        /// <returns>Total number of records</returns>
        public static int GetTotalRowCount(string sortField, string sortDirection, string searchText, string parentLocationIDs)
        {
            UsersEntity usersEntity = new UsersEntity();
            int PageRowCount = 0;
            // A count is fetched only when there is search text or the caller is a super admin; in
            // every other case the total is zero.
            if (!string.IsNullOrEmpty(searchText) || Authentication.HasLoggedUserAsSuperAdmin())
            {
                PageRowCount = usersEntity.GetNoOfUserDetailBySearch(searchText, parentLocationIDs, Authentication.HasLoggedUserAsSuperAdmin());
            }
            else
            {
                return PageRowCount = 0;
            }
            return PageRowCount;
        }

        private void SetSortImage()
        {
            // With no rows the ListView renders no layout template, so the header links would not
            // be found.
            if (lvUser.Items.Count > 0)
            {
                LinkButton lnkFirstNameHeader = (LinkButton)lvUser.FindControl("lnkSortEmployeeNumber");
                LinkButton lnkFullNameHeader = (LinkButton)lvUser.FindControl("lnkSortFullName");
                LinkButton lnkUserAccessHeader = (LinkButton)lvUser.FindControl("lnkSortUserAccess");
                lnkFirstNameHeader.Attributes.Add("class", "");
                lnkFullNameHeader.Attributes.Add("class", "");
                lnkUserAccessHeader.Attributes.Add("class", "");
                LinkButton liSortButton = null;
                if (ViewState["SortBy"] != null)
                {
                    // The sort name is matched in lower case; a name other than these three leaves
                    // every header unmarked.
                    switch (ViewState["SortBy"].ToString().ToLower())
                    {
                        case "employeeid":
                            liSortButton = lvUser.FindControl("lnkSortEmployeeNumber") as LinkButton;
                            break;
                        case "fullname":
                            liSortButton = lvUser.FindControl("lnkSortFullName") as LinkButton;
                            break;
                        case "useraccess":
                            liSortButton = lvUser.FindControl("lnkSortUserAccess") as LinkButton;
                            break;
                    }
                }

                if (liSortButton != null)
                {
                    if (ViewState["AscDesc"].ToString().ToLower() == "asc")
                    {
                        liSortButton.Attributes.Add("class", "ascending");
                    }
                    else
                    {
                        liSortButton.Attributes.Add("class", "descending");
                    }
                }
            }
        }

        /// <summary>
        /// Builds a comma-and-space separated list of location IDs, for example "3, 7, 9". Super
        /// admins get every parent location; other users get the parent locations linked to their
        /// user ID. No locations gives an empty string.
        /// </summary>
        private string GetAllLocationIds()
        {
            string LocationIDs = string.Empty;
            LocationEntity locationEntity = new LocationEntity();
            List<Location> locations = new List<Location>();
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                locations = locationEntity.GetAllParentLocation();
            }
            else
            {
                List<Location> parentLocation = locationEntity.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                // A null result for the user's locations is treated the same as an empty list.
                if (parentLocation != null)
                {
                    foreach (Location locationObj in parentLocation)
                    {
                        locations.Add(locationObj);
                    }
                }
            }
            foreach (Location locationObj in locations)
            {
                // The first ID is written without a separator, so the list has no leading comma.
                if (string.IsNullOrEmpty(LocationIDs))
                {
                    LocationIDs = Convert.ToString(locationObj.ID);
                }
                else
                {
                    LocationIDs = LocationIDs + ", " + Convert.ToString(locationObj.ID);
                }
            }
            return LocationIDs;
        }

        private void SetEncodedQueryStringData()
        {
            // Restores the search text from the "searchlocation" query value, which the return URL
            // built below sends back when the edit page returns here.
            string lastSearchedText = CommonLogic.QueryString("searchlocation");
            if (!string.IsNullOrEmpty(lastSearchedText))
            {
                this.txtsearch.Text = lastSearchedText;
            }
        }

        private string GetEncodedQueryStringData()
        {
            string encodedString = string.Empty;
         
            // Empty search text yields an empty suffix and leaves the "LastSearchURL" session
            // value unchanged.
            if (!string.IsNullOrEmpty(this.txtsearch.Text))
            {
                string returnURL = "ListUser.aspx" + string.Format("?searchlocation={0}", this.txtsearch.Text.ToString());
                // The whole return URL is URL-encoded so its own "?" and "=" do not split the edit
                // link's query string.
                encodedString = "&returnURL=" + HttpUtility.UrlEncode(returnURL);

                CommonLogic.SetSessionValue("LastSearchURL", returnURL);
            }
            return encodedString;
        }
    }
}
