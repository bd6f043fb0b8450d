/*
 * Business logic for equipment orders, run against the shared `db` context inherited from
 * BaseEntity. It builds display and accounting order numbers from the order-prefix table. It
 * handles a returned-device photo upload: it writes the image file, flags the order, then sends
 * SMS, push and test e-mails to the customer and operator and logs them. It wraps lookups by
 * order, customer, company, location and detail IDs, and two report stored procedures. It runs
 * charge-PO and cash-on-delivery updates: each takes a lock record before saving and releases it
 * after, on success or failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using LANVOLIO.Utility;
using DAL = LANVOLIO.DAL;
using System.Net.Mail;
using LANVOLIO.BAL.ServiceClass;


namespace LANVOLIO.BAL
{
    public partial class EquipmentOrderEntity : BaseEntity
    {
        /// <summary>
        /// Returns the order number shown to users, or the bare numeric ID when GetOrderIdInFormat
        /// yields no row. The prefix is the row whose ID equals the order's OrderPrefixID, followed
        /// by the order ID. An extension marker is then appended: the N-type prefix with a leading
        /// space. Example with prefix "R", N prefix "X" and order 120: a primary order with
        /// extensions gives "R120 X", and a non-primary extension 2 gives "R120 X2".
        /// </summary>
        public string GetOrderIDWithPrefix(long OrderID)
        {
            var Prefixlst = new OrderPrefixEntity().GetAllOrderPrefix();
            string prefix = string.Empty;

            // Only the first row of the GetOrderIdInFormat result is used; every field below comes
            // from it.
            var OrderDetais = db.GetOrderIdInFormat(OrderID).FirstOrDefault();
            if (OrderDetais != null)
            {
                // A null IsOnlineOrdered falls into the second branch, so it counts as offline;
                // both branches read the prefix row matched by OrderPrefixID.
                if (OrderDetais.IsOnlineOrdered != null && Convert.ToBoolean(OrderDetais.IsOnlineOrdered))
                {
                    prefix = Prefixlst.Where(x => x.ID == OrderDetais.OrderPrefixID).FirstOrDefault().Prefix + Convert.ToString(OrderDetais.OrderID);
                }
                else if (OrderDetais.IsOnlineOrdered == null || Convert.ToBoolean(OrderDetais.IsOnlineOrdered) == false)
                {
                    prefix = Prefixlst.Where(x => x.ID == OrderDetais.OrderPrefixID).FirstOrDefault().Prefix + Convert.ToString(OrderDetais.OrderID);
                }
                //Prefix Start Logic
                string NotprimaryPrefix = " " + Prefixlst.Where(x => x.PrefixType == Convert.ToString(OrderPrefixSuffix.N)).FirstOrDefault().Prefix + "";
                // A primary order gets only the marker. A non-primary order gets the marker plus
                // its ExtensionNumber. An order matching neither condition keeps just prefix plus
                // ID.
                if (OrderDetais.IsOrderHaveExtension != null && OrderDetais.IsOrderHaveExtension > 0 && OrderDetais.IsPrimaryOrder == true)
                {
                    prefix = prefix + NotprimaryPrefix;
                }
                else if (OrderDetais.IsPrimaryOrder == false && OrderDetais.ExtensionNumber > 0)
                {
                    prefix = prefix + NotprimaryPrefix + Convert.ToString(OrderDetais.ExtensionNumber);
                }
            }
            // Also covers the case where no order row was found: the caller still gets the plain
            // number, e.g. 120 becomes "120".
            if (string.IsNullOrEmpty(prefix))
            {
                return Convert.ToString(OrderID);
            }
            return (prefix);
        }
        /// <summary>
        /// Accounting-export variant of GetOrderIDWithPrefix with three differences. Only online
        /// orders get their prefix, and it is trimmed. Offline orders start from the bare ID. The
        /// extension marker uses the O-type prefix with no leading space. For example, with O
        /// prefix "E", a non-primary offline extension 3 of order 120 gives "120E3".
        /// </summary>
        public string GetOrderIDWithPrefixForQB(long OrderID)
        {
            var Prefixlst = new OrderPrefixEntity().GetAllOrderPrefix();
            string prefix = string.Empty;

            var OrderDetais = db.GetOrderIdInFormat(OrderID).FirstOrDefault();

            if (OrderDetais != null)
            {
                if (OrderDetais.IsOnlineOrdered != null && Convert.ToBoolean(OrderDetais.IsOnlineOrdered))
                {
                    prefix = Prefixlst.Where(x => x.ID == OrderDetais.OrderPrefixID).FirstOrDefault().Prefix.Trim() + Convert.ToString(OrderDetais.OrderID);
                }
                else if (OrderDetais.IsOnlineOrdered == null || Convert.ToBoolean(OrderDetais.IsOnlineOrdered) == false)
                {
                    // Offline or null-flag orders carry no prefix here, unlike the display
                    // version.
                    prefix =Convert.ToString(OrderDetais.OrderID);
                }
                //Prefix Start Logic

                string NotprimaryPrefix = Prefixlst.Where(x => x.PrefixType == Convert.ToString(OrderPrefixSuffix.O)).FirstOrDefault().Prefix;


                // Same extension rules as the display version, but with no space between the
                // number and the marker.
                if (OrderDetais.IsOrderHaveExtension != null && OrderDetais.IsOrderHaveExtension > 0 && OrderDetais.IsPrimaryOrder == true)
                {
                    prefix = prefix + NotprimaryPrefix;
                }
                else if (OrderDetais.IsPrimaryOrder == false && OrderDetais.ExtensionNumber > 0)
                {
                    prefix = prefix + NotprimaryPrefix + Convert.ToString(OrderDetais.ExtensionNumber);
                }
            }
            
            // Reached when no order row exists; returns the input ID as text.
            if (string.IsNullOrEmpty(prefix))
            {
                return Convert.ToString(OrderID);
            }
            return (prefix);
        }
        /// <summary>
        /// Reads the Customer navigation property of the order with this ID, with no IsDeleted
        /// filter. The order must exist: FirstOrDefault returns null otherwise, and reading
        /// .Customer on null throws NullReferenceException.
        /// </summary>
        public DAL.Customer GetPrimaryOrderCustomerDetail(long OrderId)
        {
            return
                db.EquipmentOrders.Where(x => x.ID == OrderId).FirstOrDefault().Customer;
        }

        /// <summary>
        /// Sets Returned on every detail row of the order, including soft-deleted ones since there
        /// is no IsDeleted filter. Each row is saved through a new EquipmentOrderDetailEntity. Rows
        /// saved before a failing Save stay saved.
        /// </summary>
        public void MarkDeviceAsReturn(long OrderId)
        {
            var eqipmentOrderDetais = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == OrderId).ToList();
            foreach (var eqipmentOrderDetail in eqipmentOrderDetais)
            {
                eqipmentOrderDetail.Returned = true;
                new EquipmentOrderDetailEntity().Save(eqipmentOrderDetail);
            }
        }

        /// <summary>
        /// Function to upload image for returned device and notify customer and operator
        /// </summary>
        /// <param name="returnRenatalMapper"></param>
        public ServiceClass.Response ImageUploadedForReturnedDevice(ReturnRenatalMapper returnRenatalMapper)
        {

            // The same response object is returned on every path; StatusCode is set only when the
            // try block completes.
            ServiceClass.Response response = new ServiceClass.Response();
            try
            {
                OrderNotificationLogEntity orderNotificationLogEntity = new OrderNotificationLogEntity();
                // An existing RentalDevivceReturned log for this order means the return was
                // already handled. In that case no image is written and no notification is sent.
                var orderNotificationLog = orderNotificationLogEntity.GetOrderNotificationLogByType((int)NotificationType.RentalDevivceReturned, returnRenatalMapper.OrderId);
                var headerValue = new UserAuthorizationEntity().GetHeaderValue();
                bool imageSaved = false;
                if (orderNotificationLog == null)
                {
                    // Only callers whose header Loggedon value is 2 or 3 can store the image;
                    // other callers fall through with imageSaved left false.
                    if (headerValue.Loggedon == 3 || headerValue.Loggedon == 2)
                    {
                        if (!string.IsNullOrEmpty(returnRenatalMapper.RentalImage) && returnRenatalMapper.RentalImage.Count() > 0 && !string.IsNullOrEmpty(returnRenatalMapper.MimeType))
                        {
                            string extension = Path.GetExtension(returnRenatalMapper.FileName);
                            // An empty extension is accepted. Otherwise the MIME type mapped from
                            // the extension must start with "image/": "photo.png" maps to
                            // image/png and passes, while ".pdf" maps to application/pdf and is
                            // only logged.
                            if (string.IsNullOrEmpty(extension) || MimeMapping.GetMimeMapping(extension).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                            {
                                // The file name is the order ID plus extension, so order 4512 with
                                // ".jpg" becomes "4512.jpg". A second upload for the same order
                                // overwrites it. The name is appended straight to the configured
                                // folder, so that setting must end with a path separator.
                                string Image = returnRenatalMapper.OrderId + extension;
                                // Convert.FromBase64String throws FormatException on malformed
                                // input; the outer catch logs it and nothing is written.
                                File.WriteAllBytes(WebConfigurationManager.AppSettings["ReturnRentalDeviceImages"].ToString() + Image, Convert.FromBase64String(returnRenatalMapper.RentalImage));
                                imageSaved = true;
                            }
                            else
                            {
                                Logger.Error("Unsupported image file type for ImageUploadedForReturnedDevice() Order ID : " + returnRenatalMapper.OrderId.ToString());
                            }
                        }
                    }
                }

                string clickatellPayerMsisdn = string.Empty;

                var clickatellPushProperties = new ClickatellRequest();
                // Notifications go out only when no earlier log existed and the file was written
                // in this call.
                if (orderNotificationLog == null && imageSaved)
                {
                    var equipmentOrder = db.EquipmentOrders.Where(x => x.ID == returnRenatalMapper.OrderId).FirstOrDefault();
                    if (equipmentOrder != null)
                    {

                        // The order flags are saved before any message is sent, so a later SMS or
                        // push failure still leaves ReturnedImage true. CheckForReturnDeviceImage
                        // reads that flag.
                        equipmentOrder.ReturnedImage = true;
                        equipmentOrder.ReturnDeviceDateTime = DateTime.Now;
                        this.Save(equipmentOrder);

                        //send notification
                        var orderDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByOrderID(equipmentOrder.ID);
                        // Falls back to the customer on the latest order-detail row when the order
                        // has no direct customer; the operator comes only from that detail row.
                        var customer = equipmentOrder.Customer != null ? equipmentOrder.Customer : (orderDetail != null ? orderDetail.Customer : null);
                        var operators = orderDetail != null ? orderDetail.Operator : null;

                        // The template with code 25 is used for both the customer and operator
                        // messages; a missing template throws and is caught below.
                        var template = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(25);
                        string renatalDevicereturnSucess = template.TemplateContent;
                        renatalDevicereturnSucess = renatalDevicereturnSucess.Replace("##CustomerName##", customer != null ? customer.FirstName + ' ' + customer.LastName : string.Empty);
                        renatalDevicereturnSucess = renatalDevicereturnSucess.Replace("##OrderId##", Convert.ToString(equipmentOrder.ID));
                        // Uses 12-hour time and two-digit year, so 2:05 PM on 7 March 2024 gives
                        // "02:05 PM" and "03-07-24".
                        renatalDevicereturnSucess = renatalDevicereturnSucess.Replace("##ReturnTime##", DateTime.Now.ToString("hh:mm tt"));
                        renatalDevicereturnSucess = renatalDevicereturnSucess.Replace("##ReturnDate##", DateTime.Now.ToString("MM-dd-yy"));

                        WriteLog("(ImageUploadedForReturnedDevice) Sending SMS....");
                        // customer wants sms
                        if (customer != null && string.IsNullOrEmpty(customer.CellNumber) == false)
                        {

                            // The SMS target is the configured country code prepended to the
                            // customer's cell number after RemoveSpecialChars.
                            clickatellPayerMsisdn = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(customer.CellNumber);
                            // In "local" or "dev" request mode the message is also e-mailed to the
                            // customer through TestEmail, in addition to the SMS.
                            if (CommonLogic.GetConfigValue("RequestMode") == "local" || CommonLogic.GetConfigValue("RequestMode") == "dev")
                            {
                                this.TestEmail(customer.EmailAddress, customer.FirstName + ' ' + customer.LastName, renatalDevicereturnSucess.Replace("addnewline", string.Empty), renatalDevicereturnSucess, Convert.ToString(equipmentOrder.ID));
                            }

                            // The HTML-stripped text is used both as the SMS body and, below, as
                            // the push body.
                            string smsDevicePreExpired = CommonLogic.RemoveHtmlforSMS(renatalDevicereturnSucess);

                            clickatellPushProperties.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                            clickatellPushProperties.toPhoneNumber = clickatellPayerMsisdn;
                            clickatellPushProperties.messageContent = smsDevicePreExpired;
                            clickatellPushProperties.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();

                            var apibasecall = new APIBaseCall();
                            var smsResults = apibasecall.CallClickatell(clickatellPushProperties);

                            // Only the customer's first FCM token is used. Push is skipped when
                            // there is none or its DeviceToken is empty.
                            if (customer.FCMTokens.FirstOrDefault() != null && string.IsNullOrEmpty(customer.FCMTokens.FirstOrDefault().DeviceToken) == false)
                            {
                                // The push-log insert and the push send share one
                                // TransactionScope. If SendPushNotification throws, Complete is
                                // not reached, and work enlisted in the scope is rolled back when
                                // it is disposed.
                                using (var transactionScope = new System.Transactions.TransactionScope())
                                {
                                    //add to push notification bank
                                    PushNotificationEntity pushNotification = new PushNotificationEntity();
                                    DAL.PushNotificationLog pushNotificationDataModel = new DAL.PushNotificationLog();

                                    if (!string.IsNullOrEmpty(smsDevicePreExpired))
                                    {
                                        // Strips "%0A" sequences so the push body does not show
                                        // them.
                                        smsDevicePreExpired = smsDevicePreExpired.Replace("%0A", "");
                                        pushNotificationDataModel.Body = smsDevicePreExpired;
                                    }
                                    else
                                    {
                                        pushNotificationDataModel.Body = string.Empty;
                                        smsDevicePreExpired = string.Empty;
                                    }

                                    pushNotificationDataModel.Title = Convert.ToString(CommonLogic.GetDescription(NotificationType.RentalDevivceReturned));
                                    pushNotificationDataModel.IsRead = false;
                                    pushNotificationDataModel.CustomerID = customer.ID;
                                    pushNotificationDataModel.CreatedDate = DateTime.Now;

                                    pushNotification.AddUpdateNotification(pushNotificationDataModel);

                                    // The push title is the description of the
                                    // RentalDevivceReturned enum value, the same text stored as
                                    // the log Title.
                                    pushNotification.SendPushNotification(customer.FCMTokens.FirstOrDefault().DeviceToken, Convert.ToString(CommonLogic.GetDescription(NotificationType.RentalDevivceReturned)), smsDevicePreExpired);

                                    transactionScope.Complete();
                                }
                            }

                            // The customer log is written only when the SMS call returns
                            // "Accepted". If the SMS is not accepted, no log exists, and a later
                            // upload for this order is processed again.
                            if (smsResults == "Accepted")
                            {
                                DAL.OrderNotificationLog orderNotification = new DAL.OrderNotificationLog();
                                orderNotification.CreatedDateTime = DateTime.Now;
                                orderNotification.PayorId = customer.ID;
                                // The operator ID is recorded on the customer log only for a
                                // default operator. Non-default operators get their own log below,
                                // and this field is 0 otherwise.
                                orderNotification.OperatorId = operators != null && operators.IsDefault == true ? operators.ID : 0;
                                orderNotification.OrderID = equipmentOrder.ID;
                                orderNotification.NotificationType = Convert.ToInt32(Convert.ToInt32(NotificationType.RentalDevivceReturned));
                                orderNotification.NotificationContent = renatalDevicereturnSucess;
                                new OrderNotificationLogEntity().Save(orderNotification);
                            }
                        }
                        // operator wants sms
                        if (operators != null && string.IsNullOrEmpty(operators.CellNumber) == false && operators.IsDefault == false)
                        {
                            var templateOperator = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(25);
                            string renatalDeviceReturnOperatorSucess = templateOperator.TemplateContent;
                            // The operator message reuses the same template, filling
                            // ##CustomerName## with the operator's own name.
                            renatalDeviceReturnOperatorSucess = renatalDeviceReturnOperatorSucess.Replace("##CustomerName##", operators.FirstName + ' ' + operators.LastName);
                            renatalDeviceReturnOperatorSucess = renatalDeviceReturnOperatorSucess.Replace("##OrderId##", Convert.ToString(equipmentOrder.ID));
                            renatalDeviceReturnOperatorSucess = renatalDeviceReturnOperatorSucess.Replace("##ReturnTime##", DateTime.Now.ToString("hh:mm tt"));
                            renatalDeviceReturnOperatorSucess = renatalDeviceReturnOperatorSucess.Replace("##ReturnDate##", DateTime.Now.ToString("MM-dd-yy"));

                            if (CommonLogic.GetConfigValue("RequestMode") == "local" || CommonLogic.GetConfigValue("RequestMode") == "dev")
                            {
                                // In local/dev mode this e-mail goes to the operator's EmailId.
                                this.TestEmail(operators.EmailId, operators.FirstName + ' ' + operators.LastName, renatalDevicereturnSucess.Replace("addnewline", string.Empty), renatalDeviceReturnOperatorSucess, Convert.ToString(equipmentOrder.ID));
                            }

                            clickatellPayerMsisdn = string.Empty;
                            // The shared number variable is reset and rebuilt with the operator's
                            // cell number, in the same format as the customer's.
                            clickatellPayerMsisdn = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(operators.CellNumber);
                            string smsDevicePreExpiredOperator = CommonLogic.RemoveHtmlforSMS(renatalDeviceReturnOperatorSucess);
                            ClickatellRequest clickatellPushPropertiesOperator = new ClickatellRequest();
                            clickatellPushPropertiesOperator.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                            clickatellPushPropertiesOperator.toPhoneNumber = clickatellPayerMsisdn;
                            clickatellPushPropertiesOperator.messageContent = smsDevicePreExpiredOperator;
                            clickatellPushPropertiesOperator.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();

                            var apibasecall = new APIBaseCall();
                            var smsResults = apibasecall.CallClickatell(clickatellPushPropertiesOperator);

                            // Unlike the customer log, the operator log is saved whatever the SMS
                            // result was. PayorId is 0 to mark it as an operator entry.
                            DAL.OrderNotificationLog orderNotification = new DAL.OrderNotificationLog();
                            orderNotification.CreatedDateTime = DateTime.Now;
                            orderNotification.PayorId = 0;
                            orderNotification.OperatorId = operators.ID;
                            orderNotification.OrderID = equipmentOrder.ID;
                            orderNotification.NotificationType = Convert.ToInt32(Convert.ToInt32(NotificationType.RentalDevivceReturned));
                            orderNotification.NotificationContent = renatalDeviceReturnOperatorSucess;
                            new OrderNotificationLogEntity().Save(orderNotification);
                        }
                    }
                    else
                    {
                        // Reached when the order ID matched no EquipmentOrder row, after the image
                        // was already written.
                        Logger.Error("Order is not available for ImageUploadedForReturnedDevice() Order ID : " + returnRenatalMapper.OrderId.ToString());
                    }
                }
                else
                {
                    // Reached when a log already existed or no image was saved; the same message
                    // covers both cases.
                    Logger.Error("Order is not available for ImageUploadedForReturnedDevice() Order ID : " + returnRenatalMapper.OrderId.ToString());
                }
                // Success is reported even when no message was sent, for example for an
                // earlier-logged or non-image upload.
                response.StatusCode = ServicesConstant.StatusCode;
                return response;
            }
            catch (Exception ex)
            {
                // Every exception is logged and swallowed here, so callers see a response with no
                // StatusCode rather than an exception.
                Logger.Error("Error at ImageUploadedForReturnedDevice() for Order ID : " + returnRenatalMapper.OrderId.ToString(), ex);
                return response;
            }

        }

        /// <summary>
        /// E-mails the given content from the configured no-reply address and name to the
        /// recipient. MailAddress throws if the recipient address is empty or malformed.
        /// </summary>
        public void TestEmail(string EmailID, string CustomerName, string content, string NotificationType, string OrderId)
        {
            MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
            MailAddress toAddress = new MailAddress(EmailID, CustomerName);
            Utility.CommonLogic.SendMail(fromAddress, toAddress, null, null, content, "Test", "", 0);
        }
        /// <summary>
        /// True only when the order exists, was refunded in cash or credit, and has ReturnedImage
        /// set to true. A null ReturnedImage counts as false.
        /// </summary>
        public bool CheckForReturnDeviceImage(long OrderId)
        {
            var EquipmentOrder = this.db.EquipmentOrders.Where(x => x.ID == OrderId).FirstOrDefault();

            if (EquipmentOrder != null)
            {
                if (EquipmentOrder.IsRefundCash || EquipmentOrder.IsRefundCredit)
                {
                    return EquipmentOrder.ReturnedImage.HasValue && Convert.ToBoolean(EquipmentOrder.ReturnedImage);
                }
            }
            return false;
        }
        /// <summary>
        /// Soft-deleted orders are excluded and give null.
        /// </summary>
        public DAL.EquipmentOrder GetEquipmentOrderByID(long equipmentOrderID)
        {
            return this.db.EquipmentOrders.Where(x => x.ID == equipmentOrderID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Returns some not-yet-returned detail row on a different order that holds this device, or
        /// null when the device is free. Example: if device 9 is on order 5 (unreturned) and the
        /// check runs for order 7, the order 5 row is returned.
        /// </summary>
        public DAL.EquipmentOrderDetail IsDeviceOccupied(long deviceInventoryId, long equipmentOrderId)
        {
            return this.db.EquipmentOrderDetails.Where(x => x.DeviceInventoryID == deviceInventoryId && x.EquipmentOrderID != equipmentOrderId && x.Returned == false).FirstOrDefault();
        }

        /// <summary>
        /// True when at least one refund transaction exists for the order, false otherwise.
        /// </summary>
        public bool checkOrderStatus(long OrderId)
        {
            var orderRefundTransaction = this.db.RefundTransactions.Where(x => x.EquipmentOrderID == OrderId).FirstOrDefault();
            if (orderRefundTransaction == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Get the EquipmentOrder detail based on Id.
        /// </summary>
        /// <param name="equipmentOrderID">long.</param>
        /// <returns>DAL.EquipmentOrder</returns>
        public DAL.EquipmentOrder GetCustomerEquipmentOrderByID(long equipmentOrderID)
        {
            // Matches only non-company, non-deleted orders; a company order with this ID gives
            // null.
            return this.db.EquipmentOrders.Where(x => x.ID == equipmentOrderID && x.IsCompanyOrder == false && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Get the EquipmentOrder detail based on Id.
        /// </summary>
        /// <param name="equipmentOrderID">long.</param>
        /// <returns>DAL.EquipmentOrder</returns>
        public DAL.EquipmentOrder GetCompanyEquipmentOrderByID(long equipmentOrderID)
        {
            // Counterpart of the customer lookup: only company orders that are not deleted.
            return this.db.EquipmentOrders.Where(x => x.ID == equipmentOrderID && x.IsCompanyOrder == true && x.IsDeleted == false).FirstOrDefault();
        }


        /// <summary>
        /// Get the EquipmentOrderDetail detail based on Id.
        /// </summary>
        /// <param name="equipmentOrderID">long.</param>
        /// <returns>DAL.EquipmentOrderDetail</returns>
        public DAL.EquipmentOrderDetail GetEquipmentOrderDetailByOrderID(long equipmentOrderID)
        {
            // Several detail rows can share an order; the one with the highest ID is taken as the
            // current one.
            return this.db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrderID && x.IsDeleted == false).OrderByDescending(x => x.ID).FirstOrDefault();
        }


        /// <summary>
        /// Get the EquipmentOrder detail based on customerId.
        /// </summary>
        /// <param name="customerID">long.</param>
        /// <returns>DAL.EquipmentOrder</returns>
        public DAL.EquipmentOrder GetEquipmentOrderByCustomerID(long customerID)
        {
            // No ordering is applied, so when a customer has several orders the query does not fix
            // which one is returned.
            return this.db.EquipmentOrders.Where(x => x.CustomerID == customerID && x.IsDeleted == false).FirstOrDefault();
        }


        /// <summary>
        /// Get the EquipmentOrder detail based on companyId.
        /// </summary>
        /// <param name="companyID">long.</param>
        /// <returns>DAL.EquipmentOrder</returns>
        public DAL.EquipmentOrder GetEquipmentOrderByCompanyID(long companyID)
        {
            // As with the customer lookup, only one of possibly many company orders is returned,
            // in no defined order.
            return this.db.EquipmentOrders.Where(x => x.CompanyID == companyID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Get the EquipmentOrder detail based on locationId.
        /// </summary>
        /// <param name="locationID">int.</param>
        /// <returns>DAL.EquipmentOrder</returns>
        public DAL.EquipmentOrder GetEquipmentOrderByLocationID(int locationID)
        {
            // Returns a single non-deleted order picked up at the location, or null when none
            // exists.
            return this.db.EquipmentOrders.Where(x => x.IsDeleted == false && x.PickupLocationID == locationID).FirstOrDefault();
        }

        /// <summary>
        /// Get the EquipmentOrder detail based on EquipmentOrderDetailID.
        /// </summary>
        /// <param name="equipmentOrderDetailID">long.</param>
        /// <returns>DAL.EquipmentOrder</returns>
        public DAL.EquipmentOrder GetEquipmentOrderByDeliveryEquipmentOrderDetailID(long equipmentOrderDetailID)
        {
            // Finds the order whose DeliveryEquipmentOrderDetailID points at this detail row.
            return this.db.EquipmentOrders.Where(x => x.DeliveryEquipmentOrderDetailID == equipmentOrderDetailID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Gets list of PayorBlling data based on parameter
        /// </summary>
        /// <param name="isTopSearch"></param>
        /// <param name="searchText"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="locationIDs"></param>
        /// <param name="locationID"></param>
        /// <param name="startRowIndex"></param>
        /// <returns></returns>
        public List<DAL.GetPayorBillingData_Result> GetPayorBillingData(Boolean isTopSearch, String searchText, Nullable<DateTime> fromDate, Nullable<DateTime> toDate, String locationIDs, Nullable<int> locationID, int startRowIndex)
        {
            // The stored procedure signature needs the output parameter; its value is not read in
            // this method.
            System.Data.Entity.Core.Objects.ObjectParameter totalRecordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));

            // "DATA" mode returns rows. They are materialised, then sorted in memory by OrderID
            // descending, on top of whatever order the procedure used.
            return db.GetPayorBillingData("DATA", isTopSearch, searchText, fromDate, toDate, locationIDs, locationID, startRowIndex, totalRecordCount).ToList().OrderByDescending(x => x.OrderID).ToList();
        }

        /// <summary>
        /// Gets count of PayorBilling Data based on parameter
        /// </summary>
        /// <param name="isTopSearch"></param>
        /// <param name="searchText"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="locationIDs"></param>
        /// <param name="locationID"></param>
        /// <param name="startRowIndex"></param>
        /// <returns></returns>
        public int GetPayorBillingDataCount(Boolean isTopSearch, String searchText, Nullable<DateTime> fromDate, Nullable<DateTime> toDate, String locationIDs, Nullable<int> locationID, int startRowIndex)
        {
            System.Data.Entity.Core.Objects.ObjectParameter totalRecordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));

            // Called with an empty mode string. The result is materialised with ToList because
            // Entity Framework fills output parameters only after the result set has been read.
            var lstaccounts = db.GetPayorBillingData("", isTopSearch, searchText, fromDate, toDate, locationIDs, locationID, startRowIndex, totalRecordCount).ToList();

            // A null or DBNull output converts to an empty string, so the method returns 0 instead
            // of failing in ToInt32.
            if (Convert.ToString(totalRecordCount.Value) != "")
            {
                return Convert.ToInt32(totalRecordCount.Value);
            }
            return 0;
        }

        /// <summary>
        /// Gets list of ReceiptPrinting data based on parameter
        /// </summary>
        /// <param name="isTopSearch"></param>
        /// <param name="searchText"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="locationIds"></param>
        /// <param name="locationId"></param>
        /// <param name="sortBy"></param>
        /// <param name="sortOrder"></param>
        /// <returns></returns>
        public List<DAL.GetReceiptPrintingData_Result> GetReceiptPrintingData(Boolean isTopSearch, String searchText, Nullable<DateTime> fromDate, Nullable<DateTime> toDate, String locationIds, Nullable<int> locationId, String sortBy,
                                        String sortOrder)
        {
            // Raises the timeout to 180 seconds on the shared context; the setting stays in effect
            // for later commands on the same db.
            db.CommandTimeout = 180;
            return db.GetReceiptPrintingData(isTopSearch, searchText, fromDate, toDate, locationIds, locationId, sortBy, sortOrder).ToList();
        }

        /// <summary>
        /// Returns new instance with default values
        /// </summary>
        /// <returns></returns>
        public DAL.EquipmentOrder Create()
        {
            // CreateObject builds an entity instance with defaults; it is not added to the context
            // until it is saved.
            return this.db.EquipmentOrders.CreateObject();
        }

        /// <summary>
        /// Marks an order as PO-charged under a lock record. A missing order does nothing and takes
        /// no lock. An existing lock logs an error and throws.
        /// </summary>
        public void ProcessChargePO(long equipmentOrderID, long loggedUserID)
        {
            LockOrderProcessEntity lockOrderProcessEntity = new LockOrderProcessEntity();
            // A non-null record means another process already holds this order; the check and the
            // lock are separate calls.
            var lockOrderProcess = lockOrderProcessEntity.GetLockOrderProcessByEquipmentOrderID(equipmentOrderID);
            if (lockOrderProcess == null)
            {
                var equipmentOrder = this.GetEquipmentOrderByID(equipmentOrderID);
                if (equipmentOrder != null)
                {
                    // The lock is taken before the save, so concurrent callers hit the branch that
                    // throws.
                    lockOrderProcessEntity.LockOrderProcessRecord(equipmentOrderID, loggedUserID, "Charge PO Processing");

                    try
                    {
                        equipmentOrder.IsPOCharged = true;
                        this.Save(equipmentOrder);

                        // On success the lock is released with status 6 and the "Charge PO" label.
                        lockOrderProcessEntity.UnlockOrderProcessRecord(equipmentOrderID, true, 6, "Completed", "Charge PO");
                    }
                    catch (Exception Ex)
                    {
                        // On failure the lock is released with a failure status and the exception
                        // message, then the original exception is rethrown to the caller.
                        lockOrderProcessEntity.UnlockOrderProcessRecord(equipmentOrderID, false, null, "Error At Payment", Ex.Message);
                        throw;
                    }
                }
            }
            else
            {
                Logger.Error("Error at ProcessChargePO() OrderId :: " + equipmentOrderID.ToString());
                // Callers are expected to reload the order before retrying.
                throw new Exception("Order already in Process mode, please refresh data");
            }
        }


        /// <summary>
        /// Process COD
        /// </summary>
        /// <param name="equipmentOrderID"></param>
        /// <param name="loggedUserID"></param>
        public void ProcessCOD(long equipmentOrderID, long loggedUserID)
        {
            // Marks an order as cash-billed under the same lock pattern as ProcessChargePO. After
            // saving, it calls RemoveDeclined for the order, then releases the lock with status 3.
            LockOrderProcessEntity lockOrderProcessEntity = new LockOrderProcessEntity();
            var lockOrderProcess = lockOrderProcessEntity.GetLockOrderProcessByEquipmentOrderID(equipmentOrderID);
            if (lockOrderProcess == null)
            {
                // Lock Order Process
                var equipmentOrder = this.GetEquipmentOrderByID(equipmentOrderID);
                if (equipmentOrder != null)
                {
                    lockOrderProcessEntity.LockOrderProcessRecord(equipmentOrderID, loggedUserID, "COD Processing");

                    try
                    {
                        var orderBilledStatus = equipmentOrder.IsCompanyOrder == true || equipmentOrder.IsCashBilled || equipmentOrder.IsCreditBilled;

                        equipmentOrder.IsCashBilled = true;
                        // Saving before RemoveDeclined means a throw from RemoveDeclined leaves
                        // IsCashBilled saved, while the lock is still released as failed.
                        this.Save(equipmentOrder);

                        RemoveDeclined(equipmentOrderID);

                        lockOrderProcessEntity.UnlockOrderProcessRecord(equipmentOrderID, true, 3, "Completed", "COD");
                    }
                    catch (Exception Ex)
                    {
                        // Any throw from Save or RemoveDeclined releases the lock as failed and is
                        // rethrown.
                        lockOrderProcessEntity.UnlockOrderProcessRecord(equipmentOrderID, false, null, "Error At Payment", Ex.Message);
                        throw;
                    }
                }
            }
            else
            {
                Logger.Error("Error at ProcessCOD OrderId ::" + equipmentOrderID.ToString());
                // Same message as the charge-PO path, so the UI can handle both the same way.
                throw new Exception("Order already in Process mode, please refresh data");
            }
        }
    }
}
