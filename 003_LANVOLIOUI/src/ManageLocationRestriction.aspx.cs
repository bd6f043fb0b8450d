/*
 * Lets a user pick which rental locations a device, accessory or billing profile is restricted to,
 * and for devices which training video goes with each location; the item comes from the
 * restrictedFor and restrictedType query values. On first load it binds parent locations, each
 * with a nested repeater of rental locations, and for super admins a repeater of anonymous
 * locations. While binding, the IDs of locations that are already restricted are appended to a
 * comma-separated session entry keyed by restrictedFor, and a timestamp string is stored in
 * Session["TimeStamp"]. On save, SaveData compares that session list with hfAddedLocation to find
 * added and removed IDs, checks the stored timestamp through the entity layer, writes the changes,
 * then rebinds and refills the session state. BindVideo fills the video dropdowns after each
 * binding, and the item-bound handlers choose each row's mapped video.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using LANVOLIO.BAL.ServiceClass;

namespace LANVOLIO.UI
{
    public partial class ManageLocationRestriction : System.Web.UI.Page
    {
        /// <summary>
        /// Numeric ID of the item being restricted, parsed from the query string; it stays 0 when
        /// the value is absent. Its text form is also the session key, so restrictedFor=42 keeps
        /// its list in Session["42"], for example "7,9,".
        /// </summary>
        private int restrictedFor;
        /// <summary>
        /// Compared with "device", "accessory" and "billing"; only "device" turns on the training
        /// video dropdowns and mapping saves.
        /// </summary>
        private string restrictedType = string.Empty;
        /// <summary>
        /// Built as restrictedFor, two spaces, then the current DateTime text. It is copied into
        /// Session["TimeStamp"] and later passed to checklastupdatedlocationRestiction before a
        /// save.
        /// </summary>
        private string timestamp = string.Empty;
        public ManageLocationRestriction()
        {
        }

        private List<int> lstLocationId;

        /// <summary>
        /// Page_Loads this instance.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Site users and drivers are sent to NoAccess before any binding; Response.Redirect
            // with only a URL also ends the current response.
            if (Authentication.HasLoggedUserAsSiteUser() || Authentication.HasLoggedUserAsDriver())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // Hidden on every request, so a message appears only when SaveData shows one during
            // this postback.
            divMsg.Visible = false;

            // Set Header According To Passed method Type and Id
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("restrictedFor")))
            {
                // Convert.ToInt32 throws a FormatException on a non-numeric value, so the query
                // value must be an integer.
                this.restrictedFor = Convert.ToInt32(CommonLogic.QueryString("restrictedFor"));
                timestamp = Convert.ToString(this.restrictedFor) + "  " + Convert.ToString(DateTime.Now);
            }

            // Set Header According To Passed method Type and Id
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("restrictedType")))
            {
                // The type goes into both the field and hfrestrictedType; SetHeaderMessage runs
                // after restrictedFor has been parsed above because it uses both values.
                this.restrictedType = CommonLogic.QueryString("restrictedType");
                hfrestrictedType.Value = CommonLogic.QueryString("restrictedType");
                SetHeaderMessage();
            }

            // Copies the raw query value, which may be empty, into the hidden field on every
            // request.
            hfrestrictedFor.Value = CommonLogic.QueryString("restrictedFor");

            // Binding and session setup happen only on the first request; postbacks rely on view
            // state and the session list captured here.
            if (!Page.IsPostBack)
            {
                // If Logged User is superadmin then bind Anonymous Location also
                LocationRestrictionEntity locationRestrictionEntity = new LocationRestrictionEntity();
                // Resets the list of already-restricted location IDs for this item, so the appends
                // that follow during binding start from an empty string.
                Session[Convert.ToString(restrictedFor)] = string.Empty;

                if (Authentication.HasLoggedUserAsSuperAdmin())
                {
                    // Only super admins see anonymous locations; each row carries a restriction
                    // flag and its RentalSiteLocationID.
                    List<LANVOLIO.DAL.GetRestrictedAnonymousLocation_Result> lstRestrictedAnonymousLocation = locationRestrictionEntity.GetRestrictedAnonymousLocation(restrictedType, restrictedFor);
                    if (lstRestrictedAnonymousLocation != null && lstRestrictedAnonymousLocation.Count > 0)
                    {
                        rptAnonymousLocation.DataSource = lstRestrictedAnonymousLocation;


                        // Each flagged row adds its ID and a trailing comma, so flagged IDs 7 and
                        // 9 give "7,9,"; SaveData later splits this text on commas.
                        foreach (GetRestrictedAnonymousLocation_Result item in lstRestrictedAnonymousLocation)
                        {
                            if (Convert.ToBoolean(item.checkLocationRestiction))
                            {
                                if (Session[Convert.ToString(restrictedFor)] == null)
                                {
                                    Response.Redirect("login.aspx");
                                }
                                if (!string.IsNullOrEmpty(CommonLogic.QueryString("restrictedFor")))
                                {
                                    this.restrictedFor = Convert.ToInt32(CommonLogic.QueryString("restrictedFor"));
                                    timestamp = Convert.ToString(this.restrictedFor) + "  " + Convert.ToString(DateTime.Now);
                                }
                                Session["TimeStamp"] = timestamp;
                                Session[Convert.ToString(restrictedFor)] = string.Format(Convert.ToString(Session[Convert.ToString(restrictedFor)]) + item.RentalSiteLocationID + ",");
                            }
                        }

                        // DataBind raises rptAnonymousLocation_ItemDataBound for each row, which
                        // sets the row's selected video when the type is device.
                        rptAnonymousLocation.DataBind();
                    }
                }

                lstLocationId = new List<int>();
                // Binding the parent repeater raises rptParentLocation_ItemDataBound for each
                // parent, which appends the IDs of restricted rental locations to the same session
                // entry.
                BindParentLocationANDAnonymousLocation();

                // Set BackButton URL
                string backURL = string.Empty;
                // A returnURL query value is URL-decoded and discarded unless
                // CommonHelper.IsLocalUrl accepts it, so the back target stays on this site.
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    backURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (!CommonHelper.IsLocalUrl(backURL))
                    {
                        backURL = string.Empty;
                    }
                }
                else if (Request.UrlReferrer != null)
                {
                    // Without returnURL, the referrer's file name is compared with the last search
                    // URL in session; a referrer of /Devices.aspx gives "Devices.aspx", and if
                    // LastSearchURL contains that text the back button returns to that search.
                    string lastFileName = System.IO.Path.GetFileName(Request.UrlReferrer.AbsolutePath);
                    string lastURL = CommonLogic.GetSessionValue("LastSearchURL");
                    if (lastURL.Contains(lastFileName))
                    {
                        backURL = lastURL;
                    }
                }
                // JavaScriptStringEncode escapes quotes and backslashes so the URL can sit inside
                // the single-quoted script literal. Cancel also returns false to stop its
                // postback; Back does not.
                string encodedBackURL = HttpUtility.JavaScriptStringEncode(backURL);
                btnBack.OnClientClick = " RedirectURL('" + encodedBackURL + "');";
                btnCancel.OnClientClick = " RedirectURL('" + encodedBackURL + "'); return false;";
            }
            // Runs on every request, after any binding above, so the video dropdowns in the
            // current repeater rows get their items.
            BindVideo();
        }

        /// <summary>
        /// For device restrictions only, loads the training video list once and binds every
        /// anonymous-row and rental-row dropdown to it, sorted by VideoName, showing VideoName with
        /// VideoId as the value. A SelectedValue set earlier by the item-bound handlers is kept by
        /// the list control and applied when these items are bound.
        /// </summary>
        protected void BindVideo()
        {
            if (!string.IsNullOrEmpty(restrictedType) && restrictedType.ToLower() == "device")
            {
                List<VideoMaster> lstDeviceTraining = new VideoMasterEntity().GetAllDeviceTrainingVideo();

                foreach (RepeaterItem item in rptAnonymousLocation.Items)
                {
                    DropDownList ddlAnonymous = item.FindControl("lstDeviceTrainingVideoAnonymous") as DropDownList;

                    ddlAnonymous.DataSource = lstDeviceTraining.OrderBy(x => x.VideoName);
                    ddlAnonymous.DataTextField = "VideoName";
                    ddlAnonymous.DataValueField = "VideoId";
                    ddlAnonymous.DataBind();
                }

                foreach (RepeaterItem item in rptParentLocation.Items)
                {
                    // Rental rows are nested in each parent row, so each parent's inner repeater
                    // is walked to reach every rental dropdown.
                    Repeater rptRentalLocation = item.FindControl("rptRentalLocation") as Repeater;
                    foreach (RepeaterItem itm in rptRentalLocation.Items)
                    {
                        DropDownList ddlLocationDeviceVideo = itm.FindControl("lstDeviceTrainingVideoLocation") as DropDownList;

                        ddlLocationDeviceVideo.DataSource = lstDeviceTraining.OrderBy(x => x.VideoName);
                        ddlLocationDeviceVideo.DataTextField = "VideoName";
                        ddlLocationDeviceVideo.DataValueField = "VideoId";
                        ddlLocationDeviceVideo.DataBind();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the ItemDataBound event of the rptParentLocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.RepeaterItemEventArgs"/> instance containing the event data.</param>
        protected void rptParentLocation_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            try
            {
                // Header rows hide the billing column cells; data rows load and bind that parent's
                // rental locations.
                RepeaterItem item = e.Item;

                // Set false visibility for Billing restriction
                if (e.Item.ItemType == ListItemType.Header)
                {
                    (e.Item.FindControl("thplbilling") as HtmlTableCell).Visible = false;
                    (e.Item.FindControl("thalbilling") as HtmlTableCell).Visible = false;
                }

                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    // Only rows bound to a Location are expanded, so other data items get no
                    // nested rows.
                    if (item.DataItem is LANVOLIO.DAL.Location)
                    {
                        Location selectedLocation = item.DataItem as Location;
                        Repeater rptRentalLocation = (Repeater)e.Item.FindControl("rptRentalLocation");

                        // Check Condition if Logged User is Super Admin Then it Display so that he can edit Restriction
                        bool isAdmin = false;
                        // The admin flag and the logged user's ID go to GetLocationRestriction
                        // along with the parent ID, type and item ID, so the rows returned depend
                        // on the user.
                        if (Authentication.HasLoggedUserAsSuperAdmin())
                        {
                            isAdmin = true;
                        }

                        LocationRestrictionEntity locationRestrictionEntity = new LocationRestrictionEntity();
                        // A local copy is read from the query string again and hides the field of
                        // the same name inside this handler.
                        int restrictedFor = Convert.ToInt32(CommonLogic.QueryString("restrictedFor"));
                        List<GetLocationRestriction_Result> lstRentalLocation = locationRestrictionEntity.GetLocationRestriction(selectedLocation.ID, restrictedType, restrictedFor, isAdmin, Authentication.GetLoggedUserID());
                        rptRentalLocation.DataSource = lstRentalLocation;

                        // Restricted rental locations are appended to the session list the same
                        // way as anonymous ones; with parents A (IDs 3, 4 flagged) and B (ID 8
                        // flagged) the list becomes "3,4,8,".
                        foreach (GetLocationRestriction_Result item1 in lstRentalLocation)
                        {
                            if (Convert.ToBoolean(item1.checkLocationRestiction))
                            {
                                if (Session[Convert.ToString(restrictedFor)] == null)
                                {
                                    Response.Redirect("login.aspx");
                                }
                                Session[Convert.ToString(restrictedFor)] = string.Format(Convert.ToString(Session[Convert.ToString(restrictedFor)]) + item1.RentalSiteLocationID + ",");
                            }
                        }
                        // Binding the nested repeater raises rptRentalLocation_ItemDataBound for
                        // each rental row.
                        rptRentalLocation.DataBind();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // All save work happens in SaveData, including the reload warning and the success
            // message.
            SaveData();
        }

        /// <summary>
        /// Binds the parent location and anonymous location.
        /// </summary>
        private void BindParentLocationANDAnonymousLocation()
        {
            // Bind Parent LOcation
            LocationEntity locationEntity = new LocationEntity();
            // Super admins get every location that has child locations; other users get only the
            // parents returned for their user ID.
            List<Location> lstLocation = new List<Location>();
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                lstLocation = locationEntity.GetAllLocationThatHasChildLocation();
            }
            else
            {
                List<Location> parentLocation = locationEntity.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                if (parentLocation != null)
                {
                    foreach (Location item in parentLocation)
                    {
                        lstLocation.Add(item);
                    }
                }
            }
            // The repeater is bound only when there is at least one parent, so with none it keeps
            // whatever items it already had.
            if (lstLocation != null && lstLocation.Count > 0)
            {
                rptParentLocation.DataSource = lstLocation;
                rptParentLocation.DataBind();
            }

            //  Logged User Is SuperAdmin, Then Bind Anonymous Location Also
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                // Anonymous locations are bound again here for super admins; when there are none,
                // the section is hidden.
                List<LANVOLIO.DAL.GetRestrictedAnonymousLocation_Result> lstRestrictedAnonymousLocation = new LocationRestrictionEntity().GetRestrictedAnonymousLocation(restrictedType, restrictedFor);
                if (lstRestrictedAnonymousLocation != null && lstRestrictedAnonymousLocation.Count > 0)
                {
                    rptAnonymousLocation.DataSource = lstRestrictedAnonymousLocation;
                    rptAnonymousLocation.DataBind();
                }
                else
                {
                    // Hiding this section also makes SaveData skip the anonymous rows, because it
                    // checks divAnonymousLocation.Visible.
                    divAnonymousLocation.Visible = false;
                }


                // For super admins the timestamp is rebuilt here; for other users it keeps the
                // value computed earlier in Page_Load.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("restrictedFor")))
                {
                    this.restrictedFor = Convert.ToInt32(CommonLogic.QueryString("restrictedFor"));
                    timestamp = Convert.ToString(this.restrictedFor) + "  " + Convert.ToString(DateTime.Now);
                }
            }
            else
            {
                divAnonymousLocation.Visible = false;
            }
            // Whatever timestamp this request holds becomes the session value that SaveData passes
            // to the entity layer.
            Session["TimeStamp"] = timestamp;
        }

        /// <summary>
        /// Saves the data.
        /// </summary>
        private void SaveData()
        {
            // A missing session entry means the list captured at load time is gone, so the added
            // and removed IDs cannot be worked out and the user is sent to login.
            int restrictedFor = Convert.ToInt32(CommonLogic.QueryString("restrictedFor"));
            if (Session[Convert.ToString(restrictedFor)] == null)
            {
                Response.Redirect("login.aspx");
            }

            StringBuilder strLocationID = new StringBuilder();

            DeviceVideoMappingEntity deviceVideoMappingEntity = new DeviceVideoMappingEntity();
            List<DeviceVideoMapping> lstDeviceVideoMapping = new List<DeviceVideoMapping>();

            #region Save Selected Value

            // For device restrictions, one mapping is built for every rental row, checked or not,
            // so clearing a row's video reaches the database as a mapping with VideoID 0.
            foreach (RepeaterItem item in rptParentLocation.Items)
            {
                Repeater rptRentalLocation = item.FindControl("rptRentalLocation") as Repeater;
                foreach (RepeaterItem itm in rptRentalLocation.Items)
                {
                    CheckBox chkLocationRestiction = itm.FindControl("chkLocationRestiction") as CheckBox;
                    HiddenField hfRentalSiteLocationID = itm.FindControl("hfRentalSiteLocationID") as HiddenField;
                    DropDownList lstDeviceTrainingVideo = itm.FindControl("lstDeviceTrainingVideoLocation") as DropDownList;
                    HiddenField hfDeviceVideoMaapingIDRental = itm.FindControl("hfDeviceVideoMaapingIDRental") as HiddenField;

                    // This test is exact and case-sensitive, so only the lowercase query value
                    // "device" builds mappings.
                    if (Request.QueryString["restrictedType"] == "device")
                    {

                        DeviceVideoMapping deviceVideoMapping = new DeviceVideoMapping();

                        // An empty mapping ID hidden field gives DMID 0; an empty dropdown
                        // selection gives VideoID 0, which decides which list the mapping goes
                        // into below.
                        deviceVideoMapping.DMID = Convert.ToInt32(!string.IsNullOrEmpty(hfDeviceVideoMaapingIDRental.Value) ? Convert.ToInt32(hfDeviceVideoMaapingIDRental.Value) : 0);
                        deviceVideoMapping.DeviceID = Convert.ToInt32(Request.QueryString["restrictedFor"]);
                        deviceVideoMapping.LocationID = Convert.ToInt32(hfRentalSiteLocationID.Value);
                        deviceVideoMapping.VideoID = Convert.ToInt32(!string.IsNullOrEmpty(lstDeviceTrainingVideo.SelectedValue) ? Convert.ToInt32(lstDeviceTrainingVideo.SelectedValue) : 0);
                        deviceVideoMapping.CreatedDate = DateTime.Now;
                        deviceVideoMapping.CreatedBy = Authentication.GetLoggedUserID();
                        deviceVideoMapping.UpdatedDate = DateTime.Now;
                        deviceVideoMapping.UpdatedBy = Authentication.GetLoggedUserID();

                        lstDeviceVideoMapping.Add(deviceVideoMapping);
                    }

                    if (chkLocationRestiction.Checked == true)
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(strLocationID)))
                        {
                            strLocationID.Append(Convert.ToString(hfRentalSiteLocationID.Value));
                        }
                        else
                        {
                            strLocationID.Append("," + Convert.ToString(hfRentalSiteLocationID.Value));
                        }
                    }
                }
            }

            // Anonymous rows are read only when their section is shown, which happens for super
            // admins with at least one anonymous location.
            if (divAnonymousLocation.Visible)
            {
                foreach (RepeaterItem item in rptAnonymousLocation.Items)
                {
                    CheckBox chkAnonymousLocationRestiction = item.FindControl("chkAnonymousLocationRestiction") as CheckBox;
                    HiddenField hfRentalSiteLocationID = item.FindControl("hfRentalSiteLocationID") as HiddenField;
                    HiddenField hfDeviceVideoMaapingID = item.FindControl("hfDeviceVideoMaapingID") as HiddenField;
                    DropDownList lstDeviceTrainingVideo = item.FindControl("lstDeviceTrainingVideoAnonymous") as DropDownList;

                    if (Request.QueryString["restrictedType"] == "device")
                    {
                        DeviceVideoMapping deviceVideoMapping = new DeviceVideoMapping();
                        // Same mapping construction as for rental rows, but reading this row's own
                        // hidden mapping ID and anonymous dropdown.
                        deviceVideoMapping.DMID = Convert.ToInt32(!string.IsNullOrEmpty(hfDeviceVideoMaapingID.Value) ? Convert.ToInt32(hfDeviceVideoMaapingID.Value) : 0);
                        deviceVideoMapping.DeviceID = Convert.ToInt32(Request.QueryString["restrictedFor"]);
                        deviceVideoMapping.LocationID = Convert.ToInt32(hfRentalSiteLocationID.Value);
                        deviceVideoMapping.VideoID = Convert.ToInt32(!string.IsNullOrEmpty(lstDeviceTrainingVideo.SelectedValue) ? Convert.ToInt32(lstDeviceTrainingVideo.SelectedValue) : 0);
                        deviceVideoMapping.CreatedDate = DateTime.Now;
                        deviceVideoMapping.CreatedBy = Authentication.GetLoggedUserID();
                        deviceVideoMapping.UpdatedDate = DateTime.Now;
                        deviceVideoMapping.UpdatedBy = Authentication.GetLoggedUserID();

                        lstDeviceVideoMapping.Add(deviceVideoMapping);
                    }

                    if (chkAnonymousLocationRestiction.Checked == true)
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(strLocationID)))
                        {
                            strLocationID.Append(Convert.ToString(hfRentalSiteLocationID.Value));
                        }
                        else
                        {
                            strLocationID.Append("," + Convert.ToString(hfRentalSiteLocationID.Value));
                        }
                    }
                }
            }
            #endregion Save Selected Value

            #region Insert/Update Device Video Mapping Data
            if (Request.QueryString["restrictedType"] == "device")
            {
                // Mappings are split by VideoID: selections 0, 5, 0 give two mappings in
                // lstNullVideo and one in the saved list, and both lists go to
                // UpdateDeviceVideoMappingList together.
                List<DeviceVideoMapping> lstNullVideo = new List<DeviceVideoMapping>();
                lstNullVideo = lstDeviceVideoMapping.Where(x => x.VideoID == 0).ToList();
                lstDeviceVideoMapping = lstDeviceVideoMapping.Where(x => x.VideoID != 0).ToList();

                deviceVideoMappingEntity.UpdateDeviceVideoMappingList(lstNullVideo, lstDeviceVideoMapping, Authentication.GetLoggedUserID());
            }

            #endregion Insert/Update Device Video Mapping Data

            bool isAdmin = false;
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                isAdmin = true;
            }

            #region Save Data In Table
            LocationRestrictionEntity locationRestrictionEntity = new LocationRestrictionEntity();

            string newValue = string.Empty;
            string deletedValue = string.Empty;

            // Both lists are split on commas and de-duplicated, and empty entries from a trailing
            // comma are compared like any other value. With a session list of "7,9," and
            // hfAddedLocation of "9,12,", newValue becomes "12," and deletedValue becomes "7,".
            List<string> lstLocationId = Convert.ToString(Session[Convert.ToString(restrictedFor)]).Split(',').Distinct().ToList();
            List<string> lstLocationIdUpdated = hfAddedLocation.Value.Split(',').Distinct().ToList();
            foreach (string item in lstLocationIdUpdated)
            {
                if (!lstLocationId.Contains(item))
                {
                    newValue = string.Format(newValue + item + ",");
                }
            }

            foreach (string item in lstLocationId)
            {
                if (!lstLocationIdUpdated.Contains(item))
                {
                    deletedValue = string.Format(deletedValue + item + ",");
                }
            }

            // If the entity layer returns true for the timestamp stored at bind time, the reload
            // message is shown and nothing is written; the session list is left as it was.
            if (locationRestrictionEntity.checklastupdatedlocationRestiction(Convert.ToString(Session["TimeStamp"])))
            {
                CommonHelper.ShowMessage(MessageType.Error, ServicesConstant.ReloadPage, divMsg, lblMsg);
                return;
            }

            // The added and removed IDs are written in one call, along with the admin flag and
            // user ID.
            locationRestrictionEntity.LocationRestrictionInsertNDelete(restrictedType, restrictedFor, newValue, deletedValue, isAdmin, Authentication.GetLoggedUserID());
            #endregion Save Data In Table

            // The list is cleared before rebinding, because the parent binding below fires
            // rptParentLocation_ItemDataBound, which appends the now-restricted rental IDs again.
            Session[Convert.ToString(restrictedFor)] = string.Empty;

            #region Rebind Locations
            // Repeats the parent-location selection from BindParentLocationANDAnonymousLocation so
            // the page shows the saved state.
            LocationEntity locationEntity = new LocationEntity();
            List<Location> lstLocation = new List<Location>();
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                lstLocation = locationEntity.GetAllLocationThatHasChildLocation();
            }
            else
            {
                List<Location> parentLocation = locationEntity.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                if (parentLocation != null)
                {
                    foreach (Location item in parentLocation)
                    {
                        lstLocation.Add(item);
                    }
                }
            }
            if (lstLocation != null && lstLocation.Count > 0)
            {
                rptParentLocation.DataSource = lstLocation;
                rptParentLocation.DataBind();
            }

            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                // Anonymous locations are rebound only for super admins, and their restricted IDs
                // are appended after the rental IDs added by the parent rebind.
                List<GetRestrictedAnonymousLocation_Result> lstRestrictedAnonymousLocation = locationRestrictionEntity.GetRestrictedAnonymousLocation(restrictedType, restrictedFor);
                if (lstRestrictedAnonymousLocation != null && lstRestrictedAnonymousLocation.Count > 0)
                {
                    rptAnonymousLocation.DataSource = lstRestrictedAnonymousLocation;
                    foreach (GetRestrictedAnonymousLocation_Result item in lstRestrictedAnonymousLocation)
                    {
                        if (Convert.ToBoolean(item.checkLocationRestiction))
                        {
                            Session[Convert.ToString(restrictedFor)] = Convert.ToString(Session[Convert.ToString(restrictedFor)]) + item.RentalSiteLocationID + ",";
                        }
                    }
                    rptAnonymousLocation.DataBind();
                }

                // A new timestamp is stored so the next save is checked against this rebinding
                // rather than the original load.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("restrictedFor")))
                {
                    restrictedFor = Convert.ToInt32(CommonLogic.QueryString("restrictedFor"));
                    timestamp = Convert.ToString(restrictedFor) + "  " + Convert.ToString(DateTime.Now);
                }
            }
            Session["TimeStamp"] = timestamp;
            #endregion Rebind Locations

            // The rebound rows have new dropdowns, so they must be filled again; their selections
            // were already set from hfMappedVideoId during binding.
            BindVideo();

            CommonHelper.ShowMessage(MessageType.StatusMessage, "Your changes have been saved.", divMsg, lblMsg);
        }


        /// <summary>
        /// Sets the header message.
        /// </summary>
        public void SetHeaderMessage()
        {
            // The display name is looked up from the item ID and type. The comparisons are exact,
            // so "device" gives the header Device Type Restriction For "name", and an unknown type
            // leaves the header unchanged.
            var restrictedtypename = new LocationRestrictionEntity().GetItemNameToRestictByIDAndRestrictedType(restrictedFor, restrictedType);
            if (restrictedType == "device")
            {
                lblHeader.Text = string.Format("{0} Type Restriction For \"{1}\"", "Device", restrictedtypename);
            }
            else if (restrictedType == "accessory")
            {
                lblHeader.Text = string.Format("{0} Type Restriction For \"{1}\"", "Accessory", restrictedtypename);
            }
            else if (restrictedType == "billing")
            {
                lblHeader.Text = string.Format("{0} Restriction For \"{1}\"", "Billing Profile", restrictedtypename);
            }
        }

        protected void rptRentalLocation_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Uses the restrictedType field, which Page_Load sets before any binding, so rows
            // bound during this request can see it.
            if (!string.IsNullOrEmpty(restrictedType) && restrictedType.ToLower()=="device")
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    // A non-empty mapped video ID is copied to the dropdown's SelectedValue before
                    // BindVideo adds the items; the list control keeps the value and applies it
                    // when the items are bound.
                    HiddenField hfMappedVideoId = e.Item.FindControl("hfMappedVideoId") as HiddenField;
                    DropDownList ddlAnonymous = e.Item.FindControl("lstDeviceTrainingVideoLocation") as DropDownList;
                    if (!string.IsNullOrEmpty(hfMappedVideoId.Value))
                    {
                        ddlAnonymous.SelectedValue = hfMappedVideoId.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same selection logic as rptRentalLocation_ItemDataBound, applied to the
        /// anonymous-location dropdown.
        /// </summary>
        protected void rptAnonymousLocation_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (!string.IsNullOrEmpty(restrictedType) && restrictedType.ToLower() == "device")
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    HiddenField hfMappedVideoId = e.Item.FindControl("hfMappedVideoId") as HiddenField;
                    DropDownList ddlAnonymous = e.Item.FindControl("lstDeviceTrainingVideoAnonymous") as DropDownList;
                    if (!string.IsNullOrEmpty(hfMappedVideoId.Value))
                    {
                        ddlAnonymous.SelectedValue = hfMappedVideoId.Value;
                    }
                }
            }
        }
    }
}
