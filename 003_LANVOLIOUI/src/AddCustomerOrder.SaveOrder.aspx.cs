/*
 * Saves a new customer, one or more equipment orders and their detail rows, using the page's form
 * fields and the item list held in view state. It then either charges the card at once or stores a
 * payment profile to bill later. The customer is saved first, and hdfCustomerID is switched to the
 * new ID; the earlier value is kept in view state so that it can be put back. Orders are then
 * built in one of two ways: a split path gives each item its own order, and a single-order path
 * handles one item or an order extension. Detail rows are made only for items with payment method
 * 1, paired with their orders, and saved. A payment failure marks the order declined, shows a
 * message and returns true.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.UI;
using LANVOLIO.Utility;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;

namespace LANVOLIO.UI
{
    public partial class AddCustomerOrder : Page
    {
        /// <summary>
        /// isOnlyNewCreditCardOrder chooses how a successful save ends: a redirect to Default.aspx
        /// with status scus, or a reset of page state so another payment can follow.
        /// customerOrderEquipmentItemList supplies the detail rows, while the order headers are
        /// built from the list in view state. The method returns true whenever it has shown an
        /// error message, including from the outer catch, and false only when the save path
        /// finishes without one.
        /// </summary>
        private bool SaveNewCustomerOperatoerAndOrder(bool isOnlyNewCreditCardOrder, List<CustomerOrderItem> customerOrderEquipmentItemList)
        {
            // A fresh customer record is created on every call. The name, email and bill address
            // fields are copied from their text boxes after trimming.
            CustomerEntity customerEntity = new CustomerEntity();
            LANVOLIO.DAL.Customer customer = customerEntity.Create();
            customer.FirstName = this.txtFirstName.Text.Trim();
            customer.MiddleName = this.txtMiddleName.Text.Trim();
            customer.LastName = this.txtLastName.Text.Trim();
            customer.EmailAddress = this.txtEmailAddress.Text.Trim();
            // The cell number is set only when all three phone boxes have text. Lengths are
            // checked before trimming, so a box holding only spaces passes the check. Parts "555",
            // "123" and "4567" give "(555)123-4567".
            if (this.txtPhoneAreaCode.Text.Length > 0 && this.txtPhone1.Text.Length > 0 && this.txtPhone2.Text.Length > 0)
            {
                customer.CellNumber = "(" + this.txtPhoneAreaCode.Text.Trim() + ")" + this.txtPhone1.Text.Trim() + "-" + this.txtPhone2.Text.Trim();
            }
            customer.BillAddress1 = this.txtAddress1.Text.Trim();
            customer.BillAddress2 = this.txtAddress2.Text.Trim();
            customer.BillCity = this.txtCity.Text.Trim();
            customer.BillZip = this.txtZip.Text.Trim();
            // When the state dropdown panel is visible, the chosen state ID is stored. Otherwise
            // the free-text state and country are stored and BillStateID is cleared to null.
            if (this.dvState.Visible)
            {
                customer.BillStateID = Convert.ToInt32(this.ddlState.SelectedValue);
            }
            else
            {
                customer.OtherBillState = this.txtOtherState.Text.Trim();
                customer.OtherBillCountry = this.txtOtherCountry.Text.Trim();
                customer.BillStateID = null;
            }
            // The save has to come before the next two lines, because customer.ID is read right
            // after it.
            customerEntity.Save(customer);
            // The earlier customer ID is kept under CustomerIDForOtherPayment. The non-redirect
            // finishes and some failure paths copy it back into hdfCustomerID.
            this.ViewState["CustomerIDForOtherPayment"] = this.hdfCustomerID.Value;
            // From here on, every order reads its CustomerID from this hidden field, converted
            // through Int32 and then to long.
            this.hdfCustomerID.Value = Convert.ToString(customer.ID);
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            LANVOLIO.DAL.EquipmentOrder equipmentOrder = null;
            bool isNewOrder = false;
            // An existing order is loaded when the page has an equipmentOrderID and
            // IsOrderExtension reads "no" in any letter case. Otherwise, an order saved by an
            // earlier pass through this method is reused if its ID is in NewEquipmentOrderID.
            if (this.equipmentOrderID > 0L && this.IsOrderExtension.Text.ToLower() == "no")
            {
                equipmentOrder = equipmentOrderEntity.GetEquipmentOrderByID(this.equipmentOrderID);
            }
            else if (this.ViewState["NewEquipmentOrderID"] != null)
            {
                equipmentOrder = equipmentOrderEntity.GetEquipmentOrderByID((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
            }
            // Filled only by the split path below. Whether it ends up non-empty decides which save
            // branch runs later.
            List<LANVOLIO.DAL.EquipmentOrder> equipmentOrders = new List<LANVOLIO.DAL.EquipmentOrder>();
            // The view state list has to be present here. A null from the cast would make the
            // Where call on the next line throw.
            List<CustomerOrderItem> customerOrderItems = this.ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            // Keeps only pending items, meaning those whose OrderId is still 0.
            customerOrderItems = customerOrderItems.Where(x => x.OrderId == 0L).ToList();
            // When an existing non-extension order is being edited, the full list is used again.
            // That brings back items that already have orders, and the split path reloads those
            // orders.
            if (this.equipmentOrderID > 0L && this.IsOrderExtension.Text.ToLower() == "no")
            {
                customerOrderItems = this.ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            }
            // Split path: more than one item on a non-extension order gives one order per item.
            // For example, three items give three orders. One item, or any extension, goes to the
            // single-order path instead.
            if (customerOrderItems.Count > 1 && this.IsOrderExtension.Text.ToLower() == "no")
            {
                // Counts the items that reach the delivery-fee step. Only the first such item can
                // carry the fee; later ones are flagged IsExcludeDeliveryFee.
                int deliveryFeeOrderCount = 0;
                foreach (CustomerOrderItem customerOrderItem in customerOrderItems)
                {
                    bool isPickupLocationChanged = false;
                    // Reset for each item, so the new-order and existing-order steps below apply
                    // to that item alone.
                    isNewOrder = false;
                    LANVOLIO.DAL.EquipmentOrder itemOrder = new LANVOLIO.DAL.EquipmentOrder();
                    // An item with OrderId 0 gets a new primary order. Its customer, pickup
                    // location, tax rate, bonus-day and reward flags come from the form. The
                    // pickup counts as changed so that the delivery fee is applied.
                    if (customerOrderItem.OrderId == 0L)
                    {
                        isNewOrder = true;
                        itemOrder = new LANVOLIO.DAL.EquipmentOrder()
                        {
                            IsPrimaryOrder = true,
                            CustomerID = (long)Convert.ToInt32(this.hdfCustomerID.Value),
                            PickupLocationID = Convert.ToInt32(this.ddlPickUpLocation.SelectedValue),
                            PickupLocationTaxRate = Convert.ToDecimal(this.hdfTaxRate.Value),
                            IsAcceptBonusDayLocation = Convert.ToBoolean(this.hdfIsAcceptBonusDay.Value),
                            IsRewardTurnOn = Convert.ToBoolean(this.hdnCustomerRewardTurn.Value),
                            PercentageOff = 0,
                            BillAtLaterDate = this.chkBillCustomerLaterDate.Checked
                        };
                        isPickupLocationChanged = true;
                    }
                    else
                    {
                        // An already-saved item's order is reloaded. Its pickup location and tax
                        // rate are replaced only when the dropdown shows a different location.
                        itemOrder = (new EquipmentOrderEntity()).GetEquipmentOrderByID(customerOrderItem.OrderId);
                        int? pickupLocationID = itemOrder.PickupLocationID;
                        int selectedPickupLocationID = Convert.ToInt32(this.ddlPickUpLocation.SelectedValue);
                        // This compares an int? with an int, so a stored null location also counts
                        // as changed.
                        if (pickupLocationID != selectedPickupLocationID)
                        {
                            itemOrder.PickupLocationID = Convert.ToInt32(this.ddlPickUpLocation.SelectedValue);
                            itemOrder.PickupLocationTaxRate = Convert.ToDecimal(this.hdfTaxRate.Value);
                            isPickupLocationChanged = true;
                        }
                    }
                    // Every order built here is set to non-company, its company tax rate is
                    // cleared and its CashTotal is set to 0.
                    itemOrder.IsCompanyOrder = false;
                    itemOrder.CompanyTaxRate = null;
                    itemOrder.CashTotal = 0M;
                    decimal cashTotal = 0.0M;
                    decimal percentageOff = 0.0M;
                    // Each order's cash total is only its own item's ExtPrice, and only when that
                    // item uses payment method 1. Otherwise the total stays 0.
                    if (customerOrderItem.PaymentMethodID == 1)
                    {
                        cashTotal = cashTotal + customerOrderItem.ExtPrice;
                    }
                    // The prefix, creator, percentage discount, delivery-fee exclusion and reason
                    // are set only on new orders. An existing order's cash total is left without
                    // the discount.
                    if (isNewOrder)
                    {
                        itemOrder.OrderPrefixID = (long)Convert.ToInt32(OrderPrefixSuffix.NuCashDealerOrder);
                        itemOrder.CreatedBy = Authentication.GetLoggedUserID();
                        if (!string.IsNullOrEmpty(this.txtPercentageOff.Text.Trim()))
                        {
                            percentageOff = CommonLogic.GetDecimalValue(Convert.ToDecimal(this.txtPercentageOff.Text.Trim()));
                        }
                        if (percentageOff > 0M && cashTotal > 0M)
                        {
                            // With a cash total of 200 and 15 percent off: 200 - 15 × (200 / 100)
                            // = 170, which is then passed through CommonLogic.GetDecimalValue.
                            cashTotal = CommonLogic.GetDecimalValue(cashTotal - percentageOff * (cashTotal / Convert.ToDecimal(100)));
                        }
                        itemOrder.IsExcludeDeliveryFee = this.chckExcludeOrderDeliveryFee.Checked;
                        if (!string.IsNullOrEmpty(this.txtPercentageOff.Text))
                        {
                            // The stored percentage is an integer. Convert.ToInt32 on a decimal
                            // rounds to the nearest whole number, with ties going to the even one,
                            // so 12.5 is stored as 12.
                            itemOrder.PercentageOff = Convert.ToInt32(Convert.ToDecimal(this.txtPercentageOff.Text.Trim()));
                        }
                        itemOrder.BounceBackOff = 0;
                        itemOrder.ReasonOfPercentageOff = this.txtReasonPercentageOff.Text.Trim();
                    }
                    else
                    {
                        itemOrder.UpdatedBy = Authentication.GetLoggedUserID();
                    }
                    // The location is looked up from the selected pickup location. Its DeliveryFee
                    // is the base for the fee fields below.
                    LANVOLIO.DAL.Location location = (new LocationEntity()).GetByLocationID(Convert.ToInt32(this.ddlPickUpLocation.SelectedItem.Value));
                    // When the location is found and the fee is not excluded, only the first
                    // counted item gets the fee, and only if its pickup changed. Later items are
                    // flagged excluded, and their fee fields are left as they were.
                    if (location != null && !this.chckExcludeOrderDeliveryFee.Checked)
                    {
                        if (deliveryFeeOrderCount == 0)
                        {
                            if (isPickupLocationChanged)
                            {
                                itemOrder.DeliveryFee = location.DeliveryFee;
                                // With a fee of 10 and a tax rate of 8: 10 + GetDecimalValue(10 ×
                                // 0.08), which comes to 10.80 when the 0.8 is kept.
                                itemOrder.DeliveryFeeWithTax = location.DeliveryFee + CommonLogic.GetDecimalValue(location.DeliveryFee * (Convert.ToDecimal(this.hdfTaxRate.Value) / Convert.ToDecimal(100)));
                            }
                        }
                        else
                        {
                            itemOrder.IsExcludeDeliveryFee = true;
                        }
                        deliveryFeeOrderCount++;
                    }
                    else
                    {
                        // With no location, or with the exclude box ticked, both fee fields are
                        // zero.
                        itemOrder.DeliveryFeeWithTax = 0.0M;
                        itemOrder.DeliveryFee = 0.0M;
                    }
                    // The delivery fee is added only when there is a cash amount. Tax is then
                    // added to the sum. With cash 170, fee 10 and rate 8: 180 +
                    // GetDecimalValue(14.4).
                    itemOrder.CreditTotal = Convert.ToDecimal(cashTotal + (cashTotal > decimal.Zero ? itemOrder.DeliveryFee : 0M));
                    itemOrder.CreditTotal = itemOrder.CreditTotal + CommonLogic.GetDecimalValue(itemOrder.CreditTotal * (Convert.ToDecimal(this.hdfTaxRate.Value) / Convert.ToDecimal(100)));
                    // Orders are added in item order. They are matched to detail rows purely by
                    // position later on.
                    equipmentOrders.Add(itemOrder);
                }
            }
            else
            {
                // Single-order path. When no order was loaded above, a new one is created and
                // treated as new for the prefix and creator fields.
                if (equipmentOrder == null)
                {
                    equipmentOrder = equipmentOrderEntity.Create();
                    isNewOrder = true;
                }
                // Loaded by the page's equipmentOrderID. It is only used to link an extension to
                // its primary order.
                LANVOLIO.DAL.EquipmentOrder equipmentOrderByID = equipmentOrderEntity.GetEquipmentOrderByID(this.equipmentOrderID);
                // A non-extension order follows the bill-later checkbox and is marked primary. An
                // extension is always billed now, the checkbox is unticked, and the order is
                // linked to the primary order when that order exists.
                if (this.IsOrderExtension.Text.ToLower() == "no")
                {
                    equipmentOrder.BillAtLaterDate = this.chkBillCustomerLaterDate.Checked;
                    equipmentOrder.IsPrimaryOrder = true;
                }
                else
                {
                    equipmentOrder.BillAtLaterDate = false;
                    this.chkBillCustomerLaterDate.Checked = false;
                    equipmentOrder.IsPrimaryOrder = false;
                    if (equipmentOrderByID != null)
                    {
                        equipmentOrder.PrimaryOrderId = equipmentOrderByID.ID;
                    }
                }
                // Header fields are overwritten from the form every time, even on a loaded order.
                // PercentageOff is reset to 0 and filled in again further down when the text box
                // has a value.
                equipmentOrder.CustomerID = (long)Convert.ToInt32(this.hdfCustomerID.Value);
                equipmentOrder.PickupLocationID = Convert.ToInt32(this.ddlPickUpLocation.SelectedValue);
                equipmentOrder.PickupLocationTaxRate = Convert.ToDecimal(this.hdfTaxRate.Value);
                equipmentOrder.IsAcceptBonusDayLocation = Convert.ToBoolean(this.hdfIsAcceptBonusDay.Value);
                equipmentOrder.IsRewardTurnOn = Convert.ToBoolean(this.hdnCustomerRewardTurn.Value);
                equipmentOrder.PercentageOff = 0;
                equipmentOrder.IsCompanyOrder = false;
                equipmentOrder.CompanyTaxRate = null;
                equipmentOrder.CashTotal = 0M;
                decimal percentageOff = 0.0M;
                decimal cashTotal = 0.0M;
                // A non-extension order sums ExtPrice over every method-1 item in the full
                // view-state list. For items of 100 (method 1), 50 (method 2) and 80 (method 1),
                // cashTotal is 180. An extension counts only the first pending item's price.
                if (this.IsOrderExtension.Text.ToLower() == "no")
                {
                    foreach (CustomerOrderItem customerOrderItem in this.ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>)
                    {
                        if (customerOrderItem.PaymentMethodID != 1)
                        {
                            continue;
                        }
                        cashTotal = cashTotal + customerOrderItem.ExtPrice;
                    }
                }
                else if (customerOrderItems.FirstOrDefault() != null && customerOrderItems.FirstOrDefault().PaymentMethodID == 1)
                {
                    cashTotal = customerOrderItems.FirstOrDefault().ExtPrice;
                }
                if (!string.IsNullOrEmpty(this.txtPercentageOff.Text.Trim()))
                {
                    percentageOff = CommonLogic.GetDecimalValue(Convert.ToDecimal(this.txtPercentageOff.Text.Trim()));
                }
                // This uses the same discount formula as the split path, but here it applies to
                // new and existing orders alike.
                if (percentageOff > decimal.Zero && cashTotal > decimal.Zero)
                {
                    cashTotal = CommonLogic.GetDecimalValue(cashTotal - percentageOff * (cashTotal / Convert.ToDecimal(100)));
                }
                equipmentOrder.IsExcludeDeliveryFee = this.chckExcludeOrderDeliveryFee.Checked;
                LANVOLIO.DAL.Location location = (new LocationEntity()).GetByLocationID(Convert.ToInt32(this.ddlPickUpLocation.SelectedItem.Value));
                // Unlike the split path, there is no check for a pickup change here. Any found
                // location whose fee is not excluded sets the fee.
                if (location != null && !this.chckExcludeOrderDeliveryFee.Checked)
                {
                    equipmentOrder.DeliveryFee = location.DeliveryFee;
                    equipmentOrder.DeliveryFeeWithTax = location.DeliveryFee + CommonLogic.GetDecimalValue(location.DeliveryFee * (Convert.ToDecimal(this.hdfTaxRate.Value) / Convert.ToDecimal(100)));
                }
                else
                {
                    equipmentOrder.DeliveryFeeWithTax = 0.0M;
                    equipmentOrder.DeliveryFee = 0.0M;
                }
                // The delivery fee is included only with a positive cash total, and tax is then
                // added to the sum, as in the split path.
                equipmentOrder.CreditTotal = Convert.ToDecimal(cashTotal + (cashTotal > decimal.Zero ? equipmentOrder.DeliveryFee : 0M));
                equipmentOrder.CreditTotal = equipmentOrder.CreditTotal + CommonLogic.GetDecimalValue(equipmentOrder.CreditTotal * (Convert.ToDecimal(this.hdfTaxRate.Value) / Convert.ToDecimal(100)));
                if (!string.IsNullOrEmpty(this.txtPercentageOff.Text))
                {
                    equipmentOrder.PercentageOff = Convert.ToInt32(Convert.ToDecimal(this.txtPercentageOff.Text.Trim()));
                }
                equipmentOrder.BounceBackOff = 0;
                equipmentOrder.ReasonOfPercentageOff = this.txtReasonPercentageOff.Text.Trim();
                // A new order gets the prefix and creator. An existing one only records who
                // updated it.
                if (isNewOrder)
                {
                    equipmentOrder.OrderPrefixID = (long)Convert.ToInt32(OrderPrefixSuffix.NuCashDealerOrder);
                    equipmentOrder.CreatedBy = Authentication.GetLoggedUserID();
                }
                else
                {
                    equipmentOrder.UpdatedBy = Authentication.GetLoggedUserID();
                }
            }
            // Detail rows are built from the parameter list, not from the view-state list used for
            // the headers.
            List<LANVOLIO.DAL.EquipmentOrderDetail> equipmentOrderDetails = new List<LANVOLIO.DAL.EquipmentOrderDetail>();
            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            // A non-extension order gets one detail per method-1 item, and other items are
            // skipped. The detail list can therefore be shorter than the order list, and later
            // pairing goes by position.
            if (this.IsOrderExtension.Text.ToLower() == "no")
            {
                foreach (CustomerOrderItem customerOrderItem in customerOrderEquipmentItemList)
                {
                    if (customerOrderItem.PaymentMethodID != 1)
                    {
                        continue;
                    }
                    // An existing detail with the item's CustomerOrderItemID is reused; if there
                    // is none, a new one is created.
                    LANVOLIO.DAL.EquipmentOrderDetail equipmentOrderDetail = equipmentOrderDetailEntity.GetEquipmentOrderDetailByID(customerOrderItem.CustomerOrderItemID);
                    if (equipmentOrderDetail == null)
                    {
                        equipmentOrderDetail = equipmentOrderDetailEntity.Create();
                    }
                    equipmentOrderDetail.BillingProfileID = customerOrderItem.BillingProfileID;
                    equipmentOrderDetail.IsBonusBillingProfile = customerOrderItem.IsBonusBillingProfile;
                    equipmentOrderDetail.DeviceTypeID = customerOrderItem.DeviceTypeID;
                    // An accessory type of 0 or less is stored as null.
                    if (customerOrderItem.AccessoryTypeID > 0)
                    {
                        equipmentOrderDetail.AccessoryTypeID = customerOrderItem.AccessoryTypeID;
                    }
                    else
                    {
                        equipmentOrderDetail.AccessoryTypeID = null;
                    }
                    equipmentOrderDetail.StyleName = customerOrderItem.StyleName;
                    // Stores the ID returned by CreateDuplicateOperatorByID, which is called with
                    // the item's operator and the newly saved customer's ID.
                    equipmentOrderDetail.OperatorID = (new CustomerEntity()).CreateDuplicateOperatorByID(customerOrderItem.OperatorID, (long)Convert.ToInt32(this.hdfCustomerID.Value));
                    long? occupantID;
                    // An occupant ID of 0 or less is stored as null.
                    if (customerOrderItem.OccupantID <= 0L)
                    {
                        occupantID = null;
                    }
                    else
                    {
                        occupantID = customerOrderItem.OccupantID;
                    }
                    equipmentOrderDetail.OccupantID = occupantID;
                    equipmentOrderDetail.IsSignOnFile = customerOrderItem.IsSignOnFile;
                    equipmentOrderDetail.ArrivalDate = customerOrderItem.ArrivalDate;
                    equipmentOrderDetail.DepartureDate = customerOrderItem.DepartureDate;
                    equipmentOrderDetail.Price = customerOrderItem.Price;
                    // Reward points are zeroed unless the location accepts bonus days, according
                    // to hdfIsAcceptBonusDay.
                    if (!Convert.ToBoolean(this.hdfIsAcceptBonusDay.Value))
                    {
                        equipmentOrderDetail.RiderRewardPoint = decimal.Zero;
                    }
                    else
                    {
                        equipmentOrderDetail.RiderRewardPoint = customerOrderItem.RiderRewardPoint;
                    }
                    // With no promotion, all four promotion fields are nulled. Otherwise they are
                    // copied, with PromotionName going into PromotionCode.
                    if (customerOrderItem.PromotionID <= 0)
                    {
                        equipmentOrderDetail.PromotionID = null;
                        equipmentOrderDetail.PromotionType = null;
                        equipmentOrderDetail.PromotionFigure = null;
                        equipmentOrderDetail.PromotionCode = null;
                    }
                    else
                    {
                        equipmentOrderDetail.PromotionID = customerOrderItem.PromotionID;
                        equipmentOrderDetail.PromotionCode = customerOrderItem.PromotionName;
                        equipmentOrderDetail.PromotionType = customerOrderItem.PromotionType;
                        equipmentOrderDetail.PromotionFigure = customerOrderItem.PromotionFigure;
                    }
                    equipmentOrderDetail.ExtPrice = customerOrderItem.ExtPrice;
                    equipmentOrderDetail.PaymentMethodID = customerOrderItem.PaymentMethodID;
                    equipmentOrderDetail.Note = customerOrderItem.Note;
                    equipmentOrderDetail.PickupLocationID = customerOrderItem.PickupLocationID;
                    equipmentOrderDetails.Add(equipmentOrderDetail);
                }
            }
            else
            {
                List<CustomerOrderItem> newOrderItems = new List<CustomerOrderItem>();
                // An extension takes only the last pending item. There must be at least one,
                // because a null from LastOrDefault would be read on the next line and throw.
                newOrderItems.Add(customerOrderEquipmentItemList.Where(x => x.OrderId == 0L).LastOrDefault());
                foreach (CustomerOrderItem customerOrderItem in newOrderItems)
                {
                    if (customerOrderItem.PaymentMethodID != 1)
                    {
                        continue;
                    }
                    LANVOLIO.DAL.EquipmentOrderDetail equipmentOrderDetail = equipmentOrderDetailEntity.GetEquipmentOrderDetailByID(customerOrderItem.CustomerOrderItemID);
                    if (equipmentOrderDetail == null)
                    {
                        equipmentOrderDetail = equipmentOrderDetailEntity.Create();
                    }
                    // The detail goes under the order from an earlier pass if there is one, and
                    // otherwise under the page's order.
                    if (this.ViewState["NewEquipmentOrderID"] != null)
                    {
                        equipmentOrderDetail.EquipmentOrderID = (long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]);
                    }
                    else
                    {
                        equipmentOrderDetail.EquipmentOrderID = this.equipmentOrderID;
                    }
                    equipmentOrderDetail.BillingProfileID = customerOrderItem.BillingProfileID;
                    equipmentOrderDetail.IsBonusBillingProfile = customerOrderItem.IsBonusBillingProfile;
                    equipmentOrderDetail.DeviceTypeID = customerOrderItem.DeviceTypeID;
                    if (customerOrderItem.AccessoryTypeID > 0)
                    {
                        equipmentOrderDetail.AccessoryTypeID = customerOrderItem.AccessoryTypeID;
                    }
                    else
                    {
                        equipmentOrderDetail.AccessoryTypeID = null;
                    }
                    equipmentOrderDetail.StyleName = customerOrderItem.StyleName;
                    equipmentOrderDetail.OperatorID = (new CustomerEntity()).CreateDuplicateOperatorByID(customerOrderItem.OperatorID, (long)Convert.ToInt32(this.hdfCustomerID.Value));
                    long? occupantID;
                    if (customerOrderItem.OccupantID <= 0L)
                    {
                        occupantID = null;
                    }
                    else
                    {
                        occupantID = customerOrderItem.OccupantID;
                    }
                    equipmentOrderDetail.OccupantID = occupantID;
                    equipmentOrderDetail.IsSignOnFile = customerOrderItem.IsSignOnFile;
                    equipmentOrderDetail.ArrivalDate = customerOrderItem.ArrivalDate;
                    equipmentOrderDetail.DepartureDate = customerOrderItem.DepartureDate;
                    equipmentOrderDetail.Price = customerOrderItem.Price;
                    if (!Convert.ToBoolean(this.hdfIsAcceptBonusDay.Value))
                    {
                        equipmentOrderDetail.RiderRewardPoint = decimal.Zero;
                    }
                    else
                    {
                        equipmentOrderDetail.RiderRewardPoint = customerOrderItem.RiderRewardPoint;
                    }
                    if (customerOrderItem.PromotionID <= 0)
                    {
                        equipmentOrderDetail.PromotionID = null;
                        equipmentOrderDetail.PromotionType = null;
                        equipmentOrderDetail.PromotionFigure = null;
                        equipmentOrderDetail.PromotionCode = null;
                    }
                    else
                    {
                        equipmentOrderDetail.PromotionID = customerOrderItem.PromotionID;
                        equipmentOrderDetail.PromotionCode = customerOrderItem.PromotionName;
                        equipmentOrderDetail.PromotionType = customerOrderItem.PromotionType;
                        equipmentOrderDetail.PromotionFigure = customerOrderItem.PromotionFigure;
                    }
                    equipmentOrderDetail.ExtPrice = customerOrderItem.ExtPrice;
                    equipmentOrderDetail.PaymentMethodID = customerOrderItem.PaymentMethodID;
                    equipmentOrderDetail.Note = customerOrderItem.Note;
                    equipmentOrderDetail.PickupLocationID = customerOrderItem.PickupLocationID;
                    equipmentOrderDetails.Add(equipmentOrderDetail);
                }
            }
            // Save and database errors that are not caught closer in land here. They show "Error
            // at save record" and return true.
            try
            {
                // A non-empty list means the split path ran, so each order is saved on its own.
                if (equipmentOrders != null && equipmentOrders.Count > 0)
                {
                    long paymentProfileID = 0L;
                    LANVOLIO.DAL.AuthorizedPaymentProfile authorizedPaymentProfile = new LANVOLIO.DAL.AuthorizedPaymentProfile();
                    // A payment profile is created first, unless the existing-payment option is
                    // shown and ticked. In that case the profile stays the empty object made
                    // above, and paymentProfileID stays 0.
                    if (!this.divSelectPaymentOption.Visible || !this.chkSelectPaymentOption.Checked)
                    {
                        authorizedPaymentProfile = this.CreateCustomerProfileAndPaymentProfile();
                        if (authorizedPaymentProfile != null)
                        {
                            paymentProfileID = authorizedPaymentProfile.ID;
                        }
                    }
                    // Zip pairs the orders and details by position and stops at the shorter list.
                    // An order with no matching detail is not saved by this loop.
                    foreach (var orderPair in equipmentOrders.Zip(equipmentOrderDetails, (a, b) => new { equipment = a, equipmentDetail = b }))
                    {
                        List<LANVOLIO.DAL.EquipmentOrderDetail> orderPairDetails = new List<LANVOLIO.DAL.EquipmentOrderDetail>();
                        orderPairDetails.Add(orderPair.equipmentDetail);
                        // Each order is saved with a list holding just its paired detail.
                        equipmentOrderEntity.SaveOrderWithEquipmnetItem(orderPair.equipment, orderPairDetails);
                        // Holds the ID of the order just saved. The catch blocks below use it to
                        // reload and decline that order.
                        this.ViewState["NewEquipmentOrderID"] = orderPair.equipment.ID;
                        // The page-level bill-later checkbox decides, for every order, whether to
                        // charge now or to store the profile.
                        if (!this.chkBillCustomerLaterDate.Checked)
                        {
                            if (this.ViewState["NewEquipmentOrderID"] != null)
                            {
                                try
                                {
                                    // The charge depends on the page-wide credit total label, with
                                    // "$" removed, and not on this order's own CreditTotal. A
                                    // parse failure here is handled by the outer catch further
                                    // down.
                                    if (Convert.ToDecimal(this.ltrCreditTotal.Text.Replace("$", "")) > decimal.Zero)
                                    {
                                        try
                                        {
                                            if (!orderPair.equipment.IsCreditBilled && authorizedPaymentProfile != null)
                                            {
                                                this.MakePaymentByAuthorizedPaymentProfile(authorizedPaymentProfile, orderPair.equipment.ID);
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            // A failed charge reloads the order, refreshes reward
                                            // points, marks the order declined and sets
                                            // hdnCCPaymentFailed. Returning here ends the loop, so
                                            // the remaining orders are not saved.
                                            this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                            this.SetCustomerRewardsPoints(true);
                                            equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                            this.divSearchCustomer.Visible = false;
                                            CommonHelper.ShowMessage(MessageType.Error, "Order saved successfully, but credit card payment failed. <br />Error : " + exception.Message + (exception.InnerException != null ? "<br /> Inner Exception :" + exception.InnerException.Message : ""), this.divMsg, this.lblMsg);
                                            this.hdnCCPaymentFailed.Value = "1";
                                            return true;
                                        }
                                    }
                                }
                                catch (Exception exception1)
                                {
                                    // Any other failure also marks the order declined, and it puts
                                    // the earlier customer ID back. It does not set the
                                    // failed-payment flag.
                                    this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                    this.divSearchCustomer.Visible = false;
                                    equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                    CommonHelper.ShowMessage(MessageType.Error, "Order saved successfully, payment failed. <br />Error : " + exception1.Message + (exception1.InnerException != null ? "<br /> Inner Exception :" + exception1.InnerException.Message : ""), this.divMsg, this.lblMsg);
                                    this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                                    return true;
                                }
                                // For an order reporting IsCreditBilled that has a non-zero
                                // PrimaryOrderId, the primary order's detail takes this detail's
                                // departure date. MMSAttestationSigning is then called with 3.
                                if (orderPair.equipment.IsCreditBilled)
                                {
                                    long? primaryOrderId = orderPair.equipment.PrimaryOrderId;
                                    if (primaryOrderId.HasValue)
                                    {
                                        primaryOrderId = orderPair.equipment.PrimaryOrderId;
                                        if (primaryOrderId != 0L)
                                        {
                                            LANVOLIO.DAL.EquipmentOrderDetail equipmentOrderDetailByOrderID = (new EquipmentOrderEntity()).GetEquipmentOrderDetailByOrderID(Convert.ToInt64(orderPair.equipment.PrimaryOrderId));
                                            equipmentOrderDetailByOrderID.DepartureDate = orderPair.equipmentDetail.DepartureDate;
                                            (new EquipmentOrderDetailEntity()).Save(equipmentOrderDetailByOrderID);
                                        }
                                    }
                                    equipmentOrderEntity.MMSAttestationSigning(orderPair.equipment.ID, 3);
                                }
                            }
                        }
                        else
                        {
                            if (this.ViewState["NewEquipmentOrderID"] != null)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(this.ltrCreditTotal.Text.Replace("$", "")) > decimal.Zero)
                                    {
                                        // Bill later: the profile ID, which can be 0, is stored on
                                        // the order, and the order is saved again so the payment
                                        // can be captured later.
                                        orderPair.equipment.CapturePaymentProfileID = paymentProfileID;
                                        equipmentOrderEntity.Save(orderPair.equipment);
                                    }
                                }
                                catch (Exception exception2)
                                {
                                    // A failure while saving the profile declines the order and
                                    // returns true, which stops the loop.
                                    equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                    this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                    this.SetCustomerRewardsPoints(true);
                                    this.divSearchCustomer.Visible = false;
                                    CommonHelper.ShowMessage(MessageType.Error, "Order saved successfully, but creating customer profile or payment profile failed with Authorized.Net. <br /> Authorized.Net Error : " + exception2.Message + (exception2.InnerException != null ? "<br /> Inner Exception :" + exception2.InnerException.Message : ""), this.divMsg, this.lblMsg);
                                    this.hdnCCPaymentFailed.Value = "1";
                                    return true;
                                }
                            }
                            // Redirect with false does not end the response, so the loop and the
                            // code after it keep running.
                            if (isOnlyNewCreditCardOrder)
                            {
                                base.Response.Redirect("Default.aspx?status=scus", false);
                            }
                            else
                            {
                                // Puts the earlier customer back and clears NewEquipmentOrderID,
                                // so the next pass starts a new order.
                                this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                                this.ViewState["NewEquipmentOrderID"] = null;
                            }
                        }
                    }
                    // After the loop, the same finish runs once more.
                    if (isOnlyNewCreditCardOrder)
                    {
                        base.Response.Redirect("Default.aspx?status=scus", false);
                    }
                    else
                    {
                        this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                        this.ViewState["NewEquipmentOrderID"] = null;
                    }
                }
                else
                {
                    // Single-order path: the one order is saved together with every detail row
                    // built above.
                    equipmentOrderEntity.SaveOrderWithEquipmnetItem(equipmentOrder, equipmentOrderDetails);
                    this.ViewState["NewEquipmentOrderID"] = equipmentOrder.ID;
                    // This checks the order's own flag, which an extension has already forced to
                    // false.
                    if (!equipmentOrder.BillAtLaterDate)
                    {
                        if (this.ViewState["NewEquipmentOrderID"] != null)
                        {
                            try
                            {
                                if (Convert.ToDecimal(this.ltrCreditTotal.Text.Replace("$", "")) > decimal.Zero)
                                {
                                    try
                                    {
                                        if (!equipmentOrder.IsCreditBilled)
                                        {
                                            // The card is charged by the new order's ID, converted
                                            // to Int32. After that, an order with a non-zero
                                            // PrimaryOrderId has its primary order's departure
                                            // date updated from these details.
                                            this.AddCreditCardSettingAndMakePaymentByAuthorized(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                            long? primaryOrderId = equipmentOrder.PrimaryOrderId;
                                            if (primaryOrderId.HasValue)
                                            {
                                                primaryOrderId = equipmentOrder.PrimaryOrderId;
                                                if (primaryOrderId != 0L)
                                                {
                                                    (new EquipmentOrderEntity()).UpdatePrimaryOrderDepartureDate(Convert.ToInt64(equipmentOrder.PrimaryOrderId), equipmentOrderDetails);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception exception3)
                                    {
                                        // A failed charge reloads the order and its reward points,
                                        // marks it declined, flags the failure and returns true.
                                        this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                        this.SetCustomerRewardsPoints(true);
                                        equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                        this.divSearchCustomer.Visible = false;
                                        CommonHelper.ShowMessage(MessageType.Error, "Order saved successfully, but credit card payment failed. <br />Error : " + exception3.Message + (exception3.InnerException != null ? "<br /> Inner Exception :" + exception3.InnerException.Message : ""), this.divMsg, this.lblMsg);
                                        this.hdnCCPaymentFailed.Value = "1";
                                        return true;
                                    }
                                }
                            }
                            catch (Exception exception6)
                            {
                                // Other errors in this block, such as an unreadable credit total,
                                // decline the order and put the earlier customer ID back.
                                this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                this.divSearchCustomer.Visible = false;
                                equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                CommonHelper.ShowMessage(MessageType.Error, "Order saved successfully, payment failed. <br />Error : " + exception6.Message + (exception6.InnerException != null ? "<br /> Inner Exception :" + exception6.InnerException.Message : ""), this.divMsg, this.lblMsg);
                                this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                                return true;
                            }
                            // Orders that report IsCreditBilled then get MMSAttestationSigning
                            // with 3.
                            if (equipmentOrder.IsCreditBilled)
                            {
                                equipmentOrderEntity.MMSAttestationSigning(equipmentOrder.ID, 3);
                            }
                            // The outcome is either a redirect that does not end the response, or
                            // a reset that readies the page for another customer's payment.
                            if (isOnlyNewCreditCardOrder)
                            {
                                base.Response.Redirect("Default.aspx?status=scus", false);
                            }
                            else
                            {
                                this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                                this.ViewState["NewEquipmentOrderID"] = null;
                            }
                        }
                    }
                    else
                    {
                        // Bill later: a profile is created only when the credit total is positive.
                        // Its ID, or 0 when the call returns null, is stored on the order, and the
                        // order is saved again.
                        if (this.ViewState["NewEquipmentOrderID"] != null)
                        {
                            try
                            {
                                if (Convert.ToDecimal(this.ltrCreditTotal.Text.Replace("$", "")) > decimal.Zero)
                                {
                                    long paymentProfileID = 0L;
                                    LANVOLIO.DAL.AuthorizedPaymentProfile authorizedPaymentProfile = this.CreateCustomerProfileAndPaymentProfile();
                                    if (authorizedPaymentProfile != null)
                                    {
                                        paymentProfileID = authorizedPaymentProfile.ID;
                                    }
                                    equipmentOrder.CapturePaymentProfileID = paymentProfileID;
                                    equipmentOrderEntity.Save(equipmentOrder);
                                }
                            }
                            catch (Exception exception4)
                            {
                                // A profile failure declines the order, refreshes its data and
                                // reward points, flags the failure and returns true.
                                equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                this.SetCustomerRewardsPoints(true);
                                this.divSearchCustomer.Visible = false;
                                CommonHelper.ShowMessage(MessageType.Error, "Order saved successfully, but creating customer profile or payment profile failed with Authorized.Net. <br /> Authorized.Net Error : " + exception4.Message + (exception4.InnerException != null ? "<br /> Inner Exception :" + exception4.InnerException.Message : ""), this.divMsg, this.lblMsg);
                                this.hdnCCPaymentFailed.Value = "1";
                                return true;
                            }
                        }
                        // Ends the same way as the immediate-charge path.
                        if (isOnlyNewCreditCardOrder)
                        {
                            base.Response.Redirect("Default.aspx?status=scus", false);
                        }
                        else
                        {
                            this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                            this.ViewState["NewEquipmentOrderID"] = null;
                        }
                    }
                }
            }
            catch (Exception exception5)
            {
                // Returns true so the caller knows a message is showing. Orders saved before the
                // error are not rolled back here.
                CommonHelper.ShowMessage(MessageType.Error, "Error at save record : " + exception5.Message, this.divMsg, this.lblMsg);
                return true;
            }
            // Reached only when no branch above has shown an error.
            return false;
        }
    }
}
