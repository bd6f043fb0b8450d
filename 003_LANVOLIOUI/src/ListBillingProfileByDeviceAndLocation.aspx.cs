/*
 * Drives an admin page that only super admins may open; it lists billing profile details for one
 * device type at one location and edits the settings stored for that pair. On first load the
 * device type and location IDs come from the query string and are kept in ViewState and hidden
 * fields, and most later handlers read them back from there; the configuration save reads the
 * query string again. The list is filled through an ObjectDataSource whose Selecting handler
 * supplies sort, filter and ID parameters from ViewState and the filter radio buttons, and two
 * static methods whose parameters match those names return one page of rows and the total count.
 * Other handlers edit the two price description texts in place and delete a detail row. A further
 * handler saves the cancellation flags, the per-weekday same-day reservation windows and an
 * equipment return time, each as an update, insert or delete of the record keyed by device type
 * and location.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ListBillingProfileByDeviceAndLocation : System.Web.UI.Page
    {

        /// <summary>
        /// Runs on every request: it turns away users who are not super admins and hides both
        /// message panels. Only on the first load does it read the query string and fill the
        /// controls from stored data; postbacks rely on ViewState to keep those values.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                // The one-argument Response.Redirect ends the response, so nothing below runs for
                // a user who is not a super admin.
                Response.Redirect("NoAccess.aspx");
            }

            // Both message panels start hidden on each request, so a message shows only on the
            // request whose handler calls ShowMessage for it.
            divMsg2.Visible = divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")))
                {
                    // Only a status of "s", compared without regard to case, shows the saved
                    // message; any other value shows nothing.
                    if(CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                    {
                        CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                    }
                }

                // The default sort is DisplaySequence ascending. Custom_Command flips AscDesc on
                // each sort click, and SetSortImage marks no header for this default column.
                ViewState["SortBy"] = "DisplaySequence";
                ViewState["AscDesc"] = "ASC";
                // The IDs go to hidden fields, which SetHeaderMessage reads, and to ViewState,
                // which the data source, the price description code and the return URL read. Both
                // keep the raw query string text, so a non-numeric value makes the later Convert
                // calls throw.
                hdnDeviceTypeID.Value = CommonLogic.QueryString("deviceTypeID");
                hdnLocationID.Value= CommonLogic.QueryString("locationID");
                ViewState["deviceTypeID"] = CommonLogic.QueryString("deviceTypeID");
                ViewState["locationID"] = CommonLogic.QueryString("locationID");
                LocationRestrictionEntity locationRestriction = new LocationRestrictionEntity();
                LANVOLIO.DAL.LocationRestriction ckCancllationModel = new LocationRestriction();
                // Same-day cancellation starts disabled and is enabled only when a stored
                // restriction allows cancellation, the same rule AllowCancellation_CheckedChanged
                // applies when that box changes.
                AllowSameDayCancellation.Enabled = false;
                // The argument order here is location first, device type second, the reverse of
                // the loaders below.
                ckCancllationModel = locationRestriction.GetCancellationPermissionByLocationAndDeviceId(Convert.ToInt64(ViewState["locationID"]), Convert.ToInt64(ViewState["deviceTypeID"]));
                // When no restriction record exists, AllowCancellation keeps its markup state and
                // the same-day box stays disabled.
                if (ckCancllationModel != null)
                {
                    // A null flag in the stored restriction counts as false.
                    AllowCancellation.Checked = Convert.ToBoolean(ckCancllationModel.IsCancelAllow.HasValue ? ckCancllationModel.IsCancelAllow : false);
                    AllowSameDayCancellation.Checked = Convert.ToBoolean(ckCancllationModel.IsSameDayCancelAllow.HasValue ? ckCancllationModel.IsSameDayCancelAllow : false);
                    if (AllowCancellation.Checked)
                    {
                        AllowSameDayCancellation.Enabled = true;
                    }
                    else
                    {
                        AllowSameDayCancellation.Enabled = false;
                    }
                }

                // The loaders are guarded differently: the reservation and return time loaders
                // skip IDs that are not positive, while the price description loader queries with
                // whatever the IDs convert to.
                GetBillingProfilePriceDescriptionData();
                GetSameDayReservationData(Convert.ToInt64(ViewState["deviceTypeID"]), Convert.ToInt64(ViewState["locationID"]));
                GetEquipmentReturnTime(Convert.ToInt64(ViewState["deviceTypeID"]), Convert.ToInt64(ViewState["locationID"]));
                // SetEncodedQueryStringData must run first, because it restores the filter radio
                // buttons from the searchtype parameter and GetEncodedQueryStringData builds the
                // return URL from those buttons.
                SetEncodedQueryStringData();
                // The fragment is stored through the ViewState-backed property, so it stays
                // available on later postbacks until a handler rebuilds it.
                encodedQueryStringData = GetEncodedQueryStringData();
                SetHeaderMessage();
            }
        }



        /// <summary>
        /// Shows the stored return time, if there is one. The checkbox is ticked exactly when a
        /// record exists for the pair, and the text box then takes its Time string unchanged.
        /// Nothing happens unless both IDs are positive, which leaves the controls at their markup
        /// state.
        /// </summary>
        private void GetEquipmentReturnTime(long deviceTypeID, long locationID)
        {
            if(deviceTypeID > 0 && locationID > 0)
            {
                EquipmentReturnTimeEntity returnTimeEntity = new EquipmentReturnTimeEntity();
                EquipmentReturnTime returnTime = returnTimeEntity.getAllReturnTimesByDeviceTypeID(deviceTypeID, locationID);
                cbReturnTime.Checked = returnTime != null;
                if (returnTime != null)
                {
                    txtReturnTime.Text = returnTime.Time;
                }
            }
        }

        

        /// <summary>
        /// Fills the weekday checkboxes and time boxes from the stored same-day reservation rows
        /// for the pair. Each row's Day is matched against the English names Sunday through
        /// Saturday, the same strings btnSaveConfigration_Click writes. A row with any other Day is
        /// ignored, and if two rows share a day the later one in the list wins. Days without a row
        /// keep their markup state.
        /// </summary>
        private void GetSameDayReservationData(long deviceTypeID, long locationID)
        {
            if (deviceTypeID > 0 && locationID > 0)
            {
                SamedayReservationEntity obj = new SamedayReservationEntity();
                List<SameDayReservation> reservation = obj.getAllReservationsByDeviceTypeAndLocationID(deviceTypeID, locationID);
                // The master checkbox is ticked when at least one row exists, even if that row's
                // Day matches no checkbox.
                cbSameDayReservation.Checked = reservation.Count > 0 ? true : false;

                if (reservation != null && reservation.Count > 0)
                {
                    foreach (SameDayReservation day in reservation)
                    {
                        if (day.Day == "Sunday")
                        {
                            chkSunday.Checked = true;
                            // Start and end times are shown as their ToString text and saved back
                            // as text, so the box holds whatever format the row stored.
                            txtSundayStartTime.Text = day.StartTime.ToString();
                            txtSundayEndTime.Text = day.EndTime.ToString();
                        }
                        else if (day.Day == "Monday")
                        {
                            chkMonday.Checked = true;
                            txtMondayStartTime.Text = day.StartTime.ToString();
                            txtMondayEndTime.Text = day.EndTime.ToString();
                        }
                        else if (day.Day == "Tuesday")
                        {
                            chkTuesday.Checked = true;
                            txtTuesdayStartTime.Text = day.StartTime.ToString();
                            txtTuesdayEndTime.Text = day.EndTime.ToString();
                        }
                        else if (day.Day == "Wednesday")
                        {
                            chkWednesday.Checked = true;
                            txtWednesdayStartTime.Text = day.StartTime.ToString();
                            txtWednesdayEndTime.Text = day.EndTime.ToString();
                        }
                        else if (day.Day == "Thursday")
                        {
                            chkThursday.Checked = true;
                            txtThursdayStartTime.Text = day.StartTime.ToString();
                            txtThursdayEndTime.Text = day.EndTime.ToString();
                        }
                        else if (day.Day == "Friday")
                        {

                            chkFriday.Checked = true;
                            txtFridayStartTime.Text = day.StartTime.ToString();
                            txtFridayEndTime.Text = day.EndTime.ToString();

                        }
                        else if (day.Day == "Saturday")
                        {
                            chkSaturday.Checked = true;
                            txtSaturdayStartTime.Text = day.StartTime.ToString();
                            txtSaturdayEndTime.Text = day.EndTime.ToString();
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the return URL from the current filter choice before rebinding, so the list and
        /// the URL use the same filter.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            encodedQueryStringData = GetEncodedQueryStringData();
            lvBilling.DataBind();
        }

        /// <summary>
        /// Sort markers are set only when there are rows, because SetSortImage looks up the header
        /// links inside the list view.
        /// </summary>
        protected void lvBilling_PreRender(object sender, EventArgs e)
        {
            if (lvBilling.Items.Count > 0)
            {
                SetSortImage();
            }
        }

        /// <summary>
        /// Supplies the list's select parameters on each bind: sort column and direction from
        /// ViewState, the two IDs as strings, and a filter code from the radio buttons. The codes
        /// are 1 for all, 2 for enabled, 3 for disabled and 4 for bonus, matching the searchtype
        /// parameter and GetEncodedQueryStringData. When no button is checked, searchText is not
        /// set here.
        /// </summary>
        protected void odsBilling_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            // ToString on SortBy and AscDesc relies on Page_Load having set both on the first
            // load; ViewState carries them through postbacks.
            e.InputParameters["sortField"] = ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = ViewState["AscDesc"].ToString();
            e.InputParameters["deviceTypeID"] = ViewState["deviceTypeID"].ToString();
            e.InputParameters["locationID"] = ViewState["locationID"].ToString();
            if (rdViewAllItems.Checked)
            {
                e.InputParameters["searchText"] = "1";
            }
            else if (rdViewEnable.Checked)
            {
                e.InputParameters["searchText"] = "2";
            }
            else if (rdViewDisable.Checked)
            {
                e.InputParameters["searchText"] = "3";
            }
            else if (rdViewBonusItems.Checked)
            {
                e.InputParameters["searchText"] = "4";
            }
        }
        /// <summary>
        /// Handles the list's commands. CUSTOMSORT toggles the direction and sorts by the command
        /// argument; CUSTOMDELETE deletes the detail row whose ID is the argument. Command names
        /// are upper-cased before comparing, so case does not matter.
        /// </summary>
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                // The direction flips on every sort click, whatever the column. From the default
                // DisplaySequence ASC, clicking the item name column sorts ItemName DESC, and a
                // second click sorts it ASC. A missing or empty direction becomes DESC.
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
                // SortBy takes the command argument object itself; SetSortImage and the Selecting
                // handler read it back through ToString.
                ViewState["SortBy"] = e.CommandArgument;
                lvBilling.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                BillingProfileDetailEntity BillingProfileDetail = new BillingProfileDetailEntity();
                // The argument must convert to Int32, or Convert throws before the try block. A
                // missing record makes the command do nothing and show no message.
                LANVOLIO.DAL.BillingProfileDetails billingProfileDetilData = BillingProfileDetail.GetBillingProfileDetailByID(Convert.ToInt32(e.CommandArgument));
                if (billingProfileDetilData != null)
                {
                    try
                    {
                        // The list is rebound right after the delete, so the removed row is gone
                        // in the same response.
                        BillingProfileDetail.Delete(billingProfileDetilData);
                        lvBilling.DataBind();
                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);

                    }
                    catch (Exception ex)
                    {
                        // A delete failure is shown with the exception text, and the list is not
                        // rebound in that case.
                        CommonHelper.ShowMessage(MessageType.Failier, "Billing Profile Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }
        }

        protected void lvBilling_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
        }


        #region Edit/Save/Cancel CompPriceDescription
        /// <summary>
        /// Switches the comp price description to edit mode: the text box and save and cancel
        /// buttons are shown, the label and edit button are hidden, and the text box is seeded from
        /// the label so editing starts from the displayed text.
        /// </summary>
        protected void imgbtnEditCompPriceDescription_Click(object sender, ImageClickEventArgs e)
        {
            txtCompPriceDescription.Visible = true;
            imgbtnCancelCompPriceDescription.Visible = true;
            imgbtnSaveCompPriceDescription.Visible = true;

            lblCompPriceDescription.Visible = false;
            imgbtnEditCompPriceDescription.Visible = false;
            txtCompPriceDescription.Text = lblCompPriceDescription.Text;
        }

        /// <summary>
        /// Saves the comp price description for the device type and location pair and returns to
        /// display mode. When no record exists, a new one is saved holding only this text.
        /// Otherwise the stored record is fetched again and only its comp text is replaced, so the
        /// regular text is kept.
        /// </summary>
        protected void imgbtnSaveCompPriceDescription_Click(object sender, ImageClickEventArgs e)
        {
            imgbtnEditCompPriceDescription.Visible = true;
            lblCompPriceDescription.Visible = true;
            txtCompPriceDescription.Visible = false;
            imgbtnSaveCompPriceDescription.Visible = false;
            imgbtnCancelCompPriceDescription.Visible = false;

            BillingProfilePriceDescriptionEntity billingProfilePriceDescriptionEntity = new BillingProfilePriceDescriptionEntity();
            BillingProfilePriceDescription billingProfilePriceDescription = new BillingProfilePriceDescription();

            // These IDs are converted with ToInt32, so an ID above Int32.MaxValue throws
            // OverflowException here, while Page_Load's ToInt64 accepts it.
            billingProfilePriceDescription.DeviceTypeID = Convert.ToInt32(ViewState["deviceTypeID"]);
            billingProfilePriceDescription.LocationID = Convert.ToInt32(ViewState["locationID"]);

            if (billingProfilePriceDescriptionEntity.GetBillingProfilePriceDesciptionByPriceDescriptionID(billingProfilePriceDescription.DeviceTypeID, billingProfilePriceDescription.LocationID) == null)
            {
                // The text is trimmed before saving, but the label takes the untrimmed text box
                // value, so leading or trailing spaces show until a first load trims them again.
                billingProfilePriceDescription.CompPriceDescription = Convert.ToString(txtCompPriceDescription.Text.Trim());
                billingProfilePriceDescriptionEntity.Save(billingProfilePriceDescription);
                // The hidden field takes the record's ID as it stands after Save.
                hdnBillingProfilePriceDescriptionID.Value = billingProfilePriceDescription.ID.ToString();
                lblCompPriceDescription.Text = txtCompPriceDescription.Text;
            }
            else
            {
                billingProfilePriceDescription = billingProfilePriceDescriptionEntity.GetBillingProfilePriceDesciptionByPriceDescriptionID(billingProfilePriceDescription.DeviceTypeID, billingProfilePriceDescription.LocationID);
                billingProfilePriceDescription.CompPriceDescription = Convert.ToString(txtCompPriceDescription.Text.Trim());
                billingProfilePriceDescriptionEntity.Save(billingProfilePriceDescription);
                hdnBillingProfilePriceDescriptionID.Value = billingProfilePriceDescription.ID.ToString();
                lblCompPriceDescription.Text = txtCompPriceDescription.Text;
            }
        }

        /// <summary>
        /// Leaves edit mode without saving. The label still holds the last saved text, and the next
        /// edit reseeds the text box from it.
        /// </summary>
        protected void imgbtnCancelCompPriceDescription_Click(object sender, ImageClickEventArgs e)
        {
            imgbtnEditCompPriceDescription.Visible = true;
            lblCompPriceDescription.Visible = true;
            txtCompPriceDescription.Visible = false;
            imgbtnSaveCompPriceDescription.Visible = false;
            imgbtnCancelCompPriceDescription.Visible = false;
        }

        #endregion


        #region Edit/Save/Cancel RegularPriceDescription
        /// <summary>
        /// The same edit-mode switch as for the comp description, applied to the regular price
        /// description controls.
        /// </summary>
        protected void imgbtnEditRegularPriceDescription_Click(object sender, ImageClickEventArgs e)
        {
            txtRegularPriceDescription.Visible = true;
            imgbtnCancelRegularPriceDescription.Visible = true;
            imgbtnSaveRegularPriceDescription.Visible = true;

            lblRegularPriceDescription.Visible = false;
            imgbtnEditRegularPriceDescription.Visible = false;
            txtRegularPriceDescription.Text = lblRegularPriceDescription.Text;
        }

        /// <summary>
        /// Mirrors the comp description save but writes only RegularPriceDescription, so a newly
        /// created record has no comp text and an existing one keeps its comp text.
        /// </summary>
        protected void imgbtnSaveRegularPriceDescription_Click(object sender, ImageClickEventArgs e)
        {
            imgbtnEditRegularPriceDescription.Visible = true;
            lblRegularPriceDescription.Visible = true;
            txtRegularPriceDescription.Visible = false;
            imgbtnSaveRegularPriceDescription.Visible = false;
            imgbtnCancelRegularPriceDescription.Visible = false;

            BillingProfilePriceDescriptionEntity billingProfilePriceDescriptionEntity = new BillingProfilePriceDescriptionEntity();
            BillingProfilePriceDescription billingProfilePriceDescription = new BillingProfilePriceDescription();

            billingProfilePriceDescription.DeviceTypeID = Convert.ToInt32(ViewState["deviceTypeID"]);
            billingProfilePriceDescription.LocationID = Convert.ToInt32(ViewState["locationID"]);

            if (billingProfilePriceDescriptionEntity.GetBillingProfilePriceDesciptionByPriceDescriptionID(billingProfilePriceDescription.DeviceTypeID, billingProfilePriceDescription.LocationID) == null)
            {
                billingProfilePriceDescription.RegularPriceDescription = Convert.ToString(txtRegularPriceDescription.Text.Trim());
                billingProfilePriceDescriptionEntity.Save(billingProfilePriceDescription);
                hdnBillingProfilePriceDescriptionID.Value = billingProfilePriceDescription.ID.ToString();
                lblRegularPriceDescription.Text = txtRegularPriceDescription.Text;
            }
            else
            {
                billingProfilePriceDescription = billingProfilePriceDescriptionEntity.GetBillingProfilePriceDesciptionByPriceDescriptionID(billingProfilePriceDescription.DeviceTypeID, billingProfilePriceDescription.LocationID);
                billingProfilePriceDescription.RegularPriceDescription = Convert.ToString(txtRegularPriceDescription.Text.Trim());
                billingProfilePriceDescriptionEntity.Save(billingProfilePriceDescription);
                hdnBillingProfilePriceDescriptionID.Value = billingProfilePriceDescription.ID.ToString();
                lblRegularPriceDescription.Text = txtRegularPriceDescription.Text;
            }
        }

        /// <summary>
        /// Leaves regular description edit mode without saving; the label keeps the last saved
        /// text.
        /// </summary>
        protected void imgbtnCancelRegularPriceDescription_Click(object sender, ImageClickEventArgs e)
        {
            imgbtnEditRegularPriceDescription.Visible = true;
            lblRegularPriceDescription.Visible = true;
            txtRegularPriceDescription.Visible = false;
            imgbtnSaveRegularPriceDescription.Visible = false;
            imgbtnCancelRegularPriceDescription.Visible = false;
        }
        #endregion

        /// <summary>
        /// Saves the cancellation flags, same-day reservation windows and return time for the pair
        /// inside one try block. Any exception shows one generic failure message, and this handler
        /// does not undo saves made before it. Every outcome registers the reloadData startup
        /// script.
        /// </summary>
        protected void btnSaveConfigration_Click(object sender, EventArgs e)
        {
            try
            {
                SamedayReservationEntity sameDayReservation = new SamedayReservationEntity();
                EquipmentReturnTimeEntity equipmentReturnTimeEntity = new EquipmentReturnTimeEntity();

                // The IDs come from the query string here, not from ViewState. A non-numeric value
                // makes ToInt64 throw, which lands in the catch with the generic message.
                long deviceTypeID = Convert.ToInt64(CommonLogic.QueryString("deviceTypeID"));
                long locationID = Convert.ToInt64(CommonLogic.QueryString("locationID"));

                LANVOLIO.DAL.LocationRestriction ckCancellationModel = new LocationRestriction();
                LocationRestrictionEntity locationRestriction = new LocationRestrictionEntity();

                // Only an existing restriction record is updated; when none exists, this handler
                // saves nothing for the two cancellation boxes.
                ckCancellationModel = locationRestriction.GetCancellationPermissionByLocationAndDeviceId(locationID, deviceTypeID);
                if(ckCancellationModel != null)
                {
                    ckCancellationModel.IsCancelAllow = AllowCancellation.Checked;
                    ckCancellationModel.IsSameDayCancelAllow = AllowSameDayCancellation.Checked;
                    locationRestriction.Save(ckCancellationModel);
                }


                // Same Day Reservation Time 
                if (cbReturnTime.Checked == true || cbSameDayReservation.Checked == true)
                {
                    // Reached when either section is on. With same-day reservation on, each
                    // weekday is handled separately: a checked day updates the stored row's times
                    // or creates a row, and an unchecked day deletes that day's row if present.
                    // With it off, every stored row for the pair is deleted.
                    string startTime;
                    string endTime;
                    string returnTimeString;
                    if (cbSameDayReservation.Checked)
                    {
                        // Sunday
                        if (chkSunday.Checked)
                        {
                            // Each lookup uses the exact English day name, which must match the
                            // strings GetSameDayReservationData compares against. The time text is
                            // stored as typed, with no parsing here.
                            SameDayReservation chkSundayobj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Sunday", deviceTypeID, locationID);
                            startTime = txtSundayStartTime.Text.ToString();
                            endTime = txtSundayEndTime.Text.ToString();

                            if (chkSundayobj != null)
                            {
                                chkSundayobj.StartTime = startTime;
                                chkSundayobj.EndTime = endTime;
                                // An update records the current user in ModifyBy; a new row
                                // records the user in CreatedBy instead.
                                chkSundayobj.ModifyBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(chkSundayobj);
                            }
                            else
                            {
                                // New rows come from the entity's Create, and their day, times and
                                // both IDs are set before Save.
                                SameDayReservation _sameDayReservationmodel = sameDayReservation.Create();
                                _sameDayReservationmodel.Day = "Sunday";
                                _sameDayReservationmodel.StartTime = startTime;
                                _sameDayReservationmodel.EndTime = endTime;
                                _sameDayReservationmodel.DeviceTypeId = deviceTypeID;
                                _sameDayReservationmodel.LocationId = locationID;
                                _sameDayReservationmodel.CreatedBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(_sameDayReservationmodel);
                            }
                        }
                        else
                        {
                            SameDayReservation chkSundayobj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Sunday", deviceTypeID, locationID);
                            if (chkSundayobj != null)
                            {
                                // Unchecking a day removes its stored row, so after this branch
                                // the stored days match the checked ones.
                                sameDayReservation.Delete(chkSundayobj);
                            }
                        }


                        // Monday
                        if (chkMonday.Checked)
                        {
                            // Monday through Saturday repeat the Sunday steps with their own day
                            // name and controls.
                            SameDayReservation chkMondayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Monday", deviceTypeID, locationID);
                            startTime = txtMondayStartTime.Text.ToString();
                            endTime = txtMondayEndTime.Text.ToString();
                            if (chkMondayObj != null)
                            {
                                chkMondayObj.StartTime = startTime;
                                chkMondayObj.EndTime = endTime;
                                chkMondayObj.ModifyBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(chkMondayObj);
                            }
                            else
                            {
                                SameDayReservation _sameDayReservationmodel = sameDayReservation.Create();
                                _sameDayReservationmodel.Day = "Monday";
                                _sameDayReservationmodel.StartTime = startTime;
                                _sameDayReservationmodel.EndTime = endTime;
                                _sameDayReservationmodel.DeviceTypeId = deviceTypeID;
                                _sameDayReservationmodel.LocationId = locationID;
                                _sameDayReservationmodel.CreatedBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(_sameDayReservationmodel);
                            }
                        }
                        else
                        {
                            SameDayReservation chkMondayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Monday", deviceTypeID, locationID);
                            if (chkMondayObj != null)
                            {
                                sameDayReservation.Delete(chkMondayObj);
                            }
                        }

                        // Tuesday
                        if (chkTuesday.Checked)
                        {
                            SameDayReservation chkTuesdayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Tuesday", deviceTypeID, locationID);
                            startTime = txtTuesdayStartTime.Text.ToString();
                            endTime = txtTuesdayEndTime.Text.ToString();
                            if (chkTuesdayObj != null)
                            {
                                chkTuesdayObj.StartTime = startTime;
                                chkTuesdayObj.EndTime = endTime;
                                chkTuesdayObj.ModifyBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(chkTuesdayObj);
                            }
                            else
                            {
                                SameDayReservation _sameDayReservationmodel = sameDayReservation.Create();
                                _sameDayReservationmodel.Day = "Tuesday";
                                _sameDayReservationmodel.StartTime = startTime;
                                _sameDayReservationmodel.EndTime = endTime;
                                _sameDayReservationmodel.DeviceTypeId = deviceTypeID;
                                _sameDayReservationmodel.LocationId = locationID;
                                _sameDayReservationmodel.CreatedBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(_sameDayReservationmodel);
                            }
                        }
                        else
                        {
                            SameDayReservation chkTuesdayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Tuesday", deviceTypeID, locationID);
                            if (chkTuesdayObj != null)
                            {
                                sameDayReservation.Delete(chkTuesdayObj);
                            }
                        }

                        // Wednesday
                        if (chkWednesday.Checked)
                        {
                            SameDayReservation chkWednesdayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Wednesday", deviceTypeID, locationID);
                            startTime = txtWednesdayStartTime.Text.ToString();
                            endTime = txtWednesdayEndTime.Text.ToString();
                            if (chkWednesdayObj != null)
                            {
                                chkWednesdayObj.StartTime = startTime;
                                chkWednesdayObj.EndTime = endTime;
                                chkWednesdayObj.ModifyBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(chkWednesdayObj);
                            }
                            else
                            {
                                SameDayReservation _sameDayReservationmodel = sameDayReservation.Create();
                                _sameDayReservationmodel.Day = "Wednesday";
                                _sameDayReservationmodel.StartTime = startTime;
                                _sameDayReservationmodel.EndTime = endTime;
                                _sameDayReservationmodel.DeviceTypeId = deviceTypeID;
                                _sameDayReservationmodel.LocationId = locationID;
                                _sameDayReservationmodel.CreatedBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(_sameDayReservationmodel);
                            }
                        }
                        else
                        {
                            SameDayReservation chkWednesdayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Wednesday", deviceTypeID, locationID);
                            if (chkWednesdayObj != null)
                            {
                                sameDayReservation.Delete(chkWednesdayObj);
                            }
                        }

                        // Thursday
                        if (chkThursday.Checked)
                        {
                            SameDayReservation chkThursdayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Thursday", deviceTypeID, locationID);
                            startTime = txtThursdayStartTime.Text.ToString();
                            endTime = txtThursdayEndTime.Text.ToString();
                            if (chkThursdayObj != null)
                            {
                                chkThursdayObj.StartTime = startTime;
                                chkThursdayObj.EndTime = endTime;
                                chkThursdayObj.ModifyBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(chkThursdayObj);
                            }
                            else
                            {
                                SameDayReservation _sameDayReservationmodel = sameDayReservation.Create();
                                _sameDayReservationmodel.Day = "Thursday";
                                _sameDayReservationmodel.StartTime = startTime;
                                _sameDayReservationmodel.EndTime = endTime;
                                _sameDayReservationmodel.DeviceTypeId = deviceTypeID;
                                _sameDayReservationmodel.LocationId = locationID;
                                _sameDayReservationmodel.CreatedBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(_sameDayReservationmodel);
                            }
                        }
                        else
                        {
                            SameDayReservation chkThursdayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Thursday", deviceTypeID, locationID);
                            if (chkThursdayObj != null)
                            {
                                sameDayReservation.Delete(chkThursdayObj);
                            }
                        }

                        // Friday
                        if (chkFriday.Checked)
                        {

                            SameDayReservation chkFridayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Friday", deviceTypeID, locationID);
                            startTime = txtFridayStartTime.Text.ToString();
                            endTime = txtFridayEndTime.Text.ToString();
                            if (chkFridayObj != null)
                            {
                                chkFridayObj.StartTime = startTime;
                                chkFridayObj.EndTime = endTime;
                                chkFridayObj.ModifyBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(chkFridayObj);
                            }
                            else
                            {
                                SameDayReservation _sameDayReservationmodel = sameDayReservation.Create();
                                _sameDayReservationmodel.Day = "Friday";
                                _sameDayReservationmodel.StartTime = startTime;
                                _sameDayReservationmodel.EndTime = endTime;
                                _sameDayReservationmodel.DeviceTypeId = deviceTypeID;
                                _sameDayReservationmodel.LocationId = locationID;
                                _sameDayReservationmodel.CreatedBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(_sameDayReservationmodel);
                            }
                        }
                        else
                        {
                            SameDayReservation chkFridayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Friday", deviceTypeID, locationID);
                            if (chkFridayObj != null)
                            {
                                sameDayReservation.Delete(chkFridayObj);
                            }
                        }

                        // Saturday
                        if (chkSaturday.Checked)
                        {
                            SameDayReservation chkSaturdayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Saturday", deviceTypeID, locationID);
                            startTime = txtSaturdayStartTime.Text.ToString();
                            endTime = txtSaturdayEndTime.Text.ToString();
                            if (chkSaturdayObj != null)
                            {
                                chkSaturdayObj.StartTime = startTime;
                                chkSaturdayObj.EndTime = endTime;
                                chkSaturdayObj.ModifyBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(chkSaturdayObj);
                            }
                            else
                            {
                                SameDayReservation _sameDayReservationmodel = sameDayReservation.Create();
                                _sameDayReservationmodel.Day = "Saturday";
                                _sameDayReservationmodel.StartTime = startTime;
                                _sameDayReservationmodel.EndTime = endTime;
                                _sameDayReservationmodel.DeviceTypeId = deviceTypeID;
                                _sameDayReservationmodel.LocationId = locationID;
                                _sameDayReservationmodel.CreatedBy = Authentication.GetLoggedUserID();
                                sameDayReservation.Save(_sameDayReservationmodel);
                            }
                        }
                        else
                        {
                            SameDayReservation chkSaturdayObj = sameDayReservation.getReservationsByDayDeviceTypeIdAndLocationId("Saturday", deviceTypeID, locationID);
                            if (chkSaturdayObj != null)
                            {
                                sameDayReservation.Delete(chkSaturdayObj);
                            }
                        }
                    }
                    else
                    {
                        // Turning off same-day reservation while the return time stays on deletes
                        // every stored row for the pair, one Delete call per row.
                        List<SameDayReservation> reservation = sameDayReservation.getAllReservationsByDeviceTypeAndLocationID(deviceTypeID, locationID);
                        if (reservation != null && reservation.Count > 0)
                        {
                            foreach (SameDayReservation item in reservation)
                            {
                                sameDayReservation.Delete(item);
                            }
                        }
                    }

                    // Return Time Save
                    returnTimeString = txtReturnTime.Text.ToString();
                    // The return time record is looked up once, before the branch. A ticked box
                    // updates that single record for the pair or creates one; an unticked box
                    // deletes it if present.
                    EquipmentReturnTime chkETRecord = equipmentReturnTimeEntity.getAllReturnTimesByDeviceTypeID(deviceTypeID, locationID);
                    if (cbReturnTime.Checked)
                    {
                        if (chkETRecord != null)
                        {
                            chkETRecord.Time = returnTimeString;
                            chkETRecord.ModifyBy = Authentication.GetLoggedUserID();
                            equipmentReturnTimeEntity.Save(chkETRecord);
                        }
                        else
                        {
                            EquipmentReturnTime equipmentReturnTime = equipmentReturnTimeEntity.Create();
                            equipmentReturnTime.Time = returnTimeString;
                            equipmentReturnTime.DeviceTypeId = deviceTypeID;
                            equipmentReturnTime.LocationId = locationID;
                            equipmentReturnTime.CreatedBy = Authentication.GetLoggedUserID();
                            equipmentReturnTimeEntity.Save(equipmentReturnTime);
                        }
                    }
                    else
                    {
                        if (chkETRecord != null)
                        {
                            equipmentReturnTimeEntity.Delete(chkETRecord);
                        }
                    }

                    // The startup script calls reloadData() in the browser once the response
                    // loads; it is registered on success and failure alike.
                    CommonHelper.ShowMessage(MessageType.Success, "Configration Saved Successfully.", divMsg2, lblMsg2);
                    ScriptManager.RegisterStartupScript(this, GetType(), "reloadData", "reloadData();", true);
                }
                else
                {
                    // With both sections off, all reservation rows and the return time record for
                    // the pair are deleted, and the same success message is shown.
                    List<SameDayReservation> reservation = sameDayReservation.getAllReservationsByDeviceTypeAndLocationID(deviceTypeID, locationID);
                    if (reservation != null && reservation.Count > 0)
                    {
                        foreach (SameDayReservation item in reservation)
                        {
                            sameDayReservation.Delete(item);
                        }
                    }

                    EquipmentReturnTime chkETRecord = equipmentReturnTimeEntity.getAllReturnTimesByDeviceTypeID(deviceTypeID, locationID);
                    if (chkETRecord != null)
                    {
                        equipmentReturnTimeEntity.Delete(chkETRecord);
                    }
                    CommonHelper.ShowMessage(MessageType.Success, "Configration Saved Successfully.", divMsg2, lblMsg2);
                    ScriptManager.RegisterStartupScript(this, GetType(), "reloadData", "reloadData();", true);
                }
            }
            catch (Exception)
            {
                // The exception is discarded, and only a fixed message reaches the user.
                CommonHelper.ShowMessage(MessageType.Failier, "Error occured while saving records.", divMsg2, lblMsg2);
                ScriptManager.RegisterStartupScript(this, GetType(), "reloadData", "reloadData();", true);
            }
        }

        /// <summary>
        /// Shows the added message without checking anything. This handler saves nothing itself; it
        /// only refreshes the return URL and rebinds the list.
        /// </summary>
        protected void btnRefreshBillingProfileDetailData_Click(object sender, EventArgs e)
        {
            CommonHelper.ShowMessage(MessageType.Success, "Billing Profile Detail Record Added successfully.", divMsg, lblMsg);
            encodedQueryStringData = GetEncodedQueryStringData();
            lvBilling.DataBind();
        }

        #region SearchWindowMethods

        /// <summary>
        /// Restores the filter radio buttons from the searchtype parameter: 1 checks all items, 2
        /// enabled, 3 disabled, 4 bonus, and 5 checks none. An empty or unknown value leaves the
        /// buttons at their markup state.
        /// </summary>
        private void SetEncodedQueryStringData()
        {
            string searchtype = CommonLogic.QueryString("searchtype");
            string selectedDeviceType = CommonLogic.QueryString("selectedDeviceType");

            if (!string.IsNullOrEmpty(searchtype))
            {
                if (searchtype == "1")
                {
                    rdViewAllItems.Checked = true;
                    rdViewBonusItems.Checked = false;
                    rdViewDisable.Checked = false;
                    rdViewEnable.Checked = false;
                }
                else if (searchtype == "2")
                {
                    rdViewEnable.Checked = true;
                    rdViewAllItems.Checked = false;
                    rdViewBonusItems.Checked = false;
                    rdViewDisable.Checked = false;
                }
                else if (searchtype == "3")
                {
                    rdViewDisable.Checked = true;
                    rdViewEnable.Checked = false;
                    rdViewAllItems.Checked = false;
                    rdViewBonusItems.Checked = false;
                }
                else if (searchtype == "4")
                {
                    rdViewDisable.Checked = false;
                    rdViewEnable.Checked = false;
                    rdViewAllItems.Checked = false;
                    rdViewBonusItems.Checked = true;
                }
                else if (searchtype == "5")
                {
                    rdViewDisable.Checked = false;
                    rdViewEnable.Checked = false;
                    rdViewAllItems.Checked = false;
                    rdViewBonusItems.Checked = false;
                }
            }
        }

        /// <summary>
        /// Builds the return-URL fragment for the current filter and stores the same URL in session
        /// as LastSearchURL. The radio buttons are tested in the order all, enabled, disabled,
        /// bonus, and the first checked one gives the code.
        /// </summary>
        private string GetEncodedQueryStringData()
        {
            string queryStringData = string.Empty;
            string viewChoice = string.Empty;
            if (rdViewAllItems.Checked)
            {
                viewChoice = "1";
            }
            else if (rdViewEnable.Checked)
            {
                viewChoice = "2";
            }
            else if (rdViewDisable.Checked)
            {
                viewChoice = "3";
            }
            else if (rdViewBonusItems.Checked)
            {
                viewChoice = "4";
            }
            // With no button checked, as after searchtype 5, the result is an empty string and the
            // session value is left as it was.
            if (!string.IsNullOrEmpty(viewChoice))
            {
                // Example: all items with device type 7 and location 3 gives
                // ListBillingProfileByDeviceAndLocation.aspx?searchtype=1&deviceTypeID=7&locationID=3.
                // The returned fragment is &returnURL= followed by that URL with ?, = and &
                // percent-encoded, so it can be appended to another query string as one parameter.
                string strURL = "ListBillingProfileByDeviceAndLocation.aspx?searchtype=" + viewChoice + "&deviceTypeID=" + ViewState["deviceTypeID"] + "&locationID=" + ViewState["locationID"];
                queryStringData = "&returnURL=" + HttpUtility.UrlEncode(strURL);
                CommonLogic.SetSessionValue("LastSearchURL", strURL);
            }

            return queryStringData;
        }
        /// <summary>
        /// Keeps the last built fragment in ViewState so it survives postbacks; a missing value
        /// reads back as an empty string through Convert.ToString. Handlers that rebind the list
        /// set it first.
        /// </summary>
        public string encodedQueryStringData
        {
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }

        /// <summary>
        /// Clears the class on both sortable header links, then marks the one matching SortBy as
        /// ascending or descending. Only itemname and description, compared in lower case, have a
        /// link; any other sort column, such as the default DisplaySequence, leaves both unmarked.
        /// </summary>
        private void SetSortImage()
        {
            if (lvBilling.Items.Count > 0)
            {
                (lvBilling.FindControl("lnkSortItemName") as LinkButton).Attributes.Add("class", "");
                (lvBilling.FindControl("lnkSortDescription") as LinkButton).Attributes.Add("class", "");
                LinkButton lb = null;
                if (ViewState["SortBy"] != null)
                {
                    switch (ViewState["SortBy"].ToString().ToLower())
                    {
                        case "itemname":
                            lb = (lvBilling.FindControl("lnkSortItemName") as LinkButton);
                            break;
                        case "description":
                            lb = (lvBilling.FindControl("lnkSortDescription") as LinkButton);
                            break;
                    }
                }

                if (lb != null)
                {
                    // Any direction other than asc, in any letter case, is shown as descending.
                    if (ViewState["AscDesc"].ToString().ToLower() == "asc")
                    {
                        lb.Attributes.Add("class", "ascending");
                    }
                    else
                    {
                        lb.Attributes.Add("class", "descending");
                    }
                }
            }
        }
        #endregion

        #region NormalLoadMethods
        /// <summary>
        /// Returns one page of detail rows for the pair. Its parameter names match the input
        /// parameters set in odsBilling_Selecting, plus the paging values. The start row becomes a
        /// zero-based page index: start row 40 with page size 20 gives page 2, and a page size of 0
        /// throws DivideByZeroException.
        /// </summary>
        public static List<LANVOLIO.DAL.BillingProfileDetailByDeviceandLocation> GetBillingData(string sortField, string sortDirection, string searchText, int pageSize, int startRowIndex, int deviceTypeID, int locationID)
        {
            int pageIndex = startRowIndex / pageSize;
            BillingProfileDetailEntity BillingProfileDetailEntity = new BillingProfileDetailEntity();
            int searchValue = 0;
            // The filter code is converted to Int32; a null searchText becomes 0, and non-numeric
            // text throws FormatException.
            searchValue = Convert.ToInt32(searchText);

            return BillingProfileDetailEntity.GetAllBillingDetailBySubmit(sortField, sortDirection, searchValue, pageSize, pageIndex, deviceTypeID, locationID);
        }
        /// <summary>
        /// Counts rows for the pair under the given filter code. The result is computed from the
        /// filter code and the two IDs only, so sorting does not change it.
        /// </summary>
        public static int GetTotalRowCount(string sortField, string sortDirection, string searchText, int deviceTypeID, int locationID)
        {
            BillingProfileDetailEntity BillingProfileDetailEntity = new BillingProfileDetailEntity();
            int searchValue = 0;
            searchValue = Convert.ToInt32(searchText);
            int total = BillingProfileDetailEntity.GetNoOfBillingBySearch(searchValue, deviceTypeID, locationID);
            return total;
        }

        /// <summary>
        /// Loads both price descriptions into their labels, trimmed. An empty or null stored text
        /// leaves that label at its markup text. The hidden field takes the record ID only when a
        /// record exists.
        /// </summary>
        private void GetBillingProfilePriceDescriptionData()
        {
            BillingProfilePriceDescriptionEntity billingProfilePriceDescriptionEntity = new BillingProfilePriceDescriptionEntity();
            BillingProfilePriceDescription billingProfilePriceDescription = billingProfilePriceDescriptionEntity.GetBillingProfilePriceDesciptionByID(Convert.ToInt32(ViewState["deviceTypeID"]), Convert.ToInt32(ViewState["locationID"]));
            if (billingProfilePriceDescription != null)
            {
                if (!string.IsNullOrEmpty(billingProfilePriceDescription.CompPriceDescription))
                {
                    lblCompPriceDescription.Text = billingProfilePriceDescription.CompPriceDescription.Trim();
                }
                if (!string.IsNullOrEmpty(billingProfilePriceDescription.RegularPriceDescription))
                {
                    lblRegularPriceDescription.Text = billingProfilePriceDescription.RegularPriceDescription.Trim();
                }
                hdnBillingProfilePriceDescriptionID.Value = billingProfilePriceDescription.ID.ToString();
            }
        }

        public void SetHeaderMessage()
        {
            DeviceTypeEntity DeviceTypeEntity = new DeviceTypeEntity();
            LocationEntity LocationEntity = new LocationEntity();
            // The device type and location are looked up by the IDs held in the hidden fields that
            // Page_Load set from the query string.
            var deviceName = DeviceTypeEntity.GetDeviceTypeByID(Convert.ToInt32(hdnDeviceTypeID.Value)).DeviceTypeName.ToString();            
            var locationName = LocationEntity.GetByLocationID(Convert.ToInt32(hdnLocationID.Value)).LocationName.ToString();

            // The header puts both names in double quotes, in the pattern Billing Profile(s) of
            // Device: "name" at "name".
            lblHeader.Text = string.Format("Billing Profile(s) of Device: \"{0}\" at \"{1}\"", deviceName, locationName);
        }
        #endregion
        /// <summary>
        /// Shows the saved message without checking anything and rebinds with a fresh return URL;
        /// this handler writes nothing itself.
        /// </summary>
        protected void btnDetailSequence_Click(object sender, EventArgs e)
        {
            CommonHelper.ShowMessage(MessageType.Success, "Your changes have been saved.", divMsg, lblMsg);
            encodedQueryStringData = GetEncodedQueryStringData();
            lvBilling.DataBind();
        }


        /// <summary>
        /// Keeps same-day cancellation tied to general cancellation. Unticking cancellation
        /// disables and clears the same-day box; ticking it only enables the box and leaves its
        /// checked state as it was.
        /// </summary>
        protected void AllowCancellation_CheckedChanged(object sender, EventArgs e)
        {
            if (AllowCancellation.Checked)
            {
                AllowSameDayCancellation.Enabled = true;
            }
            else
            {
                AllowSameDayCancellation.Enabled = false;
                AllowSameDayCancellation.Checked = false;
            }
        }
    }
}
