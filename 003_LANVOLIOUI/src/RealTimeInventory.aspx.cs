/*
 * Shows real-time inventory counts for a chosen device type, style, parent location and
 * arrival/departure window, and builds the link to the detail page. On first load the page fills
 * default dates and times, binds the location, device type and style lists, then queries and binds
 * the counts; the submit button repeats the query and bind. GetRealTimeAvailableInventory stores
 * the query result in view state, and BindRealTimeAvailableInventory reads it back, sums its
 * columns into the total boxes and binds the repeater. Changing the device type rebinds only the
 * style list, and a static page method saves the user's dashboard refresh settings.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace LANVOLIO.UI
{
    public partial class RealTimeInventory : Page
    {       
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every request so a message shown on an earlier request does not carry
            // over.
            divMsg.Visible = false;

            // On the first request the three list binds must run before the query, because
            // GetRealTimeAvailableInventory reads the selected value of each dropdown. The query
            // must run before the bind, because the bind reads the result the query left in view
            // state.
            if (!Page.IsPostBack)
            {
                //Set device start and end date
                DateTime dtArrival = DateTime.Now;
                // When the UseESTTime setting is yes, in any letter case, the default date is
                // converted from local time to EST before it is formatted.
                if (CommonLogic.GetConfigValue("UseESTTime").ToLower() == "yes")
                {
                    dtArrival = CommonLogic.GetESTTimefromLocalTime(dtArrival);
                }
                // Both date boxes default to the same day, giving a window from 08:00 am to 08:00
                // pm on that day.
                txtDepartureDate.Text = txtArrivalDate.Text = dtArrival.ToString("MM/dd/yyyy");
                txtArrivalTime.Text = "08:00 am";
                txtDepartureTime.Text = "08:00 pm";

                //Bind Parent Location
                BindParentLocation();

                //Bind Device Type
                BindDeviceType();

                //Bind Device style
                BindDeviceStyle();

                //Get Real Time Available Inventory
                GetRealTimeAvailableInventory();

                //Bind RealTime Data
                BindRealTimeAvailableInventory();

                // Get dashboard auto refresh data
                GetDashboardAutoRefreshData();

                // Keeps the detail-page URL, built from the current filters, in a hidden field. On
                // first load the style placeholder is selected, so its single-space value is what
                // goes into styleName.
                hfRealTimeInventoryDetailURL.Value = "RealTimeInventoryDetail.aspx?deviceTypeID=" + ddlDeviceType.SelectedValue + "&styleName=" + ddlDeviceStyle.SelectedValue + "&arrivalDate=" + txtArrivalDate.Text + "&arrivalTime=" + txtArrivalTime.Text +
                    "&departureDate=" + txtDepartureDate.Text + "&departureTime=" + txtDepartureTime.Text;
            }
        }

        /// <summary>
        /// Rebuilds the detail URL from the submitted filters, then queries and binds the counts in
        /// the same order as the first load.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // For styleName the placeholder's single-space value is passed as is. A real selection
            // passes the item text, which is the model name, and not the item's value, which is an
            // inventory ID.
            hfRealTimeInventoryDetailURL.Value = "RealTimeInventoryDetail.aspx?deviceTypeID=" + ddlDeviceType.SelectedValue + "&styleName=" + (ddlDeviceStyle.SelectedValue == " " ? ddlDeviceStyle.SelectedValue : ddlDeviceStyle.SelectedItem.Text) + "&arrivalDate=" + txtArrivalDate.Text + "&arrivalTime=" + txtArrivalTime.Text +
                "&departureDate=" + txtDepartureDate.Text + "&departureTime=" + txtDepartureTime.Text;

            //Get Real Time Available Inventory
            GetRealTimeAvailableInventory();

            //Bind RealTime Data
            BindRealTimeAvailableInventory();
        }

        protected void rptDevicePerParentLocation_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Only data rows are handled, since header, footer and separator items carry no bound
            // data.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Literal ltrParentLocationID = (Literal)e.Item.FindControl("ltrParentLocationID");
                string parentLocationID = ltrParentLocationID.Text;
            }
        }

        # region "ParentLocationANDAnonymousLocation"
        /// <summary>
        /// Picks locations by role. A super admin gets every location that has child locations. Any
        /// other user gets the parent locations for their user ID, copied into a new list, and a
        /// null result leaves that list empty.
        /// </summary>
        private void BindParentLocationANDAnonymousLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            List<Location> locationList = new List<Location>();

            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                locationList = locationEntity.GetAllLocationThatHasChildLocation();
            }
            else
            {
                List<Location> parentLoctionList = locationEntity.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                if (parentLoctionList != null)
                {
                    foreach (var l in parentLoctionList)
                    {
                        locationList.Add(l);
                    }
                }
            }
        }
        #endregion

        # region "BindDeviceType"
        /// <summary>
        /// Fills the device type dropdown with type names as the text and IDs as the values.
        /// </summary>
        private void BindDeviceType()
        {
            DeviceTypeEntity entity = new DeviceTypeEntity();
            List<DeviceType> list = entity.GetAllDeviceType();

            if (list != null && list.Count > 0)
            {
                ddlDeviceType.DataSource = list;
                ddlDeviceType.DataTextField = "DeviceTypeName";
                ddlDeviceType.DataValueField = "ID";
                ddlDeviceType.DataBind();
            }

            // The placeholder with value 0 is inserted even when no types came back. This lets
            // BindDeviceStyle always convert the selected value to an integer, and a value of 0
            // sends it down its other branch.
            ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
        }
        #endregion

        # region "BindDeviceStyle"
        private void BindDeviceStyle()
        {
            // Cleared first because this runs again on each device type change. Without it, a
            // branch that finds no rows would keep the old styles and a second placeholder would
            // be inserted.
            ddlDeviceStyle.Items.Clear();
            InventoryEntity entity = new InventoryEntity();
            // A selected type above 0 lists that type's inventory; the placeholder's 0 uses
            // GetAllUniqDeviceInventoryList instead.
            if (Convert.ToInt32(ddlDeviceType.SelectedValue) > 0)
            {
                List<Inventory> list = entity.GetInventoryByDeviceID(Convert.ToInt32(ddlDeviceType.SelectedValue));

                if (list != null && list.Count > 0)
                {
                    // Grouping by ModelOfItem and keeping the first record leaves one entry per
                    // model. For example, five inventory rows spread over two models give two
                    // items, each valued with the ID of the first row of its model.
                    ddlDeviceStyle.DataSource = list.GroupBy(x => x.ModelOfItem).Select(x => x.First()).ToList();
                    ddlDeviceStyle.DataTextField = "ModelOfItem";
                    ddlDeviceStyle.DataValueField = "ID";
                    ddlDeviceStyle.DataBind();
                }
            }
            else
            {
                List<GetAllUniqDeviceInventoryList> list = entity.GetAllUniqDeviceInventoryList();

                if (list != null && list.Count > 0)
                {
                    ddlDeviceStyle.DataSource = list;
                    ddlDeviceStyle.DataTextField = "ModelOfItem";
                    // In this branch the value field is InventoryID rather than ID, to match this
                    // result type.
                    ddlDeviceStyle.DataValueField = "InventoryID";
                    ddlDeviceStyle.DataBind();
                }
            }

            // The placeholder value is a single space, not an empty string.
            // GetRealTimeAvailableInventory and btnSubmit_Click test for exactly that space to
            // mean no style.
            ddlDeviceStyle.Items.Insert(0, new ListItem("Select Device Style", " "));
        }
        #endregion

        #region "GetRealTimeAvailableInventory"
        /// <summary>
        /// Reads the filter controls, runs the inventory query and stores the result in view state
        /// for BindRealTimeAvailableInventory; it binds nothing itself.
        /// </summary>
        public void GetRealTimeAvailableInventory()
        {
            InventoryEntity entity = new InventoryEntity();

            int deviceTypeID = 0;
            if (!string.IsNullOrEmpty(ddlDeviceType.SelectedValue))
            {
                deviceTypeID = Convert.ToInt32(ddlDeviceType.SelectedValue);
            }

            // Kept as a string because a non-admin's All Locations item holds a comma-separated ID
            // list, while a super admin's All Locations value is 0.
            String parentLocationID = "0"; //All Location
            if (!string.IsNullOrEmpty(ddlParentLocation.SelectedValue))
            {
                parentLocationID = Convert.ToString(ddlParentLocation.SelectedValue);
            }
            else if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                // An empty location value occurs when a non-admin has no locations, so the
                // dropdown has no items. The stored result is then cleared and the bind shows no
                // records, whereas a super admin falls through with 0.
                this.ViewState["RealTimeAvailableInventory"] = null;
                return;
            }

            String styleName = "";
            // A real style is sent as its display text, the model name; the placeholder leaves
            // styleName empty.
            if (!string.IsNullOrEmpty(ddlDeviceStyle.SelectedValue) && ddlDeviceStyle.SelectedValue != " ")
            {
                styleName = ddlDeviceStyle.SelectedItem.Text;                
            }

            //Define Device start and end date
            DateTime arrivalDate = DateTime.Now;
            // Each bound falls back to the current server time when either its date box or its
            // time box is blank.
            if (!string.IsNullOrEmpty(txtArrivalDate.Text) && !string.IsNullOrEmpty(txtArrivalTime.Text))
            {
                arrivalDate = CommonHelper.GetCombineDatetime(txtArrivalDate.Text, txtArrivalTime.Text);
            }

            DateTime departureDate = DateTime.Now;
            if (!string.IsNullOrEmpty(txtDepartureDate.Text) && !string.IsNullOrEmpty(txtDepartureTime.Text))
            {
                departureDate = CommonHelper.GetCombineDatetime(txtDepartureDate.Text, txtDepartureTime.Text);
            }

            var RealTimeAvailableInventory = entity.RealTimeAvailableInventory(deviceTypeID, parentLocationID, styleName, arrivalDate, departureDate);

            // Stored in view state so the result survives to the bind step and across postbacks,
            // which requires the result object to be serializable.
            this.ViewState["RealTimeAvailableInventory"] = RealTimeAvailableInventory;
        }
        #endregion

        # region "BindRealTimeAvailableInventory"
        /// <summary>
        /// Binds the stored result to the repeater and fills the five total boxes. If the result is
        /// missing, is not a list of this type, or is empty, every total stays "0" and the
        /// no-records panel stays visible.
        /// </summary>
        public void BindRealTimeAvailableInventory()
        {
            rptDevicePerParentLocation.DataSource = null;
            divRecordNotFound.Visible = true;

            string totalEqupment = "0";
            string totalIssued = "0";
            string totalReserved = "0";
            string totalInactive = "0";
            string totalAvailable = "0";

            var RealTimeAvailableInventory = this.ViewState["RealTimeAvailableInventory"] as List<RealTimeAvailableInventory_Result>;

            if (RealTimeAvailableInventory != null && RealTimeAvailableInventory.Count > 0)
            {
                divRecordNotFound.Visible = false;

                // Each total sums one column over all rows; for example, two rows with Available 3
                // and 5 show 8.
                totalEqupment = Convert.ToString(RealTimeAvailableInventory.Select(x => x.TotalEquipment).Sum());
                totalIssued = Convert.ToString(RealTimeAvailableInventory.Select(x => x.Rented).Sum());
                totalReserved = Convert.ToString(RealTimeAvailableInventory.Select(x => x.Reserved).Sum());
                totalInactive = Convert.ToString(RealTimeAvailableInventory.Select(x => x.InActive).Sum());
                totalAvailable = Convert.ToString(RealTimeAvailableInventory.Select(x => x.Available).Sum());
                
                rptDevicePerParentLocation.DataSource = RealTimeAvailableInventory;
                rptDevicePerParentLocation.DataBind();
            }            

            rptDevicePerParentLocation.DataBind();

            //Set Summery Textbox Value
            this.txtTotalEqupment.Text = totalEqupment;
            this.txtTotalIssued.Text = totalIssued;
            this.txtTotalReserved.Text = totalReserved;
            this.txtTotalInactive.Text = totalInactive;
            this.txtTotalAvailable.Text = totalAvailable;
        }
        #endregion

        # region "BindParentLocation"
        /// <summary>
        /// Binds the parent location dropdown according to the user's role and decides whether to
        /// offer an All Locations item.
        /// </summary>
        private void BindParentLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            List<Location> locationList = new List<Location>();

            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                locationList = locationEntity.GetAllParentLocation();
            }
            else
            {
                List<Location> parentLoctionList = locationEntity.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                if (parentLoctionList != null)
                {
                    foreach (var l in parentLoctionList)
                    {
                        locationList.Add(l);
                    }
                }
            }

            if (locationList != null && locationList.Count > 0)
            {
                ddlParentLocation.DataSource = locationList;
                ddlParentLocation.DataTextField = "LocationName";
                ddlParentLocation.DataValueField = "ID";
                ddlParentLocation.DataBind();
            }

            ddlParentLocation.Enabled = true;

            // A non-admin with zero or one location gets a disabled dropdown and no All Locations
            // item. With one location that location stays selected; with none the dropdown is
            // empty.
            if (!Authentication.HasLoggedUserAsSuperAdmin() && locationList.Count <= 1)
            {
                ddlParentLocation.Enabled = false;
                return;
            }

            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                // A super admin's All Locations uses 0, even when no locations were bound.
                ddlParentLocation.Items.Insert(0, new ListItem("All Locations", "0"));
            }
            else
            {
                // For a non-admin the All Locations value is the user's own location IDs joined by
                // commas. For example, locations 3, 7 and 9 give "3,7,9", which
                // GetRealTimeAvailableInventory passes on as the location filter.
                ddlParentLocation.Items.Insert(0, new ListItem("All Locations", String.Join(",", locationList.Select(x => x.ID))));
            }
        }
        #endregion

        # region "Dashboard Auto Refresh"
        /// <summary>
        /// Loads the logged-in user's refresh settings into the auto-refresh controls. A stored
        /// value of 0 leaves those controls at their markup defaults.
        /// </summary>
        public void GetDashboardAutoRefreshData()
        {
            UsersEntity usersEntity = new UsersEntity();
            User user = usersEntity.GetUserByID(Authentication.GetLoggedUserID());

            if (user != null)
            {
                string dashboardRefreshSeconds = Convert.ToString(user.DashboardRefreshSeconds);

                if (dashboardRefreshSeconds != "0")
                {
                    this.txtAutoRefreshSeconds.Text = dashboardRefreshSeconds;
                    this.hdfAutoRefreshSeconds.Value = Convert.ToString(user.DashboardRefreshSeconds);
                    this.cbAutoRefresh.Checked = user.AutoRefreshDashboard;
                }
            }
        }

        /// <summary>
        /// Page method called from client script to save the refresh settings; because it is
        /// static, it cannot reach the page's controls. It returns the seconds on success and -1 if
        /// saving throws, so the caller can tell the two outcomes apart.
        /// </summary>
        [WebMethod]
        public static int ChangeDashboardRefreshSecond(int seconds, bool autoRefreshDashboard)
        {
            try
            {
                UsersEntity userEntity = new UsersEntity();
                userEntity.ChangeDashboardRefreshSecond(Authentication.GetLoggedUserID(), seconds, autoRefreshDashboard);
            }
            catch (Exception)
            {
                seconds = -1;
            }

            return seconds;
        }
        #endregion

        /// <summary>
        /// Rebinds only the style list for the new device type; the counts are not queried again
        /// until submit.
        /// </summary>
        protected void ddlDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDeviceStyle();
        }
    }

    /// <summary>
    /// Marked Serializable so instances can go through the serialization that storing them in view
    /// state needs.
    /// </summary>
    [Serializable]
    public class RealTimeDeviceStyle
    {
        public string StyleName { get; set; }
    }
}
