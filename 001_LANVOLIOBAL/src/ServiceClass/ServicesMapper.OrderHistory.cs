/*
 * Builds service responses for orders. It checks requested pick-up times for new orders, fetches
 * one order's details, resends an attestation, and turns stored order-history rows for a company
 * or a customer into OrderHistory objects. Both history methods fetch rows through
 * OrderHistoryEntity and keep one row per EquipmentOrderID. They copy fields across, using
 * defaults for null values, and set StatusCode on success or an error message plus the exception
 * text on failure. The customer variant also works out a status label, whether resending the
 * attestation is disabled, and whom it goes to. Pick-up validation changes the list it is given
 * and returns that same list.
 */
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Web;
using System.Linq;
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    public partial class ServicesMapper
    {
        /// <summary>
        /// Method to Validate Pickup time of Order
        /// </summary>
        /// <param name="validateOrderTimes">List of objects of type ValidateOrderTime</param>
        /// <returns>List of objects of type ValidateOrderTime</returns>
        public List<ValidateOrderTime> ValidateOrderListTime(List<ValidateOrderTime> validateOrderTimes)
        {
            foreach (var order in validateOrderTimes)
            {
                if (string.IsNullOrEmpty(order.OrderID))
                {
                    // PickUpTime is lower-cased before being combined with the date. The result
                    // must be more than 15 minutes ahead of now. For example, at 10:00 a pick-up
                    // at 10:15 is rejected, while 10:16 goes on to the same-day check.
                    DateTime FutureTime = CommonLogic.GetCombineDatetime(order.PickUpDate, order.PickUpTime.ToLower());
                    if (FutureTime <= DateTime.Now.AddMinutes(15))
                    {
                        order.Message = order.PickUpDate + "  " + order.PickUpTime + " Pick-Up Time is not available. Please select another one or contact customer service for assistance at (555)010-0199.";
                    }
                    else
                    {
                        // Only pick-ups dated today get the same-day window check. Later dates
                        // that pass the 15-minute rule leave Message untouched.
                        if (Convert.ToDateTime(order.PickUpDate).Date == DateTime.Now.Date)
                        {
                            // The window is looked up by the English weekday name that
                            // DayOfWeek.ToString() gives (such as "Monday"), together with the
                            // device and location.
                            SameDayReservation sameday = new SamedayReservationEntity().getReservationsByDayDeviceTypeIdAndLocationId(FutureTime.DayOfWeek.ToString(), order.DeviceId, order.LocationId);
                            if (sameday != null)
                            {
                                // Both bounds are exclusive, so a time exactly at StartTime or
                                // EndTime is rejected. Convert.ToDateTime on time-only strings
                                // puts every value on today's date, so only the times are
                                // compared. With a 09:00–17:00 window, 09:00 fails and 09:30
                                // passes.
                                if (Convert.ToDateTime(order.PickUpTime) <= Convert.ToDateTime(sameday.StartTime) || Convert.ToDateTime(order.PickUpTime) >= Convert.ToDateTime(sameday.EndTime))
                                {
                                    order.Message = order.PickUpDate + "  " + order.PickUpTime + " Pick-Up Time is not available for same day reservation. Please select another one or contact customer service for assistance at (555)010-0199.";
                                }
                            }
                            else
                            {
                                // When no window row exists for that weekday, device and location,
                                // same-day booking is refused outright.
                                order.Message = "Same day reservation not available for this day.";
                            }
                        }
                    }
                }
                // A non-empty message marks the order with ServicesConstant.StatusCode; otherwise
                // the code is cleared. Here the constant flags an order that has a message,
                // whereas the history methods below use it on success.
                order.StatusCode = !string.IsNullOrEmpty(order.Message) ? ServicesConstant.StatusCode : string.Empty;
            }
            return validateOrderTimes;
        }

        /// <summary>
        /// GetOrderDetailsById
        /// Return Order Details By OrderId
        /// </summary>
        /// <returns>ProductDetailMapper</returns>
        public ProductDetailMapper GetOrderDetailsById(long OrderId)
        {
            OrderHistoryEntity obj = new OrderHistoryEntity();
            // The second argument is passed as a fixed 0 to the entity method, which produces the
            // whole result.
            return obj.OrderDetailsMapper(OrderId, 0);
        }

        /// <summary>
        /// ReSendAttestation for an order
        /// </summary>
        public string ReSendAttestation(ResendAttestationMapper resendAttestationMapper)
        {
            OrderHistoryEntity obj = new OrderHistoryEntity();
            // The entity call produces the returned string; nothing is added here.
            return obj.ResendAttestation(resendAttestationMapper);
        }

        /// <summary>
        /// Get Company Order History By Id
        /// </summary>
        /// <returns>ListOrderHistory</returns>
        public ListOrderHistory GetCompanyOrderHistoryById(int CompanyId)
        {
            ListOrderHistory listOrderHistory = new ListOrderHistory();
            OrderHistory orderHistory = new OrderHistory();
            List<OrderHistory> orderHistoryList = new List<OrderHistory>();
            OrderHistoryEntity orderEntity = new OrderHistoryEntity();
            try
            {
                #region CompanyOrder
                // The entity can return several rows per order. GroupBy keeps only the first row
                // for each EquipmentOrderID, so each order appears once, with its fields taken
                // from whichever row comes first.
                List<GetCustomerOrderItemHistory_Result> orderHistories = orderEntity.GetCompanyOrder(CompanyId, "", 0, 0).GroupBy(x => x.EquipmentOrderID).Select(y => y.First()).ToList();

                #endregion CompanyOrder

                foreach (var item in orderHistories)
                {
                    orderHistory = new OrderHistory();
                    orderHistory.EAID = Convert.ToInt64(item.EAID);
                    orderHistory.OperatorOccupantName = item.OperatorOccupantName;
                    orderHistory.LocationName = item.LocationName;
                    orderHistory.EquipmentOrderID = Convert.ToInt64(item.EquipmentOrderID);
                    orderHistory.ArrivalDate = Convert.ToString(item.ArrivalDate);
                    orderHistory.CardExpDate = Convert.ToString(item.CardExpDate);
                    orderHistory.CardLastFourDigit = item.CardLastFourDigit;
                    orderHistory.CardTypeName = item.CardTypeName;
                    orderHistory.CreatedDate = Convert.ToString(item.CreatedDate);
                    orderHistory.DepartureDate = Convert.ToString(item.DepartureDate);
                    orderHistory.DeviceTypeName = item.DeviceTypeName;
                    orderHistory.IsCompanyOrder = item.IsCompanyOrder;
                    orderHistory.IsOnlineOrdered = item.IsOnlineOrdered;
                    orderHistory.OperatorName = item.OperatorName;
                    orderHistory.RecepientName = item.RecepientName;
                    orderHistory.IsDelete = item.IsDelete.HasValue ? Convert.ToBoolean(item.IsDelete) : false;
                    orderHistory.PayorStatus = item.PayorStatus.HasValue ? Convert.ToBoolean(item.PayorStatus) : false;
                    orderHistory.OperatorStatus = item.OperatorStatus.HasValue ? Convert.ToBoolean(item.OperatorStatus) : false;

                    orderHistory.OriginalDepartureDate = item.OriginalDepartureDate.HasValue ? Convert.ToString(item.OriginalDepartureDate.Value) : string.Empty;
                    orderHistory.DepartureDate = Convert.ToString(item.DepartureDate);
                    orderHistory.IsPrimaryOrder = item.IsPrimaryOrder.HasValue ? Convert.ToBoolean(item.IsPrimaryOrder) : true;
                    orderHistory.CashTotal = Convert.ToString(item.CashTotal);
                    orderHistory.IsPOCharged = item.IsPOCharged.HasValue ? Convert.ToBoolean(item.IsPOCharged) : false;
                    orderHistory.IsRefundCash = item.IsRefundCash.HasValue ? Convert.ToBoolean(item.IsRefundCash) : false;
                    // CheckCompanyRefundType receives the object as filled so far. IsDeclined,
                    // IsReturned, IsReturnImageUploaded, PrimaryOrderId and FormatedOrderID are
                    // assigned below, so they still hold their defaults when it runs. Moving this
                    // call changes what it sees.
                    orderHistory.RefundType = orderEntity.CheckCompanyRefundType(orderHistory);
                    orderHistory.IsDeclined = item.IsDeclined.HasValue ? Convert.ToBoolean(item.IsDeclined) : false;
                    orderHistory.IsReturned = item.IsReturned.HasValue ? Convert.ToBoolean(item.IsReturned) : false;
                    orderHistory.IsReturnImageUploaded = item.IsReturnImageUploaded.HasValue ? Convert.ToBoolean(item.IsReturnImageUploaded) : false;
                    orderHistory.PrimaryOrderId = item.PrimaryOrderId.HasValue ? Convert.ToInt64(item.PrimaryOrderId) : 0;
                    orderHistory.FormatedOrderID = item.FormatedOrderID;
                    orderHistoryList.Add(orderHistory);
                }
                listOrderHistory.orderHistories = orderHistoryList;
                listOrderHistory.StatusCode = ServicesConstant.StatusCode;
                return listOrderHistory;
            }
            catch (Exception ex)
            {
                // Failures return the same object with an empty StatusCode, a generic message, and
                // the full exception text (type, message and stack trace) in ErrorMessage. Any
                // rows mapped before the failure are not attached.
                listOrderHistory.StatusCode = string.Empty;
                listOrderHistory.Message = ServicesConstant.SomeErrorOccure;
                listOrderHistory.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listOrderHistory;
            }
        }

        public ListOrderHistory GetCustomerOrderHistory(long CustomerId)
        {
            ListOrderHistory listOrderHistory = new ListOrderHistory();
            List<OrderHistory> orderHistoryList = new List<OrderHistory>();
            OrderHistoryEntity orderEntity = new OrderHistoryEntity();
            CustomerEntity customerEntity = new CustomerEntity();
            try
            {
                // This uses the same one-row-per-EquipmentOrderID reduction as the company
                // history, but the rows come from the customer query.
                List<GetCustomerOrderItemHistory_Result> orderHistories = orderEntity.GetCustomerOrder(CustomerId, "", 0, 0).GroupBy(x => x.EquipmentOrderID).Select(y => y.First()).ToList();
                // Reward points are read once for the customer and stored on the list, not on each
                // order.
                listOrderHistory.UserRewardsPoint = customerEntity.GetCustomerRewardPointByID(CustomerId);
                foreach (var item in orderHistories)
                {
                    OrderHistory orderHistory = new OrderHistory();
                    // Each row is stamped with the server's local time as a culture-formatted
                    // string.
                    orderHistory.CurrentDateTime = Convert.ToString(DateTime.Now);
                    orderHistory.EAID = Convert.ToInt64(item.EAID);

                    orderHistory.OperatorOccupantName = item.OperatorOccupantName;
                    orderHistory.LocationName = item.LocationName;
                    orderHistory.EquipmentOrderID = Convert.ToInt32(item.EquipmentOrderID);
                    orderHistory.ArrivalDate = Convert.ToString(item.ArrivalDate);
                    orderHistory.CardExpDate = Convert.ToString(item.CardExpDate);
                    orderHistory.CardLastFourDigit = item.CardLastFourDigit;
                    // The card type becomes an image file name: spaces are removed and ".png" is
                    // appended, so "American Express" turns into "AmericanExpress.png". When there
                    // are no last four digits the value is empty.
                    orderHistory.CardTypeName = !string.IsNullOrWhiteSpace(item.CardLastFourDigit) ? item.CardTypeName.Replace(" ", "") + ".png".Trim() : string.Empty;
                    orderHistory.CreatedDate = Convert.ToString(item.CreatedDate);

                    orderHistory.DeviceTypeName = item.DeviceTypeName;
                    orderHistory.IsCompanyOrder = item.IsCompanyOrder;
                    orderHistory.OperatorName = item.OperatorName;


                    orderHistory.OriginalDepartureDate = item.OriginalDepartureDate.HasValue ? Convert.ToString(item.OriginalDepartureDate.Value) : string.Empty;
                    orderHistory.IsDelete = item.IsDelete.HasValue ? Convert.ToBoolean(item.IsDelete) : false;

                    orderHistory.DepartureDate = Convert.ToString(item.DepartureDate);
                    orderHistory.IsPrimaryOrder = item.IsPrimaryOrder.HasValue ? Convert.ToBoolean(item.IsPrimaryOrder) : true;
                    orderHistory.CapturePaymentTransactionDate = item.CapturePaymentTransactionDate.HasValue ? Convert.ToString(item.CapturePaymentTransactionDate) : string.Empty;
                    orderHistory.CreditTotal = item.CreditTotal.HasValue ? Convert.ToString(item.CreditTotal) : string.Empty;
                    orderHistory.IsCreditBilled = item.IsCreditBilled.HasValue ? Convert.ToBoolean(item.IsCreditBilled) : false;
                    orderHistory.IsRefundCredit = item.IsRefundCredit.HasValue ? Convert.ToBoolean(item.IsRefundCredit) : false;
                    // The refund type is computed after the credit fields
                    // (CapturePaymentTransactionDate, CreditTotal, IsCreditBilled, IsRefundCredit)
                    // are set. PayorStatus, the decline flag, the return flags and PrimaryOrderId
                    // are set below, so they still hold defaults at this point.
                    orderHistory.RefundType = new OrderHistoryEntity().CheckRefunfType(orderHistory);
                    orderHistory.PayorStatus = item.PayorStatus.HasValue ? Convert.ToBoolean(item.PayorStatus) : false;
                    orderHistory.OperatorStatus = item.OperatorStatus.HasValue ? Convert.ToBoolean(item.OperatorStatus) : false;
                    orderHistory.IsDeclined = item.IsDeclined.HasValue ? Convert.ToBoolean(item.IsDeclined) : false;
                    orderHistory.IsReturned = item.IsReturned.HasValue ? Convert.ToBoolean(item.IsReturned) : false;
                    orderHistory.IsReturnImageUploaded = item.IsReturnImageUploaded.HasValue ? Convert.ToBoolean(item.IsReturnImageUploaded) : false;
                    orderHistory.PrimaryOrderId = item.PrimaryOrderId.HasValue ? Convert.ToInt64(item.PrimaryOrderId) : 0;
                    orderHistory.FormatedOrderID = item.FormatedOrderID;
                    orderHistory.IsOnlineOrdered = item.IsOnlineOrdered;

                    #region Get OrderStatus

                    // ArrivalDate is parsed back from the string written above, using the current
                    // culture. Resending stays enabled only if arrival is now or later, the order
                    // is neither credit-refunded nor declined, and it is not a primary order that
                    // has been returned. For example, a future primary order that has not been
                    // returned gets false (enabled).
                    if (DateTime.Parse(orderHistory.ArrivalDate) >= DateTime.Now && orderHistory.IsRefundCredit == false && orderHistory.IsDeclined == false)
                    {
                        orderHistory.IsResendAttestationDisable = (orderHistory.IsPrimaryOrder == true && orderHistory.IsReturned == true) ? true : false;

                    }
                    else
                    {
                        orderHistory.IsResendAttestationDisable = true;
                    }

                    // Status precedence runs in this order: refunded, then declined, then a
                    // primary order that was returned or has a return image. Only after those
                    // three come the time-based labels.
                    if (orderHistory.IsRefundCredit)
                    {
                        orderHistory.OrderStatus = "Canceled / Refunded";
                    }
                    else if (orderHistory.IsDeclined)
                    {
                        orderHistory.OrderStatus = "Declined";
                    }
                    else if ((orderHistory.IsReturned == true || orderHistory.IsReturnImageUploaded == true) && orderHistory.IsPrimaryOrder == true)
                    {
                        orderHistory.OrderStatus = "Complete";
                    }
                    else
                    {
                        // Before arrival, a primary order shows "Extend", plus " | " and the
                        // refund type when one exists (for example "Extend | " followed by that
                        // type). Between arrival and departure it shows plain "Extend". After
                        // departure it is "Complete". Non-primary orders get an empty status in
                        // the first two windows.
                        if (DateTime.Parse(orderHistory.ArrivalDate) >= DateTime.Now)
                        {
                            if (orderHistory.IsPrimaryOrder == true)
                            {
                                orderHistory.OrderStatus = "Extend";
                                orderHistory.OrderStatus = !string.IsNullOrEmpty(orderHistory.RefundType) ? orderHistory.OrderStatus + " | " + orderHistory.RefundType : orderHistory.OrderStatus;
                            }
                            else
                            {
                                orderHistory.OrderStatus = string.Empty;
                            }
                        }
                        else if (DateTime.Parse(orderHistory.DepartureDate) >= DateTime.Now)
                        {
                            if (orderHistory.IsPrimaryOrder == true)
                            {
                                orderHistory.OrderStatus = "Extend";
                            }
                            else
                            {
                                orderHistory.OrderStatus = string.Empty;
                            }
                        }
                        else
                        {
                            orderHistory.OrderStatus = "Complete";
                        }
                    }

                    // With EAID 0, the attestation goes to the Recipient for orders not placed
                    // online and to the Operator otherwise. The other branch reads the raw
                    // nullable row values instead of the mapped fields.
                    if (item.EAID == 0)
                    {
                        if (orderHistory.IsOnlineOrdered == false)
                        {
                            orderHistory.ResendAttestationTo = "Recipient";
                        }
                        else
                        {
                            orderHistory.ResendAttestationTo = "Operator";
                        }
                    }
                    else
                    {
                        // For non-online orders the target follows PayorStatus: false gives
                        // Recipient and true gives Operator. A null PayorStatus matches neither
                        // comparison, so ResendAttestationTo keeps its initial value.
                        if (item.IsOnlineOrdered == false)
                        {
                            if (item.PayorStatus == false)
                            {
                                orderHistory.ResendAttestationTo = "Recipient";
                            }
                            if (item.PayorStatus == true)
                            {
                                orderHistory.ResendAttestationTo = "Operator";
                            }
                        }
                        else
                        {
                            orderHistory.ResendAttestationTo = "Operator";
                        }
                    }
                    #endregion

                    orderHistoryList.Add(orderHistory);
                }
                // The list is attached and StatusCode is set only after every row maps without an
                // exception.
                listOrderHistory.orderHistories = orderHistoryList;
                listOrderHistory.StatusCode = ServicesConstant.StatusCode;
                return listOrderHistory;
            }
            catch (Exception ex)
            {
                // This matches the company method's error shape: empty StatusCode, generic message
                // and exception text. The reward points read earlier stay on the object if the
                // failure came later.
                listOrderHistory.StatusCode = string.Empty;
                listOrderHistory.Message = ServicesConstant.SomeErrorOccure;
                listOrderHistory.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listOrderHistory;
            }
        }
    }
}
