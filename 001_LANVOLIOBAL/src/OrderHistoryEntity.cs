/*
 * Business rules behind the order-history screens: checking whether an order's electronic
 * attestations and those of its extension orders are signed, deciding whether a card payment is
 * voided or refunded against a daily cutoff, flattening one order into a ProductDetailMapper,
 * resending attestation requests, and cancelling orders with their payments. Every query goes
 * through the inherited db context, while the other entity classes used here are created fresh for
 * each call. Cancellation runs in a fixed order: extension orders are settled first through
 * CheckRefunfType, VoidOrder, RefundOrder and RefundPO, and only then is the primary order
 * handled. Resending first calls CheckElectronicAttestation, which may create and save an
 * attestation, then ResendAttestationTemplate, then writes a notification log row. Results go back
 * as message strings, mostly ServicesConstant values, and an empty string usually means there was
 * nothing to report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Configuration;
using LANVOLIO.DAL;
using LANVOLIO.BAL.ServiceClass;
using System.Net;
using System.Net.Mail;
using LANVOLIO.Utility;
using System.Data.Entity.Core.Objects;
using System.IO;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Has no fields of its own; all methods share the db context from BaseEntity and the WriteLog
    /// helper at the bottom.
    /// </summary>
    public class OrderHistoryEntity : BaseEntity
    {
        /// <summary>
        /// Check the Attestation Signing Status of Order
        /// </summary>
        /// <param name="PrimaryOrderID"></param>
        /// <returns></returns>
        public string CheckAttestationSigningStatus(long PrimaryOrderID)
        {
            // Stays empty when every attestation checked below has its required signatures, so
            // callers treat an empty result as "all signed".
            var Message = string.Empty;

            List<ElectronicAttestation> lstElectronicAttestations = db.ElectronicAttestations.Where(x => x.OrderID == PrimaryOrderID).ToList();

            // An order with no attestation rows skips all checks and returns the empty message, so
            // a missing attestation is not reported here.
            if (lstElectronicAttestations != null && lstElectronicAttestations.Count > 0)
            {
                foreach (ElectronicAttestation electronicAttestation in lstElectronicAttestations)
                {
                    if (lstElectronicAttestations != null && electronicAttestation != null)
                    {
                        // When payor and operator are the same person only the payor signature is
                        // required; otherwise both are, as the else branch checks.
                        if (electronicAttestation.IsPayorOperatorSame == true)
                        {
                            // Check if the Operator=Person posssesing the primary order 
                            if (!electronicAttestation.PayorSignDate.HasValue)
                            {
                                // The first unsigned attestation ends the whole check; assigning
                                // Message and returning it in one expression gives the same result
                                // as returning the constant directly.
                                return Message = ServicesConstant.CompleteElectronicAttestationToExtendOrder;
                            }
                        }
                        else
                        {
                            // For separate payor and operator, a missing date on either side is
                            // enough to block.
                            if (!electronicAttestation.OperatorSignDate.HasValue || !electronicAttestation.PayorSignDate.HasValue)
                            {
                                return Message = ServicesConstant.CompleteElectronicAttestationToExtendOrder;
                            }
                        }


                        // Check for the extention Orders from Electronic Attestation
                        List<EquipmentOrder> lstEquipmentOrders = db.EquipmentOrders.Where(x => x.PrimaryOrderId == PrimaryOrderID).ToList();
                        if (lstEquipmentOrders != null && lstEquipmentOrders.Count > 0)
                        {
                            foreach (EquipmentOrder equipment in lstEquipmentOrders)
                            {

                                // Only the first attestation of each extension is considered; an
                                // extension with none is skipped and does not block the result.
                                ElectronicAttestation equipmentElectronicAttestations = db.ElectronicAttestations.Where(x => x.OrderID == equipment.ID).FirstOrDefault();

                                if (equipmentElectronicAttestations != null)
                                {
                                    // Same signature rule as for the primary order: payor date
                                    // alone when the two roles are one person.
                                    if (equipmentElectronicAttestations.IsPayorOperatorSame == true)
                                    {
                                        if (equipmentElectronicAttestations.PayorSignDate.HasValue)
                                        {
                                            // Signed extension: move to the next one without
                                            // returning.
                                            continue;
                                        }
                                        else
                                        {
                                            return Message = ServicesConstant.CompleteElectronicAttestationToExtendOrder;
                                        }
                                    }
                                    else
                                    {
                                        // Both dates are needed here; the nested ifs reach
                                        // continue only when operator and payor have both signed.
                                        if (equipmentElectronicAttestations.OperatorSignDate.HasValue)
                                        {
                                            if (equipmentElectronicAttestations.PayorSignDate.HasValue)
                                            {
                                                continue;
                                            }
                                        }
                                        // Reached when the operator has not signed, or has signed
                                        // while the payor has not.
                                        return Message = ServicesConstant.CompleteElectronicAttestationToExtendOrder;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Empty unless some attestation above was found incomplete.
            return Message;
        }

        /// <summary>
        /// get the company order refund type
        /// </summary>
        /// <param name="orderHistory"></param>
        /// <returns></returns>
        public string CheckCompanyRefundType(OrderHistory orderHistory)
        {
            // Returns "Refund" or "Refunded" only for PO-charged orders with a positive cash
            // total; every other case yields an empty string.
            string refundType = string.Empty;

            // CashTotal arrives as text and decimal.Parse throws on null or non-numeric input.
            // Example: "25.00" with IsPOCharged true and IsRefundCash false gives "Refund".
            if (decimal.Parse(orderHistory.CashTotal) > 0 && orderHistory.IsPOCharged == true)
            {

                // A cash refund already recorded is reported as "Refunded" instead of offering
                // another one.
                if (orderHistory.IsRefundCash == true)
                {
                    refundType = "Refunded";
                }
                else
                {
                    refundType = "Refund";
                }

            }

            return refundType;

        }

        /// <summary>
        /// get the refund type (Void or Refund) of the credit payment
        /// </summary>
        /// <param name="orderHistory"></param>
        /// <returns></returns>
        public string CheckRefunfType(OrderHistory orderHistory)
        {
            // Result is "Void", "Refund" or empty, and CancelOrderByOrderId compares it with
            // exactly these literals.
            string refundType = string.Empty;
            // The most recent cutoff that is not in the future, in server local time; see
            // GetLastTrnsactionCutOffTime.
            DateTime cashCutOff = GetLastTrnsactionCutOffTime();
            // CreditTotal is parsed even when no capture date is present, so it must be numeric
            // text in every case.
            decimal creditTotal = decimal.Parse(orderHistory.CreditTotal);
            // With no capture date neither branch applies and the result stays empty.
            if (!string.IsNullOrEmpty(orderHistory.CapturePaymentTransactionDate))
            {
                // DateTime.Parse uses the current culture, so the stored date string must be in a
                // format that culture reads. A capture later than the last cutoff counts as Void,
                // anything at or before it as Refund.
                if (cashCutOff < DateTime.Parse(orderHistory.CapturePaymentTransactionDate))
                {
                    // Void needs only a billed, not yet refunded credit payment; unlike the Refund
                    // branch, the amount is not checked.
                    if (orderHistory.IsCreditBilled == true && orderHistory.IsRefundCredit == false)
                    {
                        refundType = "Void";
                    }

                }
                else
                {
                    // A zero or negative credit total never gets "Refund".
                    if (creditTotal > 0)
                    {
                        if (orderHistory.IsCreditBilled == true && orderHistory.IsRefundCredit == false)
                        {
                            refundType = "Refund";
                        }
                    }
                }
            }


            return refundType;


        }

        /// <summary>
        /// get the last transaction cut off time
        /// </summary>
        /// <returns></returns>
        public DateTime GetLastTrnsactionCutOffTime()
        {
            DateTime localDate = DateTime.Now;
            // Takes today's date from the server clock and sets the configured hour and minute.
            // Convert.ToInt32 on a missing setting yields 0, so absent keys give midnight, while
            // out-of-range values make the DateTime constructor throw.
            DateTime dateTimeUnspec = new DateTime(localDate.Year, localDate.Month, localDate.Day, Convert.ToInt32(ConfigurationManager.AppSettings["CutOffTimeHour"]), Convert.ToInt32(ConfigurationManager.AppSettings["CutOffTimeMinute"]), 0);
            // Convert to UTC
            TimeZoneInfo originZone = TimeZoneInfo.FindSystemTimeZoneById("America/New_York");
            // Marking the value Unspecified makes ConvertTimeToUtc read it as wall-clock time in
            // originZone; a Local kind with a non-local source zone would throw ArgumentException.
            dateTimeUnspec = DateTime.SpecifyKind(dateTimeUnspec, DateTimeKind.Unspecified);
            WriteLog("void dateTimeUnspec :" + dateTimeUnspec.ToString());
            // Example: cutoff 17:00 while New York is at UTC-4 gives 21:00 UTC.
            DateTime utcTime = TimeZoneInfo.ConvertTimeToUtc(dateTimeUnspec, originZone);
            WriteLog("void utc time :" + utcTime.ToString());
            // Convert to Local
            DateTime destinationTime = TimeZoneInfo.ConvertTime(utcTime, TimeZoneInfo.Local);
            // If today's cutoff has not happened yet, the previous day's cutoff is the last one.
            // Example: at 15:00 local with a 21:00 cutoff, the method returns 21:00 of the day
            // before.
            if (destinationTime > DateTime.Now)
            {
                destinationTime = destinationTime.AddDays(-1);
            }
            return destinationTime;
        }

        /// <summary>
        /// True when at least one EquipmentOrder has this id as its PrimaryOrderId, meaning the
        /// order has been extended.
        /// </summary>
        public bool chekorderhaveExtention(long EquipmentOrderId)
        {
            if (db.EquipmentOrders.Where(x => x.PrimaryOrderId == EquipmentOrderId).Count() > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// GetCustomerOrderItemHistory Stored Procedure for cash orders
        /// </summary>
        /// <param name="customerID"></param>
        /// <param name="locationIds"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<GetCustomerOrderItemHistory_Result> GetCustomerOrder(long customerID, string locationIds, int pageSize, int pageIndex)
        {
            // Output parameter for the stored procedure's total row count; it is read nowhere, so
            // callers get only the requested page.
            ObjectParameter totalRecordCount = new ObjectParameter("TotalRecordCount", Type.GetType("System.Int32"));

            // "Cash" selects customer-scoped history. Convert.ToInt32 throws OverflowException for
            // customer ids beyond the Int32 range.
            return this.db.GetCustomerOrderItemHistory("Cash", pageIndex, pageSize, Convert.ToInt32(customerID), locationIds, totalRecordCount).ToList();
        }

        /// <summary>
        /// GetCustomerOrderItemHistory Stored Procedure for company orders
        /// </summary>
        /// <param name="CompanyId"></param>
        /// <param name="locationIds"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<GetCustomerOrderItemHistory_Result> GetCompanyOrder(int CompanyId, string locationIds, int pageSize, int pageIndex)
        {
            ObjectParameter totalRecordCount = new ObjectParameter("TotalRecordCount", Type.GetType("System.Int32"));

            // Same procedure in "Comp" mode, scoped by company id instead of customer id.
            return this.db.GetCustomerOrderItemHistory("Comp", pageIndex, pageSize, CompanyId, locationIds, totalRecordCount).ToList();
        }

        /// <summary>
        /// Get order details by order id
        /// </summary>
        /// <param name="OrderId"></param>
        /// <returns></returns>
        public GetOrderDetailsByOrderId_Result GetOrderDetails(long OrderId)
        {
            // Null when the procedure returns no row for the id.
            return (this.db.GetOrderDetailsByOrderId(OrderId)).FirstOrDefault();
        }

        /// <summary>
        /// Maps the Equipment Order Details and Binds to ProductDetailMapper Class
        /// </summary>
        /// <param name="OrderId"></param>
        /// <param name="SubOrderId"></param>
        /// <returns></returns>
        public ProductDetailMapper OrderDetailsMapper(long OrderId, long SubOrderId)
        {
            // Expects the order, a matching detail row, the customer and the looked-up reference
            // rows to exist, since the mapping below dereferences each query result directly.
            ProductDetailMapper productDetailMapper = new ProductDetailMapper();
            // This instance is replaced by one of the queries below and is never used itself.
            EquipmentOrderDetail equipmentOrderDetail = new EquipmentOrderDetail();
            EquipmentOrder equipmentOrder = db.EquipmentOrders.Where(x => x.ID == OrderId).FirstOrDefault();

            #region Manage Order and Sub Order


            // A positive SubOrderId picks that detail line, still restricted to this order; zero
            // or negative falls back to the order's first detail.
            if (SubOrderId > 0)
            {
                equipmentOrderDetail = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == OrderId && x.ID == SubOrderId).FirstOrDefault();
            }
            else
            {
                equipmentOrderDetail = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == OrderId).FirstOrDefault();
            }

            #endregion

            #region Map the Data

            string pickupDateTime;
            string returnDateTime;
            string CheckMessage;

            // The customer comes from the order header when it has one, otherwise from the detail
            // line.
            long CustomerId = equipmentOrder.CustomerID.HasValue ? System.Convert.ToInt64(equipmentOrder.CustomerID) : Convert.ToInt64(equipmentOrderDetail.CustomerID);

            var customer = db.Customers.Where(x => x.ID == CustomerId).FirstOrDefault();

            productDetailMapper.PrimaryOrderID = OrderId;
            productDetailMapper.CustomerID = CustomerId;
            productDetailMapper.DeviceTypeID = equipmentOrderDetail.DeviceTypeID;
            productDetailMapper.LocationID = Convert.ToInt32(equipmentOrder.PickupLocationID);
            productDetailMapper.DeviceTypeName = db.DeviceTypes.Where(x => x.ID == equipmentOrderDetail.DeviceTypeID).FirstOrDefault().DeviceTypeName;
            productDetailMapper.OperatorID = equipmentOrderDetail.OperatorID;
            // A null or non-positive OccupantID maps to 0.
            productDetailMapper.OccupantID = equipmentOrderDetail.OccupantID.HasValue ? equipmentOrderDetail.OccupantID > 0 ? Convert.ToInt64(equipmentOrderDetail.OccupantID) : 0 : 0;
            // Combined key such as OperatorID 12 and OccupantID 0 giving "12-0".
            productDetailMapper.OperatorOccupantID = System.Convert.ToString(productDetailMapper.OperatorID + "-" + productDetailMapper.OccupantID);
            // The format yields three space-separated parts, date, 12-hour time and AM/PM
            // designator, which the Split calls below rely on.
            pickupDateTime = equipmentOrderDetail.ArrivalDate.ToString("MM/dd/yyyy hh:mm tt");
            returnDateTime = equipmentOrderDetail.DepartureDate.ToString("MM/dd/yyyy hh:mm tt");
            productDetailMapper.PickUpDate = pickupDateTime.Split(' ')[0];
            // Rejoins parts 1 and 2, for example "02:30" and "PM" into "02:30 PM".
            productDetailMapper.PickUpTime = pickupDateTime.Split(' ')[1] + " " + pickupDateTime.Split(' ')[2];
            productDetailMapper.ReturnDate = returnDateTime.Split(' ')[0];
            productDetailMapper.ReturnTime = returnDateTime.Split(' ')[1] + " " + returnDateTime.Split(' ')[2];

            productDetailMapper.SlipNumber = equipmentOrderDetail.SlipNumber;
            productDetailMapper.Compor = equipmentOrderDetail.Compor;

            // AccountName is filled only for company orders; for others it keeps its default.
            if (equipmentOrder.CompanyID != null)
            {
                productDetailMapper.AccountName = db.Companies.Where(x => x.ID == equipmentOrder.CompanyID).FirstOrDefault().AccountName;
            }
            // Convert.ToInt64 turns a null CompanyID into 0, so non-company orders report
            // CompanyID 0.
            productDetailMapper.CompanyID = System.Convert.ToInt64(equipmentOrder.CompanyID);
            productDetailMapper.AccessoryTypeID = equipmentOrderDetail.AccessoryTypeID;
            productDetailMapper.CustomerPickupLocation = db.CustomerPickupLocations.Where(x => x.ID == equipmentOrderDetail.PickupLocationID).FirstOrDefault().CustomerPickupLocationName;
            productDetailMapper.CustomerPickupLocationID = Convert.ToString(equipmentOrderDetail.PickupLocationID);
            // The order is marked as shipped when its pickup location id equals the SendMyDevice
            // enum value.
            productDetailMapper.IsShippingAddress = equipmentOrderDetail.PickupLocationID == ((int)ServiceClass.EquipmentOrderEnum.LocationType.SendMyDevice) ? true : false;
            productDetailMapper.BillingProfileID = equipmentOrderDetail.BillingProfileID;
            productDetailMapper.Price = equipmentOrderDetail.Price;
            productDetailMapper.ShippingAddressLine1 = customer.ShipAddress1;
            productDetailMapper.ShippingAddressLine2 = customer.ShipAddress2;
            productDetailMapper.ShippingCity = customer.ShipCity;
            productDetailMapper.ShippingZipcode = customer.ShipZip;
            productDetailMapper.ShippingDeliveryNote = equipmentOrderDetail.ShipDeliveryNotes;
            productDetailMapper.RewardPoint = equipmentOrderDetail.RiderRewardPoint;
            // State name precedence: free-text OtherShipState, then the name of the customer's
            // BillStateID row, then an empty string.
            productDetailMapper.ShippingStateName = customer.OtherShipState != null ? customer.OtherShipState : customer.BillStateID != null ? db.States.Where(x => x.ID == customer.BillStateID).FirstOrDefault().StateName : string.Empty;
            productDetailMapper.ShippingStateID = customer.ShipStateID;
            // Each optional equipment choice here becomes its id as text when positive, otherwise
            // null (or an empty name for AccessoryType).
            productDetailMapper.JoyStickPosition = equipmentOrderDetail.JoystickID > 0 ? equipmentOrderDetail.JoystickID.ToString() : null;
            productDetailMapper.AccessoryType = equipmentOrderDetail.AccessoryTypeID > 0 ? db.AccessoryTypes.Where(x => x.ID == equipmentOrderDetail.AccessoryTypeID).FirstOrDefault().AccessoryTypeName : string.Empty;
            productDetailMapper.ChairPad = equipmentOrderDetail.ChairpadID > 0 ? equipmentOrderDetail.ChairpadID.ToString() : null;
            productDetailMapper.PreferredWheelchairSize = equipmentOrderDetail.WheelchairSizeID > 0 ? equipmentOrderDetail.WheelchairSizeID.ToString() : null;
            productDetailMapper.HandController = equipmentOrderDetail.HandControllerID > 0 ? equipmentOrderDetail.HandControllerID.ToString() : null;

            // check order status

            CheckMessage = CheckAttestationSigningStatus(OrderId);

            if (!string.IsNullOrEmpty(CheckMessage))
            {
                productDetailMapper.Message = CheckMessage;
            }
            else
            {
                // A company order set to bill later whose PO has not been charged is reported as
                // unpaid.
                if (equipmentOrder.IsCompanyOrder == true && equipmentOrder.IsPOCharged == false && equipmentOrder.BillAtLaterDate == true)
                {
                    productDetailMapper.Message = ServicesConstant.OrderIsUnPaid;
                }
                else if (equipmentOrder.IsCreditBilled == false || equipmentOrder.IsCashBilled == false)
                {
                    if (equipmentOrder.BillAtLaterDate == true)
                    {
                        productDetailMapper.Message = ServicesConstant.OrderIsUnPaid;
                    }
                }
            }
            // StatusCode is set from the constant on every path, whatever Message says.
            productDetailMapper.StatusCode = ServicesConstant.StatusCode;

            #endregion


            return productDetailMapper;
        }

        /// <summary>
        /// Resend electronic attestation to operator
        /// </summary>
        /// <param name="resendAttestationMapper"></param>
        /// <returns></returns>
        public string ResendAttestation(ResendAttestationMapper resendAttestationMapper)
        {
            // Returns ResendAttestationSuccess after one notification is sent and logged,
            // OperatorAndPayorSame or AttestationAlreadySignedByOperator when nothing is sent, and
            // empty when no attestation is available.
            string message = string.Empty;
            ElectronicAttestationEntity objElectronicAttestationEntity = new ElectronicAttestationEntity();
            ResendAttestationTemplateMapper objResendAttestationTemplateMapper = new ResendAttestationTemplateMapper();
            // May create and save a new attestation when none exists, so calling this method can
            // write to the database.
            ElectronicAttestation objElectronicAttestation = CheckElectronicAttestation(resendAttestationMapper);
            // The order must exist, because its prefix id is read on the next line.
            EquipmentOrder equipmentOrder = db.EquipmentOrders.Where(x => x.ID == resendAttestationMapper.EquipmentOrderID).FirstOrDefault();
            // Display number is the order prefix followed by the numeric order id.
            string orderIdWithPrefix = new OrderPrefixEntity().GetOrderPrefixByID(equipmentOrder.OrderPrefixID) + Convert.ToString(resendAttestationMapper.EquipmentOrderID);
            // Extended orders get "EXT " appended, trailing space included.
            orderIdWithPrefix = chekorderhaveExtention(resendAttestationMapper.EquipmentOrderID) ? orderIdWithPrefix + "EXT " : orderIdWithPrefix;
            if (objElectronicAttestation != null)
            {
                // RequestPortal 1 is what CheckElectronicAttestation assigns to online non-company
                // orders, whose payor is signed on creation, so this branch only ever resends to
                // the operator.
                if (objElectronicAttestation.RequestPortal == 1)
                {

                    // If Operator And Payor is same
                    if (objElectronicAttestation.IsPayorOperatorSame == true)
                    {
                        return message = ServicesConstant.OperatorAndPayorSame;
                    }
                    else
                    {
                        #region Resend attestation To operator while Operator and Payor are not same

                        // Resends only while the operator has neither accepted nor signed; either
                        // flag alone counts as done.
                        if (!(objElectronicAttestation.OperatorStatus == true || objElectronicAttestation.OperatorSignDate != null))
                        {
                            Operator operatorAccount = db.Operators.Where(x => x.ID == objElectronicAttestation.OperatorID).FirstOrDefault();

                            objResendAttestationTemplateMapper.UserName = operatorAccount.FirstName + " " + operatorAccount.LastName;
                            objResendAttestationTemplateMapper.UserEmail = operatorAccount.EmailId;
                            objResendAttestationTemplateMapper.UserCellNumber = operatorAccount.CellNumber;
                            objResendAttestationTemplateMapper.OrderId = resendAttestationMapper.EquipmentOrderID;
                            objResendAttestationTemplateMapper.OrderIdWithPrefix = orderIdWithPrefix;
                            // "CashOperator" contains "operator", so the template uses the
                            // Operator wording.
                            objResendAttestationTemplateMapper.UserType = "CashOperator";
                            objResendAttestationTemplateMapper.UserToken = objElectronicAttestation.OperatorToken;
                            // Email and SMS are sent here; the returned Message is not checked, so
                            // success is reported even if neither channel went out.
                            ResendAttestationResponce resendAttestationResponce = ResendAttestationTemplate(objResendAttestationTemplateMapper);

                            OrderNotificationLog orderNotificationLog = new OrderNotificationLog();
                            orderNotificationLog.CreatedDateTime = DateTime.Now;
                            orderNotificationLog.PayorId = 0;
                            orderNotificationLog.OperatorId = Convert.ToInt64(operatorAccount.ID);
                            orderNotificationLog.OrderID = objElectronicAttestation.OrderID;
                            // NotificationType 8 is used for every resend logged by this method.
                            orderNotificationLog.NotificationType = 8;
                            // Only the email HTML is logged; it is empty when the user has no
                            // email address.
                            orderNotificationLog.NotificationContent = resendAttestationResponce.ResendTemplate;
                            new OrderNotificationLogEntity().Save(orderNotificationLog);
                            return ServicesConstant.ResendAttestationSuccess;
                        }
                        else
                        {
                            message = ServicesConstant.AttestationAlreadySignedByOperator;
                        }
                        #endregion

                    }

                }
                else
                {
                    // If Payor Resend the attestation
                    if (!(objElectronicAttestation.PayorStatus == true || objElectronicAttestation.PayorSignDate != null))
                    {
                        Customer customer = db.Customers.Where(x => x.ID == objElectronicAttestation.PayorId).FirstOrDefault();

                        objResendAttestationTemplateMapper.UserName = customer.FirstName + " " + customer.LastName;
                        objResendAttestationTemplateMapper.UserEmail = customer.EmailAddress;
                        objResendAttestationTemplateMapper.UserCellNumber = customer.CellNumber;
                        objResendAttestationTemplateMapper.OrderId = resendAttestationMapper.EquipmentOrderID;
                        objResendAttestationTemplateMapper.OrderIdWithPrefix = orderIdWithPrefix;
                        // "Recepient" does not contain "operator", so the template uses the
                        // Recipient wording.
                        objResendAttestationTemplateMapper.UserType = "Recepient";
                        objResendAttestationTemplateMapper.UserToken = objElectronicAttestation.PayorToken;
                        ResendAttestationResponce resendAttestationResponce = ResendAttestationTemplate(objResendAttestationTemplateMapper);

                        OrderNotificationLog orderNotificationLog = new OrderNotificationLog();
                        orderNotificationLog.CreatedDateTime = DateTime.Now;
                        orderNotificationLog.PayorId = customer.ID;
                        orderNotificationLog.OperatorId = 0;
                        orderNotificationLog.OrderID = objElectronicAttestation.OrderID;
                        orderNotificationLog.NotificationType = 8;
                        orderNotificationLog.NotificationContent = resendAttestationResponce.ResendTemplate;
                        new OrderNotificationLogEntity().Save(orderNotificationLog);
                        return ServicesConstant.ResendAttestationSuccess;
                    }

                    // If Operator And Payor is same
                    if (objElectronicAttestation.IsPayorOperatorSame == true)
                    {
                        return message = ServicesConstant.OperatorAndPayorSame;
                    }

                    #region  Resend attestation To operator while Operator and Payor are not same
                    // Same operator resend as above, except the UserType is "Operator".
                    if (!(objElectronicAttestation.OperatorStatus == true || objElectronicAttestation.OperatorSignDate != null))
                    {
                        Operator operatorAccount = db.Operators.Where(x => x.ID == objElectronicAttestation.OperatorID).FirstOrDefault();

                        objResendAttestationTemplateMapper.UserName = operatorAccount.FirstName + " " + operatorAccount.LastName;
                        objResendAttestationTemplateMapper.UserEmail = operatorAccount.EmailId;
                        objResendAttestationTemplateMapper.UserCellNumber = operatorAccount.CellNumber;
                        objResendAttestationTemplateMapper.OrderId = resendAttestationMapper.EquipmentOrderID;
                        objResendAttestationTemplateMapper.OrderIdWithPrefix = orderIdWithPrefix;
                        objResendAttestationTemplateMapper.UserType = "Operator";
                        objResendAttestationTemplateMapper.UserToken = objElectronicAttestation.OperatorToken;
                        ResendAttestationResponce resendAttestationResponce = ResendAttestationTemplate(objResendAttestationTemplateMapper);

                        OrderNotificationLog orderNotificationLog = new OrderNotificationLog();
                        orderNotificationLog.CreatedDateTime = DateTime.Now;
                        orderNotificationLog.PayorId = 0;
                        orderNotificationLog.OperatorId = Convert.ToInt64(operatorAccount.ID);
                        orderNotificationLog.OrderID = objElectronicAttestation.OrderID;
                        orderNotificationLog.NotificationType = 8;
                        orderNotificationLog.NotificationContent = resendAttestationResponce.ResendTemplate;
                        new OrderNotificationLogEntity().Save(orderNotificationLog);
                        return ServicesConstant.ResendAttestationSuccess;
                    }
                    else
                    {
                        // The operator has already accepted or signed, so nothing is sent.
                        message = ServicesConstant.AttestationAlreadySignedByOperator;
                    }
                    #endregion

                }
            }

            return message;
        }

        /// <summary>
        /// Check electronic attestation
        /// </summary>
        /// <param name="resendAttestationMapper"></param>
        /// <returns></returns>
        public ElectronicAttestation CheckElectronicAttestation(ResendAttestationMapper resendAttestationMapper)
        {
            // Lookup order: by order and sub-order, then by order alone, and only if both miss is
            // a new attestation built and saved.
            ElectronicAttestationEntity customElectronicAttestationEntity = new ElectronicAttestationEntity();
            ResendAttestationTemplateMapper resendAttestationTemplateMapper = new ResendAttestationTemplateMapper();

            // The mapper carries both ids; this first lookup matches attestations tied to a
            // specific sub-order.
            ElectronicAttestation objElectronicAttestations = customElectronicAttestationEntity.ElectronicAttestationByOrderIdAndSubOrderId(resendAttestationMapper);
            // when the No attestation present with order and sub order combination.
            if (objElectronicAttestations == null)
            {
                // This empty instance is overwritten by the next lookup and never saved.
                objElectronicAttestations = new ElectronicAttestation();

                // When order is not extend.
                objElectronicAttestations = customElectronicAttestationEntity.ElectronicAttestationByOrderId(resendAttestationMapper.EquipmentOrderID);

                if (objElectronicAttestations == null)
                {
                    // creating electrooic attestation for payor.
                    EquipmentOrder equipmentOrder = new EquipmentOrderEntity().GetEquipmentOrderByID(resendAttestationMapper.EquipmentOrderID);
                    EquipmentOrderDetail equipmentOrderDetial = new EquipmentOrderEntity().GetEquipmentOrderDetailByOrderID(resendAttestationMapper.EquipmentOrderID);

                    long CustomerId = equipmentOrder.CustomerID.HasValue ? System.Convert.ToInt64(equipmentOrder.CustomerID) : Convert.ToInt64(equipmentOrderDetial.CustomerID);

                    Customer customer = db.Customers.Where(x => x.ID == CustomerId).FirstOrDefault();

                    objElectronicAttestations = new ElectronicAttestationEntity().Create();
                    objElectronicAttestations.SubOrderID = equipmentOrderDetial.ID;

                    // Portal codes: online company order 2, offline company order 4, online
                    // non-company order 1, anything else 3. ResendAttestation treats 1 apart from
                    // the rest.
                    if (equipmentOrder.IsOnlineOrdered == true && equipmentOrder.IsCompanyOrder == true)
                    {
                        objElectronicAttestations.RequestPortal = 2;

                    }
                    else if (equipmentOrder.IsOnlineOrdered != true && equipmentOrder.IsCompanyOrder == true)
                    {
                        objElectronicAttestations.RequestPortal = 4;

                    }
                    else if (equipmentOrder.IsOnlineOrdered == true)
                    {
                        objElectronicAttestations.RequestPortal = 1;

                    }
                    else
                    {
                        objElectronicAttestations.RequestPortal = 3;

                    }

                    objElectronicAttestations.OrderID = equipmentOrder.ID;
                    objElectronicAttestations.PayorId = customer.ID;
                    // Each token is a fresh GUID string with a role suffix;
                    // ResendAttestationTemplate places it in the link's query string.
                    Guid PayorGuid = Guid.NewGuid();
                    string strPayor = PayorGuid.ToString();
                    objElectronicAttestations.PayorToken = strPayor + "Payor";
                    // The roles are one person when the detail's operator is flagged default or
                    // its last name contains "testopt".
                    objElectronicAttestations.IsPayorOperatorSame = (equipmentOrderDetial.Operator.IsDefault || equipmentOrderDetial.Operator.LastName.Contains("testopt")) ? true : false;
                    // Online non-company orders record the payor as signed immediately, which is
                    // why the portal-1 resend path never contacts the payor.
                    if (equipmentOrder.IsOnlineOrdered == true && equipmentOrder.IsCompanyOrder == false)
                    {
                        objElectronicAttestations.PayorSignDate = DateTime.Now;
                        objElectronicAttestations.PayorStatus = true;

                    }

                    // creating electronic attestation for operator.
                    Guid OperatorGuid = Guid.NewGuid();
                    string strOperator = OperatorGuid.ToString();
                    objElectronicAttestations.OperatorID = equipmentOrderDetial.OperatorID;
                    // The operator always starts unsigned, whatever the payor state.
                    objElectronicAttestations.OperatorStatus = false;
                    objElectronicAttestations.OperatorToken = strOperator + "Operator";

                    // The saved instance is returned, so the caller sees the new tokens and portal
                    // code.
                    new ElectronicAttestationEntity().Save(objElectronicAttestations);

                }
            }

            return objElectronicAttestations;
        }

        /// <summary>
        /// Resend attestation email
        /// </summary>
        /// <param name="resendAttestationTemplateMapper"></param>
        /// <returns></returns>
        public ResendAttestationResponce ResendAttestationTemplate(ResendAttestationTemplateMapper resendAttestationTemplateMapper)
        {
            // Sends up to two notifications: email when UserEmail is set, SMS when UserCellNumber
            // is set. Message ends up "success" from email, "Success" from SMS (SMS overwrites),
            // or empty when both are skipped or fail.
            ResendAttestationResponce resendAttestationResponce = new ResendAttestationResponce();
            string message = string.Empty;
            // MailAddress throws when the configured sender address is empty or malformed, before
            // any check on the user's data.
            MailAddress mailFrom = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
            MailAddress ccMail = new MailAddress("audit@mail.example", "Audit Copy");
            StringBuilder strHtml = new StringBuilder();
            #region Sending E-Mail

            if (!string.IsNullOrEmpty(resendAttestationTemplateMapper.UserEmail))
            {
                WriteLog("-----------------------------------Resend Electronic Attestation To " + resendAttestationTemplateMapper.UserType + " Email -------------------------------------");
                WriteLog("(Resend Electronic Attestation To " + resendAttestationTemplateMapper.UserType + " Email)order Id :" + resendAttestationTemplateMapper.OrderIdWithPrefix + " EmailID :" + resendAttestationTemplateMapper.UserEmail);
                strHtml.Append("<div style ='font-size: 14px;'>");
                // User-supplied values are HTML-encoded before going into the email body.
                strHtml.Append("<p> Dear " + WebUtility.HtmlEncode(resendAttestationTemplateMapper.UserName) + ",</p>");


                // Matching is case-insensitive on a substring, so "Operator" and "CashOperator"
                // pick Operator wording and any other type picks Recipient.
                if (resendAttestationTemplateMapper.UserType.ToLower().Contains("operator"))
                {
                    strHtml.Append("<p> You are the designated Operator for a mobility rental (Order: " + WebUtility.HtmlEncode(resendAttestationTemplateMapper.OrderIdWithPrefix) + ").</p>");
                }
                else
                {
                    strHtml.Append("<p> You are the designated Recipient for a mobility rental (Order: " + WebUtility.HtmlEncode(resendAttestationTemplateMapper.OrderIdWithPrefix) + ").</p>");
                }
                // The token goes into the operatorTokan query parameter of the configured
                // attestation URL; it is HTML-encoded because it sits inside an href attribute.
                strHtml.Append("<p>Please <a href='" + CommonLogic.GetConfigValue("operatorAttestationURL") + "?operatorTokan=" + WebUtility.HtmlEncode(resendAttestationTemplateMapper.UserToken) + "'>click</a> to accept and complete the order.</p>");

                // A non-empty but malformed email makes MailAddress throw, and nothing here
                // catches it.
                MailAddress mailTo = new MailAddress(resendAttestationTemplateMapper.UserEmail, resendAttestationTemplateMapper.UserName);
                // Every email carries the cc recipient built above; only a true result from
                // SendMail sets the message.
                if (CommonLogic.SendMail(mailFrom, mailTo, null, ccMail, strHtml.ToString(), CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Electronic Attestation Required", "Electronic Attestation To Operator Email", resendAttestationTemplateMapper.OrderId))
                {
                    message = "success";
                }
                WriteLog("(OrderInformationEmail) Mail Sending successfull to User.");
            }
            #endregion

            #region Sending sms

            if (!string.IsNullOrEmpty(resendAttestationTemplateMapper.UserCellNumber))
            {
                // The configured country code is put in front of the number returned by
                // CommonLogic.RemoveSpecialChars.
                string string_CellNumber = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(resendAttestationTemplateMapper.UserCellNumber);
                WriteLog("-----------------------------------Resend Electronic Attestation To Operator SMS -------------------------------------");
                StringBuilder strHTml = new StringBuilder();
                // SMS lines are separated by %0A, the percent-encoded line feed.
                strHTml.Append("Dear " + resendAttestationTemplateMapper.UserName + "%0A");

                if (resendAttestationTemplateMapper.UserType.ToLower().Contains("operator"))
                {
                    strHTml.Append("You are the designated Operator for a mobility rental (Order: " + resendAttestationTemplateMapper.OrderIdWithPrefix + ").%0A");
                }
                else
                {
                    strHTml.Append("You are the designated Recipient for a mobility rental (Order: " + resendAttestationTemplateMapper.OrderIdWithPrefix + ").%0A");
                }


                // Same link as in the email, not HTML-encoded here, and shortened next to fit the
                // SMS text.
                string OperatorAttestationURL = CommonLogic.GetConfigValue("operatorAttestationURL") + "?operatorTokan=" + resendAttestationTemplateMapper.UserToken;
                OperatorAttestationURL = new ShortenerURLEntity().MakeTinyURL(OperatorAttestationURL);
                WriteLog("(Resend Electronic Attestation To " + resendAttestationTemplateMapper.UserType + " SMS)order Id: " + resendAttestationTemplateMapper.OrderId + "Cell Number :" + string_CellNumber);
                strHTml.Append("Please click " + OperatorAttestationURL + " to accept and complete the order.");
                ClickatellRequest objClickatellRequest = new ClickatellRequest();
                objClickatellRequest.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                objClickatellRequest.toPhoneNumber = string_CellNumber;
                objClickatellRequest.messageContent = strHTml.ToString();
                objClickatellRequest.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();
                APIBaseCall baseCall = new APIBaseCall();
                // Only the exact reply "Accepted" counts as a sent SMS.
                if (baseCall.CallClickatell(objClickatellRequest) == "Accepted")
                {
                    message = "Success";
                }
                WriteLog("(Resend Electronic Attestation To " + resendAttestationTemplateMapper.UserType + " SMS)order Id :" + resendAttestationTemplateMapper.OrderId + "operator Cell Number :" + string_CellNumber);
            }
            #endregion

            // Holds the email HTML only, or an empty string when no email was built; callers store
            // it as the notification content.
            resendAttestationResponce.ResendTemplate = strHtml.ToString();
            resendAttestationResponce.Message = message;

            return resendAttestationResponce;
        }

        /// <summary>
        /// Cancel the order and refund its payments
        /// </summary>
        /// <param name="cancelOrderModel"></param>
        /// <returns></returns>
        public string CancelOrderByOrderId(CancelOrderModel cancelOrderModel)
        {
            // Outcome: a refusal message, a payment message from the extension loop, the result of
            // voiding or refunding the primary order, or empty when no rule or branch applies.
            var Message = string.Empty;
            // The order and its detail must exist, because the restriction lookup on the next
            // lines reads both.
            EquipmentOrder equipmentOrder = db.EquipmentOrders.Where(x => x.ID == cancelOrderModel.OrderId).FirstOrDefault();
            EquipmentOrderDetail equipmentOrderDetail = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == cancelOrderModel.OrderId).FirstOrDefault();
            // The cancellation rule is looked up by pickup location and device type; with no rule
            // for that pair, neither branch below runs and an empty message is returned.
            LocationRestriction locationRestriction = new LocationRestrictionEntity().GetCancellationPermissionByLocationAndDeviceId(Convert.ToInt64(equipmentOrder.PickupLocationID), equipmentOrderDetail.DeviceTypeID);
            Customer customer = new CustomerEntity().GetCustomerByID(Convert.ToInt64(equipmentOrder.CustomerID));


            if (locationRestriction != null && locationRestriction.IsCancelAllow != null && locationRestriction.IsCancelAllow == true)
            {
                #region Check Same day cancellation
                // Both dates are formatted the same way, so string equality means the same
                // calendar day on the server clock. Example: an arrival later today counts as
                // same-day.
                string arrivalDate = equipmentOrderDetail.ArrivalDate.ToString("MM/dd/yyyy");
                string systemDate = DateTime.Now.ToString("MM/dd/yyyy");
                if (arrivalDate == systemDate)
                {
                    // A null IsSameDayCancelAllow is treated the same as false: same-day
                    // cancellation is refused.
                    if (locationRestriction.IsSameDayCancelAllow == null)
                    {
                        Message = (ServicesConstant.SameDayCancellationNotAllowed);
                        return Message;
                    }
                    else if (locationRestriction.IsSameDayCancelAllow != null && locationRestriction.IsSameDayCancelAllow == false)
                    {
                        Message = (ServicesConstant.SameDayCancellationNotAllowed);
                        return Message;
                    }
                }
                #endregion

                #region check no of sub orders
                // Extension orders are settled before the primary one. Only those with no credit
                // refund and no cash billing are touched.
                foreach (var equipment in db.EquipmentOrders.Where(x => x.PrimaryOrderId == cancelOrderModel.OrderId).ToList())
                {
                    var equipmentDetail = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipment.ID).FirstOrDefault();
                    if (equipment.IsRefundCredit == false && equipment.IsCashBilled == false)
                    {
                        if (equipment.IsCreditBilled == true)
                        {
                            OrderHistory orderHistory = new OrderHistory();
                            orderHistory.CreditTotal = Convert.ToString(equipment.CreditTotal);
                            // Convert.ToString gives "" for a null capture date, which makes
                            // CheckRefunfType return "". The text is produced and parsed under the
                            // same current culture.
                            orderHistory.CapturePaymentTransactionDate = Convert.ToString(equipment.CapturePaymentTransactionDate);
                            // The enclosing conditions already fix IsCreditBilled to true and
                            // IsRefundCredit to false, so these casts always have a value.
                            orderHistory.IsCreditBilled = (bool)equipment.IsCreditBilled;
                            orderHistory.IsRefundCredit = (bool)equipment.IsRefundCredit;
                            // Extensions get their void or refund decided from their own capture
                            // time, not from the caller's RefundType. The result string is not
                            // inspected, so a failed void or refund does not stop the loop.
                            orderHistory.RefundType = new OrderHistoryEntity().CheckRefunfType(orderHistory);
                            if (orderHistory.RefundType == "Void")
                            {
                                VoidOrder(equipment, customer);
                            }
                            else if (orderHistory.RefundType == "Refund")
                            {
                                RefundOrder(equipment, customer);
                            }
                        }

                        // A PO charge is refunded even when a credit payment was just handled, and
                        // any non-success message aborts the cancellation before the primary order
                        // is touched.
                        if (equipment.IsPOCharged == true)
                        {
                            string poMessage = RefundPO(equipment, cancelOrderModel.ComporId);
                            if (poMessage != ServicesConstant.SuccessCancellation)
                            {
                                return poMessage;
                            }
                        }
                        else if (equipment.IsCreditBilled != true)
                        {
                            Message = (ServicesConstant.PaymentPanding).Replace("##OrderId##", Convert.ToString(equipment.ID));
                            return Message;
                        }
                    }
                }
                #endregion

                if (equipmentOrderDetail != null)
                {
                    // Here the caller's RefundType decides the path. Credit billing takes
                    // precedence over a PO charge, and a RefundType that matches none of the
                    // literals falls through to the empty message.
                    if (equipmentOrder.IsCreditBilled == true)
                    {
                        if (cancelOrderModel.RefundType == "Void")
                        {
                            Message = VoidOrder(equipmentOrder, customer);
                            return Message;
                        }
                        else if (cancelOrderModel.RefundType == "Refund")
                        {
                            Message = RefundOrder(equipmentOrder, customer);
                            return Message;
                        }
                    }
                    else if (equipmentOrder.IsPOCharged == true)
                    {
                        if (cancelOrderModel.RefundType == "RefundPO")
                        {
                            Message = RefundPO(equipmentOrder, cancelOrderModel.ComporId);
                            return Message;
                        }
                    }
                }

            }
            else if (locationRestriction != null)
            {
                Message = (ServicesConstant.CancellationNotAllowed);
                return Message;
            }

            return Message;
        }

        /// <summary>
        /// Refund PO Charge Transaction
        /// </summary>
        /// <param name="equipmentOrder"></param>
        /// <returns></returns>
        public string RefundPO(EquipmentOrder equipmentOrder, long ComporId)
        {
            // Returns SuccessCancellation, SomeErrorOccure when an exception is caught (a null
            // CompanyTaxRate among them), or empty for a null order.
            string message = string.Empty;
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            if (equipmentOrder != null)
            {
                try
                {
                    // Despite its name this is the stored CashTotal, and the tax is added on the
                    // next line. Example: CashTotal 100 at rate 8 gives refundAmount 108 before
                    // the checks below.
                    decimal refundAmountWithTax = equipmentOrder.CashTotal;
                    decimal refundAmount = CommonLogic.GetDecimalValue(refundAmountWithTax + (refundAmountWithTax * equipmentOrder.CompanyTaxRate.Value / 100));
                    RefundTransactionEntity RefundTransactionEntity = new RefundTransactionEntity();
                    // Adds previous PO refunds for this order. With none, the example total is
                    // 108.
                    decimal totalRefundTaxAmount = RefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentType(equipmentOrder.ID, (int)PaymentOptionEnum.PaymentOption.RefundPO) + refundAmount;

                    // Caps the running total at CashTotal. In the example 108 exceeds 100 by 8, so
                    // refundAmount drops to 100.
                    if (totalRefundTaxAmount > equipmentOrder.CashTotal)
                    {                        
                        refundAmount -= totalRefundTaxAmount - equipmentOrder.CashTotal;
                    }

                    // Previous refunds without tax plus the CashTotal, compared below with the
                    // order total with tax removed (example: 100 against 100*100/108).
                    decimal existingTotalRefundAmountWithoutTax = RefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(equipmentOrder.ID, (int)PaymentOptionEnum.PaymentOption.RefundPO) + refundAmountWithTax;
                    decimal orderTotal = equipmentOrder.CashTotal;
                    decimal orderTotalWithoutTax = CommonLogic.GetDecimalValue(orderTotal * 100 / (100 + equipmentOrder.CompanyTaxRate.Value));

                    // Adds any remainder left once the untaxed refunds reach the untaxed order
                    // total, so the refunds can add up to the full order total.
                    if (existingTotalRefundAmountWithoutTax == orderTotalWithoutTax && orderTotal > totalRefundTaxAmount)
                    {
                        refundAmount += orderTotal - totalRefundTaxAmount;
                    }

                    RefundTransaction refundTransaction = new RefundTransaction();
                    refundTransaction.EquipmentOrderID = equipmentOrder.ID;
                    // These two values are set again in the IsRefundDeliveryFee branch below; only
                    // the else branch changes them.
                    refundTransaction.RefundAmountWithoutTax = refundAmountWithTax;
                    refundTransaction.RefundAmount = refundAmount;
                    refundTransaction.RefundTypeID = (int)PaymentOptionEnum.PaymentOption.RefundPO;

                    if (equipmentOrder.IsRefundDeliveryFee)
                    {
                        refundTransaction.RefundAmountWithoutTax = refundAmountWithTax;
                        refundTransaction.RefundAmount = refundAmount;
                    }
                    else
                    {
                        // When the delivery fee has not been refunded yet it is added to this
                        // refund, and the order is marked so a later refund does not add it again.
                        refundTransaction.RefundAmountWithoutTax = refundAmountWithTax + equipmentOrder.DeliveryFee;
                        refundTransaction.RefundAmount = refundAmount + equipmentOrder.DeliveryFeeWithTax;
                        new EquipmentOrderEntity().UpdateOrderForrefunddelivery(equipmentOrder.ID);
                    }

                    // The refund record is passed to ProcessChargePORefund, together with ComporId
                    // and the AutomatedCompPortalRefund constant.
                    equipmentOrderEntity.ProcessChargePORefund(equipmentOrder.ID, ComporId, ServicesConstant.AutomatedCompPortalRefund, refundTransaction);
                    message = ServicesConstant.SuccessCancellation;
                }
                catch (Exception exception)
                {
                    // Any failure is logged with the order id and reported as SomeErrorOccure
                    // instead of being thrown.
                    WriteLog("Error at " + equipmentOrder.ID + " refund PO " + exception.Message);
                    message = ServicesConstant.SomeErrorOccure;
                }
            }
            return message;
        }

        /// <summary>
        /// Refund Capture Payment Transaction
        /// </summary>
        /// <param name="equipmentOrder"></param>
        /// <param name="customer"></param>
        /// <returns></returns>
        public string RefundOrder(EquipmentOrder equipmentOrder, Customer customer)
        {
            // Returns SuccessCancellation, ErrorAtRefund when an exception is caught, or empty
            // when the customer or payment profile is missing.
            string message = string.Empty;
            WriteLog("----------------------------------- Void initiated for Order" + equipmentOrder.ID + "-------------------------------------");
            // CapturePaymentProfileID.Value sits outside the try, so an order without a capture
            // profile throws to the caller instead of getting ErrorAtRefund.
            AuthorizedPaymentProfile authorizedPaymentProfile = new AuthorizedPaymentProfileEntity().GetAuthorizedPaymentProfileByID(equipmentOrder.CapturePaymentProfileID.Value, true);

            if (customer != null && authorizedPaymentProfile != null)
            {
                try
                {
                    // Overwritten before it is read; the value that matters is the one from
                    // orderTotal further down.
                    decimal refundAmountWithoutTax = CommonLogic.GetDecimalValue(equipmentOrder.CreditTotal * 100 / (100 + equipmentOrder.PickupLocationTaxRate.Value));
                    var existingTotalRefundAmount = new RefundTransactionEntity().GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(equipmentOrder.ID, (int)PaymentOptionEnum.PaymentOption.CapturedPaymentProfileRefund);

                    decimal refundAmountWithTax = equipmentOrder.CreditTotal;
                    // Same tax handling as RefundPO, using the pickup location rate. Example:
                    // CreditTotal 50 at rate 10 gives 55.
                    decimal refundAmount = CommonLogic.GetDecimalValue(refundAmountWithTax + (refundAmountWithTax * equipmentOrder.PickupLocationTaxRate.Value / 100));
                    RefundTransactionEntity RefundTransactionEntity = new RefundTransactionEntity();
                    decimal totalRefundTaxAmount = RefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentType(equipmentOrder.ID, (int)PaymentOptionEnum.PaymentOption.CapturedPaymentProfileRefund) + refundAmount;
                    // Caps the refund at CreditTotal after previous card refunds. With none in the
                    // example, 55 exceeds 50 by 5 and refundAmount becomes 50.
                    if (totalRefundTaxAmount > equipmentOrder.CreditTotal)
                    {                     
                        refundAmount -= totalRefundTaxAmount - equipmentOrder.CreditTotal;
                    }

                    decimal existingTotalRefundAmountWithTax = RefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(equipmentOrder.ID, (int)PaymentOptionEnum.PaymentOption.CapturedPaymentProfileRefund) + refundAmountWithTax;
                    decimal orderTotal = equipmentOrder.CreditTotal;
                    refundAmountWithoutTax = CommonLogic.GetDecimalValue(orderTotal * 100 / (100 + equipmentOrder.PickupLocationTaxRate.Value));

                    // Tops up any remainder once previous untaxed refunds plus this CreditTotal
                    // equal the untaxed order total.
                    if (existingTotalRefundAmountWithTax == refundAmountWithoutTax && orderTotal > totalRefundTaxAmount)
                    {
                        refundAmount += orderTotal - totalRefundTaxAmount;
                    }

                    RefundTransaction refundTransaction = new RefundTransaction();
                    refundTransaction.EquipmentOrderID = equipmentOrder.ID;
                    // An already-refunded delivery fee is not added again. Otherwise it is added
                    // only when the delivery-fee payment option is 1, and the order is then marked
                    // as refunded for delivery.
                    if (equipmentOrder.IsRefundDeliveryFee)
                    {
                        refundTransaction.RefundAmountWithoutTax = refundAmountWithTax;
                        refundTransaction.RefundAmount = refundAmount;
                    }
                    else if (new EquipmentOrderEntity().GetDeliveryFeePaymentOptionByOrderDetailID(equipmentOrder.ID) == 1)
                    {
                        refundTransaction.RefundAmountWithoutTax = refundAmountWithTax + equipmentOrder.DeliveryFee;
                        refundTransaction.RefundAmount = refundAmount + equipmentOrder.DeliveryFeeWithTax;
                        new EquipmentOrderEntity().UpdateOrderForrefunddelivery(equipmentOrder.ID);
                    }
                    else
                    {
                        refundTransaction.RefundAmountWithoutTax = refundAmountWithTax;
                        refundTransaction.RefundAmount = refundAmount;
                    }
                    refundTransaction.RefundTypeID = (int)PaymentOptionEnum.PaymentOption.CapturedPaymentProfileRefund;

                    // The refund record is passed to ProcessCardOnRefund with the customer's
                    // authorized profile and the selected payment profile.
                    new EquipmentOrderEntity().ProcessCardOnRefund(customer.AuthorizedProfileID, authorizedPaymentProfile, equipmentOrder.ID, customer.ID, ServicesConstant.AutomatedCashRefund, refundTransaction);
                    message = ServicesConstant.SuccessCancellation;
                }
                catch (Exception exception)
                {
                    WriteLog("Error at " + equipmentOrder.ID + " refund order " + exception.Message);
                    message = ServicesConstant.ErrorAtRefund;
                }
            }

            return message;

        }

        /// <summary>
        /// Void Capture Payment Transaction
        /// </summary>
        /// <param name="equipmentOrder"></param>
        /// <param name="customer"></param>
        /// <returns></returns>
        public string VoidOrder(EquipmentOrder equipmentOrder, Customer customer)
        {
            // Returns SuccessVoid, SomeErrorOccure when the gateway declines or anything throws,
            // or empty when no payment profile is found.
            string message = string.Empty;
            try
            {
                AuthorizedPaymentProfileEntity authorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();
                EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
                // Convert.ToInt64 turns a null profile id into 0, and the profile is looked up
                // with the flag set to false.
                AuthorizedPaymentProfile authorizedPaymentProfile = authorizedPaymentProfileEntity.GetAuthorizedPaymentProfileByID(Convert.ToInt64(equipmentOrder.CapturePaymentProfileID), false);
               
                if (authorizedPaymentProfile != null)
                {
                    
                    CustomerEntity customerEntity = new CustomerEntity();
                    // The void targets the captured transaction id, and IsSuccessfullyCapture
                    // reports whether it went through.
                    VoidTrasactionResponse objVoidTrasactionResponse = equipmentOrderEntity.VoidPaymentTrasaction(equipmentOrder.CapturePaymentTransactionID);
                    if (objVoidTrasactionResponse.IsSuccessfullyCapture)
                    {

                        decimal orderAmountWTHtax = new decimal(0.00);
                        decimal orderAmountWTtax = new decimal(0.00);
                        orderAmountWTHtax = equipmentOrder.CreditTotal;
                        // Convert.ToString gives "" for a null CompanyID, so company orders use
                        // the company tax rate and all others the pickup location rate.
                        if (!string.IsNullOrEmpty(Convert.ToString(equipmentOrder.CompanyID)))
                        {
                            // The untaxed figure is the total minus rate percent of itself.
                            // Example: 100 at 8 gives 92, while RefundAmount stays 100.
                            orderAmountWTtax = orderAmountWTHtax - CommonLogic.GetDecimalValue(orderAmountWTHtax * equipmentOrder.CompanyTaxRate.Value / 100);
                        }
                        else
                        {
                            orderAmountWTtax = orderAmountWTHtax - CommonLogic.GetDecimalValue(orderAmountWTHtax * equipmentOrder.PickupLocationTaxRate.Value / 100);
                        }
                        EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                        RefundTransaction refundTransaction = new RefundTransaction();
                        refundTransaction.EquipmentOrderID = equipmentOrder.ID;
                        refundTransaction.RefundAmountWithoutTax = orderAmountWTtax;
                        refundTransaction.RefundAmount = orderAmountWTHtax;
                        refundTransaction.RefundTypeID = (int)PaymentOptionEnum.PaymentOption.CapturedPaymentProfileRefund;
                        refundTransaction.RefundDate = DateTime.Now;
                        refundTransaction.RefundPaymentTransactionID = objVoidTrasactionResponse.TransactionID;
                        refundTransaction.RefundPaymentAuthCode = objVoidTrasactionResponse.AuthCode;
                        // The row is stored as a void of the full credit total, with the void's
                        // transaction id and auth code.
                        refundTransaction.IsVoid = true;
                        RefundTransactionEntity refundTransactionEntity = new RefundTransactionEntity();
                        refundTransactionEntity.Save(refundTransaction);

                        // Flagging the credit as refunded removes this order from later
                        // cancellation passes, which only touch orders with IsRefundCredit false.
                        equipmentOrder.IsRefundCredit = true;
                        if (equipmentOrder.DeliveryFee > 0)
                        {
                            // A delivery fee counts as refunded because the whole charge was
                            // voided.
                            equipmentOrder.IsRefundDeliveryFee = true;
                        }
                       
                        equipmentOrderEntity.Save(equipmentOrder);

                        // The customer's points drop by the points this order had added. Example:
                        // 500 total with 40 to revert leaves 460. CustomerID.Value throws inside
                        // the try when the order has no customer.
                        decimal totalCustRewardPoint = customerEntity.GetCustomerRewardPointByID(equipmentOrder.CustomerID.Value); //Get Total Reward Point of Customer                         
                        decimal totalCCRevertRides = equipmentOrderDetailEntity.GetCCRefundRevertRiderPointInEquipmentOrderByEquipmentOrdeIDVoid(equipmentOrder.ID);

                        customerEntity.UpdateCustomerRewardPointByID(equipmentOrder.CustomerID.Value, (totalCustRewardPoint - totalCCRevertRides));
                        // The refund email is sent only after the void, the refund row and the
                        // order flags are all saved.
                        equipmentOrderEntity.OrderRefundEmail(equipmentOrder);
                        message = ServicesConstant.SuccessVoid;

                    }
                    else
                    {
                        message = ServicesConstant.SomeErrorOccure;
                    }
                }
            }
            catch (Exception exception)
            {
                WriteLog("Error at " + equipmentOrder.ID + " void order " + exception.Message);
                message = ServicesConstant.SomeErrorOccure;
            }

            return message;

        }

        #region Write Log

        /// <summary>
        /// The function writes in log file.
        /// </summary>
        /// <param name="sMsg">the message that required to write in file</param>
        private void WriteLog(string sMsg)
        {
            // Each entry is a dashed separator line followed by the message, appended to one file
            // per day.
            string sErrorTime = "-------------------------------------";
            sErrorTime = sErrorTime + Environment.NewLine + sMsg;
            // File name follows the dd_MM_yyyy date pattern, so each calendar day gets its own
            // file.
            string sDay = "Levels_Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt";
            // GetDirectoryName removes the trailing separator from BaseDirectory, so the path is
            // the LogFiles folder directly under the application base.
            string path = System.IO.Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory) + "\\LogFiles";
            if (!Directory.Exists(path))
            {
                // Creates the folder on first use, so logging works on a fresh deployment.
                Directory.CreateDirectory(path);
            }
            // The second argument true opens the file for appending, keeping earlier entries of
            // the same day.
            var sww = new StreamWriter(path + "\\" + sDay, true);
            sww.WriteLine(sErrorTime);
            sww.Close();
        }

        #endregion
    }
}
