/*
 * Fills the order page's dropdowns and order-line rows, keeps the order lines in ViewState under
 * "customerOrderEquipmentItemList", and saves them with payment. The row lists depend on the
 * destination chosen in ddlPickUpLocation and on the row's equipment, and operator lists read the
 * customer ID kept in ViewState. SetCustomerOrderEquipmentData loads saved lines into ViewState
 * and rebinds lvEquipmentOrder, and PreFillExtensionData reads that stored list, so it must run
 * after loading. SaveCustomerOrderDetail saves the same list with its order, keeps the new order's
 * ID in ViewState so a resubmit after a failed payment reuses it, then charges card and cash. Each
 * bind method puts a "0" prompt at index 0, which the other methods read as nothing chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using LANVOLIO.BAL;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;

namespace LANVOLIO.UI
{
    public partial class AddCustomerOrder : System.Web.UI.Page
    {
        #region Page Dropdowns

        /// <summary>
        /// Destinations the logged user may work with; a super admin gets all of them.
        /// </summary>
        private void BindLocation()
        {
            // Clearing first keeps a rebind from appending to earlier items; the "0" prompt added
            // below is the value BindRateInformation checks before it lists rates.
            ddlPickUpLocation.Items.Clear();
            // Values are location IDs, which later code converts with Convert.ToInt32 to filter
            // rates and pick-up places.
            ddlPickUpLocation.DataSource = new LocationEntity().GetAllAccessibleRentalLocationByUserID(Authentication.GetLoggedUserID());
            ddlPickUpLocation.DataTextField = "LocationName";
            ddlPickUpLocation.DataValueField = "ID";
            ddlPickUpLocation.DataBind();
            ddlPickUpLocation.Items.Insert(0, new ListItem("Select Destination", "0"));
        }

        private void BindState()
        {
            StateEntity stateEntity = new StateEntity();
            List<State> states = stateEntity.GetAllState();
            // When no states come back, DataBind is skipped and the list holds only the prompt.
            if (states != null && states.Count > 0)
            {
                ddlState.DataSource = states;
                ddlState.DataTextField = "StateName";
                ddlState.DataValueField = "ID";
                ddlState.DataBind();
            }
            ddlState.Items.Insert(0, new ListItem("Select State", "0"));
        }

        /// <summary>
        /// The current year and the 20 after it.
        /// </summary>
        private void BindExpiryYear()
        {
            // For a current year Y the loop adds Y through Y+20 inclusive, which is 21 values.
            int year = DateTime.Now.Year;
            List<int> listYears = new List<int>();
            for (int i = year; i <= year + 20; i++)
            {
                listYears.Add(i);
            }
            ddlExpiryYear.DataSource = listYears;
            // No text or value field is set, so each item's text and value are both the year as a
            // string.
            ddlExpiryYear.DataBind();
            ddlExpiryYear.Items.Insert(0, new ListItem("Select Year", "0"));
        }

        #endregion

        #region Order Line Dropdowns

        /// <summary>
        /// Equipment the logged user may rent out.
        /// </summary>
        private void BindDeviceType(DropDownList ddlDeviceType)
        {
            ddlDeviceType.Items.Clear();
            // The list depends on whether the logged user is a driver or a super admin, and on the
            // user's ID.
            ddlDeviceType.DataSource = new DeviceTypeEntity().OperatorAccessibleDeviceList(Authentication.HasLoggedUserAsDriver(), Authentication.HasLoggedUserAsSuperAdmin(), Authentication.GetLoggedUserID());
            ddlDeviceType.DataTextField = "DeviceTypeName";
            ddlDeviceType.DataValueField = "ID";
            ddlDeviceType.DataBind();
            ddlDeviceType.Items.Insert(0, new ListItem("Select Equip", "0"));
        }

        /// <summary>
        /// Rates of the equipment at the order's destination. None are listed until both are
        /// chosen.
        /// </summary>
        private void BindRateInformation(DropDownList ddlBillingProfile, int deviceTypeID)
        {
            ddlBillingProfile.Items.Clear();
            // With no equipment (0) or the destination prompt still selected, only the "Select
            // Rate" prompt is left, so the rate list empties whenever either choice is cleared.
            if (deviceTypeID > 0 && ddlPickUpLocation.SelectedValue != "0")
            {
                ddlBillingProfile.DataSource = new BillingProfileEntity().GetRateInformationByDeviceTypeAndLocation(deviceTypeID, Convert.ToInt32(ddlPickUpLocation.SelectedValue));
                ddlBillingProfile.DataTextField = "ItemName";
                ddlBillingProfile.DataValueField = "ID";
                ddlBillingProfile.DataBind();
            }
            ddlBillingProfile.Items.Insert(0, new ListItem("Select Rate", "0"));
        }

        /// <summary>
        /// Accessories that go with the equipment chosen in the row.
        /// </summary>
        private void BindAccessoryType(DropDownList ddlAccessoryType, DropDownList ddlDeviceType)
        {
            ddlAccessoryType.Items.Clear();
            // Reads the equipment row's current selection, so the equipment must be selected
            // before this call; with the prompt selected, 0 is passed.
            ddlAccessoryType.DataSource = new AccessoryTypeEntity().OperatorAccessibleAccessoryTypeList(Convert.ToInt32(ddlDeviceType.SelectedValue));
            ddlAccessoryType.DataTextField = "AccessoryTypeName";
            ddlAccessoryType.DataValueField = "ID";
            ddlAccessoryType.DataBind();
            ddlAccessoryType.Items.Insert(0, new ListItem("Select Accessory", "0"));
        }

        private void BindDeviceStyle(DropDownList ddlDeviceStyle, int deviceTypeID)
        {
            ddlDeviceStyle.Items.Clear();
            // Styles are plain strings, so each item's text and value are the style name; this is
            // why a saved line without a style is given "0" to land on the prompt.
            List<string> deviceStyleList = new InventoryEntity().GetAllDeviceStyleByDeviceTypeID(deviceTypeID);
            if (deviceStyleList != null && deviceStyleList.Count > 0)
            {
                ddlDeviceStyle.DataSource = deviceStyleList;
                ddlDeviceStyle.DataBind();
            }
            ddlDeviceStyle.Items.Insert(0, new ListItem("Select Device Style", "0"));
        }

        /// <summary>
        /// Operators of the order's customer, keeping the given operator selected when listed.
        /// </summary>
        private void BindOperator(DropDownList ddlOperator, string operatorID, string deviceTypeID)
        {
            ddlOperator.Items.Clear();
            // The customer ID comes from ViewState; Convert.ToInt64 turns a missing entry into 0.
            foreach (Operator operatorData in new OperatorEntity().GetAllOperatorByCustomerID(Convert.ToInt64(ViewState["CustomerID"])))
            {
                ddlOperator.Items.Add(new ListItem(CommonHelper.SetNameInFormate(operatorData.FirstName, operatorData.MiddleName, operatorData.LastName), operatorData.ID.ToString()));
            }
            ddlOperator.Items.Insert(0, new ListItem("Select Operator", "0"));
            // The guard matters because setting SelectedValue to a value that is not in the list
            // throws; an unknown operator leaves the prompt selected.
            if (ddlOperator.Items.FindByValue(operatorID) != null)
            {
                ddlOperator.SelectedValue = operatorID;
            }
        }

        /// <summary>
        /// Occupants of the given operator, keeping the given occupant selected when listed. With no
        /// operator only the prompt is left.
        /// </summary>
        private void BindOccupant(DropDownList ddlOccupant, string occupantID, string operatorID)
        {
            ddlOccupant.Items.Clear();
            // An empty or "0" operator skips the lookup, so the list holds only the prompt.
            if (!string.IsNullOrEmpty(operatorID) && operatorID != "0")
            {
                foreach (Occupant occupant in new OccupantEntity().OccupantList(Convert.ToInt64(operatorID)))
                {
                    ddlOccupant.Items.Add(new ListItem(CommonHelper.SetNameInFormate(occupant.FirstName, occupant.MiddleName, occupant.LastName), occupant.ID.ToString()));
                }
            }
            ddlOccupant.Items.Insert(0, new ListItem("Select Occupant", "0"));
            if (ddlOccupant.Items.FindByValue(occupantID) != null)
            {
                ddlOccupant.SelectedValue = occupantID;
            }
        }

        /// <summary>
        /// Enabled promotions by code; the line keeps the code as its promotion name.
        /// </summary>
        private void BindPromotion(DropDownList ddlPromotion)
        {
            ddlPromotion.Items.Clear();
            ddlPromotion.DataSource = new PromotionEntity().GetAllEnablePromotion();
            // Items show the promotion code and carry the promotion ID as value.
            ddlPromotion.DataTextField = "PromotionCode";
            ddlPromotion.DataValueField = "ID";
            ddlPromotion.DataBind();
            ddlPromotion.Items.Insert(0, new ListItem("Select Promo", "0"));
        }

        /// <summary>
        /// Customer payment methods. Bonus day (4) is offered only while the row's rate is a
        /// bonus-day profile.
        /// </summary>
        private void BindPaymentMethod(DropDownList ddlPaymentMethod)
        {
            ddlPaymentMethod.Items.Clear();
            List<PaymentMethod> paymentMethodList = new PaymentMethodEntity().GetAllPaymentMethodForCustomer();
            // Only the exact string "yes" keeps method 4; a missing entry converts to an empty
            // string and drops it.
            if (Convert.ToString(ViewState["isBonusDayProfile"]) != "yes")
            {
                // Removes the entry whose ID is 4 from the fetched list before binding.
                paymentMethodList = paymentMethodList.Where(x => x.ID != 4).ToList();
            }
            ddlPaymentMethod.DataSource = paymentMethodList;
            ddlPaymentMethod.DataTextField = "PaymentMethodName";
            ddlPaymentMethod.DataValueField = "ID";
            ddlPaymentMethod.DataBind();
            ddlPaymentMethod.Items.Insert(0, new ListItem("Select Payment", "0"));
        }

        /// <summary>
        /// Pick-up places of the order's destination where the equipment is available.
        /// </summary>
        private void BindPickupLocation(DropDownList ddlCustomerPickupLocation, int deviceTypeID)
        {
            ddlCustomerPickupLocation.Items.Clear();
            // The destination value is read from the page dropdown, so with its prompt selected 0
            // is passed.
            ListCustomerPickupLocationResponse pickupLocationResponse = GetCustomerPickupLocationByDestination(Convert.ToInt32(ddlPickUpLocation.SelectedValue), deviceTypeID);
            // A null list leaves only the prompt; places whose IsAvailableOrNot is false are
            // skipped.
            if (pickupLocationResponse.listCustomerPickupLocation != null)
            {
                foreach (CustomerPickupLocationResponse pickupLocation in pickupLocationResponse.listCustomerPickupLocation.Where(x => x.IsAvailableOrNot))
                {
                    ddlCustomerPickupLocation.Items.Add(new ListItem(pickupLocation.CustomerPickuplocationName, pickupLocation.CustomerPickupLocationID.ToString()));
                }
            }
            ddlCustomerPickupLocation.Items.Insert(0, new ListItem("Select Pick-up Location", "0"));
        }

        #endregion

        #region Order Lines

        /// <summary>
        /// Binds the order lines kept in ViewState to the list.
        /// </summary>
        private void BindCustomerOrderEquipmentData()
        {
            // The as cast yields null when ViewState holds no list of that type.
            lvEquipmentOrder.DataSource = ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            lvEquipmentOrder.DataBind();
        }

        /// <summary>
        /// Loads the lines of a saved order and of its extensions into ViewState, each with its
        /// order's billing state, and binds them. Order ID 0 starts an empty list.
        /// </summary>
        private void SetCustomerOrderEquipmentData(long orderID)
        {
            // Starts empty, so an order ID of 0 or less stores and binds an empty list.
            List<CustomerOrderItem> customerOrderEquipmentItemList = new List<CustomerOrderItem>();
            if (orderID > 0)
            {
                EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
                CustomerPickupLocationEntity customerPickupLocationEntity = new CustomerPickupLocationEntity();
                // Each detail's own EquipmentOrderID becomes the line's OrderId, so lines of
                // extensions keep their own order ID, which the save step uses to leave them
                // untouched.
                foreach (EquipmentOrderDetail detail in new EquipmentOrderDetailEntity().GetEquipmentOrderListDetailByEquipmentOrderID(orderID))
                {
                    EquipmentOrder order = detail.EquipmentOrder;
                    // The pick-up place is fetched only for details that have one; shipping lines
                    // get an empty place name below even when an ID is set.
                    CustomerPickupLocation pickupLocation = detail.PickupLocationID == null ? null : customerPickupLocationEntity.GetCustomerPickupLocationByID((long)detail.PickupLocationID);
                    // CustomerOrderRandomID is a new Guid on every load, so it tells rows apart
                    // within this page but differs each time the order is loaded; nullable columns
                    // default to 0, false or an empty string.
                    customerOrderEquipmentItemList.Add(new CustomerOrderItem
                    {
                        OrderId = detail.EquipmentOrderID,
                        CustomerOrderItemID = detail.ID,
                        CustomerOrderRandomID = Guid.NewGuid(),
                        BillingProfileID = detail.BillingProfileID,
                        BillingProfileName = detail.BillingProfile.ItemName,
                        IsBonusBillingProfile = detail.IsBonusBillingProfile,
                        DeviceTypeID = detail.DeviceTypeID,
                        DeviceTypeName = detail.DeviceType.DeviceTypeName,
                        DeviceInventoryID = detail.DeviceInventoryID ?? 0,
                        AccessoryTypeID = detail.AccessoryTypeID ?? 0,
                        AccessoryTypeName = detail.AccessoryType != null ? detail.AccessoryType.AccessoryTypeName : string.Empty,
                        AccessoryInventoryID = detail.AccessoryInventoryID ?? 0,
                        // "0" is the style list's prompt, so a line without a style shows it.
                        StyleName = detail.StyleName ?? "0",
                        OperatorID = detail.OperatorID,
                        OperatorName = CommonHelper.SetNameInFormate(detail.Operator.FirstName, detail.Operator.MiddleName, detail.Operator.LastName),
                        OccupantID = detail.OccupantID ?? 0,
                        OccupantName = detail.Occupant != null ? CommonHelper.SetNameInFormate(detail.Occupant.FirstName, detail.Occupant.MiddleName, detail.Occupant.LastName) : string.Empty,
                        IsSignOnFile = detail.IsSignOnFile ?? false,
                        RiderRewardPoint = detail.RiderRewardPoint,
                        ArrivalDate = detail.ArrivalDate,
                        DepartureDate = detail.DepartureDate,
                        Price = detail.Price,
                        PromotionID = detail.PromotionID ?? 0,
                        PromotionName = detail.PromotionCode,
                        PromotionType = detail.PromotionType ?? false,
                        PromotionFigure = detail.PromotionFigure ?? 0,
                        ExtPrice = detail.ExtPrice,
                        PaymentMethodID = detail.PaymentMethodID,
                        PaymentMethodName = detail.PaymentMethod.PaymentMethodName,
                        Note = detail.Note,
                        PickupLocationID = detail.PickupLocationID ?? 0,
                        PickupLocationName = pickupLocation != null && !detail.IsShippingAddress ? pickupLocation.CustomerPickupLocationName : string.Empty,
                        IsShippingAddress = detail.IsShippingAddress,
                        ShippingAddressLine1 = detail.ShipAddress1,
                        ShippingAddressLine2 = detail.ShipAddress2,
                        ShippingCity = detail.ShipCity,
                        ShippingDeliveryNote = detail.ShipDeliveryNotes,
                        ShippingStateID = detail.ShipStateID,
                        ShippingStateName = detail.ShippingStateName,
                        ShippingZipcode = detail.ShipZip,
                        IsPrimaryOrder = order.IsPrimaryOrder ?? false,
                        PrimaryOrderId = order.PrimaryOrderId ?? 0,
                        OriginalDepartureDate = detail.OriginalDepartureDate,
                        IsCreditBilled = order.IsCreditBilled,
                        IsCashBilled = order.IsCashBilled,
                        CashTotal = order.CashTotal,
                        CreditTotal = order.CreditTotal,
                        OrderIdWithExtension = equipmentOrderEntity.GetOrderIDWithPrefix(order.ID),
                        percentageOff = order.PercentageOff,
                        IsDelete = detail.IsDeleted
                    });
                }
            }
            // Kept in ViewState so the list survives postbacks; anything stored there must be
            // serializable.
            ViewState["customerOrderEquipmentItemList"] = customerOrderEquipmentItemList;
            BindCustomerOrderEquipmentData();
            // Runs after the list is bound, so it works on the freshly bound rows.
            BindOperatorWithAssociatedCompany();
        }

        /// <summary>
        /// Opens the new line of an order extension with the order's last line's equipment, style,
        /// accessory, operator, occupant and pick-up place, arriving when that line departs. The
        /// rate, departure and payment are left to the user.
        /// </summary>
        private void PreFillExtensionData(long orderID)
        {
            // Depends on SetCustomerOrderEquipmentData having already stored the list for this
            // order.
            List<CustomerOrderItem> customerOrderEquipmentItemList = ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            // Takes lines of the order itself or of its extensions and keeps the one departing
            // last; with lines departing on day 3 and day 7, the day 7 line is picked and the new
            // line arrives on day 7.
            CustomerOrderItem lastItem = customerOrderEquipmentItemList.Where(x => x.OrderId == orderID || x.PrimaryOrderId == orderID).OrderBy(x => x.DepartureDate).LastOrDefault();
            if (lastItem == null)
            {
                // With no matching line nothing is pre-filled and the page is not switched to an
                // extension.
                return;
            }

            // SaveCustomerOrderDetail treats any text other than "no", compared
            // case-insensitively, as an extension.
            IsOrderExtension.Text = "yes";
            // Invoking the add-row handler must come before InsertItem is read, since the controls
            // below are looked up in that row.
            btnAddAnotherOperator_Click(btnAddAnotherOperator, EventArgs.Empty);

            ListViewItem row = lvEquipmentOrder.InsertItem;
            DropDownList ddlEquipTypeInsert = row.FindControl("ddlEquipTypeInsert") as DropDownList;
            DropDownList ddlAccessoryTypeInsert = row.FindControl("ddlAccessoryTypeInsert") as DropDownList;
            DropDownList ddlStyleInsert = row.FindControl("ddlStyleInsert") as DropDownList;
            DropDownList ddlOperatorNameInsert = row.FindControl("ddlOperatorNameInsert") as DropDownList;
            DropDownList ddlPickupLocationInsert = row.FindControl("ddlPickupLocationInsert") as DropDownList;

            // Equipment is selected first because BindAccessoryType reads this dropdown's selected
            // value; if the equipment is no longer offered, the prompt stays and accessories are
            // listed for 0.
            if (ddlEquipTypeInsert.Items.FindByValue(lastItem.DeviceTypeID.ToString()) != null)
            {
                ddlEquipTypeInsert.SelectedValue = lastItem.DeviceTypeID.ToString();
            }
            // Rates are listed for the last line's equipment but left on the prompt, so the user
            // has to choose one.
            BindRateInformation(row.FindControl("ddlBillingProfileInsert") as DropDownList, lastItem.DeviceTypeID);
            BindAccessoryType(ddlAccessoryTypeInsert, ddlEquipTypeInsert);
            if (ddlAccessoryTypeInsert.Items.FindByValue(lastItem.AccessoryTypeID.ToString()) != null)
            {
                ddlAccessoryTypeInsert.SelectedValue = lastItem.AccessoryTypeID.ToString();
            }
            // Styles are rebound before the saved style is matched, since the lookup needs the new
            // items.
            BindDeviceStyle(ddlStyleInsert, lastItem.DeviceTypeID);
            if (ddlStyleInsert.Items.FindByValue(lastItem.StyleName) != null)
            {
                ddlStyleInsert.SelectedValue = lastItem.StyleName;
            }
            // The saved operator is reselected inside BindOperator when it is still among the
            // customer's operators.
            BindOperator(ddlOperatorNameInsert, lastItem.OperatorID.ToString(), lastItem.DeviceTypeID.ToString());
            // Occupants are listed for the saved operator's ID, not the dropdown's value, so they
            // load even if that operator was not reselected.
            BindOccupant(row.FindControl("ddlOccupantNameInsert") as DropDownList, lastItem.OccupantID.ToString(), lastItem.OperatorID.ToString());
            BindPickupLocation(ddlPickupLocationInsert, lastItem.DeviceTypeID);
            if (ddlPickupLocationInsert.Items.FindByValue(lastItem.PickupLocationID.ToString()) != null)
            {
                ddlPickupLocationInsert.SelectedValue = lastItem.PickupLocationID.ToString();
            }

            // Runs after the operator and equipment are set, because it reads their selected
            // values together with the page destination; an unlisted operator passes "0".
            bool isSignOnFile = IsOperatorHasSignOnLocation(ddlOperatorNameInsert.SelectedValue, ddlPickUpLocation.SelectedValue, ddlEquipTypeInsert.SelectedValue);
            (row.FindControl("lblSigonFileInsert") as Label).Text = isSignOnFile ? "Yes" : "No";
            (row.FindControl("txtIsSignOnFileInsert") as TextBox).Text = isSignOnFile ? "True" : "False";
            (row.FindControl("txtArrivalDateInsert") as TextBox).Text = lastItem.DepartureDate.ToString("MM/dd/yyyy");
            (row.FindControl("txtArrivalTimeInsert") as TextBox).Text = lastItem.DepartureDate.ToString("hh:mm tt").ToLower();
        }

        #endregion

        #region Save Order

        /// <summary>
        /// Saves the order and its lines, then takes the payment: the card total by card and the
        /// cash total as cash, unless the customer is billed later. Card lines paid with a new card
        /// of someone other than the payor go on that card holder's own order first.
        /// </summary>
        private void SaveCustomerOrderDetail()
        {
            // The list built on this page; it is replaced below when card lines move to another
            // customer's order.
            List<CustomerOrderItem> customerOrderEquipmentItemList = ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;

            // An order without lines, or with a line still open in the list, is not saved.
            if (customerOrderEquipmentItemList == null || customerOrderEquipmentItemList.Count == 0 || lvEquipmentOrder.InsertItemPosition == InsertItemPosition.LastItem || lvEquipmentOrder.EditIndex != -1)
            {
                // The hidden flag is set to "1" together with the error message.
                hdnInCompleteOrder.Value = "1";
                CommonHelper.ShowMessage(MessageType.Error, "Please add the order items and save them before submitting the order", divMsg, lblMsg);
                return;
            }

            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            try
            {
                // Totals as the page shows them, with the discount typed in last.
                SetTotalOrderSumDetail();

                // The card path runs only when the new-card section is visible and the card total
                // is above zero; "$12.50" loses its "$" and converts to 12.50.
                if (divNewCreditCardSection.Visible && Convert.ToDecimal(ltrCreditTotal.Text.Replace("$", "")) > decimal.Zero)
                {
                    // The payor is the customer whose ID is in hdfCustomerID.
                    Customer payor = new CustomerEntity().GetCustomerByID(Convert.ToInt64(hdfCustomerID.Value));
                    string payorName = CommonHelper.SetNameInFormate(payor.FirstName, payor.MiddleName, payor.LastName);
                    string cardHolderName = CommonHelper.SetNameInFormate(txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), txtLastName.Text.Trim());
                    // Both names go through the same formatter and are compared as exact strings,
                    // so any difference in spelling, case or middle name counts as a different
                    // person.
                    if (payorName != cardHolderName)
                    {
                        // The list is not empty here, so this is true only when every line uses
                        // payment method 1.
                        bool isOnlyNewCreditCardOrder = customerOrderEquipmentItemList.All(x => x.PaymentMethodID == 1);
                        // Stops when the card holder's save returns true, or when every line was a
                        // card line and nothing is left for the payor; otherwise the remaining
                        // lines are saved below.
                        if (SaveNewCustomerOperatoerAndOrder(isOnlyNewCreditCardOrder, customerOrderEquipmentItemList) || isOnlyNewCreditCardOrder)
                        {
                            return;
                        }
                        // The payor keeps the other lines, and the totals no longer count the card lines.
                        customerOrderEquipmentItemList = customerOrderEquipmentItemList.Where(x => x.PaymentMethodID != 1).ToList();
                        // Storing the reduced list means a reload or resubmit no longer sees the
                        // card lines.
                        ViewState["customerOrderEquipmentItemList"] = customerOrderEquipmentItemList;
                        // Recomputed so the totals read below match the remaining lines.
                        SetTotalOrderSumDetail();
                    }
                }

                // An empty text also counts as an extension here, since only "no" means a primary
                // order.
                bool isOrderExtension = IsOrderExtension.Text.ToLower() != "no";
                EquipmentOrder equipmentOrder = null;
                // Editing a primary order reloads it; for an extension, equipmentOrderID is the
                // order being extended, so a new order is made instead.
                if (equipmentOrderID > 0 && !isOrderExtension)
                {
                    equipmentOrder = equipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);
                }
                else if (ViewState["NewEquipmentOrderID"] != null)
                {
                    // Saved already on an earlier submit whose payment failed.
                    equipmentOrder = equipmentOrderEntity.GetEquipmentOrderByID(Convert.ToInt64(ViewState["NewEquipmentOrderID"]));
                }

                // Reached for a new primary order, for a first extension save, or when a stored ID
                // no longer loads.
                if (equipmentOrder == null)
                {
                    equipmentOrder = equipmentOrderEntity.Create();
                    equipmentOrder.OrderPrefixID = (long)OrderPrefixSuffix.NuCashDealerOrder;
                    equipmentOrder.CreatedBy = Authentication.GetLoggedUserID();
                    // An extension is a new order that points at the order it extends.
                    equipmentOrder.IsPrimaryOrder = !isOrderExtension;
                    if (isOrderExtension)
                    {
                        // Links the new order to the one it extends; later, a billed extension
                        // uses this ID to move that order's departure.
                        equipmentOrder.PrimaryOrderId = equipmentOrderID;
                    }
                }
                else
                {
                    equipmentOrder.UpdatedBy = Authentication.GetLoggedUserID();
                }

                // Header fields are rewritten on every save, for new and reloaded orders alike.
                equipmentOrder.CustomerID = Convert.ToInt64(hdfCustomerID.Value);
                equipmentOrder.PickupLocationID = Convert.ToInt32(ddlPickUpLocation.SelectedValue);
                equipmentOrder.PickupLocationTaxRate = Convert.ToDecimal(hdfTaxRate.Value);
                equipmentOrder.IsAcceptBonusDayLocation = Convert.ToBoolean(hdfIsAcceptBonusDay.Value);
                equipmentOrder.IsRewardTurnOn = Convert.ToBoolean(hdnCustomerRewardTurn.Value);
                equipmentOrder.IsCompanyOrder = false;
                equipmentOrder.CompanyTaxRate = null;
                // An extension is never billed later, whatever the checkbox says.
                equipmentOrder.BillAtLaterDate = !isOrderExtension && chkBillCustomerLaterDate.Checked;
                // A blank field means 0; text that is not a whole number throws and lands in the
                // outer catch, which shows the error.
                equipmentOrder.PercentageOff = string.IsNullOrEmpty(txtPercentageOff.Text.Trim()) ? 0 : Convert.ToInt32(txtPercentageOff.Text.Trim());
                equipmentOrder.ReasonOfPercentageOff = txtReasonPercentageOff.Text.Trim();
                // Bounce-back and company fields are always reset for this page's orders.
                equipmentOrder.BounceBackOff = 0;
                // Totals are taken from the shown literals, recomputed above, not summed from the
                // lines again.
                equipmentOrder.CreditTotal = Convert.ToDecimal(ltrCreditTotal.Text.Replace("$", ""));
                equipmentOrder.CashTotal = Convert.ToDecimal(ltrCashTotal.Text.Replace("$", ""));
                equipmentOrder.IsExcludeDeliveryFee = chckExcludeOrderDeliveryFee.Checked;
                // PickupLocationID was set just above, so Value has a value here.
                Location location = new LocationEntity().GetByLocationID(equipmentOrder.PickupLocationID.Value);
                if (location != null && !chckExcludeOrderDeliveryFee.Checked)
                {
                    equipmentOrder.DeliveryFee = location.DeliveryFee;
                    // Tax is the fee times rate over 100, passed through GetDecimalValue and
                    // added: a fee of 10.00 at a rate of 8 gives 10.00 + 0.80 = 10.80 before any
                    // adjustment that helper makes.
                    equipmentOrder.DeliveryFeeWithTax = location.DeliveryFee + CommonLogic.GetDecimalValue(location.DeliveryFee * (equipmentOrder.PickupLocationTaxRate.Value / Convert.ToDecimal(100)));
                }
                else
                {
                    equipmentOrder.DeliveryFee = decimal.Zero;
                    equipmentOrder.DeliveryFeeWithTax = decimal.Zero;
                }

                // Lines of other orders shown here (the extensions of this order) stay as they are.
                List<EquipmentOrderDetail> equipmentOrderDetailList = new List<EquipmentOrderDetail>();
                // Used both to load existing details and to create new ones.
                EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                // Lines with OrderId 0 are new on this page; lines with another order's ID, such
                // as the primary order's lines when an extension is saved, are skipped.
                foreach (CustomerOrderItem item in customerOrderEquipmentItemList.Where(x => x.OrderId == 0 || x.OrderId == equipmentOrder.ID))
                {
                    // A line whose detail already exists updates it in place; otherwise a fresh
                    // detail is created.
                    EquipmentOrderDetail detail = equipmentOrderDetailEntity.GetEquipmentOrderDetailByID(item.CustomerOrderItemID) ?? equipmentOrderDetailEntity.Create();
                    detail.BillingProfileID = item.BillingProfileID;
                    detail.IsBonusBillingProfile = item.IsBonusBillingProfile;
                    detail.DeviceTypeID = item.DeviceTypeID;
                    // Optional IDs of 0 are stored as null, as are the occupant and promotion IDs
                    // below.
                    detail.AccessoryTypeID = item.AccessoryTypeID > 0 ? item.AccessoryTypeID : (int?)null;
                    detail.StyleName = item.StyleName;
                    detail.OperatorID = item.OperatorID;
                    detail.OccupantID = item.OccupantID > 0 ? item.OccupantID : (long?)null;
                    detail.IsSignOnFile = item.IsSignOnFile;
                    detail.ArrivalDate = item.ArrivalDate;
                    detail.DepartureDate = item.DepartureDate;
                    detail.Price = item.Price;
                    // Reward points are kept only when the destination accepts bonus days, read
                    // from the hidden field.
                    detail.RiderRewardPoint = Convert.ToBoolean(hdfIsAcceptBonusDay.Value) ? item.RiderRewardPoint : decimal.Zero;
                    // Without a promotion, its ID, code, type and figure are all stored as null
                    // together.
                    detail.PromotionID = item.PromotionID > 0 ? item.PromotionID : (int?)null;
                    detail.PromotionCode = item.PromotionID > 0 ? item.PromotionName : null;
                    detail.PromotionType = item.PromotionID > 0 ? item.PromotionType : (bool?)null;
                    detail.PromotionFigure = item.PromotionID > 0 ? item.PromotionFigure : (int?)null;
                    detail.ExtPrice = item.ExtPrice;
                    detail.PaymentMethodID = item.PaymentMethodID;
                    detail.Note = item.Note;
                    detail.PickupLocationID = item.PickupLocationID;
                    detail.IsShippingAddress = item.IsShippingAddress;
                    detail.ShipAddress1 = item.ShippingAddressLine1;
                    detail.ShipAddress2 = item.ShippingAddressLine2;
                    detail.ShipCity = item.ShippingCity;
                    detail.ShipStateID = item.ShippingStateID;
                    detail.ShippingStateName = item.ShippingStateName;
                    detail.ShipZip = item.ShippingZipcode;
                    detail.ShipDeliveryNotes = item.ShippingDeliveryNote;
                    equipmentOrderDetailList.Add(detail);
                }

                // Order and details are saved in one call, after which the order has its ID.
                equipmentOrderEntity.SaveOrderWithEquipmnetItem(equipmentOrder, equipmentOrderDetailList);
                // On a resubmit after a failed payment this ID is reloaded, so an extension
                // updates the same new order instead of creating another.
                ViewState["NewEquipmentOrderID"] = equipmentOrder.ID;

                try
                {
                    // The card is charged before cash, so if the card charge throws, the cash
                    // payment is not recorded.
                    if (!equipmentOrder.BillAtLaterDate)
                    {
                        // Each payment runs only when its total is above zero, so an order split
                        // between card and cash takes both.
                        if (equipmentOrder.CreditTotal > decimal.Zero)
                        {
                            AddCreditCardSettingAndMakePaymentByAuthorized(equipmentOrder.ID);
                        }
                        if (equipmentOrder.CashTotal > decimal.Zero)
                        {
                            CashPayment(equipmentOrder.ID);
                        }
                    }
                    else if (equipmentOrder.CreditTotal > decimal.Zero)
                    {
                        // Billed later: the card is only kept on the order for the later charge.
                        equipmentOrder.CapturePaymentProfileID = (divSelectPaymentOption.Visible && chkSelectPaymentOption.Checked) ? Convert.ToInt64(ddlExistingCard.SelectedValue) : CreateCustomerProfileAndPaymentProfile().ID;
                        // Saved again so the kept card reaches the stored order.
                        equipmentOrderEntity.Save(equipmentOrder);
                    }
                }
                catch (Exception ex)
                {
                    // The saved order stays on the page, declined, so the payment type can be changed.
                    SetCustomerOrderEquipmentData(equipmentOrder.ID);
                    // The inner catch handles only payment errors; the order and its lines were
                    // already saved above.
                    SetCustomerRewardsPoints(true);
                    // Flags the saved order as declined so the failed payment is recorded on it.
                    equipmentOrderEntity.MarkOrderAsDeclined(equipmentOrder.ID);
                    // The search section is hidden, so the customer cannot be changed while the
                    // saved order is on the page.
                    divSearchCustomer.Visible = false;
                    CommonHelper.ShowMessage(MessageType.Error, "Order saved successfully, but payment failed. <br />Error : " + ex.Message + (ex.InnerException != null ? "<br /> Inner Exception :" + ex.InnerException.Message : ""), divMsg, lblMsg);
                    // The hidden flag is set to "1" along with the error message.
                    hdnCCPaymentFailed.Value = "1";
                    return;
                }

                // A billed order sends the attestation mail and SMS; a billed extension moves the
                // primary order's departure.
                if (equipmentOrder.IsCreditBilled || equipmentOrder.IsCashBilled)
                {
                    // PrimaryOrderId is nullable; a null compares as false, so primary orders skip
                    // the update.
                    if (equipmentOrder.PrimaryOrderId > 0)
                    {
                        // Gets the saved details, whose departure dates the primary order's
                        // departure is moved to match.
                        equipmentOrderEntity.UpdatePrimaryOrderDepartureDate(equipmentOrder.PrimaryOrderId.Value, equipmentOrderDetailList);
                    }
                    // Runs for both billed primaries and billed extensions, after the departure
                    // update.
                    equipmentOrderEntity.MMSAttestationSigning(equipmentOrder.ID, (int)OrderType.Billed);
                }

                // Passing false ends the request without aborting the thread, so the catch below
                // does not receive a thread-abort exception.
                Response.Redirect("Default.aspx?status=scus", false);
            }
            catch (Exception ex)
            {
                // Catches errors from totals, saving and the card-holder split; payment errors are
                // caught by the inner handler first.
                CommonHelper.ShowMessage(MessageType.Error, "Error at save record : " + ex.Message, divMsg, lblMsg);
            }
        }

        #endregion

        /// <summary>
        /// Trace lines of the row handlers, written through the page's log4net logger.
        /// </summary>
        private void WriteLog(string message)
        {
            // Each message is written at Info level.
            Logger.Info(message);
        }
    }
}
