/*
 * Turns equipment order requests into stored orders, takes payment for them through either a cash
 * path or a stored card profile, and builds the response returned to the caller. SaveOrderList
 * first rounds every money field with ModifyOrderObject, then builds one order with a single
 * detail line per request. Each order is saved before it is charged, and the formatted order IDs
 * are gathered into one comma-joined string. SaveOrder does the same for one request but folds up
 * to two detail entries into one detail line, adding their reward points together. Both methods
 * may update the customer's shipping address before payment, and both catch any failure and report
 * it in the response instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Newtonsoft.Json;

namespace LANVOLIO.BAL.ServiceClass
{
    public partial class ServicesMapper
    {

        /// <summary>
        /// Each request in the list becomes its own order with one detail line. Orders are saved
        /// and paid one at a time, in list order, and a card decline stops the loop. Orders
        /// finished before the decline stay saved.
        /// </summary>
        public EquipmentOrderResponse SaveOrderList(List<EquipmentOrderRequest> equipmentOrderRequestList)
        {
            // Rounding happens in place and before any field is copied, so stored amounts and the
            // zero-total test below use rounded values. This call and the log line run outside the
            // try block, so a null list makes an exception reach the caller instead of becoming an
            // error response.
            equipmentOrderRequestList = ModifyOrderObject(equipmentOrderRequestList);
            Logger.Info("Order Json : " + JsonConvert.SerializeObject(equipmentOrderRequestList));

            // Collects the orders that succeed when more than one request was sent, so a single
            // combined information email can go out after the loop.
            List<DAL.EquipmentOrder> lstEquipmentOrder = new List<DAL.EquipmentOrder>();

            EquipmentOrderResponse equipmentOrderResponse = new EquipmentOrderResponse();
            DAL.EquipmentOrderDetail equipmentOrderDetailObj = new DAL.EquipmentOrderDetail();

            StringBuilder sbOrderID = new StringBuilder();
            // These defaults survive when nothing succeeds. For example, an empty list skips the
            // loop and returns an empty StatusCode, the generic error message, an empty formatted
            // ID and the "Credit Card" payment label.
            equipmentOrderResponse.StatusCode = string.Empty;
            equipmentOrderResponse.Message = ServicesConstant.SomeErrorOccure;
            // Both flags build up across iterations and only choose the PaymentMethod label after
            // the loop. isRewardTurnOn can be set only while handling the first request.
            bool isRewardTurnOn = false, isPromotionTurnOn = false;

            try
            {

                // One prefix entity instance serves every iteration; it is only used to look up
                // the prefix ID of online orders.
                OrderPrefixEntity orderPrefixEntityObj = new OrderPrefixEntity();

                // Position counter that is used only to single out the first request for the
                // merged reward-point handling.
                int i = 0;
                foreach (EquipmentOrderRequest equipmentOrderRequest in equipmentOrderRequestList)
                {
                    #region Populate Model
                    // Order header copied from the request, with fixed values for the
                    // company-order, percentage-off, company-tax and bill-later fields.
                    // CreatedDate uses local server time.
                    DAL.EquipmentOrder equipmentOrderObj = new DAL.EquipmentOrder();
                    equipmentOrderObj.CustomerID = Convert.ToInt64(equipmentOrderRequest.CustomerID);
                    equipmentOrderObj.IsCompanyOrder = false;
                    equipmentOrderObj.PickupLocationID = Convert.ToInt32(equipmentOrderRequest.PickupLocationID);
                    equipmentOrderObj.PickupLocationTaxRate = Convert.ToDecimal(equipmentOrderRequest.PickupLocationTaxRate);
                    equipmentOrderObj.IsAcceptBonusDayLocation = Convert.ToBoolean(equipmentOrderRequest.IsAcceptBonusDayLocation);
                    equipmentOrderObj.IsRewardTurnOn = equipmentOrderRequest.IsRewardTurnOn;
                    equipmentOrderObj.PercentageOff = 0;
                    equipmentOrderObj.ReasonOfPercentageOff = String.Empty;
                    equipmentOrderObj.IsCompanyOrder = false;
                    equipmentOrderObj.CompanyTaxRate = null;
                    equipmentOrderObj.BillAtLaterDate = false;
                    equipmentOrderObj.CashTotal = equipmentOrderRequest.CashTotal;
                    equipmentOrderObj.CreditTotal = equipmentOrderRequest.CreditTotal;
                    equipmentOrderObj.BounceBackOff = equipmentOrderRequest.BounceBack;
                    equipmentOrderObj.CreatedBy = equipmentOrderRequest.CreatedBy;
                    equipmentOrderObj.CreatedDate = DateTime.Now;
                    equipmentOrderObj.IsDeleted = false;
                    equipmentOrderObj.BounceBackOff = equipmentOrderRequest.BounceBack;
                    equipmentOrderObj.DeliveryFee = equipmentOrderRequest.DeliveryFee;
                    equipmentOrderObj.DeliveryFeeWithTax = equipmentOrderRequest.DeliveryFeeWithTax;
                    equipmentOrderObj.IsPrimaryOrder = Convert.ToBoolean(equipmentOrderRequest.IsPrimaryOrder);

                    // A non-zero PrimaryOrderId links this order to an existing one and makes it
                    // inherit that order's online flag. Without a link, the order counts as
                    // online.
                    if (equipmentOrderRequest.PrimaryOrderId != 0)
                    {
                        equipmentOrderObj.PrimaryOrderId = Convert.ToInt64(equipmentOrderRequest.PrimaryOrderId);
                        // The primary order is read from the database here, before anything is
                        // saved for this request, so its IsOnlineOrdered value is read as it stood
                        // before this call.
                        var isPrimaryOrderOnlineOrdered = new EquipmentOrderEntity().GetEquipmentOrderByID(equipmentOrderRequest.PrimaryOrderId).IsOnlineOrdered;
                        // A nullable flag that is null, or false, on the primary order maps to
                        // false here. Only an explicit true carries over.
                        equipmentOrderObj.IsOnlineOrdered = Convert.ToBoolean(isPrimaryOrderOnlineOrdered == true ? true : false);
                    }
                    else
                    {
                        equipmentOrderObj.IsOnlineOrdered = true;
                    }

                    // Online orders take their prefix ID from the token-based lookup, and all
                    // other orders use the EOE enum value. The prefix later shows up in the ID
                    // that GetOrderIDWithPrefix formats.
                    equipmentOrderObj.OrderPrefixID = (Convert.ToBoolean(equipmentOrderObj.IsOnlineOrdered) && Convert.ToBoolean(equipmentOrderObj.IsOnlineOrdered)) ? orderPrefixEntityObj.GetOrderPrefixSuffixIDByToken() : Convert.ToInt32(OrderPrefixSuffix.EOE);

                    // Holds exactly one detail line per order; it is passed to the save and to the
                    // primary-order departure update.
                    List<EquipmentOrderDetail> lstEquipmentOrderDetail = new List<EquipmentOrderDetail>();

                    EquipmentOrderDetail equipmentOrderDetailObj1 = new EquipmentOrderDetail();
                    // The default bonus-profile flag comes from the request's own detail. For the
                    // first request it can be overridden just below.
                    equipmentOrderDetailObj1.IsBonusBillingProfile = equipmentOrderRequest.equipmentOrderDetailRequest.IsBonusBillingProfile;

                    // Only the first request can merge in the entries of its
                    // listEquipmentOrderDetail, and only when that list is non-empty. Later
                    // requests keep their own reward values.
                    if (i == 0)
                    {
                        if (equipmentOrderRequestList[0].listEquipmentOrderDetail != null && equipmentOrderRequestList[0].listEquipmentOrderDetail.Count > 0)
                        {
                            isRewardTurnOn = true;

                            // The first entry of the extra list supplies the bonus billing
                            // profile, and the flag is forced false whatever the request said.
                            equipmentOrderDetailObj1.BonusBillingProfileID = equipmentOrderRequestList[0].listEquipmentOrderDetail[0].BillingProfileID;
                            equipmentOrderDetailObj1.IsBonusBillingProfile = false;
                            // Reward points from the first extra entry and from the request's own
                            // detail are added. For example, 3 + 2 = 5 points stored on this
                            // detail line.
                            equipmentOrderDetailObj1.RiderRewardPoint = equipmentOrderRequestList[0].listEquipmentOrderDetail[0].RiderRewardPoint + equipmentOrderRequest.equipmentOrderDetailRequest.RiderRewardPoint;
                        }
                    }

                    // Zero or negative occupant IDs are stored as null, not as a number.
                    equipmentOrderDetailObj1.OccupantID = equipmentOrderRequest.OccupantID <= 0 ? (long?)null : Convert.ToInt64(equipmentOrderRequest.OccupantID);
                    equipmentOrderDetailObj1.BillingProfileID = equipmentOrderRequest.equipmentOrderDetailRequest.BillingProfileID;
                    equipmentOrderDetailObj1.DeviceTypeID = equipmentOrderRequest.equipmentOrderDetailRequest.DeviceTypeID;
                    equipmentOrderDetailObj1.StyleName = equipmentOrderRequest.equipmentOrderDetailRequest.StyleName;
                    equipmentOrderDetailObj1.AccessoryTypeID = equipmentOrderRequest.equipmentOrderDetailRequest.AccessoryTypeID;
                    equipmentOrderDetailObj1.OperatorID = equipmentOrderRequest.equipmentOrderDetailRequest.OperatorID;
                    // Keeps the merged total only for the first request when the merge happened.
                    // In the 3 + 2 example it stays 5, while every later request stores just its
                    // own points.
                    equipmentOrderDetailObj1.RiderRewardPoint = !(isRewardTurnOn && i == 0) ? equipmentOrderRequest.equipmentOrderDetailRequest.RiderRewardPoint : equipmentOrderDetailObj1.RiderRewardPoint;
                    equipmentOrderDetailObj1.ArrivalDate = Convert.ToDateTime(equipmentOrderRequest.equipmentOrderDetailRequest.ArrivalDate);
                    equipmentOrderDetailObj1.DepartureDate = Convert.ToDateTime(equipmentOrderRequest.equipmentOrderDetailRequest.DepartureDate);
                    equipmentOrderDetailObj1.Price = equipmentOrderRequest.equipmentOrderDetailRequest.Price;
                    equipmentOrderDetailObj1.ExtPrice = equipmentOrderRequest.equipmentOrderDetailRequest.ExtPrice;
                    equipmentOrderDetailObj1.PaymentMethodID = equipmentOrderRequest.equipmentOrderDetailRequest.PaymentMethodID;
                    equipmentOrderDetailObj1.Note = equipmentOrderRequest.equipmentOrderDetailRequest.Note;
                    equipmentOrderDetailObj1.IsSignOnFile = Convert.ToBoolean(equipmentOrderRequest.equipmentOrderDetailRequest.IsSignOnFile);
                    equipmentOrderDetailObj1.PickupLocationID = Convert.ToInt32(equipmentOrderRequest.equipmentOrderDetailRequest.PickupLocationID);
                    equipmentOrderDetailObj1.ChairpadID = equipmentOrderRequest.equipmentOrderDetailRequest.ChairpadID;
                    equipmentOrderDetailObj1.WheelchairSizeID = equipmentOrderRequest.equipmentOrderDetailRequest.WheelchairSizeID;
                    equipmentOrderDetailObj1.JoystickID = equipmentOrderRequest.equipmentOrderDetailRequest.JoystickID;
                    equipmentOrderDetailObj1.HandControllerID = equipmentOrderRequest.equipmentOrderDetailRequest.HandControllerID;


                    // A positive PromotionID marks the promotion as used and sets the flag that
                    // can change the payment label. Otherwise, promotion ID and type are cleared
                    // to null, while figure and code are left unset.
                    if (equipmentOrderRequest.equipmentOrderDetailRequest.PromotionID > 0)
                    {
                        isPromotionTurnOn = true;

                        equipmentOrderDetailObj1.PromotionID = Convert.ToInt32(equipmentOrderRequest.equipmentOrderDetailRequest.PromotionID);
                        equipmentOrderDetailObj1.PromotionType = Convert.ToBoolean(equipmentOrderRequest.equipmentOrderDetailRequest.PromotionType);
                        equipmentOrderDetailObj1.PromotionFigure = Convert.ToInt32(equipmentOrderRequest.equipmentOrderDetailRequest.PromotionFigure);
                        equipmentOrderDetailObj1.PromotionCode = equipmentOrderRequest.equipmentOrderDetailRequest.PromotionCode;
                    }
                    else
                    {
                        equipmentOrderDetailObj1.PromotionID = null;
                        equipmentOrderDetailObj1.PromotionType = null;
                    }
                    // Non-primary orders are stored as already issued and returned. Primary orders
                    // instead keep their first departure date as OriginalDepartureDate, so later
                    // changes to the departure date still leave the first one on record.
                    if (!equipmentOrderRequest.IsPrimaryOrder)
                    {
                        equipmentOrderDetailObj1.Issued = true;
                        equipmentOrderDetailObj1.Returned = true;
                    }
                    else
                    {
                        equipmentOrderDetailObj1.OriginalDepartureDate = equipmentOrderDetailObj1.DepartureDate;
                    }
                    equipmentOrderDetailObj1.CreatedDate = DateTime.Now;
                    equipmentOrderDetailObj1.UpdatedDate = DateTime.Now;
                    equipmentOrderDetailObj1.IsDeleted = false;
                    equipmentOrderDetailObj1.IsShippingAddress = equipmentOrderRequest.equipmentOrderDetailRequest.IsShippingAddress;
                    equipmentOrderDetailObj1.ShipAddress1 = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingAddressLine1;
                    equipmentOrderDetailObj1.ShipAddress2 = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingAddressLine2;
                    equipmentOrderDetailObj1.ShipCity = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingCity;
                    equipmentOrderDetailObj1.ShipStateID = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingStateID;
                    equipmentOrderDetailObj1.ShipZip = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingZipcode;
                    equipmentOrderDetailObj1.ShipDeliveryNotes = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingDeliveryNote;

                    // When the detail uses a shipping address, the customer's saved address is
                    // overwritten too. This happens before payment, so the change stays even if
                    // the card is later declined.
                    if (equipmentOrderDetailObj1.IsShippingAddress)
                    {
                        Customer customerObj = new CustomerEntity().GetCustomerByID(equipmentOrderRequest.CustomerID);
                        if (customerObj != null)
                        {
                            customerObj.ShipAddress1 = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingAddressLine1;
                            customerObj.ShipAddress2 = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingAddressLine2;
                            customerObj.ShipCity = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingCity;
                            customerObj.ShipStateID = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingStateID;
                            customerObj.ShipZip = equipmentOrderRequest.equipmentOrderDetailRequest.ShippingZipcode;

                            // Delivery notes are kept only on the detail line; only the address,
                            // city, state and zip are copied to the customer.
                            new CustomerEntity().Save(customerObj);
                        }
                    }

                    lstEquipmentOrderDetail.Add(equipmentOrderDetailObj1);

                    #endregion

                    // Takes the cash path when no payment profile is given, or when both totals
                    // are zero after rounding. For example, a request with PaymentProfileID 42 but
                    // CashTotal 0 and CreditTotal 0 is not charged to the card.
                    if (equipmentOrderRequest.PaymentProfileID == 0 || (equipmentOrderRequest.CashTotal == 0 && equipmentOrderRequest.CreditTotal == 0))
                    {
                        // The order and its detail line are saved first; ProcessCOD then receives
                        // the ID read from the saved object.
                        new EquipmentOrderEntity().SaveOrderWithEquipmnetItem(equipmentOrderObj, lstEquipmentOrderDetail);
                        EquipmentOrderEntity equipmentOrderEntityObj = new EquipmentOrderEntity();
                        equipmentOrderEntityObj.ProcessCOD(equipmentOrderObj.ID, equipmentOrderRequest.CreatedBy);
                        // A linked order pushes its detail dates onto the primary order once the
                        // cash processing is done.
                        if (equipmentOrderObj.PrimaryOrderId != null && equipmentOrderObj.PrimaryOrderId != 0)
                            new EquipmentOrderEntity().UpdatePrimaryOrderDepartureDate(Convert.ToInt64(equipmentOrderObj.PrimaryOrderId), lstEquipmentOrderDetail);
                        // Each formatted ID gets a trailing comma; the comma after the last one is
                        // trimmed once the loop ends.
                        sbOrderID.Append(new EquipmentOrderEntity().GetOrderIDWithPrefix(equipmentOrderObj.ID) + ",");
                        equipmentOrderResponse.StatusCode = ServicesConstant.StatusCode;
                        equipmentOrderResponse.Message = ServicesConstant.RecordSuccess;
                        Logger.Info(LoggerMessageType.InfoOrderSuccess.ToString() + equipmentOrderObj.ID + " Portal ::" +  RequestPortalForElectronicAsseration.Portal.ToString());
                        // The new ID is written back onto the request because the notification
                        // email takes the request, not only the order.
                        equipmentOrderRequest.OrderId = equipmentOrderObj.ID;
                        equipmentOrderEntityObj.NewOrderNotificationEmail(equipmentOrderRequest, equipmentOrderObj);
                        // A one-request call sends the information email at once. Larger calls
                        // defer it to the combined email after the loop.
                        if (equipmentOrderRequestList.Count == 1)
                        {
                            equipmentOrderEntityObj.OrderInformationEmail(equipmentOrderObj);
                        }
                        else
                        {
                            lstEquipmentOrder.Add(equipmentOrderObj);
                        }
                     }
                    else
                    {
                        // Card path. A missing authorized profile skips this request: nothing is
                        // saved, no ID is added, and the loop moves on to the next request.
                        AuthorizedPaymentProfileEntity authorizedPaymentProfileEntityObj = new AuthorizedPaymentProfileEntity();
                        AuthorizedPaymentProfile authorizedPaymentProfileObj = authorizedPaymentProfileEntityObj.GetAuthorizedPaymentProfileByID(equipmentOrderRequest.PaymentProfileID, false);
                        if (authorizedPaymentProfileObj != null)
                        {
                            CustomerEntity customerEntityObj = new CustomerEntity();
                            Customer customerObj = customerEntityObj.GetCustomerByID(equipmentOrderRequest.CustomerID);
                            EquipmentOrderEntity equipmentOrderEntityObj = new EquipmentOrderEntity();
                            // The success message is set before the charge and is replaced with
                            // the balance message if the charge fails.
                            equipmentOrderResponse.Message = ServicesConstant.RecordSuccess;

                            // Saving before charging gives the order the ID passed to
                            // ProcessCardOnCharge. A declined order therefore already exists and
                            // is then marked declined, not removed.
                            new EquipmentOrderEntity().SaveOrderWithEquipmnetItem(equipmentOrderObj, lstEquipmentOrderDetail);
                            // The charge uses the customer's AuthorizedProfileID together with the
                            // chosen payment profile. A false result counts as a decline.
                            if (equipmentOrderEntityObj.ProcessCardOnCharge(customerObj.AuthorizedProfileID, authorizedPaymentProfileObj, equipmentOrderObj.ID, equipmentOrderRequest.CreatedBy))
                            {
                                // Same primary-order date update as on the cash path, but only
                                // after a successful charge.
                                if (equipmentOrderObj.PrimaryOrderId != null && equipmentOrderObj.PrimaryOrderId != 0)
                                    new EquipmentOrderEntity().UpdatePrimaryOrderDepartureDate(Convert.ToInt64(equipmentOrderObj.PrimaryOrderId), lstEquipmentOrderDetail);
                                sbOrderID.Append(new EquipmentOrderEntity().GetOrderIDWithPrefix(equipmentOrderObj.ID) + ",");
                                equipmentOrderResponse.StatusCode = ServicesConstant.StatusCode;
                                equipmentOrderResponse.CheckCreditCardBalance = true;
                                Logger.Info(LoggerMessageType.InfoOrderSuccess.ToString() + equipmentOrderObj.ID + " Portal ::" +  RequestPortalForElectronicAsseration.Portal.ToString());
                                if (equipmentOrderRequestList.Count == 1)
                                {
                                    equipmentOrderEntityObj.OrderInformationEmail(equipmentOrderObj);
                                }
                                else
                                {
                                    lstEquipmentOrder.Add(equipmentOrderObj);
                                }
                                equipmentOrderRequest.OrderId = equipmentOrderObj.ID;
                                equipmentOrderEntityObj.NewOrderNotificationEmail(equipmentOrderRequest, equipmentOrderObj);

                            }
                            else
                            {
                                // Only an order that received a positive ID from the save is
                                // marked declined.
                                if (equipmentOrderObj != null && equipmentOrderObj.ID > 0)
                                {
                                    equipmentOrderEntityObj.MarkOrderAsDeclined(equipmentOrderObj.ID);
                                }
                                Logger.Error(LoggerMessageType.ExcceptionMsg.ToString() + equipmentOrderObj.ID + " Portal ::" +  RequestPortalForElectronicAsseration.Portal.ToString());
                                equipmentOrderResponse.CheckCreditCardBalance = false;
                                equipmentOrderResponse.Message = ServicesConstant.MsgCreditCardBalance;
                                // A decline stops the whole list. Orders already processed stay
                                // saved and charged, and StatusCode keeps any value an earlier
                                // success set. For example, with three requests and a decline on
                                // the second, one order remains in the collection, so the combined
                                // email is skipped.
                                break;
                            }
                        }
                    }
                    i++;
                }
                // The combined email needs at least two collected orders. A single survivor of a
                // multi-request call gets no information email.
                if (lstEquipmentOrder != null && lstEquipmentOrder.Count >1)
                {
                    new EquipmentOrderEntity().MultilineOrderInformationEmail(lstEquipmentOrder);
                }
                // Labels are checked in order of precedence across the whole request list,
                // including requests after a decline. For example, a used promotion plus any
                // PriceWithTax above 0 gives "Credit Card & Promo Code" before the reward rules
                // are checked.
                if (isPromotionTurnOn && equipmentOrderRequestList.Any(x => x.PriceWithTax > 0))
                {
                    equipmentOrderResponse.PaymentMethod = "Credit Card & Promo Code";
                }
                else if (isRewardTurnOn && equipmentOrderRequestList.Any(x => x.CreditTotal > 0))
                {
                    equipmentOrderResponse.PaymentMethod = "Bonus Day(s) & Credit Card";
                }
                else if (isRewardTurnOn && equipmentOrderRequestList.Any(x => x.DeliveryFeeWithTax == 0))
                {
                    // Reached when rewards were merged, no request has a positive CreditTotal, and
                    // some request has a zero DeliveryFeeWithTax.
                    equipmentOrderResponse.PaymentMethod = "Bonus Day(s)";
                }
                else
                {
                    // Fallback label, also used when no promotion or reward flag was set at all.
                    equipmentOrderResponse.PaymentMethod = "Credit Card";
                }

                equipmentOrderResponse.EquipmentOrderIDWithFormat = Convert.ToString(sbOrderID);
                // Removes the last separator. For example, "A1,B2," becomes "A1,B2".
                equipmentOrderResponse.EquipmentOrderIDWithFormat = equipmentOrderResponse.EquipmentOrderIDWithFormat.TrimEnd(',');
                return equipmentOrderResponse;
            }
            catch (Exception ex)
            {
                // Any failure after the loop starts ends up here. Orders saved before the
                // exception are not rolled back by this method.
                Logger.Error("Error at Portal ::" + RequestPortalForElectronicAsseration.Portal.ToString() + " " + ex.StackTrace, ex);
                equipmentOrderResponse.StatusCode = string.Empty;
                // A payment error whose message contains "AVS mismatch" gets a fixed, readable
                // explanation. Any other error returns the exception message as it is.
                if (ex.Message.Contains("AVS mismatch"))
                {
                    equipmentOrderResponse.Message = "The transaction has been declined because of an AVS (Address Verification System) mismatch. The address provided does not match billing address of cardholder.";
                }
                else
                {
                    equipmentOrderResponse.Message = Convert.ToString(ex.Message);
                }
                // ErrorMessage carries the full exception text, including the stack trace, while
                // Message holds only the short text.
                equipmentOrderResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return equipmentOrderResponse;
            }
        }

        /// <summary>
        /// Rounds every money field of each request and of its nested detail entries through
        /// CommonLogic.GetRoundDecimalValues. It changes the objects in place and returns the same
        /// list instance.
        /// </summary>
        public List<EquipmentOrderRequest> ModifyOrderObject(List<EquipmentOrderRequest> equipmentOrderRequestList)
        {
            // A null list throws here. Null nested details and empty detail lists are skipped by
            // the checks below.
            foreach (var equipmentOrderRequest in equipmentOrderRequestList)
            {
                equipmentOrderRequest.CreditTotal = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.CreditTotal);
                equipmentOrderRequest.CashTotal = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.CashTotal);
                equipmentOrderRequest.CompanyTaxRate = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.CompanyTaxRate);
                equipmentOrderRequest.DeliveryFee = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.DeliveryFee);
                equipmentOrderRequest.DeliveryFeeWithTax = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.DeliveryFeeWithTax);
                equipmentOrderRequest.DeviceOrignalPriceWithChairPad = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.DeviceOrignalPriceWithChairPad);
                equipmentOrderRequest.PickupLocationTaxRate = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.PickupLocationTaxRate);
                equipmentOrderRequest.PriceAdjustment = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.PriceAdjustment);
                equipmentOrderRequest.PriceWithTax = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.PriceWithTax);
                equipmentOrderRequest.TaxOnPrice = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.TaxOnPrice);
      
                // The single detail request is optional here, although SaveOrderList later reads
                // it without a null check.
                if (equipmentOrderRequest.equipmentOrderDetailRequest != null)
                {
                    equipmentOrderRequest.equipmentOrderDetailRequest.ChairPadPrice = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.equipmentOrderDetailRequest.ChairPadPrice);
                    equipmentOrderRequest.equipmentOrderDetailRequest.ExtPrice = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.equipmentOrderDetailRequest.ExtPrice);
                    equipmentOrderRequest.equipmentOrderDetailRequest.Price = CommonLogic.GetRoundDecimalValues(equipmentOrderRequest.equipmentOrderDetailRequest.Price);
                }

                // Extra detail entries are rounded too, because SaveOrderList and SaveOrder copy
                // prices from them.
                if (equipmentOrderRequest.listEquipmentOrderDetail != null && equipmentOrderRequest.listEquipmentOrderDetail.Count > 0)
                {
                    foreach(var eqipmentOrderRequestDetail in equipmentOrderRequest.listEquipmentOrderDetail)
                    {
                        
                        eqipmentOrderRequestDetail.ChairPadPrice = CommonLogic.GetRoundDecimalValues(eqipmentOrderRequestDetail.ChairPadPrice);
                        eqipmentOrderRequestDetail.ExtPrice = CommonLogic.GetRoundDecimalValues(eqipmentOrderRequestDetail.ExtPrice);
                        eqipmentOrderRequestDetail.Price = CommonLogic.GetRoundDecimalValues(eqipmentOrderRequestDetail.Price);
                    }
                }

            }
            // The caller receives the same list it passed in, with values already rounded.
            return equipmentOrderRequestList;
        }

        /// <summary>
        /// it is used in case Bonday is use , all order is one order id
        /// </summary>
        /// <param name="equipmentOrderRequest"></param>
        /// <returns></returns>
        public EquipmentOrderResponse SaveOrder(EquipmentOrderRequest equipmentOrderRequest)
        {
            // Returns one order ID, numeric and formatted. Unlike SaveOrderList, it sets no
            // PaymentMethod label, sends no new-order notification email and does not round
            // amounts.
            EquipmentOrderResponse equipmentOrderResponse = new EquipmentOrderResponse();
            DAL.EquipmentOrderDetail equipmentOrderDetailObj = new DAL.EquipmentOrderDetail();

            // These stay as they are when no payment profile is found, so the caller then sees an
            // empty StatusCode and the generic error message.
            equipmentOrderResponse.StatusCode = string.Empty;
            equipmentOrderResponse.Message = ServicesConstant.SomeErrorOccure;
            // Set when a second detail entry exists; it decides whether the merged reward points
            // are kept.
            bool isRewardTurnOn = false;
            try
            {

                #region Populate Model
                DAL.EquipmentOrder equipmentOrderObj = new DAL.EquipmentOrder();
                equipmentOrderObj.CustomerID = Convert.ToInt64(equipmentOrderRequest.CustomerID);
                equipmentOrderObj.IsCompanyOrder = false;
                equipmentOrderObj.PickupLocationID = Convert.ToInt32(equipmentOrderRequest.PickupLocationID);
                equipmentOrderObj.PickupLocationTaxRate = Convert.ToDecimal(equipmentOrderRequest.PickupLocationTaxRate);
                equipmentOrderObj.IsAcceptBonusDayLocation = Convert.ToBoolean(equipmentOrderRequest.IsAcceptBonusDayLocation);
                equipmentOrderObj.IsRewardTurnOn = equipmentOrderRequest.IsRewardTurnOn;
                equipmentOrderObj.PercentageOff = 0;
                equipmentOrderObj.ReasonOfPercentageOff = String.Empty;
                equipmentOrderObj.IsCompanyOrder = false;
                equipmentOrderObj.CompanyTaxRate = null;
                equipmentOrderObj.BillAtLaterDate = false;
                equipmentOrderObj.CashTotal = equipmentOrderRequest.CashTotal;
                equipmentOrderObj.CreditTotal = equipmentOrderRequest.CreditTotal;
                equipmentOrderObj.BounceBackOff = equipmentOrderRequest.BounceBack;
                equipmentOrderObj.CreatedBy = equipmentOrderRequest.CreatedBy;
                equipmentOrderObj.CreatedDate = DateTime.Now;
                equipmentOrderObj.IsDeleted = false;
                equipmentOrderObj.BounceBackOff = equipmentOrderRequest.BounceBack;
                equipmentOrderObj.DeliveryFee = equipmentOrderRequest.DeliveryFee;
                equipmentOrderObj.DeliveryFeeWithTax = equipmentOrderRequest.DeliveryFeeWithTax;
                equipmentOrderObj.IsPrimaryOrder = Convert.ToBoolean(equipmentOrderRequest.IsPrimaryOrder);

                // Same primary-order linking as in SaveOrderList: the order inherits the linked
                // order's online flag, and only an explicit true counts as online.
                if (equipmentOrderRequest.PrimaryOrderId != 0)
                {
                    equipmentOrderObj.PrimaryOrderId = Convert.ToInt64(equipmentOrderRequest.PrimaryOrderId);
                    var isPrimaryOrderOnlineOrdered = new EquipmentOrderEntity().GetEquipmentOrderByID(equipmentOrderRequest.PrimaryOrderId).IsOnlineOrdered;
                    if (isPrimaryOrderOnlineOrdered == true)
                    {
                        equipmentOrderObj.IsOnlineOrdered = Convert.ToBoolean(true);
                    }
                    else
                    {
                        equipmentOrderObj.IsOnlineOrdered = Convert.ToBoolean(false);
                    }
                }
                else
                {
                    equipmentOrderObj.IsOnlineOrdered = true;
                }
                // Online orders take the token-based prefix ID, and all others use EOE.
                equipmentOrderObj.OrderPrefixID = Convert.ToBoolean(equipmentOrderObj.IsOnlineOrdered) ? new OrderPrefixEntity().GetOrderPrefixSuffixIDByToken() : Convert.ToInt32(OrderPrefixSuffix.EOE);

                List<EquipmentOrderDetail> lstEquipmentOrderDetail = new List<EquipmentOrderDetail>();

                EquipmentOrderDetail equipmentOrderDetailObj1 = new EquipmentOrderDetail();

                // Only entries 0 and 1 of the detail list are read. Entry 1 supplies the bonus
                // billing profile, and any later entries are ignored. An empty or null list makes
                // the reads below throw, and the catch then returns an error response.
                if (equipmentOrderRequest.listEquipmentOrderDetail.Count > 1)
                {
                    isRewardTurnOn = true;
                    equipmentOrderDetailObj1.BonusBillingProfileID = equipmentOrderRequest.listEquipmentOrderDetail[1].BillingProfileID;
                    equipmentOrderDetailObj1.IsBonusBillingProfile = equipmentOrderRequest.listEquipmentOrderDetail[1].IsBonusBillingProfile;
                    // Adds the points of both entries. For example, 4 + 6 gives 10 points on the
                    // one stored detail line.
                    equipmentOrderDetailObj1.RiderRewardPoint = equipmentOrderRequest.listEquipmentOrderDetail[1].RiderRewardPoint + equipmentOrderRequest.listEquipmentOrderDetail[0].RiderRewardPoint;
                }

                // Entry 0 supplies every other field. It also supplies IsBonusBillingProfile, so
                // that flag always ends up taken from entry 0, whatever was assigned above.
                equipmentOrderDetailObj1.BillingProfileID = equipmentOrderRequest.listEquipmentOrderDetail[0].BillingProfileID;
                equipmentOrderDetailObj1.IsBonusBillingProfile = equipmentOrderRequest.listEquipmentOrderDetail[0].IsBonusBillingProfile;
                equipmentOrderDetailObj1.DeviceTypeID = equipmentOrderRequest.listEquipmentOrderDetail[0].DeviceTypeID;
                equipmentOrderDetailObj1.StyleName = equipmentOrderRequest.listEquipmentOrderDetail[0].StyleName;
                equipmentOrderDetailObj1.AccessoryTypeID = equipmentOrderRequest.listEquipmentOrderDetail[0].AccessoryTypeID;
                equipmentOrderDetailObj1.OperatorID = equipmentOrderRequest.listEquipmentOrderDetail[0].OperatorID;
                // Keeps the summed points when a second entry exists, and otherwise uses entry 0's
                // own points.
                equipmentOrderDetailObj1.RiderRewardPoint = !isRewardTurnOn ? equipmentOrderRequest.listEquipmentOrderDetail[0].RiderRewardPoint : equipmentOrderDetailObj1.RiderRewardPoint;
                equipmentOrderDetailObj1.ArrivalDate = Convert.ToDateTime(equipmentOrderRequest.listEquipmentOrderDetail[0].ArrivalDate);
                equipmentOrderDetailObj1.DepartureDate = Convert.ToDateTime(equipmentOrderRequest.listEquipmentOrderDetail[0].DepartureDate);
                equipmentOrderDetailObj1.Price = equipmentOrderRequest.listEquipmentOrderDetail[0].Price;
                equipmentOrderDetailObj1.ExtPrice = equipmentOrderRequest.listEquipmentOrderDetail[0].ExtPrice;
                equipmentOrderDetailObj1.PaymentMethodID = equipmentOrderRequest.listEquipmentOrderDetail[0].PaymentMethodID;
                equipmentOrderDetailObj1.Note = equipmentOrderRequest.listEquipmentOrderDetail[0].Note;
                equipmentOrderDetailObj1.IsSignOnFile = Convert.ToBoolean(equipmentOrderRequest.listEquipmentOrderDetail[0].IsSignOnFile);
                equipmentOrderDetailObj1.PickupLocationID = Convert.ToInt32(equipmentOrderRequest.listEquipmentOrderDetail[0].PickupLocationID);
                equipmentOrderDetailObj1.ChairpadID = equipmentOrderRequest.listEquipmentOrderDetail[0].ChairpadID;
                equipmentOrderDetailObj1.WheelchairSizeID = equipmentOrderRequest.listEquipmentOrderDetail[0].WheelchairSizeID;
                equipmentOrderDetailObj1.JoystickID = equipmentOrderRequest.listEquipmentOrderDetail[0].JoystickID;
                equipmentOrderDetailObj1.HandControllerID = equipmentOrderRequest.listEquipmentOrderDetail[0].HandControllerID;

                // Here the promotion is applied when PromotionFigure is positive, not when
                // PromotionID is positive as in SaveOrderList.
                if (equipmentOrderRequest.listEquipmentOrderDetail[0].PromotionFigure > 0)
                {
                    equipmentOrderDetailObj1.PromotionID = Convert.ToInt32(equipmentOrderRequest.listEquipmentOrderDetail[0].PromotionID);
                    equipmentOrderDetailObj1.PromotionType = Convert.ToBoolean(equipmentOrderRequest.listEquipmentOrderDetail[0].PromotionType);
                    equipmentOrderDetailObj1.PromotionFigure = Convert.ToInt32(equipmentOrderRequest.listEquipmentOrderDetail[0].PromotionFigure);
                    equipmentOrderDetailObj1.PromotionCode = equipmentOrderRequest.listEquipmentOrderDetail[0].PromotionCode;
                }
                else
                {
                    equipmentOrderDetailObj1.PromotionID = null;
                    equipmentOrderDetailObj1.PromotionType = null;
                }
                // Non-primary orders are stored as already issued and returned, and primary orders
                // keep their first departure date.
                if (!equipmentOrderRequest.IsPrimaryOrder)
                {
                    equipmentOrderDetailObj1.Issued = true;
                    equipmentOrderDetailObj1.Returned = true;
                }
                else
                {
                    equipmentOrderDetailObj1.OriginalDepartureDate = equipmentOrderDetailObj1.DepartureDate;
                }
                equipmentOrderDetailObj1.CreatedDate = DateTime.Now;
                equipmentOrderDetailObj1.UpdatedDate = DateTime.Now;
                equipmentOrderDetailObj1.IsDeleted = false;
                equipmentOrderDetailObj1.IsShippingAddress = equipmentOrderRequest.listEquipmentOrderDetail[0].IsShippingAddress;
                equipmentOrderDetailObj1.ShipAddress1 = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingAddressLine1;
                equipmentOrderDetailObj1.ShipAddress2 = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingAddressLine2;
                equipmentOrderDetailObj1.ShipCity = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingCity;
                equipmentOrderDetailObj1.ShipStateID = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingStateID;
                equipmentOrderDetailObj1.ShipZip = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingZipcode;
                equipmentOrderDetailObj1.ShipDeliveryNotes = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingDeliveryNote;

                // Writes entry 0's shipping address onto the customer record before any payment
                // happens.
                if (equipmentOrderDetailObj1.IsShippingAddress)
                {
                    Customer customerObj = new CustomerEntity().GetCustomerByID(equipmentOrderRequest.CustomerID);
                    if (customerObj != null)
                    {
                        customerObj.ShipAddress1 = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingAddressLine1;
                        customerObj.ShipAddress2 = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingAddressLine2;
                        customerObj.ShipCity = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingCity;
                        customerObj.ShipStateID = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingStateID;
                        customerObj.ShipZip = equipmentOrderRequest.listEquipmentOrderDetail[0].ShippingZipcode;

                        new CustomerEntity().Save(customerObj);
                    }
                }

                lstEquipmentOrderDetail.Add(equipmentOrderDetailObj1);

                #endregion

                // Only a zero PaymentProfileID takes the cash path here. Zero totals with a
                // profile still go to the card charge.
                if (equipmentOrderRequest.PaymentProfileID == 0)
                {
                    new EquipmentOrderEntity().SaveOrderWithEquipmnetItem(equipmentOrderObj, lstEquipmentOrderDetail);
                    EquipmentOrderEntity equipmentOrderEntityObj = new EquipmentOrderEntity();
                    // Runs after the save so that the cash processing gets the new order's ID.
                    equipmentOrderEntityObj.ProcessCOD(equipmentOrderObj.ID, equipmentOrderRequest.CreatedBy);
                    if (equipmentOrderObj.PrimaryOrderId != null && equipmentOrderObj.PrimaryOrderId != 0)
                        new EquipmentOrderEntity().UpdatePrimaryOrderDepartureDate(Convert.ToInt64(equipmentOrderObj.PrimaryOrderId), lstEquipmentOrderDetail);
                    // Both the numeric ID and the formatted ID are returned for the single order.
                    equipmentOrderResponse.EquipmentOrderID = equipmentOrderObj.ID;
                    equipmentOrderResponse.EquipmentOrderIDWithFormat = new EquipmentOrderEntity().GetOrderIDWithPrefix(equipmentOrderObj.ID);
                    equipmentOrderResponse.StatusCode = ServicesConstant.StatusCode;
                    equipmentOrderResponse.Message = ServicesConstant.RecordSuccess;
                    Logger.Info(LoggerMessageType.InfoOrderSuccess.ToString() + equipmentOrderObj.ID + " Portal ::" +  RequestPortalForElectronicAsseration.Portal.ToString());
                    // One order means the information email is sent at once; there is no combined
                    // email here.
                    equipmentOrderEntityObj.OrderInformationEmail(equipmentOrderObj);
                }
                else
                {
                    AuthorizedPaymentProfileEntity authorizedPaymentProfileEntityObj = new AuthorizedPaymentProfileEntity();
                    AuthorizedPaymentProfile authorizedPaymentProfileObj = authorizedPaymentProfileEntityObj.GetAuthorizedPaymentProfileByID(equipmentOrderRequest.PaymentProfileID, false);
                    // A missing authorized profile returns the default error response, and no
                    // order is saved.
                    if (authorizedPaymentProfileObj != null)
                    {
                        CustomerEntity customerEntityObj = new CustomerEntity();
                        Customer customerObj = customerEntityObj.GetCustomerByID(equipmentOrderRequest.CustomerID);

                        EquipmentOrderEntity equipmentOrderEntityObj = new EquipmentOrderEntity();
                        new EquipmentOrderEntity().SaveOrderWithEquipmnetItem(equipmentOrderObj, lstEquipmentOrderDetail);
                        // As in SaveOrderList, the order is saved first and then charged. A false
                        // result leaves a saved order that is then marked declined.
                        if (equipmentOrderEntityObj.ProcessCardOnCharge(customerObj.AuthorizedProfileID, authorizedPaymentProfileObj, equipmentOrderObj.ID, equipmentOrderRequest.CreatedBy))
                        {
                            if (equipmentOrderObj.PrimaryOrderId != null && equipmentOrderObj.PrimaryOrderId != 0)
                                new EquipmentOrderEntity().UpdatePrimaryOrderDepartureDate(Convert.ToInt64(equipmentOrderObj.PrimaryOrderId), lstEquipmentOrderDetail);
                            equipmentOrderResponse.EquipmentOrderID = equipmentOrderObj.ID;
                            equipmentOrderResponse.EquipmentOrderIDWithFormat = new EquipmentOrderEntity().GetOrderIDWithPrefix(equipmentOrderObj.ID);
                            equipmentOrderResponse.StatusCode = ServicesConstant.StatusCode;
                            equipmentOrderResponse.Message = ServicesConstant.RecordSuccess;
                            equipmentOrderResponse.CheckCreditCardBalance = true;
                            Logger.Info(LoggerMessageType.InfoOrderSuccess.ToString() + equipmentOrderObj.ID + " Portal ::" +  RequestPortalForElectronicAsseration.Portal.ToString());
                            equipmentOrderEntityObj.OrderInformationEmail(equipmentOrderObj);

                        }
                        else
                        {

                            // A declined charge only marks the order declined. StatusCode stays
                            // empty and Message becomes the balance message.
                            if (equipmentOrderObj != null && equipmentOrderObj.ID > 0)
                            {
                                equipmentOrderEntityObj.MarkOrderAsDeclined(equipmentOrderObj.ID);
                            }
                            equipmentOrderResponse.CheckCreditCardBalance = false;
                            equipmentOrderResponse.Message = ServicesConstant.MsgCreditCardBalance;
                        }
                    }
                }
                // Reached on success, on decline and when the profile is missing; StatusCode and
                // Message tell these cases apart.
                return equipmentOrderResponse;
            }

            catch (Exception ex)
            {
                // Same error handling as SaveOrderList: the stack trace is logged, AVS mismatches
                // get the fixed message, and ErrorMessage holds the full exception text.
                Logger.Error("Error at Portal ::" + RequestPortalForElectronicAsseration.Portal.ToString() + " " + ex.StackTrace, ex);
                equipmentOrderResponse.StatusCode = string.Empty;
                if (ex.Message.Contains("AVS mismatch"))
                {
                    equipmentOrderResponse.Message = "The transaction has been declined because of an AVS (Address Verification System) mismatch. The address provided does not match billing address of cardholder.";
                }
                else
                {
                    equipmentOrderResponse.Message = Convert.ToString(ex.Message);
                }
                equipmentOrderResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return equipmentOrderResponse;
            }

        }

        /// <summary>
        /// Looks up a company by ID and returns its PONumber. Nothing is caught here, so any
        /// exception from the lookup reaches the caller.
        /// </summary>
        public string CompanyPONumber(long CompanyID)
        {
            Company company = new Company();
            return new CompanyEntity().GetCompanyByID(CompanyID).PONumber;
        }
    }
}
