/*
 * Serves a dashboard page that lists equipment order items, lets staff edit rows inline, and
 * exports the current list as a PDF report or as printable index cards. Search state (search type,
 * sort column and direction) lives in ViewState and in the filter controls. BindDashBoardData
 * reads that state, queries one of two data methods, filters and sorts the rows, binds lvOrderItem
 * and builds the order-count summary. ItemCommand switches a row between display literals and edit
 * controls, and AllEditItemSaved later finds edited rows by their hidden edit button and saves
 * them. The current search is turned into a return URL that each order link carries and that
 * SetEncodedQueryStringData reads back when the page reopens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Web.UI.WebControls;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using System.IO;
using Microsoft.Reporting.WebForms;
using LANVOLIO.Utility;
using System.Text;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Data;
using System.Web;
using AjaxControlToolkit;
using System.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Image = iTextSharp.text.Image;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace LANVOLIO.UI
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Return-URL fragment appended to every order link in the grid. It is kept in ViewState so
        /// links rendered on postbacks still carry the search that was active when the page was
        /// bound. It is either empty or starts with "&amp;returnURL=", so it can follow an existing
        /// query string directly.
        /// </summary>
        public string encodedQueryStringData
        {
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }
        /// <summary>
        /// "Now" for this request. Page_Load may shift it to Eastern time. BindDashBoardData and
        /// GeneratePdf take its date as today's date for the default and "tomorrow" searches.
        /// </summary>
        private DateTime currentLocalTime = DateTime.Now;
        /// <summary>
        /// Highlight window in minutes, derived in Page_Load from an "hh:mm" setting;
        /// lvOrderItem_ItemDataBound uses it to mark recent unassigned rows.
        /// </summary>
        public int DashBoardHighlight = 0;

        /// <summary>
        /// Runs on every request. The highlight window, GPS right, GPS link and message panel are
        /// reset each time because row binding and inline commands on postbacks depend on them.
        /// Restoring the search and the first binding happen only on the initial GET.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            OrderNotificationEntity orderNotificationEntity = new OrderNotificationEntity();
            //Dashboard highlights records entered within the configured time (hh:mm)
           string dashboardHighlight= orderNotificationEntity.GetOrderNotificationConfiguration().DashboardHighlight;
            // Converts the "hh:mm" setting to minutes; for example "01:30" gives 1 * 60 + 30 = 90.
            // A value without a colon makes the [1] index throw, and non-numeric parts make
            // Convert.ToInt32 throw.
            DashBoardHighlight = Convert.ToInt32(dashboardHighlight.Split(':')[0]) * 60 + Convert.ToInt32(dashboardHighlight.Split(':')[1]);
            // Cleared on each request so the duplicate-EMV notice in btnSave_Click reflects only
            // the save attempted in this postback.
            hdnDuplicateEmv.Value = "0";

            if (CommonLogic.GetConfigValue("UseESTTime").ToLower() == "yes")
            {
                // When the configuration value is "yes" (in any case), the dashboard's notion of
                // today follows Eastern time rather than the server clock.
                currentLocalTime = CommonLogic.GetESTTimefromLocalTime(currentLocalTime);
            }
            // Stored as "1" or "0" in a hidden field, so both row binding here and client script
            // can check whether the logged-in user may see device locations.
            hdnUserGPSTrackingRight.Value = new UsersEntity().GetUserByID(Authentication.GetLoggedUserID()).IsGPSEnabled ? "1" : "0";



            hdnGPSTrackLink.Value = CommonLogic.GetConfigValue("GPSTrackUrl");
            divMsg.Visible = false;
            // Only the first load restores the search and binds. Postbacks rely on ViewState for
            // the grid, the dropdowns and the sort settings.
            if (!IsPostBack)
            {
                 dashboardHighlight = orderNotificationEntity.GetOrderNotificationConfiguration().DashboardHighlight;
                DashBoardHighlight = Convert.ToInt32(dashboardHighlight.Split(':')[0]) * 60 + Convert.ToInt32(dashboardHighlight.Split(':')[1]);

                //Page Title
                this.Page.Title = "Dashboard - " + CommonLogic.GetConfigValue("LANVOLIOTitle");

                //Show New Order Save Successful Message
                if (CommonLogic.QueryString("status") == "scus")
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Customer Order saved successfully", divMsg, lblMsg);
                }
                if (CommonLogic.QueryString("status") == "scom")
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Comp Order saved successfully", divMsg, lblMsg);
                }

                // Default sort is newest arrival first. These keys must be set before
                // BindDashBoardData runs, because it calls ToString on them without a null check.
                ViewState["SortBy"] = "ArrivalDate";
                ViewState["AscDesc"] = "DESC";
                ViewState["SearchType"] = "Common";
                hdfSearchType.Value = "Common";
                // Location and equipment lists are bound before SetEncodedQueryStringData, which
                // selects values in these dropdowns from the query string and needs the items to
                // exist.
                BindLocation();
                BindAllinventoryDevice();

                // Restores the filters from a return URL first, then rebuilds the fragment from
                // the restored controls so the first set of row links carries the same search.
                SetEncodedQueryStringData();
                encodedQueryStringData = GetEncodedQueryStringData();

                BindDashBoardData();
                GetDashboardAutoRefreshData();

            }

        }

        #region Event

        protected void Page_PreRender(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Formats one data row: the GPS link, row colour, status icons, order link, issued and
        /// returned marks, date and time text, pickup or shipping address, accessory dropdown state
        /// and billing cell class. The same values go into both the display literals and the hidden
        /// edit textboxes, so switching to edit mode starts from what is shown.
        /// </summary>
        protected void lvOrderItem_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            ListViewItem item = e.Item;

            if (item.ItemType == ListViewItemType.DataItem)
            {

                // The GPS link replaces the plain EMV text only when the user has the GPS right
                // and the row's bound flag renders as "true". The link's onclick passes the
                // device's shadow pin identifier and inventory ID to the client locateDevice
                // function.
                if (hdnUserGPSTrackingRight.Value == "1" &&
                    (item.FindControl("ltrIsGPSEnable") as Literal).Text.ToLower() == "true")
                {
                    HtmlAnchor lnkEmvID = item.FindControl("lnkEmvID") as HtmlAnchor;
                    lnkEmvID.Visible = true;
                    lnkEmvID.Attributes.Add("onclick", "locateDevice('" +
                                                       (item.FindControl("ltrShadowPinDeviceUniqueID") as Literal)
                                                       .Text + "','" + (item.FindControl("ltrDeviceInventoryID") as Literal).Text + "')");

                    (item.FindControl("ltrEmvID") as Literal).Visible = false;

                }

                DashboardOrderItem_Result dashboardOrderItem = e.Item.DataItem as DashboardOrderItem_Result;

                HtmlTableRow trRowItem = item.FindControl("trRowItem") as HtmlTableRow;

                // A row turns yellow when it was created within the highlight window, is not
                // issued and has no EMV assigned. Example with a 90-minute window: created at
                // 10:00 and viewed at 11:00 gives 11:30 >= 11:00, so it is highlighted if still
                // unassigned. Viewed at 11:45, it falls back to the row-item or alternate-row
                // class chosen by an even or odd DataItemIndex.
                if (dashboardOrderItem.CreatedDate.AddMinutes(DashBoardHighlight) >= DateTime.Now && dashboardOrderItem.Issued == false && string.IsNullOrEmpty(dashboardOrderItem.EmvID))
                {
                    trRowItem.Attributes.Add("class","row-alter-item-yellow");
                }
                else if (item.DataItemIndex % 2 == 0)
                {
                    trRowItem.Attributes.Add("class", "row-item");
                }
                else
                {
                    trRowItem.Attributes.Add("class", "row-alter-item");
                }

                // The extend-request icon appears only when the nullable flag is exactly true;
                // null and false both leave it hidden.
                if (dashboardOrderItem.ExtendOrderRequest != null)
                {
                    if (dashboardOrderItem.ExtendOrderRequest == true)
                    {
                        (item.FindControl("ExtendOrderStatusImage") as System.Web.UI.WebControls.Image).Visible = true;
                    }
                }

                if (dashboardOrderItem.ReturnedImage != null)
                {
                    // The return-image link shows when the image flag is set but the item is not
                    // yet marked returned.
                    if (Convert.ToBoolean(dashboardOrderItem.ReturnedImage) && !dashboardOrderItem.Returned)
                    {
                        (item.FindControl("ShowDeviceReturnImage") as System.Web.UI.WebControls.HyperLink).Visible = true;
                    }
                }

                HyperLink hlOrderDetail = (HyperLink)e.Item.FindControl("hlOrderDetail");
                hlOrderDetail.Text = Convert.ToString(dashboardOrderItem.FormatedOrderID);

                // Links go to the primary order when the item belongs to one (PrimaryOrderID above
                // zero), otherwise to the item's own order. The string form of IsCompanyOrder
                // picks the customer or the company order page, and the return-URL fragment is
                // appended after the oid parameter.
                string ordID = dashboardOrderItem.PrimaryOrderID > 0 ? Convert.ToString(dashboardOrderItem.PrimaryOrderID) : Convert.ToString(dashboardOrderItem.OrderID);

                if (Convert.ToString(dashboardOrderItem.IsCompanyOrder).ToLower() == "false")
                    hlOrderDetail.NavigateUrl = "AddCustomerOrder.aspx?oid=" + ordID + encodedQueryStringData;
                else
                    hlOrderDetail.NavigateUrl = "AddCompanyOrder.aspx?oid=" + ordID + encodedQueryStringData;

                (item.FindControl("ltrIssued") as Literal).Text = (dashboardOrderItem.Issued ? "X" : "");
                (item.FindControl("ddlIssued") as DropDownList).SelectedValue = (dashboardOrderItem.Issued).ToString();

                (item.FindControl("ltrReturned") as Literal).Text = (dashboardOrderItem.Returned) ? "X" : "";
                (item.FindControl("ddlReturned") as DropDownList).SelectedValue = (dashboardOrderItem.Returned).ToString();


                //Arrival Date and Time
                Literal ltrArrivalDate = item.FindControl("ltrArrivalDate") as Literal;
                TextBox txtArrivalDate = item.FindControl("txtArrivalDate") as TextBox;

                // Dates use MM/dd/yyyy and times a lowercase 12-hour clock, so 2:05 PM becomes
                // "02:05 pm". AllEditItemSaved later combines these same formats back into a
                // DateTime, and its departure check compares them as text against these literals.
                ltrArrivalDate.Text = txtArrivalDate.Text = dashboardOrderItem.ArrivalDate.ToString("MM/dd/yyyy");


                Literal ltrArrivalTime = item.FindControl("ltrArrivalTime") as Literal;
                TextBox txtArrivalTime = item.FindControl("txtArrivalTime") as TextBox;

                ltrArrivalTime.Text = txtArrivalTime.Text = dashboardOrderItem.ArrivalDate.ToString("hh:mm tt").ToLower();


                //Departure Date and Time
                Literal ltrDepartureDate = item.FindControl("ltrDepartureDate") as Literal;
                TextBox txtDepartureDate = item.FindControl("txtDepartureDate") as TextBox;

                ltrDepartureDate.Text = txtDepartureDate.Text = dashboardOrderItem.DepartureDate.ToString("MM/dd/yyyy");


                Literal ltrDepartureTime = item.FindControl("ltrDepartureTime") as Literal;
                TextBox txtDepartureTime = item.FindControl("txtDepartureTime") as TextBox;

                ltrDepartureTime.Text = txtDepartureTime.Text = dashboardOrderItem.DepartureDate.ToString("hh:mm tt").ToLower();


                //Customer Pikup Location Id
                Literal ltrCustomerPickupLocationName = item.FindControl("ltrCustomerPickupLocationName") as Literal;
                StringBuilder sbShippingAddress = new StringBuilder();

                // Shipped orders show the address joined with ", ", skipping the second line and
                // the delivery notes when they are empty. Other orders show the customer pickup
                // location name instead.
                if (dashboardOrderItem.IsShippingAddress == true)
                {
                    sbShippingAddress.Append(dashboardOrderItem.ShipAddress1 + ", ");
                    if (!string.IsNullOrEmpty(dashboardOrderItem.ShipAddress2))
                    {
                        sbShippingAddress.Append(dashboardOrderItem.ShipAddress2 + ", ");
                    }
                    sbShippingAddress.Append(dashboardOrderItem.ShipCity + ", ");
                    sbShippingAddress.Append(dashboardOrderItem.ShipStateName + ", ");
                    sbShippingAddress.Append(dashboardOrderItem.ShipZip);
                    if (!string.IsNullOrEmpty(dashboardOrderItem.ShipDeliveryNotes))
                    {
                        sbShippingAddress.Append(", " + dashboardOrderItem.ShipDeliveryNotes);
                    }
                }
                else
                {
                    sbShippingAddress.Append(dashboardOrderItem.CustomerPickupLocationName);
                }


                ltrCustomerPickupLocationName.Text = sbShippingAddress.ToString();

                // The accessory dropdown starts enabled only for rows with an accessory type;
                // AllEditItemSaved stores no accessory for a disabled dropdown.
                if (dashboardOrderItem.AccessoryTypeID > 0)
                {
                    (item.FindControl("ddlAccessory") as DropDownList).Enabled = true;
                }

                HtmlTableCell tdPaymentMethod = item.FindControl("tdPaymentMethod") as HtmlTableCell;
                // The payment cell's CSS class reflects whether the item is currently billed.
                if (dashboardOrderItem.CurrentBillStatus)
                {
                    tdPaymentMethod.Attributes.Add("class", "dashboard-billed-item");
                }
                else
                {
                    tdPaymentMethod.Attributes.Add("class", "dashboard-not-billed-item");
                }

            }

        }

        /// <summary>
        /// Handles row commands. customedit and customcancel switch a row between display literals
        /// and edit controls, customsort changes the sort and rebinds, and emvidchange reloads the
        /// accessory choice after a new device is picked. Edit state is kept only in control
        /// visibility, which ViewState carries across postbacks. The hidden edit button is the
        /// marker that AllEditItemSaved and IsGridInEditMode look for.
        /// </summary>
        protected void lvOrderItem_ItemCommand(object sender, ListViewCommandEventArgs e)
        {

            ListViewItem item = e.Item;

            #region Inline Edit
            if (e.CommandName.ToLower() == "customedit" || e.CommandName.ToLower() == "customcancel")
            {
                // Cancel takes the same path with isEditMode false, so every control below is
                // switched back. Values typed into the edit controls are not copied back to the
                // literals.
                bool isEditMode = e.CommandName.ToLower() == "customedit";

               
                ImageButton imgbtnEdit = item.FindControl("imgbtnEdit") as ImageButton;
                ImageButton imgbtnCancelEdit = item.FindControl("imgbtnCancelEdit") as ImageButton;
               
                imgbtnEdit.Visible = !isEditMode;
                imgbtnCancelEdit.Visible = isEditMode;

                // Pickup Location
                Label lblLocationID = item.FindControl("lblLocationID") as Label;
                // Device
                Literal ltrDeviceTypeId = item.FindControl("ltrDeviceTypeID") as Literal;
                Literal ltrDeviceInventoryId = item.FindControl("ltrDeviceInventoryID") as Literal;
                HtmlGenericControl spanddlEmvID = item.FindControl("spanddlEmvID") as HtmlGenericControl;
                DropDownList ddlEmvID = item.FindControl("ddlEmvID") as DropDownList;
                // gps
                Literal ltrIsGPSEnable =  item.FindControl("ltrIsGPSEnable") as Literal;
                HtmlAnchor lnkEmvID = (item.FindControl("lnkEmvID") as HtmlAnchor);
                // In edit mode the GPS link is hidden and the device dropdown takes its place. On
                // cancel the link reappears only under the same two conditions used in row
                // binding, and the plain EMV literal is shown exactly when the link is not.
                lnkEmvID.Visible = isEditMode ? false : ((ltrIsGPSEnable.Text.ToLower() == "true") && hdnUserGPSTrackingRight.Value == "1") ;
                lnkEmvID.Attributes.Add("onclick", "locateDevice('" +
                                                    (item.FindControl("ltrShadowPinDeviceUniqueID") as Literal)
                                                    .Text + "','" + (item.FindControl("ltrDeviceInventoryID") as Literal).Text + "')");

                (item.FindControl("ltrEmvID") as Literal).Visible = isEditMode ? true :  !lnkEmvID.Visible ;
                
                spanddlEmvID.Visible = isEditMode;

                if (isEditMode)
                {
                    Literal ltrDeviceStyleName = item.FindControl("ltrStyleName") as Literal;
                    Literal ltrEditOrderItemID = item.FindControl("ltrOrderItemID") as Literal;
                    // The device list is built for this row's device type, pickup location, order
                    // item and style, and preselects the assigned inventory ID when it is in the
                    // list. All of these values come from hidden literals bound with the row, so
                    // Convert.ToInt32 throws if any of them is empty.
                    BindDevice(ddlEmvID, ltrDeviceInventoryId.Text.Trim(), Convert.ToInt32(ltrDeviceTypeId.Text), Convert.ToInt32(lblLocationID.Text), Convert.ToInt32(ltrEditOrderItemID.Text), ltrDeviceStyleName.Text.Trim());
                    Button btnEmvIDChange = item.FindControl("btnEmvIDChange") as Button;
                    // The dropdown's client change handler receives the client ID of this row's
                    // btnEmvIDChange button. The emvidchange branch below refreshes the accessory
                    // list on the server.
                    ddlEmvID.Attributes.Add("onchange", "EmvIDChange('" + btnEmvIDChange.ClientID + "')");
                }

                // Issued
                Literal ltrIssued = item.FindControl("ltrIssued") as Literal;
                // The issued and returned dropdowns are reset from the raw bound values ("True" or
                // "False") held in hidden literals, so re-entering edit mode discards earlier
                // unsaved choices.
                Literal ltrIssuedData = item.FindControl("ltrIssuedData") as Literal;
                HtmlGenericControl spanddlIssued = item.FindControl("spanddlIssued") as HtmlGenericControl;

                (item.FindControl("ddlIssued") as DropDownList).SelectedValue = ltrIssuedData.Text.Trim();

                ltrIssued.Visible = !isEditMode;
                spanddlIssued.Visible = isEditMode;
                HiddenField isimageuploaded =  item.FindControl("isimageuploaded")  as HiddenField;
                // Returned
                Literal ltrReturned = item.FindControl("ltrReturned") as Literal;
                Literal ltrReturnedData = item.FindControl("ltrReturnedData") as Literal;
                HtmlGenericControl spanddlReturned = item.FindControl("spanddlReturned") as HtmlGenericControl;

                (item.FindControl("ddlReturned") as DropDownList).SelectedValue = ltrReturnedData.Text.Trim();

                ltrReturned.Visible = !isEditMode;
                spanddlReturned.Visible = isEditMode;

                //Device Style
                 Literal ltrStyleName = item.FindControl("ltrStyleName") as Literal;
                Literal ltrStyleID = item.FindControl("ltrStyleId") as Literal;
                HtmlGenericControl spanddlStyle = item.FindControl("spanddlDeviceStyle") as HtmlGenericControl;

                //Accessory
                Literal ltrAccessoryTypeID = item.FindControl("ltrAccessoryTypeID") as Literal;
                Literal ltrAccessoryInventoryId = item.FindControl("ltrAccessoryInventoryID") as Literal;

                Literal ltrAccessoryName = item.FindControl("ltrAccessoryName") as Literal;
                HtmlGenericControl spanddlAccessory = item.FindControl("spanddlAccessory") as HtmlGenericControl;
                DropDownList ddlAccessory = (item.FindControl("ddlAccessory") as DropDownList);

                ltrAccessoryName.Visible = !isEditMode;
                spanddlAccessory.Visible = isEditMode;

                //Arrival Date and Time
                Literal ltrArrivalDate = item.FindControl("ltrArrivalDate") as Literal;
                TextBox txtArrivalDate = item.FindControl("txtArrivalDate") as TextBox;

                ltrArrivalDate.Visible = !isEditMode;
                txtArrivalDate.Visible = isEditMode;

                // Edit textboxes are refilled from the literals only when entering edit mode. The
                // editor therefore starts from the displayed value, including after a save that
                // updated the literals.
                if (isEditMode)
                    txtArrivalDate.Text = ltrArrivalDate.Text;

                Literal ltrArrivalTime = item.FindControl("ltrArrivalTime") as Literal;
                TextBox txtArrivalTime = item.FindControl("txtArrivalTime") as TextBox;
                Control imgArrivalTimePicker = item.FindControl("imgArrivalTimePicker");

                ltrArrivalTime.Visible = !isEditMode;
                txtArrivalTime.Visible = isEditMode;
                imgArrivalTimePicker.Visible = isEditMode;

                if (isEditMode)
                    txtArrivalTime.Text = ltrArrivalTime.Text;

                //Departure Date and Time
                Literal ltrDepartureDate = item.FindControl("ltrDepartureDate") as Literal;
                TextBox txtDepartureDate = item.FindControl("txtDepartureDate") as TextBox;

                ltrDepartureDate.Visible = !isEditMode;
                txtDepartureDate.Visible = isEditMode;

                if (isEditMode)
                    txtDepartureDate.Text = ltrDepartureDate.Text;

                Literal ltrDepartureTime = item.FindControl("ltrDepartureTime") as Literal;
                TextBox txtDepartureTime = item.FindControl("txtDepartureTime") as TextBox;
                Control imgDepartureTimePicker = item.FindControl("imgDepartureTimePicker");

                ltrDepartureTime.Visible = !isEditMode;
                txtDepartureTime.Visible = isEditMode;
                imgDepartureTimePicker.Visible = isEditMode;

                if (isEditMode)
                    txtDepartureTime.Text = ltrDepartureTime.Text;

                //Pickup Location
                Literal ltrLocationName = item.FindControl("ltrLocationName") as Literal;
                HtmlGenericControl spanddlLocation = item.FindControl("spanddlLocation") as HtmlGenericControl;
                DropDownList ddlLocation = (item.FindControl("ddlLocation") as DropDownList);

                // Pickup choices are limited to sibling rental locations of the row's current
                // location, with the current one preselected.
                if (isEditMode)
                    BindPickupLocation(ddlLocation, Convert.ToInt32(lblLocationID.Text));

                ltrLocationName.Visible = !isEditMode;
                spanddlLocation.Visible = isEditMode;

                //Note
                Literal ltrNote = item.FindControl("ltrNote") as Literal;
                TextBox txtNote = item.FindControl("txtNote") as TextBox;

                if (isEditMode)
                    txtNote.Text = ltrNote.Text;

                // Entering edit mode narrows the accessory dropdown to the default accessory of
                // the selected device. If the device has none, the dropdown is left empty and
                // disabled. A selected value of "0" (the placeholder) is looked up as inventory ID
                // 0.
                if (isEditMode)
                {
                    InventoryEntity inventoryEntity = new InventoryEntity();
                    Inventory inventoryData = inventoryEntity.GetInventoryByID(Convert.ToInt32(ddlEmvID.SelectedValue));
                    ddlAccessory.Items.Clear();
                    ddlAccessory.Enabled = false;
                    if (inventoryData != null)
                    {
                        if (inventoryData.DefaultDeviceAccessoryID.HasValue)
                        {
                            var defaultAccessoryDataData = inventoryEntity.GetInventoryByID(
                                inventoryData.DefaultDeviceAccessoryID.Value);
                            if (defaultAccessoryDataData != null)
                            {
                                ReBindAccessory(defaultAccessoryDataData, ddlAccessory);
                                ddlAccessory.SelectedValue = Convert.ToString(inventoryData.DefaultDeviceAccessoryID.Value);
                            }
                        }
                    }
                }

                ltrNote.Visible = !isEditMode;
                txtNote.Visible = isEditMode;
            }
            #endregion Inline Edit
            #region Sort
            else if (e.CommandName.ToLower() == "customsort")
            {
                // Each sort click flips the direction, whether or not the column changed. Example:
                // with ArrivalDate DESC, clicking any header gives ASC on the clicked column. A
                // missing or empty direction becomes DESC.
                if (ViewState["AscDesc"] == null || ViewState["AscDesc"].ToString() == "")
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
                // The command argument is a data property name. BindDashBoardData passes it into a
                // Dynamic LINQ OrderBy string, and SetSortImage matches it case-insensitively
                // against the known column names.
                ViewState["SortBy"] = e.CommandArgument;

                BindDashBoardData();
            }
            #endregion Sort
            #region EMV ID Changed
            else if (e.CommandName.ToLower() == "emvidchange")
            {
                // Runs after the row's device dropdown changes. The accessory list is rebuilt to
                // hold only the new device's default accessory, preselected, or is left empty and
                // disabled.
                DropDownList ddlEmvID = item.FindControl("ddlEmvID") as DropDownList;
                DropDownList ddlAccessory = (item.FindControl("ddlAccessory") as DropDownList);
                InventoryEntity inventoryEntity = new InventoryEntity();
                Inventory inventoryData = inventoryEntity.GetInventoryByID(Convert.ToInt32(ddlEmvID.SelectedValue));
                ddlAccessory.Items.Clear();
                ddlAccessory.Enabled = false;
                if (inventoryData != null)
                {
                    if (inventoryData.DefaultDeviceAccessoryID.HasValue)
                    {
                        var defaultAccessoryDataData = inventoryEntity.GetInventoryByID(
                            inventoryData.DefaultDeviceAccessoryID.Value);
                        if (defaultAccessoryDataData != null)
                        {
                            ReBindAccessory(defaultAccessoryDataData, ddlAccessory);
                            ddlAccessory.SelectedValue = Convert.ToString(inventoryData.DefaultDeviceAccessoryID.Value);
                        }
                    }
                }
            }
            #endregion EMV ID Changed
        }

        /// <summary>
        /// Header link buttons live in the layout, which exists only when there are items, so the
        /// lookup is guarded by the item count. While any row is being edited, sorting is disabled,
        /// because a sort rebinds from the database and would drop the unsaved inline edits.
        /// </summary>
        protected void lvOrderItem_PreRender(object sender, EventArgs e)
        {
            if (lvOrderItem.Items.Count > 0)
            {

                SetSortImage();
                bool isInEditMode = IsGridInEditMode();
                (lvOrderItem.FindControl("lnkbtnSingOnFile") as LinkButton).Enabled = !isInEditMode;
                (lvOrderItem.FindControl("lnkbtnOperatorName") as LinkButton).Enabled = !isInEditMode;
                (lvOrderItem.FindControl("lnkbtnStyle") as LinkButton).Enabled = !isInEditMode;
                (lvOrderItem.FindControl("lnkbtnArrivalDate") as LinkButton).Enabled = !isInEditMode;
                (lvOrderItem.FindControl("lnkbtnDepartureDate") as LinkButton).Enabled = !isInEditMode;
                (lvOrderItem.FindControl("lnkbtnPaymentMethodName") as LinkButton).Enabled = !isInEditMode;
                (lvOrderItem.FindControl("lnkbtnLocation") as LinkButton).Enabled = !isInEditMode;
                (lvOrderItem.FindControl("lnkbtnCustomerPickupLocationName") as LinkButton).Enabled = !isInEditMode;
            }

        }
        /// <summary>
        /// Each search button records its search type in ViewState, which the server reads, and in
        /// a hidden field that client script can read, then rebinds.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            ViewState["SearchType"] = "Common";
            hdfSearchType.Value = "Common";
            BindDashBoardData();
        }

        protected void btnOpenOrderSubmit_OnClick(object sender, EventArgs e)
        {
            ViewState["SearchType"] = "OpenOrder";
            hdfSearchType.Value = "OpenOrder";
            BindDashBoardData();
        }

        protected void btnAllActiveOrder_Click(object sender, EventArgs e)
        {
            hdfSearchType.Value = "ActiveOrder";
            ViewState["SearchType"] = "ActiveOrder";
            BindDashBoardData();
        }

        /// <summary>
        /// Saves every row in edit mode; on full success it shows a message and rebinds from the
        /// database. When some rows fail the availability check, the duplicate flag set by
        /// AllEditItemSaved selects the partial-save message. A failure caused only by a blocked
        /// departure-date change already shows its own error from inside AllEditItemSaved.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
             
            bool isSaved = AllEditItemSaved();
            if (isSaved)
            {
                CommonHelper.ShowMessage(MessageType.Success, "Your changes have been saved.", divMsg, lblMsg);
                BindDashBoardData();
            }
            else if (hdnDuplicateEmv.Value == "1")
                CommonHelper.ShowMessage(MessageType.Success, "Your few record(s) have been saved and few can't be save because of same EMV assigned to multiple clients at the same time", divMsg, lblMsg);
        }

        /// <summary>
        /// Index cards come from the rows ticked in the grid as currently rendered, not from a new
        /// query.
        /// </summary>
        protected void btnDownloadIndexCard_Click(object sender, EventArgs e)
        {
            CreateAndDownloadIndexCard();
        }

        protected void btnExportToPDF_Click(object sender, EventArgs e)
        {
            string strReportPath = "Report/rptOrder_Report.rdlc";
            // The trailing dot lets GeneratePdf append the extension reported by the renderer,
            // giving "Order_Report.pdf".
            string fileName = "Order_Report.";

            GeneratePdf(strReportPath, fileName);
        }

        /// <summary>
        /// Handles a change of a row's location dropdown. It looks up the operator and device type
        /// of that order item and shows whether the operator has a signature on file at the newly
        /// chosen location. Only the displayed text changes here; AllEditItemSaved later copies
        /// "Yes" or "No" into IsSignOnFile when the row is saved. If the order item is not found,
        /// the text becomes "No".
        /// </summary>
        protected void LocationDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {

            DropDownList ddlLocationID = sender as DropDownList;

            if (ddlLocationID != null)
            {

                Literal ltrOrderItemID = null;
                ListViewItem item = (ListViewItem)ddlLocationID.NamingContainer;
                ltrOrderItemID = item.FindControl("ltrOrderItemID") as Literal;
                Literal ltrSignOnFile = item.FindControl("ltrSignOnFile") as Literal;
                bool isSignOnFile = false;
                EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                EquipmentOrderDetail equipmentOrderDetail = new EquipmentOrderDetail();
                equipmentOrderDetail =
                    equipmentOrderDetailEntity.GetOperatorByEquipmentOrderDetailID(
                        Convert.ToInt32(ltrOrderItemID.Text));

                if (equipmentOrderDetail != null)
                {
                    isSignOnFile = (new OperatorSignOnFileEntity()).IsOperatorHasSignOnLocation(
                        Convert.ToInt32(equipmentOrderDetail.OperatorID), Convert.ToInt32(ddlLocationID.SelectedValue),
                        Convert.ToInt32(equipmentOrderDetail.DeviceTypeID));
                }


                ltrSignOnFile.Text = (isSignOnFile == true ? "Yes" : "No");

            }
        }

        /// <summary>
        /// After a pickup location change, recomputes the signature-on-file flag for every
        /// non-deleted item of the same order against the new location and saves each one. Each
        /// item is reloaded by ID before it is changed and saved. AllEditItemSaved calls this
        /// before saving the edited item itself.
        /// </summary>
        public void ChangeOperatorSingOnFileOnLocationChange(EquipmentOrderDetail equipmentOrderDetail, int locationID)
        {

            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            List<EquipmentOrderDetail> equipmentOrderDetailList = new List<EquipmentOrderDetail>();
            equipmentOrderDetailList = equipmentOrderDetail.EquipmentOrder.EquipmentOrderDetails.Where(x => !x.IsDeleted).ToList();
            for (int i = 0; i < equipmentOrderDetailList.Count(); i++)
            {
                EquipmentOrderDetail equipmentOrderDetailSingle = equipmentOrderDetailEntity.GetEquipmentOrderDetailByID(equipmentOrderDetailList[i].ID);


                if (equipmentOrderDetailSingle != null)
                {
                    bool isSignOnFile = (new OperatorSignOnFileEntity()).IsOperatorHasSignOnLocation(
                         Convert.ToInt32(equipmentOrderDetailSingle.OperatorID), Convert.ToInt32(locationID),
                         Convert.ToInt32(equipmentOrderDetailSingle.DeviceTypeID));

                    equipmentOrderDetailSingle.IsSignOnFile = isSignOnFile;
                    equipmentOrderDetailEntity.Save(equipmentOrderDetailSingle);
                }
            }
        }
        #endregion Event

        #region Method

        /// <summary>
        /// Saves every row whose edit button is hidden, that is every row in inline edit mode.
        /// Returns true only if none of them was rejected, and also when no row is in edit mode.
        /// Rejected rows stay in edit mode so the user can correct them. A rejected departure
        /// change skips the row at once; a failed availability check sets hdnDuplicateEmv to "1"
        /// for btnSave_Click.
        /// </summary>
        private bool AllEditItemSaved()
        {
            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            InventoryEntity inventoryEntity = new InventoryEntity();

           
          
            bool saveStatus = true; 
             
            foreach (ListViewItem item in lvOrderItem.Items)
            {
              
                ImageButton imgbtnEdit = item.FindControl("imgbtnEdit") as ImageButton;

                if (!imgbtnEdit.Visible)
                {
                    Literal ltrOrderItemID = item.FindControl("ltrOrderItemID") as Literal;

                    EquipmentOrderDetail equipmentOrderDetail = equipmentOrderDetailEntity.GetEquipmentOrderDetailByID(Convert.ToInt32(ltrOrderItemID.Text));

                    if (equipmentOrderDetail != null)
                    {
                        Literal ltrSignOnFile = item.FindControl("ltrSignOnFile") as Literal;

                        // An empty literal leaves the stored flag unchanged; otherwise only "yes",
                        // in any case, counts as true.
                        if (!string.IsNullOrEmpty(ltrSignOnFile.Text))
                        {
                            equipmentOrderDetail.IsSignOnFile = ltrSignOnFile.Text.ToLower() == "yes" ? true : false;
                        }

                        //Device
                        DropDownList ddlEmvID = item.FindControl("ddlEmvID") as DropDownList;

                        // "0" is the "select" placeholder from BindDevice and clears the
                        // assignment. When the chosen device's model differs from the row's style
                        // name, the style name is overwritten with that model, so style and device
                        // agree.
                        if (ddlEmvID.SelectedValue == "0")
                        {
                            equipmentOrderDetail.DeviceInventoryID = null;
                        }
                        else
                        {
                            int deviceInventoryID = Convert.ToInt32(ddlEmvID.SelectedValue);
                            string styleName = (item.FindControl("ltrStyleName") as Literal).Text.Trim();
                            string modelName = inventoryEntity.GetModelOfItemByID(deviceInventoryID);

                            if (styleName != modelName)
                            {
                                equipmentOrderDetail.StyleName = modelName;
                            }
                            equipmentOrderDetail.DeviceInventoryID = deviceInventoryID;
                        }

                        DropDownList ddlIssued = item.FindControl("ddlIssued") as DropDownList;
                        // The dropdown values are "True"/"False" strings; Convert.ToBoolean throws
                        // on anything else.
                        equipmentOrderDetail.Issued = Convert.ToBoolean(ddlIssued.SelectedValue);

                        DropDownList ddlReturned = item.FindControl("ddlReturned") as DropDownList;
                        equipmentOrderDetail.Returned = Convert.ToBoolean(ddlReturned.SelectedValue);

                        // Accesory
                        DropDownList ddlAccessory = item.FindControl("ddlAccessory") as DropDownList;
                        // Either a disabled dropdown or the "select" placeholder clears the
                        // accessory. ReBindAccessory's callers leave the dropdown disabled for
                        // devices without a default accessory.
                        if (!ddlAccessory.Enabled || ddlAccessory.SelectedValue == "0")
                            equipmentOrderDetail.AccessoryInventoryID = null;
                        else
                            equipmentOrderDetail.AccessoryInventoryID = Convert.ToInt32(ddlAccessory.SelectedValue);

                        //Arrival Date 
                        TextBox txtArrivalDate = item.FindControl("txtArrivalDate") as TextBox;
                        TextBox txtArrivalTime = item.FindControl("txtArrivalTime") as TextBox;

                        // Arrival changes only when both the date and the time text are present;
                        // otherwise the stored arrival is kept.
                        if (!string.IsNullOrEmpty(txtArrivalDate.Text) && !string.IsNullOrEmpty(txtArrivalTime.Text))
                        {
                            equipmentOrderDetail.ArrivalDate = CommonHelper.GetCombineDatetime(txtArrivalDate.Text.Trim(), txtArrivalTime.Text);
                        }

                        //Departure Date

                        OrderHistoryEntity _orderHistoryEntity = new OrderHistoryEntity();
                        TextBox txtDepartureDate = item.FindControl("txtDepartureDate") as TextBox;
                        TextBox txtDepartureTime = item.FindControl("txtDepartureTime") as TextBox;
                        Literal ltrDepartureDate = item.FindControl("ltrDepartureDate") as Literal;
                        Literal ltrDepartureTime = item.FindControl("ltrDepartureTime") as Literal;

                        // For an order without an extension, the edited departure replaces both
                        // the original and the current departure dates. For an extended order the
                        // departure may not change. If the text differs from the displayed
                        // literals, the row shows an error, counts as failed and is skipped while
                        // staying in edit mode. The comparison is textual, so it passes only when
                        // the text keeps the exact MM/dd/yyyy and lowercase time form.
                        if (!string.IsNullOrEmpty(txtDepartureDate.Text) && !string.IsNullOrEmpty(txtDepartureTime.Text))
                        {
                            if (_orderHistoryEntity.chekorderhaveExtention(equipmentOrderDetail.EquipmentOrderID) == false)
                            {
                                equipmentOrderDetail.OriginalDepartureDate = CommonHelper.GetCombineDatetime(txtDepartureDate.Text.Trim(), txtDepartureTime.Text);
                                equipmentOrderDetail.DepartureDate = CommonHelper.GetCombineDatetime(txtDepartureDate.Text.Trim(), txtDepartureTime.Text);
                            }
                            // not allow to extended order
                            else
                            {
                                if (ltrDepartureDate.Text != txtDepartureDate.Text || ltrDepartureTime.Text != txtDepartureTime.Text)
                                {
                                    CommonHelper.ShowMessage(MessageType.Error, "You can't modify this order Departure date.", divMsg, lblMsg);
                                    saveStatus = false;
                                    continue;

                                }

                            }

                        }


                        // Location Pickup or Return and Rental
                        DropDownList ddlLocation = item.FindControl("ddlLocation") as DropDownList;
                        // The pickup location is written to the parent order, so it applies to
                        // every item of that order. That is why
                        // ChangeOperatorSingOnFileOnLocationChange below recomputes every item's
                        // signature flag.
                        equipmentOrderDetail.EquipmentOrder.PickupLocationID = Convert.ToInt32(ddlLocation.SelectedValue) ;


                        // Note
                        TextBox txtNote = item.FindControl("txtNote") as TextBox;
                        equipmentOrderDetail.Note = txtNote.Text;


                        string styleName1 = (item.FindControl("ltrStyleName") as Literal).Text.Trim();

                        // The row is saved only if two checks pass. The device must be free for
                        // the new date range, excluding this item itself, and the
                        // availability-by-return check for device type, location and style must
                        // also pass. A missing device is passed as inventory ID 0.
                        if (equipmentOrderDetailEntity.IsInventoryDeviceAvailbaleForAllocation(equipmentOrderDetail.ArrivalDate,
                            equipmentOrderDetail.DepartureDate,
                            equipmentOrderDetail.DeviceInventoryID ?? 0,
                            equipmentOrderDetail.ID) && inventoryEntity.IsDeviceAvailByReturn(equipmentOrderDetail.DeviceTypeID, equipmentOrderDetail.EquipmentOrder.PickupLocationID, equipmentOrderDetail.ID, equipmentOrderDetail.DeviceInventoryID, styleName1))
                        {
                            //Change operator eqipment sing on file attribute on location change
                            ChangeOperatorSingOnFileOnLocationChange(equipmentOrderDetail, Convert.ToInt32(ddlLocation.SelectedValue));

                            equipmentOrderDetailEntity.Save(equipmentOrderDetail);

                            // After a save, the row is switched back to display mode by hand
                            // instead of rebinding. Every literal is refreshed from the saved
                            // entity, including the hidden ones holding the raw issued, returned,
                            // device and accessory values. The next edit and the next save read
                            // those hidden values.
                            ImageButton imgbtnCancelEdit = item.FindControl("imgbtnCancelEdit") as ImageButton;

                            imgbtnEdit.Visible = true;
                            imgbtnCancelEdit.Visible = false;

                            //ReBinding
                            Literal ltrEmvID = item.FindControl("ltrEmvID") as Literal;
                            // With no device the EMV literal shows "0", while the inventory ID
                            // literal is left empty.
                            ltrEmvID.Text = equipmentOrderDetail.DeviceInventoryID != null
                            ? equipmentOrderDetail.Inventory.EMVID
                            : "0";
                            ltrEmvID.Visible = true;

                            Literal ltrDeviceInventoryID = item.FindControl("ltrDeviceInventoryID") as Literal;
                            ltrDeviceInventoryID.Text = equipmentOrderDetail.DeviceInventoryID != null
                                ? Convert.ToString(equipmentOrderDetail.DeviceInventoryID.Value)
                                : "";


                            (item.FindControl("spanddlEmvID") as HtmlGenericControl).Visible = false;

                            Literal ltrIssued = item.FindControl("ltrIssued") as Literal;
                            ltrIssued.Visible = true;
                            ltrIssued.Text = (equipmentOrderDetail.Issued ? "X" : "");

                            (item.FindControl("ltrIssuedData") as Literal).Text = equipmentOrderDetail.Issued.ToString();
                            (item.FindControl("spanddlIssued") as HtmlGenericControl).Visible = false;

                            Literal ltrReturned = item.FindControl("ltrReturned") as Literal;
                            ltrReturned.Visible = true;
                            ltrReturned.Text = (equipmentOrderDetail.Returned ? "X" : "");

                            (item.FindControl("ltrReturnedData") as Literal).Text = equipmentOrderDetail.Returned.ToString();
                            (item.FindControl("spanddlReturned") as HtmlGenericControl).Visible = false;


                            Literal ltrAccessoryName = item.FindControl("ltrAccessoryName") as Literal;
                            ltrAccessoryName.Visible = true;
                            ltrAccessoryName.Text = equipmentOrderDetail.AccessoryInventoryID != null
                                ? equipmentOrderDetail.Inventory1.ItemName
                                : "";

                            Literal ltrAccessoryInventoryId = item.FindControl("ltrAccessoryInventoryID") as Literal;
                            ltrAccessoryInventoryId.Text = equipmentOrderDetail.AccessoryInventoryID != null
                             ? equipmentOrderDetail.AccessoryInventoryID.Value.ToString()
                             : "0";

                            (item.FindControl("spanddlAccessory") as HtmlGenericControl).Visible = false;


                            Literal ltrArrivalDate = item.FindControl("ltrArrivalDate") as Literal;
                            ltrArrivalDate.Visible = true;
                            ltrArrivalDate.Text = (equipmentOrderDetail.ArrivalDate.ToString("MM/dd/yyyy"));
                            txtArrivalDate.Visible = false;

                            Literal ltrArrivalTime = item.FindControl("ltrArrivalTime") as Literal;
                            ltrArrivalTime.Visible = true;
                            ltrArrivalTime.Text = (equipmentOrderDetail.ArrivalDate.ToString("hh:mm tt").ToLower());
                            (item.FindControl("imgArrivalTimePicker")).Visible = false;
                            txtArrivalTime.Visible = false;


                            Literal ltrDepartureDateN = item.FindControl("ltrDepartureDate") as Literal;
                            ltrDepartureDateN.Visible = true;
                            ltrDepartureDateN.Text = (equipmentOrderDetail.DepartureDate.ToString("MM/dd/yyyy"));
                            txtDepartureDate.Visible = false;

                            Literal ltrDepartureTimeN = item.FindControl("ltrDepartureTime") as Literal;
                            ltrDepartureTimeN.Visible = true;
                            ltrDepartureTimeN.Text = (equipmentOrderDetail.DepartureDate.ToString("hh:mm tt").ToLower());
                            (item.FindControl("imgDepartureTimePicker")).Visible = false;
                            txtDepartureTime.Visible = false;


                            Literal ltrLocationName = item.FindControl("ltrLocationName") as Literal;
                            ltrLocationName.Visible = true;
                            // The location name is read through the order's Location navigation
                            // after saving. lblLocationID is updated because the next edit binds
                            // devices and pickup choices from it.
                            ltrLocationName.Text = (equipmentOrderDetail.EquipmentOrder.Location.LocationName);
                            Label lblLocationID = item.FindControl("lblLocationID") as Label;
                            lblLocationID.Text = equipmentOrderDetail.EquipmentOrder.PickupLocationID.ToString();
                            (item.FindControl("spanddlLocation") as HtmlGenericControl).Visible = false;


                            Literal ltrNote = item.FindControl("ltrNote") as Literal;
                            ltrNote.Visible = true;
                            ltrNote.Text = (equipmentOrderDetail.Note);
                            txtNote.Visible = false;
                        }
                        else
                        {
                            saveStatus = false;
                            hdnDuplicateEmv.Value = "1";
                        }
                    }
                }
            }

            return saveStatus;
        }

        /// <summary>
        /// Reports whether any row is in inline edit mode, using the same hidden-edit-button marker
        /// as AllEditItemSaved, and stops at the first such row.
        /// </summary>
        private bool IsGridInEditMode()
        {
            List<DashboardOrderItem_Result> dashboardOrderList = new List<DashboardOrderItem_Result>();
            foreach (ListViewDataItem lvDataItem in lvOrderItem.Items)
            {
                ImageButton imgbtnEdit = lvDataItem.FindControl("imgbtnEdit") as ImageButton;

                if (!imgbtnEdit.Visible)
                {
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Clears the CSS class on all eight sortable headers, then marks the header that matches
        /// SortBy as ascending or descending. A SortBy that matches none of the cases leaves every
        /// header unmarked.
        /// </summary>
        private void SetSortImage()
        {
            (lvOrderItem.FindControl("lnkbtnSingOnFile") as LinkButton).Attributes.Add("class", "");
            (lvOrderItem.FindControl("lnkbtnOperatorName") as LinkButton).Attributes.Add("class", "");
            (lvOrderItem.FindControl("lnkbtnStyle") as LinkButton).Attributes.Add("class", "");
            (lvOrderItem.FindControl("lnkbtnArrivalDate") as LinkButton).Attributes.Add("class", "");
            (lvOrderItem.FindControl("lnkbtnDepartureDate") as LinkButton).Attributes.Add("class", "");
            (lvOrderItem.FindControl("lnkbtnPaymentMethodName") as LinkButton).Attributes.Add("class", "");
            (lvOrderItem.FindControl("lnkbtnLocation") as LinkButton).Attributes.Add("class", "");
            (lvOrderItem.FindControl("lnkbtnCustomerPickupLocationName") as LinkButton).Attributes.Add("class", "");

            LinkButton lnkbtn = null;
            if (ViewState["SortBy"] != null)
            {
                switch (ViewState["SortBy"].ToString().ToLower())
                {
                    case "signonfile":
                        lnkbtn = (lvOrderItem.FindControl("lnkbtnSingOnFile") as LinkButton);
                        break;
                    case "operatorname":
                        lnkbtn = (lvOrderItem.FindControl("lnkbtnOperatorName") as LinkButton);
                        break;
                    case "stylename":
                        lnkbtn = (lvOrderItem.FindControl("lnkbtnStyle") as LinkButton);
                        break;
                    case "arrivaldate":
                        lnkbtn = (lvOrderItem.FindControl("lnkbtnArrivalDate") as LinkButton);
                        break;
                    case "departuredate":
                        lnkbtn = (lvOrderItem.FindControl("lnkbtnDepartureDate") as LinkButton);
                        break;
                    case "paymentmethodname":
                        lnkbtn = (lvOrderItem.FindControl("lnkbtnPaymentMethodName") as LinkButton);
                        break;
                    case "locationname":
                        lnkbtn = (lvOrderItem.FindControl("lnkbtnLocation") as LinkButton);
                        break;
                    case "customerpickuplocationname":
                        lnkbtn = (lvOrderItem.FindControl("lnkbtnCustomerPickupLocationName") as LinkButton);
                        break;
                }
            }
            if (lnkbtn != null)
            {
                if (ViewState["AscDesc"].ToString().ToLower() == "asc")
                    lnkbtn.Attributes.Add("class", "ascending");
                else
                    lnkbtn.Attributes.Add("class", "descending");
            }
        }

        /// <summary>
        /// Rebuilds the grid from the current search. It works out the date range and location
        /// filters and calls the data layer for a Common, OpenOrder or ActiveOrder search. It keeps
        /// only billed rows or declined walk-in rows, sorts and binds them, then computes the
        /// summary counts and sets up the export buttons. The return-URL fragment is refreshed
        /// first, so rows bound here link back to this search.
        /// </summary>
        private void BindDashBoardData()
        {
            encodedQueryStringData = GetEncodedQueryStringData();

            // Today by default, tomorrow when that radio is checked, or the typed range.
            // Convert.ToDateTime throws on text that does not parse, and without a range toDate
            // stays null.
            DateTime fromDate = currentLocalTime.Date;
            DateTime? toDate = null;
            bool includeCompleted = false;
            int? locationID = null;
            int? locationIDFAO = null;

            if (ViewState["SearchType"].ToString() == "OpenOrder")
            {
                if (rdlTomorrowOpenOrder.Checked)
                {
                    fromDate = fromDate.AddDays(1);
                }
                else if (rdlDateOpenOrder.Checked)
                {
                    fromDate = Convert.ToDateTime(txtOpenOrderFromDate.Text.Trim());
                    toDate = Convert.ToDateTime(txtOpenOrderToDate.Text.Trim());
                }

            }
            else
            {
                if (rdlTomorrowOrder.Checked)
                {
                    fromDate = fromDate.AddDays(1);
                }
                else if (rdlDateRange.Checked)
                {
                    fromDate = Convert.ToDateTime(txtFromDate.Text.Trim());
                    toDate = Convert.ToDateTime(txtToDate.Text.Trim());
                }
            }
            includeCompleted = chkIncludeCompleted.Checked;

            // The location filter applies only when the "search by location" box is checked and a
            // specific location is selected rather than "All Destination" (0). The active-order
            // location is read regardless of any checkbox.
            if (chkSearchBylocation.Checked && ddlLocation.SelectedValue != "0")
            {
                locationID = Convert.ToInt32(ddlLocation.SelectedValue);
            }
            if (ddlLocationForActiveOrder.SelectedValue != "0")
            {
                locationIDFAO = Convert.ToInt32(ddlLocationForActiveOrder.SelectedValue);
            }



            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            List<DashboardOrderItem_Result> dashboardOrderItemList = new List<DashboardOrderItem_Result>();
            // Common searches pass every filter option. OpenOrder searches ignore the completed,
            // location, return and pickup options and set the final flag. Any other type runs the
            // active-order query filtered by equipment and the active-order location.
            // GetAllLocationIds limits every query to the locations listed for the user.
            if (ViewState["SearchType"].ToString() == "Common")
            {
                dashboardOrderItemList = equipmentOrderDetailEntity.GetDashbordEquipmentOrderDetail(fromDate, toDate,
                includeCompleted, GetAllLocationIds(), locationID, chkReturn.Checked, chkPickup.Checked,
                ViewState["SortBy"].ToString(), ViewState["AscDesc"].ToString(), false);
            }
            else if (ViewState["SearchType"].ToString() == "OpenOrder")
            {
                dashboardOrderItemList = equipmentOrderDetailEntity.GetDashbordEquipmentOrderDetail(fromDate, toDate,
                false, GetAllLocationIds(), null, false, false,
                ViewState["SortBy"].ToString(), ViewState["AscDesc"].ToString(), true);

            }
            else
                dashboardOrderItemList = equipmentOrderDetailEntity.GetDashbordActiveEquipmentOrderDetail(Convert.ToInt32(ddlDeviceEquipment.SelectedValue), GetAllLocationIdsForActiveOrder(), ViewState["SortBy"].ToString(), ViewState["AscDesc"].ToString(), locationIDFAO, false);

            dashboardOrderItemList = dashboardOrderItemList.AsQueryable().ToList();

            OrderHistoryEntity orderHistoryEntity = new OrderHistoryEntity();

            long cashOrder = 0;
            long compOrder = 0;
            long orderCount = 0;
            long creditOrder = 0;
            long bonusDayOrder = 0;
            long serviceRecoveryOrder = 0;
            long customerWalkInOrder = 0;
            long onlineCustomerOrder = 0;
            long onlineCompanyCustomerOrder = 0;
            long orderCanceled = 0;
            long bonusAndCredit = 0;
            long declinedOrder = 0;
            long billAtLaterDateOrder = 0;
            long cmpCustomerCount = 0;
            long hdOrder = 0;
            long stdOrder = 0;

            List<DashboardOrderItem_Result> dashboardOrderItemListNoHDShow = new List<DashboardOrderItem_Result>();

            // A row is shown when it is billed in any way: later date, credit, cash or purchase
            // order. An unbilled row is shown only when it was not ordered online and is declined.
            // Null rows are skipped, and every count below is taken from this filtered list, not
            // the raw query result.
            foreach (var dashboardOrderItem in dashboardOrderItemList)
            {
                if (dashboardOrderItem != null)
                {
                    if ((dashboardOrderItem.BillAtLaterDate == true) || (dashboardOrderItem.IsCreditBilled == true) ||
                        (dashboardOrderItem.IsCashBilled == true) || (dashboardOrderItem.IsPOCharged == true))
                    {
                        dashboardOrderItemListNoHDShow.Add(dashboardOrderItem);
                    }
                    else
                    {
                        if (dashboardOrderItem.IsOnlineOrdered == false)
                        {
                            if (dashboardOrderItem.IsDeclined == true)
                            {
                                dashboardOrderItemListNoHDShow.Add(dashboardOrderItem);
                            }
                        }
                    }
                }

            }


            // Dynamic LINQ parses the string, for example "ArrivalDate DESC", so SortBy must name
            // a property of DashboardOrderItem_Result or the parse throws.
            lvOrderItem.DataSource = dashboardOrderItemListNoHDShow.OrderBy(ViewState["SortBy"].ToString() + " " + ViewState["AscDesc"].ToString());


            lvOrderItem.DataBind();

            // Declined Order
            declinedOrder = dashboardOrderItemListNoHDShow.Where(x => x.IsDeclined == true).Count();

            // Bill at later date Order
            billAtLaterDateOrder = dashboardOrderItemListNoHDShow.Where(x => x.BillAtLaterDate == true && x.CustomerID != 28 && x.CompCustomerID != 28).Count();

            // Comp customer Order
            cmpCustomerCount = dashboardOrderItemListNoHDShow.Where(x => x.CustomerID == 28 || x.CompCustomerID == 28).Count();

            // hd orders
            hdOrder = dashboardOrderItemListNoHDShow.Where(x => x.EquipmentType == "HD-S" && x.CustomerID != 28 && x.CompCustomerID != 28).Count();

            // std orders
            stdOrder = dashboardOrderItemListNoHDShow.Where(x => x.EquipmentType == "STD-S" && x.CustomerID != 28 && x.CompCustomerID != 28).Count();

            // Cash Order and Cash refunded
            cashOrder = dashboardOrderItemListNoHDShow.Where(x => x.PaymentMethodName == "Cash" ||
                                               (x.CancelOrderPaymentMethod == "CashCanceled" && x.CustomerID != 28 && x.CompCustomerID != 28)).Count();

            // Credit Order
            creditOrder = dashboardOrderItemListNoHDShow.Where(x => x.PaymentMethodName == "Credit Card" ||   x.CancelOrderPaymentMethod == "CreditCanceled").Count();

            // Bonus Day order
            bonusDayOrder = dashboardOrderItemListNoHDShow.Where(x => x.PaymentMethodName == "Bonus Day").Count();

            // Comp Order and Comp Refunded
            compOrder = dashboardOrderItemListNoHDShow.Where(x => x.PaymentMethodName == "Comp" || x.CancelOrderPaymentMethod == "CompCanceled").Count();

            // Service Recovery
            serviceRecoveryOrder = dashboardOrderItemListNoHDShow.Where(x => x.PaymentMethodName == "Service Recovery").Count();

            // The walk-in, later-date, HD and STD counts exclude rows whose CustomerID or
            // CompCustomerID is 28. The cash count excludes them only for cash cancellations; a
            // plain Cash payment counts for every customer.
            customerWalkInOrder = dashboardOrderItemListNoHDShow.Where(x => x.IsOnlineOrdered == false && x.CustomerID != 28 && x.CompCustomerID != 28).Count();

            onlineCustomerOrder = dashboardOrderItemListNoHDShow.Where(x => x.IsOnlineOrdered == true && x.IsCompanyOrder == false).Count();

            onlineCompanyCustomerOrder = dashboardOrderItemListNoHDShow.Where(x => x.IsOnlineOrdered == true && x.IsCompanyOrder == true).Count();

            orderCanceled = dashboardOrderItemListNoHDShow.Where(x => x.PaymentMethodName == "Canceled").Count();

            // This count includes canceled bonus-and-credit orders, just as the credit and comp
            // counts include their cancellations. The total sent to the button is the shown list
            // size minus cmpCustomerCount; for example, 10 shown rows with 2 such rows gives 8.
            // The sixteen values are passed to ShowOrderCount by position, so their order must
            // match that client function's parameters.
            bonusAndCredit = dashboardOrderItemListNoHDShow.Where(x => x.PaymentMethodName == "Bonus and Credit Card" ||   x.CancelOrderPaymentMethod == "BonusAndCreditCardCanceled").Count();

            //Order count
            orderCount = dashboardOrderItemListNoHDShow.Count - cmpCustomerCount;


            //Show Order Count
            btnOrderCount.Attributes.Add("onclick", "ShowOrderCount(" + orderCount + "," + compOrder + "," +
                cashOrder + ", " + bonusDayOrder + "," + serviceRecoveryOrder +
                "," + creditOrder + "," + customerWalkInOrder + "," + onlineCustomerOrder +
                "," + onlineCompanyCustomerOrder + "," + orderCanceled + " , " + bonusAndCredit + "," + declinedOrder + " , " + billAtLaterDateOrder + " , " + cmpCustomerCount + " , " + hdOrder + " , " + stdOrder + ")");

            // The export buttons depend on the unfiltered query result. When it has rows, their
            // client click triggers the element with the matching hidden-button class and cancels
            // their own postback; when it is empty, the click does nothing.
            if (dashboardOrderItemList.Count > 0)
            {
                btnDownloadIndexCard.OnClientClick = "jQuery('.btnDownloadIndexCardHidden').click(); return false;";
                btnExportToPDF.OnClientClick = "jQuery('.btnExportToPDFHidden').click(); return false;";
            }
            else
            {
                btnDownloadIndexCard.OnClientClick = "return false;";
                btnExportToPDF.OnClientClick = "return false;";
            }
        }

        /// <summary>
        /// Fills a device dropdown with the available devices sorted by EMV ID, behind a "select"
        /// entry with value 0 that AllEditItemSaved reads as no device. The current device is
        /// preselected only if it is in the list; otherwise the placeholder stays selected.
        /// </summary>
        private void BindDevice(DropDownList ddlDevice, string selectedValue, int deviceTypeID, int locationID, long equipmentOrderDetailID, string styleName)
        {
            ddlDevice.Items.Clear();

            InventoryEntity inventoryEntity = new InventoryEntity();
            List<AvailDevice> availDeviceList = new List<AvailDevice>();
            availDeviceList = inventoryEntity.GetAllDeviceByDeviceTypeAndLocation(deviceTypeID, locationID, equipmentOrderDetailID, styleName).OrderBy(x => x.EMVID).ToList();
            availDeviceList.Insert(0, new AvailDevice() { ID = 0, EMVID = "select" });

            ddlDevice.DataSource = availDeviceList;
            ddlDevice.DataTextField = "EMVID";
            ddlDevice.DataValueField = "ID";
            ddlDevice.DataBind();

            if (ddlDevice.Items.FindByValue(selectedValue) != null)
                ddlDevice.SelectedValue = selectedValue;
        }

        private void BindAccessory(DropDownList ddlAccessory, string selectedValue, int AccessoryTypeId, int locationID)
        {
            ddlAccessory.Items.Clear();

            InventoryEntity inventoryEntity = new InventoryEntity();
            List<Inventory> accessoryList = new List<Inventory>();
            accessoryList = inventoryEntity.GetAllAccessoryByAccessoryTypeAndLocation(AccessoryTypeId, locationID);
            accessoryList.Insert(0, new Inventory() { ID = 0, ItemName = "select" });

            ddlAccessory.DataSource = accessoryList;
            ddlAccessory.DataTextField = "ItemName";
            ddlAccessory.DataValueField = "ID";
            ddlAccessory.DataBind();

            if (ddlAccessory.Items.FindByValue(selectedValue) != null)
                ddlAccessory.SelectedValue = selectedValue;
        }

        /// <summary>
        /// Replaces the accessory list with one accessory behind a "select" entry of value "0" and
        /// enables the dropdown. DataBind replaces the existing items, so the placeholder is
        /// inserted after binding. For example, a default accessory with ID 42 yields "select"/0
        /// and then its name/42, and the callers then select 42.
        /// </summary>
        private void ReBindAccessory(Inventory inventory, DropDownList ddlAccessory)
        {
            List<Inventory> inventoryList = new List<Inventory>() { inventory };
            ddlAccessory.DataSource = inventoryList;
            ddlAccessory.DataTextField = "ItemName";
            ddlAccessory.DataValueField = "ID";
            ddlAccessory.DataBind();

            ddlAccessory.Items.Insert(0, new ListItem()
            {
                Text = "select",
                Value = "0"
            });
            ddlAccessory.Enabled = true;
        }

        /// <summary>
        /// Binds the sibling rental locations of the given location and preselects that location
        /// when it is among them; otherwise the first entry stays selected.
        /// </summary>
        private void BindPickupLocation(DropDownList ddlPickupLocation, int locationID)
        {
            ddlPickupLocation.Items.Clear();

            LocationEntity locationEntity = new LocationEntity();
            List<Location> pickupLocationList = new List<Location>();
            pickupLocationList = locationEntity.GetSiblingRentalLocationByLocationID(locationID);

            ddlPickupLocation.DataSource = pickupLocationList;
            ddlPickupLocation.DataTextField = "LocationName";
            ddlPickupLocation.DataValueField = "ID";
            ddlPickupLocation.DataBind();

            if (ddlPickupLocation.Items.FindByValue(locationID.ToString()) != null)
                ddlPickupLocation.SelectedValue = locationID.ToString();
        }

        /// <summary>
        /// Both location dropdowns share one list that starts with "All Destination" (ID 0). In
        /// BindDashBoardData and GetEncodedQueryStringData, that 0 entry means no location filter.
        /// </summary>
        private void BindLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            List<Location> locationList = locationEntity.GetAllAccessibleRentalLocationByUserID(Authentication.GetLoggedUserID());

            locationList.Insert(0, new Location() { ID = 0, LocationName = "All Destination" });
            ddlLocation.DataSource = locationList;
            ddlLocation.DataTextField = "LocationName";
            ddlLocation.DataValueField = "ID";
            ddlLocation.DataBind();

            ddlLocationForActiveOrder.DataSource = locationList;
            ddlLocationForActiveOrder.DataTextField = "LocationName";
            ddlLocationForActiveOrder.DataValueField = "ID";
            ddlLocationForActiveOrder.DataBind();

        }

        /// <summary>
        /// The flag passed to the data layer is true only for super admins. The "All Equipment ID"
        /// entry (0) is inserted after DataBind because binding replaces the items;
        /// BindDashBoardData passes 0 to the active-order query when it is selected.
        /// </summary>
        private void BindAllinventoryDevice()
        {
            InventoryEntity inventoryEntity = new InventoryEntity();
            List<InventoryWithEnventoryID> inventory = new List<InventoryWithEnventoryID>();
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                inventory = inventoryEntity.GetAllInventoryWithEnventoryID(Authentication.GetLoggedUserID(), true);
            }
            else
            {
                inventory = inventoryEntity.GetAllInventoryWithEnventoryID(Authentication.GetLoggedUserID(), false);

            }
            ddlDeviceEquipment.DataSource = inventory;
            ddlDeviceEquipment.DataValueField = "ID";
            ddlDeviceEquipment.DataTextField = "EquipmentID";
            ddlDeviceEquipment.DataBind();
            ddlDeviceEquipment.Items.Insert(0, new ListItem("All Equipment ID", "0"));

        }

        /// <summary>
        /// Joins every value of the location dropdown with ", ", including the leading 0 entry;
        /// items 0, 3 and 7 give "0, 3, 7". An empty dropdown gives an empty string.
        /// </summary>
        private string GetAllLocationIds()
        {
            string locationIds = string.Empty;
            foreach (ListItem item in ddlLocation.Items)
            {
                if (string.IsNullOrEmpty(locationIds))
                    locationIds = item.Value;
                else
                    locationIds = locationIds + ", " + item.Value;
            }

            return locationIds;
        }
        /// <summary>
        /// Same join over the active-order location dropdown, which BindLocation fills from the
        /// same list.
        /// </summary>
        private string GetAllLocationIdsForActiveOrder()
        {
            string locationIds = string.Empty;
            foreach (ListItem item in ddlLocationForActiveOrder.Items)
            {
                if (string.IsNullOrEmpty(locationIds))
                    locationIds = item.Value;
                else
                    locationIds = locationIds + ", " + item.Value;
            }

            return locationIds;
        }

        /// <summary>
        /// Renders the RDLC report at reportPath to PDF and sends it as a download. The rows come
        /// from the same search logic as BindDashBoardData, but the raw query result goes to the
        /// report without the billed-or-declined filter and without the in-memory sort. Rendering
        /// errors are shown in the message panel and leave _bytes null, so nothing is sent.
        /// </summary>
        private void GeneratePdf(string reportPath, string fileName)
        {
            //Variable declaration
            string _mimeType = string.Empty;
            string _encoding = string.Empty;
            string _fileNameExtension = string.Empty;
            string[] _streams;
            Warning[] _warnings;
            byte[] _bytes = null;

            try
            {




                //Open report into viewer
                ReportViewer _viewer = new ReportViewer()
                {
                    ProcessingMode = ProcessingMode.Local,
                    LocalReport =
                    {
                        ReportPath = reportPath
                    }
                };


                DateTime fromDate = currentLocalTime.Date;
                DateTime? toDate = null;
                bool includeCompleted = false;
                int? locationID = null;
                int? locationIDFAO = null;

                // Same date rules as BindDashBoardData; for non-OpenOrder searches, the tomorrow
                // and range radios are checked directly.
                if (ViewState["SearchType"].ToString() == "OpenOrder")
                {
                    if (rdlTomorrowOpenOrder.Checked)
                    {
                        fromDate = fromDate.AddDays(1);
                    }
                    else if (rdlDateOpenOrder.Checked)
                    {
                        fromDate = Convert.ToDateTime(txtOpenOrderFromDate.Text.Trim());
                        toDate = Convert.ToDateTime(txtOpenOrderToDate.Text.Trim());
                    }
                }
                else if (rdlTomorrowOrder.Checked)
                {
                    fromDate = fromDate.AddDays(1);
                }
                else if (rdlDateRange.Checked)
                {
                    fromDate = Convert.ToDateTime(txtFromDate.Text.Trim());
                    toDate = Convert.ToDateTime(txtToDate.Text.Trim());
                }
                includeCompleted = chkIncludeCompleted.Checked;

                if (chkSearchBylocation.Checked && ddlLocation.SelectedValue != "0")
                {
                    locationID = Convert.ToInt32(ddlLocation.SelectedValue);
                }

                if (ddlLocationForActiveOrder.SelectedValue != "0")
                {
                    locationIDFAO = Convert.ToInt32(ddlLocationForActiveOrder.SelectedValue);
                }








                EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                List<DashboardOrderItem_Result> dashboardOrderItemList = new List<DashboardOrderItem_Result>();




                if (ViewState["SearchType"].ToString() == "Common")
                {
                    dashboardOrderItemList = equipmentOrderDetailEntity.GetDashbordEquipmentOrderDetail(fromDate, toDate,
                    includeCompleted, GetAllLocationIds(), locationID, chkReturn.Checked, chkPickup.Checked,
                    ViewState["SortBy"].ToString(), ViewState["AscDesc"].ToString(), false);
                }
                else if (ViewState["SearchType"].ToString() == "OpenOrder")
                {
                    dashboardOrderItemList = equipmentOrderDetailEntity.GetDashbordEquipmentOrderDetail(fromDate, toDate,
                    false, GetAllLocationIds(), null, false, false,
                    ViewState["SortBy"].ToString(), ViewState["AscDesc"].ToString(), true);

                }
                else
                    dashboardOrderItemList = equipmentOrderDetailEntity.GetDashbordActiveEquipmentOrderDetail(Convert.ToInt32(ddlDeviceEquipment.SelectedValue), GetAllLocationIdsForActiveOrder(), ViewState["SortBy"].ToString(), ViewState["AscDesc"].ToString(), locationIDFAO, false);




                // The data source name must match the data set name defined in the report file, or
                // the report cannot find its data.
                ReportDataSource _source = new ReportDataSource()
                {
                    Name = "DashboardOrderItemDataSet",
                    Value = dashboardOrderItemList
                };

                //Clear local data source
                _viewer.LocalReport.DataSources.Clear();

                //Add new source
                _viewer.LocalReport.DataSources.Add(_source);

                //Generate pdf
                _bytes = _viewer.LocalReport.Render(
                    "PDF", null, out _mimeType, out _encoding, out _fileNameExtension, out _streams, out _warnings);
            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(MessageType.Error, "Error at Generate Order Receipt : " + ex.Message + (ex.InnerException != null ? ("<br> Inner Exception : " + ex.InnerException.Message) : ""), divMsg, lblMsg);
            }

            if (_bytes != null && _bytes.Length > 0)
            {
                try
                {
                    //Exporting to PDF
                    this.Response.ClearContent();
                    // The extension reported by the renderer is appended to the caller's file
                    // name, so the download gets the extension of the rendered format.
                    this.Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + _fileNameExtension);
                    this.Response.AddHeader("Content-Length", _bytes.Length.ToString());
                    this.Response.ContentType = _mimeType;
                    this.Response.BinaryWrite(_bytes);


                    // Ends the response so no page markup follows the PDF bytes.
                    this.Response.End();
                }
                catch (Exception e)
                {
                    CommonHelper.ShowMessage(MessageType.Error, "Error at Generate Order Receipt : " + e.Message + (e.InnerException != null ? ("<br> Inner Exception : " + e.InnerException.Message) : ""), divMsg, lblMsg);
                }
            }
        }



        /// <summary>
        /// Captures the current search as a Default.aspx URL, stores it in session and returns it
        /// URL-encoded as a "&amp;returnURL=" query fragment. An ActiveOrder search records only
        /// the active-order location and equipment. Every other type, OpenOrder included, is
        /// written as a Common search with dates, location and checkbox states. Any exception, such
        /// as an unparsable typed date, is swallowed and yields an empty fragment.
        /// </summary>
        public string GetEncodedQueryStringData()
        {
            string encodedQueryString = string.Empty;


            try
            {

                // Today here is the server clock date, not the possibly Eastern-shifted
                // currentLocalTime. A "0" dropdown selection is written as an empty parameter.
                DateTime fromDate = DateTime.Now.Date;
                DateTime? toDate = null;
                string locationID = string.Empty;
                string locationIDFAO = string.Empty;
                string deviceEquipmentID = string.Empty;
                if (rdlTomorrowOrder.Checked)
                {
                    fromDate = fromDate.AddDays(1);
                }
                else if (rdlDateRange.Checked)
                {
                    fromDate = Convert.ToDateTime(txtFromDate.Text.Trim());
                    toDate = Convert.ToDateTime(txtToDate.Text.Trim());
                }

                if (ddlDeviceEquipment.SelectedValue != "0")
                {
                    deviceEquipmentID = ddlDeviceEquipment.SelectedValue;
                }

                if (ddlLocation.SelectedValue != "0")
                {
                    locationID = ddlLocation.SelectedValue;
                }

                if (ddlLocationForActiveOrder.SelectedValue != "0")
                {
                    locationIDFAO = ddlLocationForActiveOrder.SelectedValue;
                }





                string url = "";
                if (ViewState["SearchType"] != null && ViewState["SearchType"].ToString() == "ActiveOrder")
                {
                    // Example: active-order location 5 and all equipment gives
                    // "Default.aspx?locationIDFAO=5&deviceEquipmentID=&SearchType=ActiveOrder".
                    url = "Default.aspx?locationIDFAO=" + locationIDFAO + "&deviceEquipmentID=" + deviceEquipmentID + "&SearchType=ActiveOrder";
                    encodedQueryString = "&returnURL=" + HttpUtility.UrlEncode(url);
                }
                else
                {
                    url = "Default.aspx?fromdate=" + fromDate.ToString("MM/dd/yyyy") + (toDate.HasValue ? ("&todate=" + toDate.Value.ToString("MM/dd/yyyy")) : "") + "&SelectByLocation=" + chkSearchBylocation.Checked.ToString() + "&locationID=" + locationID +
                        "&pickup=" + chkPickup.Checked.ToString() + "&isReturn=" + chkReturn.Checked.ToString() + "&includeCompleted=" + chkIncludeCompleted.Checked.ToString() + "&SearchType=Common";
                    encodedQueryString = "&returnURL=" + HttpUtility.UrlEncode(url);
                }

                // The unencoded URL is kept in session under LastSearchURL; the encoded copy is
                // what gets appended to row links.
                CommonLogic.SetSessionValue("LastSearchURL", url);
            }
            catch (Exception ex)
            {

            }

            return encodedQueryString;
        }

        /// <summary>
        /// Reverses GetEncodedQueryStringData when the page is opened with such a URL, restoring
        /// the search type, dropdowns, checkboxes and date radios from the query string. A failure,
        /// such as a value not in a dropdown or a non-boolean flag, is swallowed, and the controls
        /// not yet reached keep their defaults.
        /// </summary>
        private void SetEncodedQueryStringData()
        {
            try
            {
                // ActiveOrder restores only its own two dropdowns; a missing or any other
                // SearchType restores a Common search.
                string searchType = CommonLogic.QueryString("SearchType");
                if (!string.IsNullOrEmpty(searchType) && searchType == "ActiveOrder")
                {

                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("locationIDFAO")))
                    {
                        ddlLocationForActiveOrder.SelectedValue = CommonLogic.QueryString("locationIDFAO");
                    }

                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("deviceEquipmentID")))
                    {
                        ddlDeviceEquipment.SelectedValue = CommonLogic.QueryString("deviceEquipmentID");
                    }

                    ViewState["SearchType"] = "ActiveOrder";
                    hdfSearchType.Value = "ActiveOrder";
                }
                else
                {
                    hdfSearchType.Value = "Common";
                    ViewState["SearchType"] = "Common";

                    string locationID = CommonLogic.QueryString("locationID");

                    DateTime fromDate = DateTime.MinValue;
                    DateTime toDate = DateTime.MinValue;

                    // The location is restored only if the dropdown holds more than the "All
                    // Destination" entry.
                    if (!string.IsNullOrEmpty(locationID) && ddlLocation.Items.Count > 1)
                    {
                        if (Convert.ToBoolean(CommonLogic.QueryString("SelectByLocation")))
                        {
                            chkSearchBylocation.Checked = true;
                        }
                        ddlLocation.SelectedValue = locationID;
                    }


                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("pickup")))
                    {
                        chkPickup.Checked = Convert.ToBoolean(CommonLogic.QueryString("pickup"));
                    }


                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("isReturn")))
                    {
                        chkReturn.Checked = Convert.ToBoolean(CommonLogic.QueryString("isReturn"));
                    }

                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("pickup")))
                    {
                        chkIncludeCompleted.Checked = Convert.ToBoolean(CommonLogic.QueryString("includeCompleted"));
                    }

                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("fromdate")))
                    {

                        DateTime.TryParse(CommonLogic.QueryString("fromdate"), out fromDate);
                    }

                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("todate")))
                    {
                        DateTime.TryParse(CommonLogic.QueryString("todate"), out toDate);
                    }

                    // When both dates parse, the range radio is selected. Otherwise the from-date
                    // picks today or tomorrow by the server clock; anything else, including a
                    // missing or unparsable date left at MinValue, falls back to today. Example:
                    // fromdate set to tomorrow with no todate checks the tomorrow radio.
                    rdlTodayOrder.Checked = false;
                    rdlTomorrowOrder.Checked = false;
                    rdlDateRange.Checked = false;
                    if (fromDate.Date != DateTime.MinValue.Date && toDate.Date != DateTime.MinValue.Date)
                    {
                        rdlDateRange.Checked = true;
                        txtFromDate.Text = fromDate.ToString("MM/dd/yyyy");
                        txtToDate.Text = toDate.ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        if (fromDate.Date == DateTime.Now.Date)
                        {
                            rdlTodayOrder.Checked = true;
                        }
                        else if (fromDate.Date == DateTime.Now.Date.AddDays(1))
                        {
                            rdlTomorrowOrder.Checked = true;
                        }
                        else
                        {
                            rdlTodayOrder.Checked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Copies the user's saved auto-refresh interval and switch into the page; a stored 0
        /// leaves the controls at their markup defaults.
        /// </summary>
        public void GetDashboardAutoRefreshData()
        {
            UsersEntity usersEntity = new UsersEntity();
            User user = usersEntity.GetUserByID(Authentication.GetLoggedUserID());
            if (user != null)
            {
                string dashboardRefreshTime = Convert.ToString(user.DashboardRefreshSeconds);
                if (dashboardRefreshTime != "0")
                {
                    txtAutoRefreshSeconds.Text = dashboardRefreshTime;
                    hdfAutoRefreshSeconds.Value = Convert.ToString(user.DashboardRefreshSeconds);
                    cbAutoRefresh.Checked = user.AutoRefreshDashboard;
                }

            }

        }
        #endregion Method
        #region IndexCard

        /// <summary>
        /// Removes PDF files created more than an hour ago from the IndexCard folder. Each card
        /// file from CreateAndDownloadIndexCard gets a unique name, and this is the page's only
        /// cleanup of them. Errors are ignored so that a locked file or a missing folder does not
        /// block a new download.
        /// </summary>
        private void DeleteOldIndexCardFromDisk()
        {
            try
            {
                string directoryPath = Server.MapPath("IndexCard\\");
                var dir = new DirectoryInfo(directoryPath);
                foreach (var file in dir.GetFiles())
                {
                    if (DateTime.Now.AddHours(-1) > file.CreationTime && file.Extension == ".pdf")
                        file.Delete();
                }
            }

            catch { }

        }

        /// <summary>
        /// Builds a card for each row whose index checkbox is ticked, skipping rows whose payment
        /// method reads "canceled". Values are taken from the display literals, so they match what
        /// the grid shows, including text updated by an inline save.
        /// </summary>
        private List<IndexCardDetail> GetAllIndexCardItem()
        {
            List<IndexCardDetail> indexCardDetailList = new List<IndexCardDetail>();
            foreach (ListViewDataItem item in lvOrderItem.Items)
            {
                Literal ltrSignOnFile = item.FindControl("ltrSignOnFile") as Literal;
                CheckBox cbIndex = item.FindControl("cbIndex") as CheckBox;
                Literal ltrOperatorName = item.FindControl("ltrOperatorName") as Literal;
                Literal ltrEmvID = item.FindControl("ltrEmvID") as Literal;
                Literal ltrArrivalDate = item.FindControl("ltrArrivalDate") as Literal;
                Literal ltrArrivalTime = item.FindControl("ltrArrivalTime") as Literal;
                Literal ltrDepartureDate = item.FindControl("ltrDepartureDate") as Literal;
                Literal ltrDepartureTime = item.FindControl("ltrDepartureTime") as Literal;
                Literal ltrLocationName = item.FindControl("ltrLocationName") as Literal;
               

                if ((item.FindControl("ltrPaymentMethodName") as Literal).Text.ToLower().Trim() != "canceled" && cbIndex.Checked == true)
                {
                    IndexCardDetail indexCard = new IndexCardDetail();
                    indexCard.LocationName = ltrLocationName.Text;
                    indexCard.OperatorName = ltrOperatorName.Text;
                    indexCard.ArriavalDate = ltrArrivalDate.Text;
                    indexCard.ArriavalTime = ltrArrivalTime.Text;
                    indexCard.DepartureDate = ltrDepartureDate.Text;
                    indexCard.DepartureTime = ltrDepartureTime.Text;
                    indexCard.EquipmentEMV = ltrEmvID.Text;
                    indexCard.SignOnFile = ltrSignOnFile.Text;
                    indexCardDetailList.Add(indexCard);
                }
            }
            return indexCardDetailList;

        }

        /// <summary>
        /// Builds a letter-size PDF of index cards, three per page, saves it under a new GUID name
        /// in the IndexCard folder and streams it as IndexCard.pdf. Nothing is produced when no row
        /// is selected. iTextSharp document errors and I/O errors are swallowed, and the file is
        /// sent only if it was created.
        /// </summary>
        private void CreateAndDownloadIndexCard()
        {
            DeleteOldIndexCardFromDisk();

            List<IndexCardDetail> indexCardDetailList = GetAllIndexCardItem();
            if (indexCardDetailList.Count == 0)
                return;

            // 612 by 792 points is 8.5 by 11 inches at 72 points per inch, with zero margins. Each
            // page holds a 73-point top cell, three cards of at least 215 points and a 73-point
            // bottom cell: 73 + 645 + 73 = 791 points.
            Document doc = new Document(new iTextSharp.text.Rectangle(612, 792), 0, 0, 0, 0);
            string pdfPath = Server.MapPath("IndexCard\\");
            pdfPath = pdfPath + Guid.NewGuid().ToString() + ".pdf";

            try
            {
                //create a instance of io stream
                PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(pdfPath, FileMode.Create));

                //open the stream

                doc.Open();
                // header row and fotter blank row
                PdfPTable mainTable = null;
                // single card
                PdfPTable userCardTable = null;
                BaseFont foontFamily = BaseFont.CreateFont("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
                var font1 = new iTextSharp.text.Font(foontFamily, 14);
                PdfPCell blankFotterCell = new PdfPCell(new Phrase("", font1));
                blankFotterCell.MinimumHeight = 73;
                blankFotterCell.Border = 0;
                blankFotterCell.BackgroundColor = iTextSharp.text.BaseColor.White;
                int itemRow = 0;

                foreach (IndexCardDetail indexCard in indexCardDetailList)
                {

                    // Each card is a three-column table with relative widths 20:29:51. A blank
                    // left margin and the logo block each span eight rows, so the seven label
                    // cells added after them all fall into the middle column. The Property cell is
                    // added between those two spanning cells so that it takes the first row of the
                    // middle column.
                    userCardTable = new PdfPTable(3);
                    float[] widths = new float[]
                                                        {
                                                           20f,29f,51f
                                                        };
                    userCardTable.SetWidths(widths);
                    userCardTable.DefaultCell.Border = 0;
                    userCardTable.DefaultCell.BorderColor = iTextSharp.text.BaseColor.White;
                    userCardTable.DefaultCell.Padding = 5;
                    userCardTable.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                    //Add header and footer to every three index card
                    if (itemRow % 3 == 0)
                    {
                        // Every third card starts a new page. The previous page's table gets its
                        // blank footer and is added before NewPage, then a fresh one-column table
                        // begins with a blank header cell. Example: seven cards give pages of 3, 3
                        // and 1.
                        if (itemRow > 0 && userCardTable != null)
                        {

                            mainTable.AddCell(blankFotterCell);//fotter blank row
                            doc.Add(mainTable);//add table
                            doc.NewPage();//go to next page
                        }

                        //table with one column, it is added at the top of every index page
                        mainTable = new PdfPTable(1);
                        mainTable.WidthPercentage = 100;
                        mainTable.DefaultCell.Border = 1;
                        mainTable.DefaultCell.BorderColor = iTextSharp.text.BaseColor.White;
                        mainTable.DefaultCell.Padding = 5;
                        mainTable.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_LEFT;
                        mainTable.AddCell(blankFotterCell);
                    }

                    //blank cell on left
                    PdfPCell cell = new PdfPCell(new Phrase("", font1));
                    cell.Rowspan = 8;
                    cell.Border = 0;
                    cell.BackgroundColor = iTextSharp.text.BaseColor.White;
                    userCardTable.AddCell(cell);

                    userCardTable.AddCell(AddCellLeftAlignWithMultiFont("Property : ", indexCard.LocationName));

                    //table for adding logo and phone number on right
                    PdfPTable logoTable = new PdfPTable(1);
                    // The right column stacks the logo above a contact line inside a nested
                    // 150-point table.
                    logoTable.TotalWidth = 150f;
                    float[] logoWidths = new float[] { 150f };
                    logoTable.SetWidths(logoWidths);
                    logoTable.DefaultCell.Border = 0;
                    logoTable.DefaultCell.BorderColor = iTextSharp.text.BaseColor.White;
                    logoTable.DefaultCell.Padding = 5;
                    logoTable.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_LEFT;

                    Image logo = Image.GetInstance(Server.MapPath("Images\\login_logo_50.png"));
                    logo.ScalePercent(100f);
                    cell = new PdfPCell(logo);
                    cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                    cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    cell.Border = 0;
                    cell.BackgroundColor = iTextSharp.text.BaseColor.White;
                    logoTable.AddCell(cell);

                    cell = new PdfPCell(new Phrase("1-800-555-0199", font1));
                    cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                    cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    cell.PaddingLeft = 50f;
                    cell.PaddingTop = 5f;
                    cell.Border = 0;
                    cell.BackgroundColor = iTextSharp.text.BaseColor.White;
                    logoTable.AddCell(cell);

                    cell = new PdfPCell(logoTable);
                    cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                    cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    cell.Padding = 4f;
                    cell.Rowspan = 8;
                    cell.Border = 0;
                    cell.BackgroundColor = iTextSharp.text.BaseColor.White;
                    userCardTable.AddCell(cell);

                    // Line breaks stored as "</br>" in the operator name become real newlines in
                    // the PDF; times are upper-cased, so "02:05 pm" prints as "02:05 PM".
                    userCardTable.AddCell(AddCellLeftAlignWithMultiFont("Guest Name : ", indexCard.OperatorName.Replace("</br>", Environment.NewLine)));
                    userCardTable.AddCell(AddCellLeftAlignWithMultiFont("Arrival Date : ", indexCard.ArriavalDate));
                    userCardTable.AddCell(AddCellLeftAlignWithMultiFont("Arrival Time : ", indexCard.ArriavalTime.ToUpper()));
                    userCardTable.AddCell(AddCellLeftAlignWithMultiFont("Departure Date : ", indexCard.DepartureDate));
                    userCardTable.AddCell(AddCellLeftAlignWithMultiFont("Departure Time : ", indexCard.DepartureTime.ToUpper()));
                    userCardTable.AddCell(AddCellLeftAlignWithMultiFont("Equipment : ", indexCard.EquipmentEMV));
                    userCardTable.AddCell(AddCellLeftAlignWithMultiFont("Signature on File : ", indexCard.SignOnFile));

                    PdfPCell userCardTableBox = new PdfPCell(userCardTable);
                    userCardTableBox.MinimumHeight = 215;
                    userCardTableBox.Border = 1;
                    userCardTableBox.BorderColor = iTextSharp.text.BaseColor.White;
                    userCardTableBox.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                    userCardTableBox.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    mainTable.AddCell(userCardTableBox);
                    itemRow++;

                }
                // Adds the last, possibly partial, page, because the loop adds a page only when
                // the next one begins.
                if (mainTable.Rows.Count > 0)
                {
                    mainTable.AddCell(blankFotterCell);//fotter blank row
                    doc.Add(mainTable);
                }
            }
            catch (DocumentException dex)
            {




            }
            catch (IOException ioex)
            {

            }
            // Closing the document finishes writing the file, which must happen before the file is
            // measured and streamed.
            doc.Close();

            FileInfo file = new FileInfo(pdfPath);
            if (file.Exists)
            {
                Response.ClearContent();
                Response.AddHeader("Content-Disposition", "attachment; filename=IndexCard.pdf");
                Response.AddHeader("Content-Length", file.Length.ToString());
                Response.ContentType = "application/pdf";
                Response.WriteFile(pdfPath);

                // Ends the response so no page markup follows the file bytes.
                Response.End();
                Response.Flush();
            }
        }

        private PdfPCell AddCellLeftAlign(string cellText)
        {
            var font = iTextSharp.text.FontFactory.GetFont("calibri", 8, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
            return new PdfPCell(new Phrase(cellText, font))
            {
                VerticalAlignment = PdfPCell.ALIGN_TOP,
                HorizontalAlignment = 0,
                Padding = 1f,
                Border = 0,
                BackgroundColor = iTextSharp.text.BaseColor.White
            };
        }

        /// <summary>
        /// Builds a cell with a bold 14-point label followed by the value in regular weight, both
        /// using the embedded DejaVu Sans font, which is loaded again on every call.
        /// </summary>
        private PdfPCell AddCellLeftAlignWithMultiFont(string cellLeftText, string cellRightText)
        {
            BaseFont font = BaseFont.CreateFont("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            var font_left = new iTextSharp.text.Font(font, 14, iTextSharp.text.Font.BOLD);
            var font_right = new iTextSharp.text.Font(font, 14);
            Phrase phrase = new Phrase();
            phrase.Add(new Chunk(cellLeftText, font_left));
            phrase.Add(new Chunk(cellRightText, font_right));

            return new PdfPCell(phrase)
            {
                VerticalAlignment = PdfPCell.ALIGN_TOP,
                HorizontalAlignment = 0,
                Padding = 2f,
                Border = 0,
                BackgroundColor = iTextSharp.text.BaseColor.White
            };
        }

        private PdfPCell AddCellRightAlign(string cellText)
        {
            var fontCalibri = BaseFont.CreateFont("C:\\WINDOWS\\Fonts\\calibri.ttf", BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            var font = iTextSharp.text.FontFactory.GetFont("calibri", 8, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
            return new PdfPCell(new Phrase(cellText, font))
            {
                VerticalAlignment = PdfPCell.ALIGN_TOP,
                HorizontalAlignment = 0,
                Padding = 1f,
                Border = 0,
                BackgroundColor = iTextSharp.text.BaseColor.White
            };
        }


        #endregion IndexCard
        /// <summary>
        /// Called from client script to store the user's auto-refresh seconds and switch. Returns
        /// the stored seconds, or -1 if saving failed, so the caller can tell which happened.
        /// </summary>
        [WebMethod()]
        public static int ChangeDashboardRefreshSecond(int seconds, bool autoRefreshDashboard)
        {
            try
            {
                UsersEntity usersEntity = new UsersEntity();
                usersEntity.ChangeDashboardRefreshSecond(Authentication.GetLoggedUserID(), seconds, autoRefreshDashboard);
            }
            catch (Exception ex)
            {
                seconds = -1;
            }
            return seconds;
        }

        /// <summary>
        /// Returns a GPS-tracking GUID for the logged-in user and the given device. An existing
        /// token for that pair is reused and its expiry moved to one hour from now; otherwise a new
        /// token is created with a one-hour expiry. A non-numeric device ID makes Convert.ToInt64
        /// throw, and exceptions are rethrown to the caller.
        /// </summary>
        [WebMethod()]
        public static string GenerateGuidForGPSTracking(string deviceInventoryID)
        {
            try
            {
                GPSTrackingEntity gpsTrackingEntity = new GPSTrackingEntity();
                var gpsGuidDetails = gpsTrackingEntity.getGuidByInventoryIDAndUserID(Convert.ToInt64(deviceInventoryID), Authentication.GetLoggedUserID());

                string guidResult = string.Empty;
                if (gpsGuidDetails == null)
                {
                    var gpsGuildInsert = gpsTrackingEntity.Create();
                    guidResult = System.Guid.NewGuid().ToString();
                    gpsGuildInsert.CreatedDateTime = DateTime.Now;
                    gpsGuildInsert.ExpirationDateTime = DateTime.Now.AddHours(1);
                    gpsGuildInsert.GUID = guidResult;
                    gpsGuildInsert.InventoryID = Convert.ToInt32( deviceInventoryID);
                    gpsGuildInsert.UserID = Authentication.GetLoggedUserID();
                    gpsTrackingEntity.Save(gpsGuildInsert);

                }
                else
                {
                    guidResult = gpsGuidDetails.GUID;
                    gpsGuidDetails.ExpirationDateTime = DateTime.Now.AddHours(1);
                    gpsTrackingEntity.Save(gpsGuidDetails);
                }


                return guidResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
