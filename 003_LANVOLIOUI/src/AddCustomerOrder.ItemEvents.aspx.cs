/*
 * Drives the equipment-order ListView on the customer order page. The order's items are kept as a
 * list of CustomerOrderItem objects in ViewState under "customerOrderEquipmentItemList", not
 * written to the database here. Creating the insert row fills its dropdowns; inserting reads that
 * row into a new item with a fresh Guid, appends it to the ViewState list and rebinds. Editing
 * sets EditIndex and rebinds, which sends the row back through ItemDataBound to fill the edit
 * controls from the stored item; other rows get read-only literals, and edit and delete buttons
 * are hidden when IsBilledOrder is true. A pickup location counts as a shipping address when it
 * appears, flagged IsShippingAddress, in the list GetCustomerPickupLocationByDestination returns
 * for the page-level ddlPickUpLocation selection and the device type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using System.Web.Script.Serialization;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using System.Net.Mail;
using log4net;
using LANVOLIO.BAL.ServiceClass;

namespace LANVOLIO.UI
{
    /// <summary>
    /// UI for AddCustomerOrder
    /// </summary>
    public partial class AddCustomerOrder : System.Web.UI.Page
    {
        #region listview Events

        /// <summary>
        /// lvEquipmentOrder_ItemDataBound event used to bind value which value not bind from direct source control.
        /// which can be in any change.
        /// </summary>
        /// <param name="sender">object of sender</param>
        /// <param name="e">object of e sent by ListView event.</param>
        protected void lvEquipmentOrder_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            // Header, empty and insert rows carry no CustomerOrderItem, so only data rows go on;
            // this also means the IsBilledOrder button hiding at the end applies to data rows
            // only.
            if (e.Item.ItemType != ListViewItemType.DataItem) return;

            // One CustomerOrderItem, the row's data item; every control in either branch below is
            // filled from it.
            CustomerOrderItem customerOrderItemList = e.Item.DataItem as CustomerOrderItem;

            ListViewItem lvItem = e.Item;

            // The row whose index equals EditIndex (set in lvEquipmentOrder_ItemEditing) gets
            // dropdowns and textboxes; every other row gets literals.
            if (e.Item.DataItemIndex == this.lvEquipmentOrder.EditIndex)
            {
                #region Edit Server Control Bind Code

                #region Algo :: Bind Edit Server Controls

                // 1) Bind EquipType Dropdown using BindDeviceType method.
                // 2) Select DDl value using EquipType from order.
                // 3) Bind BillingProfile Dropdown using BindRateInformation method with DeviceTypeID.
                // 4) Select DDl value using BillingProfile from order.
                // 5) Bind AccessoryType Dropdown using BindAccessoryType method with EquipType dropdown.
                // 6) Select DDl value using AccessoryType from order.
                // 7) Bind Style Dropdown using BindDeviceStyle methodm with DeviceTypeID.
                // 8) Select DDl value using Style from order.
                // 9) Bind Operator Dropdown using BindOperator method with OperatorID.
                // 10) Bind Occupant Dropdown using BindOccupant method with OccupantID.
                // 11) Promotion DDL bind and select using PromotionID of order item.
                // 12) Payment Method DDL Bind with PaymentMethodID property of order item.
                // 13) Pickup Location DDL Bind with PickupLocationID property of order item.
                // 14) State DDL Bind with ShippingStateID property of order item.
                // 15) Arrival, departure and notes textboxes bind from order item.
                // 16) Shipping address fields shown only when pickup location is a shipping address.
                // 17) Price fields set using SetPriceOfOrderItem method.

                #endregion

                #region Variable Declare and Intialization

                DropDownList ddlEquipmnetType = lvItem.FindControl("ddlEquipTypeEdit") as DropDownList;
                // Each lookup assumes the edit template has that ID; a missing control leaves null
                // and its first use below throws NullReferenceException.
                DropDownList ddlBillingProfile = lvItem.FindControl("ddlBillingProfileEdit") as DropDownList;
                DropDownList ddlAccessoryType = lvItem.FindControl("ddlAccessoryTypeEdit") as DropDownList;
                DropDownList ddlStyle = lvItem.FindControl("ddlStyleEdit") as DropDownList;
                DropDownList ddlOperator = lvItem.FindControl("ddlOperatorNameEdit") as DropDownList;
                DropDownList ddlOccupant = lvItem.FindControl("ddlOccupantNameEdit") as DropDownList;
                System.Web.UI.WebControls.Label lblRiderReward = lvItem.FindControl("lblRiderRewardsEdit") as System.Web.UI.WebControls.Label;
                System.Web.UI.WebControls.Label lblSignFile = lvItem.FindControl("lblSigonFileEdit") as System.Web.UI.WebControls.Label;
                HtmlGenericControl spnOperatorNameEdit = lvItem.FindControl("spanRefreshOperatorDataIDEdit") as HtmlGenericControl;
                Button btnRefreshOperatorDataEdit = lvItem.FindControl("btnRefreshOperatorDataEdit") as Button;
                HyperLink hypAddNewOperatorEdit = lvItem.FindControl("hypAddNewOperatorEdit") as HyperLink;
                HyperLink hypAddNewOccupantEdit = lvItem.FindControl("hypAddNewOccupantEdit") as HyperLink;
                TextBox txtIsSignOnFileEdit = lvItem.FindControl("txtIsSignOnFileEdit") as TextBox;
                DropDownList ddlPromo = lvItem.FindControl("ddlPromosEdit") as DropDownList;
                DropDownList ddlPaymentMethod = lvItem.FindControl("ddlPaymentMethodEdit") as DropDownList;
                DropDownList ddlPickupLocation = lvItem.FindControl("ddlPickupLocationEdit") as DropDownList;
                DropDownList ddlStatePickupLocation = lvItem.FindControl("ddlStatePickupLocationEdit") as DropDownList;
                TextBox txtArrivalDate = lvItem.FindControl("txtArrivalDateEdit") as TextBox;
                TextBox txtArrivalTime = lvItem.FindControl("txtArrivalTimeEdit") as TextBox;
                TextBox txtDepartureDate = lvItem.FindControl("txtDepartureDateEdit") as TextBox;
                TextBox txtDepartureTime = lvItem.FindControl("txtDepartureTimeEdit") as TextBox;
                TextBox txtNotes = lvItem.FindControl("txtNotesEdit") as TextBox;

                #endregion

                #region Bind data
                                
                // Each dropdown is bound before its stored ID is selected. Equipment type comes
                // first because later binds depend on it: billing profiles and styles use
                // DeviceTypeID, accessory types read this control, operators read its
                // SelectedValue. A stored value must be among the bound items, since a
                // DropDownList rejects a SelectedValue it does not contain.
                BindDeviceType(ddlEquipmnetType);
                ddlEquipmnetType.SelectedValue = customerOrderItemList.DeviceTypeID.ToString();
                BindRateInformation(ddlBillingProfile, customerOrderItemList.DeviceTypeID);
                ddlBillingProfile.SelectedValue = customerOrderItemList.BillingProfileID.ToString();
                BindAccessoryType(ddlAccessoryType, ddlEquipmnetType);
                ddlAccessoryType.SelectedValue = customerOrderItemList.AccessoryTypeID.ToString();
                BindDeviceStyle(ddlStyle, customerOrderItemList.DeviceTypeID);
                // Styles are selected by StyleName, matching the insert path, which stores the
                // style dropdown's SelectedValue into StyleName.
                ddlStyle.SelectedValue = customerOrderItemList.StyleName.ToString();
                // Operators are bound for the equipment type just selected and occupants for the
                // item's operator; IDs go in as strings, like the empty strings the insert row
                // passes.
                BindOperator(ddlOperator, customerOrderItemList.OperatorID.ToString(), ddlEquipmnetType.SelectedValue);
                BindOccupant(ddlOccupant, customerOrderItemList.OccupantID.ToString(), customerOrderItemList.OperatorID.ToString());
                
                lblRiderReward.Text = customerOrderItemList.RiderRewardPoint.ToString();

                // Writes the refresh button's UniqueID, the name ASP.NET uses for it in posted
                // form data, as the span's inner HTML.
                spnOperatorNameEdit.InnerHtml = btnRefreshOperatorDataEdit.UniqueID.ToString();
                // CustomerID comes from ViewState; Convert.ToString turns a missing value into an
                // empty string, giving "cid=".
                hypAddNewOperatorEdit.NavigateUrl = "AddOperator.aspx?cid=" + Convert.ToString(ViewState["CustomerID"]);
                // Built from the operator selection left by BindOperator; the reselect in the
                // block below uses the same stored OperatorID.
                hypAddNewOccupantEdit.NavigateUrl = "AddNewOccupant.aspx?opid=" + Convert.ToString((ddlOperator.SelectedValue));
                // Hidden by default and shown only when the item has an operator; the sign-on-file
                // label and hidden textbox are also filled only then, keeping template text
                // otherwise. lvEquipmentOrder_ItemEditing hides this link again after its rebind.
                hypAddNewOccupantEdit.Visible = false;
                if (customerOrderItemList.OperatorID > 0)
                {
                    hypAddNewOccupantEdit.Visible = true;
                    ddlOperator.SelectedValue = Convert.ToString(customerOrderItemList.OperatorID);
                    // E.g. IsSignOnFile true gives label "Yes" and textbox "True", the bool text
                    // form Convert.ToBoolean accepts when the insert path reads its own
                    // sign-on-file box.
                    lblSignFile.Text = customerOrderItemList.IsSignOnFile ? "Yes" : "No";
                    txtIsSignOnFileEdit.Text = customerOrderItemList.IsSignOnFile.ToString();
                }
                BindPromotion(ddlPromo);
                ddlPromo.SelectedValue = customerOrderItemList.PromotionID.ToString();

                // Looks up the billing-profile detail for the selected profile, the selected
                // equipment type and the page-level ddlPickUpLocation value, only to record in
                // ViewState whether the profile is of the Bonus type.
                BillingProfileDetailEntity billingProlileDetail1 = new BillingProfileDetailEntity();
                LANVOLIO.DAL.BillingProfileDetails profileDetail1 = new LANVOLIO.DAL.BillingProfileDetails();
                profileDetail1 = billingProlileDetail1.GetBillingProfileDetailByIDAndDeviceTypeAndLocation(Convert.ToInt32(ddlBillingProfile.SelectedValue),
                                                                                                           Convert.ToInt32(ddlEquipmnetType.SelectedValue),
                                                                                                           Convert.ToInt32(ddlPickUpLocation.SelectedValue));
                // When no detail is found, ViewState["isBonusDayProfile"] is left as an earlier
                // request set it; otherwise it holds the string "yes" or "false", not a bool.
                if (profileDetail1 != null)
                {
                    if (profileDetail1.BillingProfileType == (int)EnumHelper.BillingProfileType.Bonus)
                    {
                        ViewState["isBonusDayProfile"] = "yes";
                    }
                    else
                    {
                        ViewState["isBonusDayProfile"] = "false";
                    }
                }

                // Pickup locations are bound for the selected equipment type, so the stored
                // PickupLocationID must be one offered for that type.
                BindPaymentMethod(ddlPaymentMethod);
                ddlPaymentMethod.SelectedValue = customerOrderItemList.PaymentMethodID.ToString();
                BindPickupLocation(ddlPickupLocation, Convert.ToInt32(ddlEquipmnetType.SelectedValue));
                ddlPickupLocation.SelectedValue = customerOrderItemList.PickupLocationID.ToString();
                // The state list begins with a "Select State" entry whose ID is 0.
                BindStatePickupLocationEdit(ddlStatePickupLocation);
                ddlStatePickupLocation.SelectedValue = customerOrderItemList.ShippingStateID.ToString();

                // Each DateTime is split for the separate inputs: a value at 14:05 gives time
                // "02:05 pm", with the AM/PM marker lower-cased; the insert path joins such pairs
                // with CommonHelper.GetCombineDatetime.
                txtArrivalDate.Text = customerOrderItemList.ArrivalDate.ToString("MM/dd/yyyy");
                txtArrivalTime.Text = customerOrderItemList.ArrivalDate.ToString("hh:mm tt").ToLower();

                txtDepartureDate.Text = customerOrderItemList.DepartureDate.ToString("MM/dd/yyyy");
                txtDepartureTime.Text = customerOrderItemList.DepartureDate.ToString("hh:mm tt").ToLower();

                txtNotes.Text = customerOrderItemList.Note;

                // These lookups return the same controls already held in ddlPickupLocation and
                // ddlEquipmnetType.
                DropDownList ddluPickupLocation = lvItem.FindControl("ddlPickupLocationEdit") as DropDownList;
                DropDownList ddlEquiTypes = lvItem.FindControl("ddlEquipTypeEdit") as DropDownList;

                // Shipping fields apply only when the row's selected pickup location is in the
                // list for the page-level ddlPickUpLocation value and this equipment type and is
                // flagged IsShippingAddress; if either selection is 0 no lookup is made and the
                // fields stay hidden.
                bool IsPickupLocationValidate = false;

                if (Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value) != 0 && Convert.ToInt32(ddlEquiTypes.SelectedItem.Value) != 0)
                {
                    var customerPickupLocation = GetCustomerPickupLocationByDestination(Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value), Convert.ToInt32(ddlEquiTypes.SelectedItem.Value));

                    // Stops at the first matching entry flagged shipping; a matching entry whose
                    // flag is false is passed over and the scan continues.
                    foreach (var item in customerPickupLocation.listCustomerPickupLocation.ToList())
                    {
                        if (item.CustomerPickupLocationID == Convert.ToInt32(ddluPickupLocation.SelectedItem.Value))
                        {
                            if (item.IsShippingAddress == true)
                            {
                                IsPickupLocationValidate = true;
                                break;
                            }
                        }
                    }
                }
                // The shipping controls fetched here are the same ones the branch below fills
                // through fresh FindControl calls.
                TextBox txtPickupLocationAddress1Edit = lvItem.FindControl("txtPickupLocationAddress1Edit") as TextBox;
                TextBox txtPickupLocationAddress2Edit = lvItem.FindControl("txtPickupLocationAddress2Edit") as TextBox;
                TextBox txtCityEdit = lvItem.FindControl("txtCityEdit") as TextBox;
                TextBox txtZipCodeEdit = lvItem.FindControl("txtZipCodeEdit") as TextBox;
                TextBox txtdeliveryNoteEdit = lvItem.FindControl("txtdeliveryNoteEdit") as TextBox;
                HtmlGenericControl spnboxEdit = lvItem.FindControl("spnboxEdit") as HtmlGenericControl;

                // Stored address values are written only in the shipping case; otherwise the boxes
                // keep their template values and are hidden with the state dropdown and span, and
                // server controls with Visible false are not rendered at all.
                if (IsPickupLocationValidate == true)
                {
                    (lvItem.FindControl("txtPickupLocationAddress1Edit") as TextBox).Text = customerOrderItemList.ShippingAddressLine1;
                    (lvItem.FindControl("txtPickupLocationAddress2Edit") as TextBox).Text = customerOrderItemList.ShippingAddressLine2;
                    (lvItem.FindControl("txtCityEdit") as TextBox).Text = customerOrderItemList.ShippingCity;
                    (lvItem.FindControl("txtZipCodeEdit") as TextBox).Text = customerOrderItemList.ShippingZipcode;
                    (lvItem.FindControl("txtdeliveryNoteEdit") as TextBox).Text = customerOrderItemList.ShippingDeliveryNote;
                    txtPickupLocationAddress1Edit.Visible = true;
                    txtPickupLocationAddress2Edit.Visible = true;
                    ddlStatePickupLocation.Visible = true;
                    txtCityEdit.Visible = true;
                    txtZipCodeEdit.Visible = true;
                    txtdeliveryNoteEdit.Visible = true;
                    spnboxEdit.Visible = true;
                }
                else
                {
                    txtPickupLocationAddress1Edit.Visible = false;
                    txtPickupLocationAddress2Edit.Visible = false;
                    ddlStatePickupLocation.Visible = false;
                    txtCityEdit.Visible = false;
                    txtZipCodeEdit.Visible = false;
                    txtdeliveryNoteEdit.Visible = false;
                    spnboxEdit.Visible = false;
                }

                // SetPriceOfOrderItem is given the billing, promotion, payment and equipment
                // selections, the page-level ddlPickUpLocation and the label/textbox pairs it
                // fills; it runs last so every selection it reads is already set.
                Label lblPrice = lvItem.FindControl("lblPriceEdit") as Label;
                Label lblPromoFigure = lvItem.FindControl("lblPromoFigureEdit") as Label;
                System.Web.UI.WebControls.Label lblExtPrice = lvItem.FindControl("lblExtPriceEdit") as System.Web.UI.WebControls.Label;
                TextBox txtPrice = lvItem.FindControl("txtPriceEdit") as TextBox;
                TextBox txtPromoFigure = lvItem.FindControl("txtPromoFigureEdit") as TextBox;

                TextBox txtPromoType = lvItem.FindControl("txtPromoTypeEdit") as TextBox;
                TextBox txtExtPrice = lvItem.FindControl("txtExtPriceEdit") as TextBox;

                SetPriceOfOrderItem(ddlBillingProfile, ddlPromo, ddlPaymentMethod, lblPrice, lblPromoFigure, lblExtPrice, txtPrice, txtPromoFigure, txtPromoType, txtExtPrice, lblRiderReward, ddlEquipmnetType, ddlPickUpLocation);

                #endregion

                #endregion
            }
            else
            {
                #region Bind Label's of Selected Control			

                // The accessory name is written only when an accessory is chosen; with ID 0 the
                // literal keeps its template text.
                if (customerOrderItemList.AccessoryTypeID > 0)
                {
                    (lvItem.FindControl("ltrAccessoryTypeName") as Literal).Text = customerOrderItemList.AccessoryTypeName;
                }

                // Operator, occupant, notes link and sign-on-file are filled only for items with
                // an operator. The occupant name is blank when OccupantID is 0, while the ID label
                // still shows "0".
                if (customerOrderItemList.OperatorID != 0)
                {
                    (lvItem.FindControl("lblOccupantID") as Label).Text = Convert.ToString(customerOrderItemList.OccupantID);
                    (lvItem.FindControl("ltrOccupantName") as Literal).Text = (customerOrderItemList.OccupantID == 0 ? string.Empty : customerOrderItemList.OccupantName);
                    (lvItem.FindControl("lblOperatorID") as Label).Text = customerOrderItemList.OperatorID.ToString();
                    (lvItem.FindControl("ltrOperatorName") as Literal).Text = customerOrderItemList.OperatorName;
                    (lvItem.FindControl("lnkOperatorNote") as HtmlAnchor).HRef = "CustomerAndOperatorNotes.aspx?forcustomer=no&id=" + customerOrderItemList.OperatorID.ToString();
                    (lvItem.FindControl("ltrIsSignOnFile") as Literal).Text = customerOrderItemList.IsSignOnFile ? "Yes" : "No";
                }

                (lvItem.FindControl("ltrArrivalDate") as Literal).Text = customerOrderItemList.ArrivalDate.ToString("MM/dd/yyyy");
                (lvItem.FindControl("ltrArrivalTime") as Literal).Text = customerOrderItemList.ArrivalDate.ToString("hh:mm tt").ToLower();

                (lvItem.FindControl("ltrDepartureDate") as Literal).Text = customerOrderItemList.DepartureDate.ToString("MM/dd/yyyy");
                (lvItem.FindControl("ltrDepartureTime") as Literal).Text = customerOrderItemList.DepartureDate.ToString("hh:mm tt").ToLower();

                (lvItem.FindControl("ltrPrice") as Literal).Text = "$" + customerOrderItemList.Price;

                // Prices use decimal's default text, e.g. 25.50m gives "$25.50". Promotion
                // literals are filled only when PromotionID is above 0; otherwise they keep
                // template text.
                if (customerOrderItemList.PromotionID > 0)
                {
                    (lvItem.FindControl("ltrPromotionName") as Literal).Text = customerOrderItemList.PromotionName;
                    // PromotionType true means a flat amount and false a percentage: figure 10
                    // shows "$10" or "10%".
                    if (customerOrderItemList.PromotionType == true)
                    {
                        (lvItem.FindControl("ltrPromotionFigure") as Literal).Text = "$" + customerOrderItemList.PromotionFigure;
                    }
                    else
                    {
                        (lvItem.FindControl("ltrPromotionFigure") as Literal).Text = customerOrderItemList.PromotionFigure + "%";
                    }
                }

                (lvItem.FindControl("ltrExtPrice") as Literal).Text = "$" + customerOrderItemList.ExtPrice;
                #endregion
            }
            // For a billed order, edit and delete buttons are hidden on every data row in both
            // branches; both must be found or neither is hidden.
            if(IsBilledOrder == true)
            {
                ImageButton imgbtn_Edit = (ImageButton)e.Item.FindControl("imgbtnEdit");
                ImageButton imgbtn_Delete = (ImageButton)e.Item.FindControl("imgbtnDelete");
                if (imgbtn_Edit != null && imgbtn_Delete != null)
                {
                    imgbtn_Edit.Visible = false;
                    imgbtn_Delete.Visible = false;
                }
            }
        }
        /// <summary>
        /// Returns true only when the page-level ddlPickUpLocation selection and devicetypeid are
        /// both non-zero and locationid matches an entry, flagged IsShippingAddress, in the list
        /// GetCustomerPickupLocationByDestination returns. E.g. devicetypeid 0 returns false with
        /// no lookup.
        /// </summary>
        private bool ValidationCheck(int devicetypeid, int locationid)
        {
            bool IsPickupLocationValidate = false;

            if (Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value) != 0 && Convert.ToInt32(devicetypeid) != 0)
            {
                var csp = GetCustomerPickupLocationByDestination(Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value), Convert.ToInt32(devicetypeid));

                foreach (var item in csp.listCustomerPickupLocation.ToList())
                {
                    if (item.CustomerPickupLocationID == Convert.ToInt32(locationid))
                    {
                        if (item.IsShippingAddress == true)
                        {
                            IsPickupLocationValidate = true;
                            break;
                        }
                    }
                }
            }
            return IsPickupLocationValidate;
        }
        /// <summary>
        /// lvEquipmentOrder_ItemInserting event used for insert values to order item list 
        /// and generate temp order id and add their on order item.
        /// </summary>
        /// <param name="sender">Object of sender.</param>
        /// <param name="e">Object for ListView event.</param>
        protected void lvEquipmentOrder_ItemInserting(object sender, ListViewInsertEventArgs e)
        {
            // Both values are parsed with Convert.ToInt32, which throws FormatException on an
            // empty or non-numeric selected value.
            int DeviceTypeid = Convert.ToInt32((e.Item.FindControl("ddlEquipTypeInsert") as DropDownList).SelectedValue);
            int LocationID = Convert.ToInt32((e.Item.FindControl("ddlPickupLocationInsert") as DropDownList).SelectedValue);
            ValidationCheck(DeviceTypeid, LocationID);

            #region Variable declare

            // The pending items live in ViewState; the new item is appended to this same list
            // object, so the change is saved with the page's ViewState without writing the key
            // again.
            List<CustomerOrderItem> customerOrderItemList = ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            CustomerOrderItem customerOrderItem = new CustomerOrderItem();
            BillingProfileEntity billingProlile = new BillingProfileEntity();
            BillingProfileDetailEntity billingProlileDetail = new BillingProfileDetailEntity();
            LANVOLIO.DAL.BillingProfileDetails profileDetail = new LANVOLIO.DAL.BillingProfileDetails();
            TextBox txtArrivalDate;
            TextBox txtArrivalTime;
            TextBox txtDepartureDate;
            TextBox txtDepartureTime;


            #endregion



            // ID 0 marks the item as not yet stored, and the new Guid gives each unsaved item a
            // distinct value while all of them share ID 0.
            customerOrderItem.CustomerOrderItemID = 0;
            customerOrderItem.CustomerOrderRandomID = Guid.NewGuid();
            customerOrderItem.BillingProfileID = Convert.ToInt32((e.Item.FindControl("ddlBillingProfileInsert") as DropDownList).SelectedValue);
            customerOrderItem.BillingProfileName = (e.Item.FindControl("ddlBillingProfileInsert") as DropDownList).SelectedItem.Text;
            // The bonus flag starts false and becomes true only when a detail is found for the
            // profile, equipment type and page-level ddlPickUpLocation, and its type is Bonus.
            customerOrderItem.IsBonusBillingProfile = false;

            profileDetail = billingProlileDetail.GetBillingProfileDetailByIDAndDeviceTypeAndLocation(Convert.ToInt32(customerOrderItem.BillingProfileID), Convert.ToInt32((e.Item.FindControl("ddlEquipTypeInsert") as DropDownList).SelectedValue), Convert.ToInt32(ddlPickUpLocation.SelectedValue));

            if (profileDetail != null && profileDetail.BillingProfileType == (int)EnumHelper.BillingProfileType.Bonus)
            {
                customerOrderItem.IsBonusBillingProfile = true;
            }

            customerOrderItem.DeviceTypeID = Convert.ToInt32((e.Item.FindControl("ddlEquipTypeInsert") as DropDownList).SelectedValue);
            customerOrderItem.DeviceTypeName = (e.Item.FindControl("ddlEquipTypeInsert") as DropDownList).SelectedItem.Text;

            customerOrderItem.AccessoryTypeID = Convert.ToInt32((e.Item.FindControl("ddlAccessoryTypeInsert") as DropDownList).SelectedValue);
            customerOrderItem.AccessoryTypeName = (e.Item.FindControl("ddlAccessoryTypeInsert") as DropDownList).SelectedItem.Text;
            // StyleName holds the style dropdown's value, the same value the edit bind selects by.
            customerOrderItem.StyleName = (e.Item.FindControl("ddlStyleInsert") as DropDownList).SelectedValue;
            customerOrderItem.OperatorID = Convert.ToInt32((e.Item.FindControl("ddlOperatorNameInsert") as DropDownList).SelectedValue);
            customerOrderItem.OccupantID = Convert.ToInt32((e.Item.FindControl("ddlOccupantNameInsert") as DropDownList).SelectedValue);
            customerOrderItem.OperatorName = (e.Item.FindControl("ddlOperatorNameInsert") as DropDownList).SelectedItem.Text;
            customerOrderItem.OccupantName = (e.Item.FindControl("ddlOccupantNameInsert") as DropDownList).SelectedItem.Text;
            // Reward points are parsed from the label's text; an empty label makes
            // Convert.ToDecimal throw FormatException.
            customerOrderItem.RiderRewardPoint = Convert.ToDecimal((e.Item.FindControl("lblRiderRewardsInsert") as Label).Text);

            // Set only when the hidden box has text such as "True" or "false"; otherwise the new
            // item keeps the value a new CustomerOrderItem starts with.
            if (!string.IsNullOrEmpty((e.Item.FindControl("txtIsSignOnFileInsert") as TextBox).Text))
            {
                customerOrderItem.IsSignOnFile = Convert.ToBoolean((e.Item.FindControl("txtIsSignOnFileInsert") as TextBox).Text);
            }
            // Arrival Date and Time Combine
            txtArrivalDate = e.Item.FindControl("txtArrivalDateInsert") as TextBox;
            txtArrivalTime = e.Item.FindControl("txtArrivalTimeInsert") as TextBox;
            // Arrival is set only when both date and time are filled; the departure block below
            // follows the same rule.
            if (!string.IsNullOrEmpty(txtArrivalDate.Text) && !string.IsNullOrEmpty(txtArrivalTime.Text))
            {
                customerOrderItem.ArrivalDate = CommonHelper.GetCombineDatetime(txtArrivalDate.Text.Trim(), txtArrivalTime.Text.Trim());
            }

            // Departure Date and Time Combine
            txtDepartureDate = e.Item.FindControl("txtDepartureDateInsert") as TextBox;
            txtDepartureTime = e.Item.FindControl("txtDepartureTimeInsert") as TextBox;
            if (!string.IsNullOrEmpty(txtDepartureDate.Text) && !string.IsNullOrEmpty(txtDepartureTime.Text))
            {
                customerOrderItem.DepartureDate = CommonHelper.GetCombineDatetime(txtDepartureDate.Text.Trim(), txtDepartureTime.Text.Trim());
            }

            // Price and, further down, ExtPrice are parsed as decimals from the insert row's text
            // boxes; non-numeric text throws FormatException.
            customerOrderItem.Price = Convert.ToDecimal((e.Item.FindControl("txtPriceInsert") as TextBox).Text);
            customerOrderItem.PromotionID = Convert.ToInt32((e.Item.FindControl("ddlPromosInsert") as DropDownList).SelectedValue);

            if (customerOrderItem.PromotionID > 0)
            {
                customerOrderItem.PromotionName = (e.Item.FindControl("ddlPromosInsert") as DropDownList).SelectedItem.Text;
                // The figure must be whole-number text, as Convert.ToInt32("10.5") throws
                // FormatException. The type text parses to a bool, where true is the flat "$" form
                // shown in read-only rows.
                customerOrderItem.PromotionFigure = Convert.ToInt32((e.Item.FindControl("txtPromoFigureInsert") as TextBox).Text);
                customerOrderItem.PromotionType = Convert.ToBoolean((e.Item.FindControl("txtPromoTypeInsert") as TextBox).Text);
            }
            else
            {
                // Without a promotion the three fields are reset explicitly to an empty name,
                // figure 0 and the percentage type.
                customerOrderItem.PromotionName = "";
                customerOrderItem.PromotionFigure = 0;
                customerOrderItem.PromotionType = false;
            }

            customerOrderItem.ExtPrice = Convert.ToDecimal((e.Item.FindControl("txtExtPriceInsert") as TextBox).Text);
            customerOrderItem.PaymentMethodID = Convert.ToInt32((e.Item.FindControl("ddlPaymentMethodInsert") as DropDownList).SelectedValue);
            customerOrderItem.PaymentMethodName = (e.Item.FindControl("ddlPaymentMethodInsert") as DropDownList).SelectedItem.Text;
            customerOrderItem.PickupLocationID = Convert.ToInt32((e.Item.FindControl("ddlPickupLocationInsert") as DropDownList).SelectedValue);
            customerOrderItem.PickupLocationName = (e.Item.FindControl("ddlPickupLocationInsert") as DropDownList).SelectedItem.Text;
            customerOrderItem.Note = (e.Item.FindControl("txtNotesInsert") as TextBox).Text.Trim();
            // This shipping flag comes from the pickup location record itself, looked up by
            // LocationID; an unknown ID counts as not shipping.
            CustomerPickupLocationEntity cPickupLocation = new CustomerPickupLocationEntity();

            LANVOLIO.DAL.CustomerPickupLocation CPickupLocation = cPickupLocation.GetCustomerPickupLocationByID(Convert.ToInt64(LocationID));
            if (CPickupLocation != null)
            {
                customerOrderItem.IsShippingAddress = Convert.ToBoolean(CPickupLocation.IsShippingAddress);
            }
            else
            {
                customerOrderItem.IsShippingAddress = false;
            }

            customerOrderItem.ShippingAddressLine1 = (e.Item.FindControl("txtPickupLocationAddress1Insert") as TextBox).Text;
            customerOrderItem.ShippingAddressLine2 = (e.Item.FindControl("txtPickupLocationAddress2Insert") as TextBox).Text;
            customerOrderItem.ShippingCity = (e.Item.FindControl("txtCityInsert") as TextBox).Text;
            customerOrderItem.ShippingZipcode = (e.Item.FindControl("txtZipCodeInsert") as TextBox).Text;
            customerOrderItem.ShippingDeliveryNote = (e.Item.FindControl("txtdeliveryNoteInsert") as TextBox).Text;
            // Each item keeps only one kind of destination: a shipping item loses its pickup
            // location name, a non-shipping item loses every shipping field, state included.
            if (customerOrderItem.IsShippingAddress)
            {
                customerOrderItem.PickupLocationName = string.Empty;
            }
            else
            {
                customerOrderItem.ShippingAddressLine1 = string.Empty;
                customerOrderItem.ShippingAddressLine2 = string.Empty;
                customerOrderItem.ShippingCity = string.Empty;
                customerOrderItem.ShippingZipcode = string.Empty;
                customerOrderItem.ShippingDeliveryNote = string.Empty;
                customerOrderItem.ShippingStateName = string.Empty;
                customerOrderItem.ShippingStateID = null;
            }

            // A shipping item needs a real state; the "Select State" entry has ID 0, so choosing
            // it shows an error and returns before the item is added, leaving the list, insert row
            // and binding as they were.
            if (customerOrderItem.IsShippingAddress == true)
            {
                if (Convert.ToInt32((e.Item.FindControl("ddlStatePickupLocationInsert") as DropDownList).SelectedValue) <= 0)
                {
                    CommonHelper.ShowMessage(MessageType.Error, "Please select state in pick-up location", divMsg, lblMsg);
                    return;
                }
            }

            // State ID and name are kept only when this second test, against the list for the
            // page-level ddlPickUpLocation and equipment type, also finds the location flagged
            // shipping; otherwise both are cleared even if the record lookup above said shipping.
            bool IsPickupLocationValidate = false;
            if (Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value) != 0 && customerOrderItem.DeviceTypeID != 0)
            {
                var customerPickupLocation = GetCustomerPickupLocationByDestination(Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value), customerOrderItem.DeviceTypeID);

                foreach (var item in customerPickupLocation.listCustomerPickupLocation.ToList())
                {
                    if (item.CustomerPickupLocationID == customerOrderItem.PickupLocationID)
                    {
                        if (item.IsShippingAddress == true)
                        {
                            IsPickupLocationValidate = true;
                            break;
                        }
                    }
                }
            }
            if (IsPickupLocationValidate == true)
            {
                // This state value was checked above to be positive whenever the location record
                // says shipping.
                customerOrderItem.ShippingStateID = Convert.ToInt32((e.Item.FindControl("ddlStatePickupLocationInsert") as DropDownList).SelectedValue);
                StateEntity bo = new StateEntity();
                LANVOLIO.DAL.State state = new LANVOLIO.DAL.State();
                // The name is looked up by ID; when no state is found it is left unset.
                state = bo.GetStateByID(Convert.ToInt32(customerOrderItem.ShippingStateID));
                if (state != null)
                {
                    customerOrderItem.ShippingStateName = state.StateName;
                }
            }
            else
            {
                customerOrderItem.ShippingStateName = "";
                customerOrderItem.ShippingStateID = null;
            }
            customerOrderItemList.Add(customerOrderItem);

            // The insert row is closed before the list rebinds so the new item shows as a data
            // row; BindOperatorWithAssociatedCompany runs after the rebind.
            CancelAddNew();
            BindCustomerOrderEquipmentData();

            BindOperatorWithAssociatedCompany();
        }
        protected void lvEquipmentOrder_ItemCreated(object sender, ListViewItemEventArgs e)
        {
            // Only the insert row placed as the last item is filled; other item types and
            // positions are left untouched.
            if (e.Item.ItemType == ListViewItemType.InsertItem)
            {
                if (lvEquipmentOrder.InsertItemPosition == InsertItemPosition.LastItem)
                {
                    // Equipment types are bound first; billing profiles and pickup locations are
                    // then bound for its initially selected value.
                    DropDownList ddlEquipTypeInsert = e.Item.FindControl("ddlEquipTypeInsert") as DropDownList;
                    BindDeviceType(ddlEquipTypeInsert);

                    DropDownList ddlBillingProfileInsert = e.Item.FindControl("ddlBillingProfileInsert") as DropDownList;
                    BindRateInformation(ddlBillingProfileInsert, Convert.ToInt32(ddlEquipTypeInsert.SelectedValue));

                    DropDownList ddlAccessoryTypeInsert = e.Item.FindControl("ddlAccessoryTypeInsert") as DropDownList;
                    BindAccessoryType(ddlAccessoryTypeInsert, ddlEquipTypeInsert);

                    DropDownList ddlStatePickupLocationInsert = e.Item.FindControl("ddlStatePickupLocationInsert") as DropDownList;
                    BindStatePickuplocation(ddlStatePickupLocationInsert);

                    DropDownList ddlStyleInsert = e.Item.FindControl("ddlStyleInsert") as DropDownList;
                    // Style gets device type 0 and operator and occupant get empty strings, where
                    // the edit row passes the stored item's IDs.
                    BindDeviceStyle(ddlStyleInsert, 0);

                    DropDownList ddlOperatorNameInsert = e.Item.FindControl("ddlOperatorNameInsert") as DropDownList;
                    BindOperator(ddlOperatorNameInsert, string.Empty, string.Empty);

                    DropDownList ddlOccupantNameInsert = e.Item.FindControl("ddlOccupantNameInsert") as DropDownList;
                    BindOccupant(ddlOccupantNameInsert, string.Empty, string.Empty);
                    // The occupant dropdown starts disabled; nothing in this file enables it
                    // again.
                    ddlOccupantNameInsert.Enabled = false;

                    DropDownList ddlPromosInsert = e.Item.FindControl("ddlPromosInsert") as DropDownList;
                    BindPromotion(ddlPromosInsert);

                    DropDownList ddlPaymentMethodInsert = e.Item.FindControl("ddlPaymentMethodInsert") as DropDownList;
                    BindPaymentMethod(ddlPaymentMethodInsert);

                    DropDownList ddlPickupLocationInsert = e.Item.FindControl("ddlPickupLocationInsert") as DropDownList;
                    BindPickupLocation(ddlPickupLocationInsert, Convert.ToInt32(ddlEquipTypeInsert.SelectedValue));

                    HyperLink hypAddNewOperatorInsert = e.Item.FindControl("hypAddNewOperatorInsert") as HyperLink;
                    hypAddNewOperatorInsert.NavigateUrl = "AddOperator.aspx?cid=" + Convert.ToString(ViewState["CustomerID"]);

                    HyperLink hypAddNewOccupantInsert = e.Item.FindControl("hypAddNewOccupantInsert") as HyperLink;
                    hypAddNewOccupantInsert.NavigateUrl = "AddNewOccupant.aspx?opid=" + Convert.ToString((ddlOperatorNameInsert.SelectedValue));
                    // The add-occupant link is shown only when an operator is selected, meaning a
                    // value that is neither empty nor "0", and its URL carries that value.
                    hypAddNewOccupantInsert.Visible = (string.IsNullOrEmpty(ddlOperatorNameInsert.SelectedValue) || ddlOperatorNameInsert.SelectedValue == "0" ? false : true);
                }
            }
        }
        /// <summary>
        /// Clears the dropdown, then binds all states behind a "Select State" entry with ID 0, the
        /// value ItemInserting rejects for shipping items. The Count check sees that added entry,
        /// so binding happens whenever GetAllState returns a list. Used for the edit row.
        /// </summary>
        private void BindStatePickupLocationEdit(DropDownList ddlPickupLocationEdit)
        {
            ddlPickupLocationEdit.Items.Clear();
            List<LANVOLIO.DAL.State> stateList = new StateEntity().GetAllState();
            stateList.Insert(0, new LANVOLIO.DAL.State { ID = 0, StateName = "Select State" });

            if (stateList != null && stateList.Count > 0)
            {
                ddlPickupLocationEdit.DataSource = stateList;
                ddlPickupLocationEdit.DataTextField = "StateName";
                ddlPickupLocationEdit.DataValueField = "ID";
                ddlPickupLocationEdit.DataBind();
            }
        }
        /// <summary>
        /// Same binding as BindStatePickupLocationEdit, used for the insert row.
        /// </summary>
        private void BindStatePickuplocation(DropDownList ddlStatePickupLocation)
        {
            ddlStatePickupLocation.Items.Clear();
            List<LANVOLIO.DAL.State> stateList = new StateEntity().GetAllState();
            stateList.Insert(0, new LANVOLIO.DAL.State { ID = 0, StateName = "Select State" });

            if (stateList != null && stateList.Count > 0)
            {
                ddlStatePickupLocation.DataSource = stateList;
                ddlStatePickupLocation.DataTextField = "StateName";
                ddlStatePickupLocation.DataValueField = "ID";
                ddlStatePickupLocation.DataBind();
            }
        }
        /// <summary>
        /// lvEquipmentOrder_ItemEditing event used to edit item from order items.
        /// </summary>
        /// <param name="sender">Object of sender</param>
        /// <param name="e">Object for ListView event.</param>
        protected void lvEquipmentOrder_ItemEditing(object sender, ListViewEditEventArgs e)
        {
            // Any open insert row is closed first; setting EditIndex and rebinding then sends this
            // row through the edit branch of lvEquipmentOrder_ItemDataBound.
            CancelAddNew();
            lvEquipmentOrder.EditIndex = e.NewEditIndex;
            BindCustomerOrderEquipmentData();

            // EditItem exists only after the rebind, so these changes must follow it. They
            // override what ItemDataBound set: operator and occupant are locked and both add links
            // are hidden, even when the item has an operator.
            DropDownList ddlOperatorEdit = lvEquipmentOrder.EditItem.FindControl("ddlOperatorNameEdit") as DropDownList;
            if (ddlOperatorEdit != null)
            {
                ddlOperatorEdit.Enabled = false;
            }

            HyperLink hypAddNewOperatorEdit = lvEquipmentOrder.EditItem.FindControl("hypAddNewOperatorEdit") as HyperLink;
            if (hypAddNewOperatorEdit != null)
            {
                hypAddNewOperatorEdit.Visible = false;
            }

            DropDownList ddlOccupantEdit = lvEquipmentOrder.EditItem.FindControl("ddlOccupantNameEdit") as DropDownList;
            if (ddlOccupantEdit != null)
            {
                ddlOccupantEdit.Enabled = false;
            }

            HyperLink hypAddNewOccupantEdit = lvEquipmentOrder.EditItem.FindControl("hypAddNewOccupantEdit") as HyperLink;
            if (hypAddNewOccupantEdit != null)
            {
                hypAddNewOccupantEdit.Visible = false;
            }

            // The submit panel is shown while a row is being edited.
            divSumbitOrderPanel.Visible = true;
        }
        #endregion
    }
}
