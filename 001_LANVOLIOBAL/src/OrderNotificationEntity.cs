/*
 * Sends scheduled and manual SMS and push reminders about rental orders, and handles a request
 * that forwards an order-extension link to a company contact. Each scheduled method turns a time
 * from the single SMSNotificationConfiguration row into a query window. It then fetches rows from
 * db.GetOrderNotificationData under a mode string, loads one receipt template, copies each row
 * into an SMSOrderNotificationMapper and passes it to SetNotificationContent.
 * SetNotificationContent fills the template, builds shortened links, texts the payor through
 * Clickatell, records and sends a push, may text the operator, and logs the notification only when
 * the payor SMS is accepted. For company orders that log row carries a GUID token, which
 * ForwardExtendOrderURLToCompor later looks up by token and order id and blanks after a successful
 * forward.
 */
namespace LANVOLIO.BAL
{
    using LANVOLIO.DAL;
    using LANVOLIO.Utility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net.Mail;
    using System.Text;
    using System.Transactions;
    using ServicesConstants = LANVOLIO.BAL.ServiceClass.ServicesConstant;

    /// <summary>
    /// All reads and writes go through the db context that this class inherits from BaseEntity, so
    /// entities saved by one method share that context with the others.
    /// </summary>
    public class OrderNotificationEntity : BaseEntity
    {
        /// <summary>
        /// Save Order Notification Configureation
        /// </summary>
        /// <param name="orderNotificationConfiguration"></param>
        public void SaveOrderNotificationConfiguration(SMSNotificationConfiguration orderNotificationConfiguration)
        {
            // A detached configuration has not been attached to the context yet, so it is added as
            // a new row. An attached one is already tracked, and its edited properties are written
            // by SaveChanges alone.
            if (orderNotificationConfiguration.EntityState == System.Data.Entity.EntityState.Detached)
            {
                db.AddToSMSNotificationConfigurations(orderNotificationConfiguration);
            }

            // SaveChanges writes every change pending on the shared context, not only this
            // configuration.
            db.SaveChanges();
        }

        /// <summary>
        /// Get Order Notification Configureation
        /// </summary>
        /// <returns></returns>
        public SMSNotificationConfiguration GetOrderNotificationConfiguration()
        {
            SMSNotificationConfiguration orderNotificationConfiguration = new SMSNotificationConfiguration();
            // The instance created on the line above is replaced here. With no configuration row,
            // FirstOrDefault yields null, and the scheduled methods read properties from this
            // result without checking it.
            orderNotificationConfiguration = db.SMSNotificationConfigurations.FirstOrDefault();
            return orderNotificationConfiguration;
        }

        /// <summary>
        /// Initials the notification order list.
        /// </summary>
        /// <param name="FromTime">From time.</param>
        /// <param name="ToTime">To time.</param>
        /// <returns></returns>
        public List<GetOrderNotificationData_Result> GetInitialOrderNotificationList(string FromTime, string ToTime)
        {
            // The mode string selects which notification query GetOrderNotificationData runs with
            // the two time strings. ToList runs it at once, so the rows are fixed before any
            // message is sent.
            List<GetOrderNotificationData_Result> list = db.GetOrderNotificationData("InitialNotification", FromTime, ToTime).ToList<GetOrderNotificationData_Result>();
            return list;
        }


      /// <summary>
        /// Initials the notification order queue.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        public void InitialNotification(DateTime dateTime)
        {
            // InitialNotification in the configuration is a time-of-day string. It is joined to
            // the date part of dateTime to form the lower bound of the window.
            string SqlFromTime = GetOrderNotificationConfiguration().InitialNotification;
            DateTime dateTimeFrom = dateTime;
            // Convert.ToString uses the current culture, and the text before the first space is
            // the date part. That text plus " " plus the configured time gives something like
            // "<date> 08:00", so the format the query accepts depends on the server culture.
            SqlFromTime = Convert.ToString(dateTimeFrom).Split(' ')[0] + " " + SqlFromTime;
            string SqlToTime;
            StringBuilder ordersData;
            string InitialNotificationContent;
            List<GetOrderNotificationData_Result> lisData;
            // The upper bound is dateTime plus 23 hours 55 minutes, not the configured time. For a
            // dateTime at midnight the window ends at 23:55 the same day, but a later dateTime
            // pushes the end into the next day.
            DateTime sqlTo = dateTimeFrom.AddHours(23);
            sqlTo = sqlTo.AddMinutes(55);
            SqlToTime = Convert.ToString(sqlTo.AddSeconds(0));

            ordersData = new StringBuilder();

            // The template is loaded once and shared by every row. SetNotificationContent's
            // Replace calls return new strings, so each mapper starts from the unfilled template.
            InitialNotificationContent = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(21).TemplateContent;

            lisData = GetInitialOrderNotificationList(SqlFromTime, SqlToTime);

            // Any failure inside SetNotificationContent is logged there and swallowed, so one bad
            // row does not stop the rest. A null DepartureDate, OrderID, PayorId or OperatorId
            // read with .Value throws here, outside that protection, and ends the whole run.
            foreach (var NotificationContent in lisData)
            {
                ServiceClass.SMSOrderNotificationMapper orderNotification = new ServiceClass.SMSOrderNotificationMapper();

                orderNotification.DeviceToken = NotificationContent.DeviceToken;
                orderNotification.CustomerName = NotificationContent.CustomerName;
                orderNotification.DepartureDate = NotificationContent.DepartureDate.Value;
                // A null nullable flag counts as false; otherwise Convert.ToBoolean takes its
                // value.
                orderNotification.IsCompanyOrder = NotificationContent.IsCompanyOrder != null ? Convert.ToBoolean(NotificationContent.IsCompanyOrder) : false;
                orderNotification.IsOnlineOrdered = NotificationContent.IsOnlineOrdered != null ? Convert.ToBoolean(NotificationContent.IsOnlineOrdered) : false;
                orderNotification.IsPrimaryOrder = true;
                orderNotification.NotificationContent = InitialNotificationContent;
                orderNotification.OrderID = NotificationContent.OrderID.Value;
                orderNotification.CustomerCellNumber = NotificationContent.CustomerCellNumber;
                orderNotification.CustomerId = NotificationContent.PayorId.Value;
                orderNotification.OperatorId = NotificationContent.OperatorId.Value;
                orderNotification.PayorEmailId = NotificationContent.PayorEmail;
                orderNotification.OperatorEmailId = NotificationContent.OperatorEmail;
                // NotificationType decides the push title and whether SetNotificationContent
                // builds the extension and return links.
                orderNotification.NotificationType = (int)NotificationType.InitialNotificationToPayor;
                orderNotification.OperatorCellNumber = NotificationContent.OperatorCellNumber;
                // When this is true, SetNotificationContent sends no copy of the SMS to the
                // operator.
                orderNotification.IsDefaultOperator = NotificationContent.IsDefaultOperator != null ? Convert.ToBoolean(NotificationContent.IsDefaultOperator) : false;
                SetNotificationContent(orderNotification);
                // Builds a list such as "101,102," with a trailing comma, used only for the log
                // line.
                ordersData.Append(NotificationContent.OrderID.ToString() + ",");
            }

            // An empty builder becomes "0". Because the log below needs at least one fetched row,
            // and every fetched row here appends an id, that "0" does not reach this log.
            ordersData = !string.IsNullOrEmpty(System.Convert.ToString(ordersData)) ? ordersData : ordersData.Append(0);
            if (lisData != null && lisData.Count >= 1)
            {
                Logger.Info("Initial Notification sent to  " + System.Convert.ToString(ordersData) + " Order");
            }
        }


        /// <summary>
        /// Gets the final notification order list.
        /// </summary>
        /// <param name="FromTime">From time.</param>
        /// <param name="ToTime">To time.</param>
        /// <returns></returns>
        public List<GetOrderNotificationData_Result> GetFinalOrderNotificationList(string FromTime, string ToTime = "")
        {
            // Unlike the initial query, callers pass only a lower bound, so ToTime stays "" unless
            // one is given.
            List<GetOrderNotificationData_Result> list = db.GetOrderNotificationData("FinalNotification", FromTime, ToTime).ToList<GetOrderNotificationData_Result>();
            return list;
        }

        /// <summary>
        /// FinalOrderNotifications
        /// </summary>
        public void FinalOrderNotification(DateTime dateTime)
        {
            // FinalNotification is a number of minutes added to dateTime. For example, dateTime
            // 10:00 with a value of 30 gives a from time of 10:30.
            int sqlfrom = GetOrderNotificationConfiguration().FinalNotification;
            DateTime dateTimeFrom = dateTime;
            dateTimeFrom = dateTimeFrom.AddMinutes(sqlfrom);
            // In the "MM/dd/yyyy HH:mm" custom format the "/" is replaced by the culture's date
            // separator, and seconds are dropped, so the query gets minute precision.
            string fromTime = dateTimeFrom.ToString("MM/dd/yyyy HH:mm");

            StringBuilder ordersData = new StringBuilder();
            // As in InitialNotification, one template is shared by all rows, and only the mapper's
            // copy is filled in.
            string FinalNotificationContent = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(22).TemplateContent;

            // Only the from time is sent; ToTime takes the "" default.
            List<GetOrderNotificationData_Result> lisData = GetFinalOrderNotificationList(fromTime);

            foreach (var NotificationContent in lisData)
            {
                ServiceClass.SMSOrderNotificationMapper OrderNotification = new ServiceClass.SMSOrderNotificationMapper();
                OrderNotification.DeviceToken = NotificationContent.DeviceToken;
                OrderNotification.CustomerName = NotificationContent.CustomerName;
                OrderNotification.DepartureDate = NotificationContent.DepartureDate.Value;
                OrderNotification.IsCompanyOrder = NotificationContent.IsCompanyOrder != null ? Convert.ToBoolean(NotificationContent.IsCompanyOrder) : false;
                OrderNotification.IsOnlineOrdered = NotificationContent.IsOnlineOrdered != null ? Convert.ToBoolean(NotificationContent.IsOnlineOrdered) : false;
                OrderNotification.IsPrimaryOrder = true;
                OrderNotification.NotificationContent = FinalNotificationContent;
                OrderNotification.OrderID = NotificationContent.OrderID.Value;
                OrderNotification.CustomerCellNumber = NotificationContent.CustomerCellNumber;
                OrderNotification.CustomerId = NotificationContent.PayorId.Value;
                OrderNotification.OperatorId = NotificationContent.OperatorId.Value;
                OrderNotification.PayorEmailId = NotificationContent.PayorEmail;
                OrderNotification.OperatorEmailId = NotificationContent.OperatorEmail;
                OrderNotification.NotificationType = (int)NotificationType.FinalNotificationToPayor;
                OrderNotification.OperatorCellNumber = NotificationContent.OperatorCellNumber;
                OrderNotification.IsDefaultOperator = NotificationContent.IsDefaultOperator != null ? Convert.ToBoolean(NotificationContent.IsDefaultOperator) : false;
                SetNotificationContent(OrderNotification);
                // Same comma list as in InitialNotification, logged only when rows were fetched.
                ordersData.Append(NotificationContent.OrderID.ToString() + ",");
            }

            ordersData = !string.IsNullOrEmpty(System.Convert.ToString(ordersData)) ? ordersData : ordersData.Append(0);
            if(lisData != null && lisData.Count >= 1)
            {
                Logger.Info("Final Notification sent to  " + System.Convert.ToString(ordersData) + " Order");
            }
        }

        /// <summary>
        /// Gets the late notification order list.
        /// </summary>
        /// <param name="FromTime">From time.</param>
        /// <returns></returns>
        public List<GetOrderNotificationData_Result> GetLateOrderNotificationList(string FromTime)
        {
            // The late query gets an explicit "" for ToTime, so only the from time bounds it.
            List<GetOrderNotificationData_Result> list = db.GetOrderNotificationData("LateNotification", FromTime, "").ToList<GetOrderNotificationData_Result>();
            return list;
        }


        /// <summary>
        /// Lates the order notification. 
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        public void LateOrderNotification(DateTime dateTime)
        {
            SMSNotificationConfiguration lateNotificationData = GetOrderNotificationConfiguration();
            // LateNotification is converted to an int and subtracted. For example, dateTime 10:00
            // with a value of 15 gives 09:45, so this looks back in time where the final
            // notification looks ahead.
            DateTime dateTimeFrom = dateTime.AddMinutes(-Convert.ToInt32(lateNotificationData.LateNotification));
            string fromTime = dateTimeFrom.ToString("MM/dd/yyyy HH:mm");
            StringBuilder ordersData = new StringBuilder();
            // The template used here is the same one ManualLateOrderNotification loads, so manual
            // and scheduled late messages read alike.
            string lateNotificationContent = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(26).TemplateContent;
            List<GetOrderNotificationData_Result> lisData = GetLateOrderNotificationList(fromTime);

            foreach (var NotificationContent in lisData)
            {
                ServiceClass.SMSOrderNotificationMapper orderNotification = new ServiceClass.SMSOrderNotificationMapper();
                orderNotification.DeviceToken = NotificationContent.DeviceToken;
                orderNotification.CustomerName = NotificationContent.CustomerName;
                orderNotification.DepartureDate = NotificationContent.DepartureDate.Value;
                orderNotification.IsCompanyOrder = NotificationContent.IsCompanyOrder != null ? Convert.ToBoolean(NotificationContent.IsCompanyOrder) : false;
                orderNotification.IsOnlineOrdered = NotificationContent.IsOnlineOrdered != null ? Convert.ToBoolean(NotificationContent.IsOnlineOrdered) : false;
                orderNotification.IsPrimaryOrder = true;
                orderNotification.NotificationContent = lateNotificationContent;
                orderNotification.OrderID = NotificationContent.OrderID.Value;
                orderNotification.CustomerCellNumber = NotificationContent.CustomerCellNumber;
                orderNotification.CustomerId = NotificationContent.PayorId.Value;
                orderNotification.OperatorId = NotificationContent.OperatorId.Value;
                orderNotification.PayorEmailId = NotificationContent.PayorEmail;
                orderNotification.OperatorEmailId = NotificationContent.OperatorEmail;
                // Logged and pushed as the late type, which SetNotificationContent treats like the
                // other non-charge types and so builds both links.
                orderNotification.NotificationType = (int)NotificationType.LateNotificationToPayor;
                orderNotification.OperatorCellNumber = NotificationContent.OperatorCellNumber;
                orderNotification.IsDefaultOperator = NotificationContent.IsDefaultOperator != null ? Convert.ToBoolean(NotificationContent.IsDefaultOperator) : false;
                SetNotificationContent(orderNotification);

                ordersData.Append(NotificationContent.OrderID.ToString() + ",");
            }

            ordersData = !string.IsNullOrEmpty(System.Convert.ToString(ordersData)) ? ordersData : ordersData.Append(0);
            if (lisData != null && lisData.Count >= 1)
            {
                Logger.Info("Late Notification sent to  " + System.Convert.ToString(ordersData) + " Order" );
            }
        }


        /// <summary>
        /// Sends one late notice for a single order on demand and returns a message for the caller.
        /// It does this only when the detail is issued, not returned, past departure, and the order
        /// is not returned, declined or refunded.
        /// </summary>
        public string ManualLateOrderNotification(long OrderId, long EqDetailOrderId)
        {
            // Both ids must be positive. Otherwise no lookup happens and
            // ServicesConstants.SomeErrorOccure is returned.
            if (OrderId > 0 && EqDetailOrderId > 0)
            {
                StringBuilder ordersData = new StringBuilder();
                string lateNotificationContent = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(26).TemplateContent;
                // The order and its detail are loaded separately by their own ids, and nothing
                // here checks that the detail belongs to the order.
                var EquipmentOrderData = new EquipmentOrderEntity().GetEquipmentOrderByID(OrderId);
                var EquipmentOrderDetailData = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByID(EqDetailOrderId);

                // ReturnedImage and IsDeclined are compared with != true so that a null value
                // counts as not set. DepartureDate must be strictly earlier than now.
                if (!EquipmentOrderDetailData.Returned && EquipmentOrderDetailData.DepartureDate < DateTime.Now &&
                    EquipmentOrderData.ReturnedImage != true && EquipmentOrderData.IsDeclined != true && EquipmentOrderDetailData.Issued && !EquipmentOrderData.IsRefundCash && !EquipmentOrderData.IsRefundCredit)
                {

                    ServiceClass.SMSOrderNotificationMapper orderNotification = new ServiceClass.SMSOrderNotificationMapper();
                    // The payor is the order's CustomerID when present, else the detail's
                    // CustomerID.
                    long CustomerId = EquipmentOrderData.CustomerID != null ? Convert.ToInt64(EquipmentOrderData.CustomerID) : Convert.ToInt64(EquipmentOrderDetailData.CustomerID);
                    // Without an FCM token, DeviceToken stays null and SetNotificationContent
                    // skips the push but still sends the SMS.
                    var FCmToken = db.FCMTokens.Where(x => x.UserID == CustomerId).FirstOrDefault();
                    if (FCmToken != null)
                    {
                        orderNotification.DeviceToken = FCmToken.DeviceToken;
                    }
                    var CustomerData = db.Customers.Where(x => x.ID == CustomerId).FirstOrDefault();
                    // Adding a char between two strings gives "First Last".
                    orderNotification.CustomerName = CustomerData.FirstName + ' ' + CustomerData.LastName;
                    // The detail's non-nullable DepartureDate is used here, where the scheduled
                    // methods read a nullable column.
                    orderNotification.DepartureDate = EquipmentOrderDetailData.DepartureDate;
                    orderNotification.IsCompanyOrder = EquipmentOrderData.IsCompanyOrder != null ? Convert.ToBoolean(EquipmentOrderData.IsCompanyOrder) : false;
                    orderNotification.IsOnlineOrdered = EquipmentOrderData.IsOnlineOrdered != null ? Convert.ToBoolean(EquipmentOrderData.IsOnlineOrdered) : false;
                    orderNotification.IsPrimaryOrder = true;
                    orderNotification.NotificationContent = lateNotificationContent;
                    orderNotification.OrderID = OrderId;
                    orderNotification.CustomerCellNumber = CustomerData.CellNumber;
                    orderNotification.CustomerId = CustomerData.ID;
                    orderNotification.OperatorId = EquipmentOrderDetailData.OperatorID;
                    orderNotification.PayorEmailId = CustomerData.EmailAddress;
                    // Operator is dereferenced for its email, cell number and IsDefault, so the
                    // detail must have an operator loaded.
                    orderNotification.OperatorEmailId = EquipmentOrderDetailData.Operator.EmailId;
                    orderNotification.NotificationType = (int)NotificationType.LateNotificationToPayor;
                    orderNotification.OperatorCellNumber = EquipmentOrderDetailData.Operator.CellNumber;
                    // The result equals Operator.IsDefault. When it is true, the operator copy of
                    // the SMS is not sent.
                    orderNotification.IsDefaultOperator = EquipmentOrderDetailData.Operator.IsDefault ? EquipmentOrderDetailData.Operator.IsDefault : false;
                    SetNotificationContent(orderNotification);

                    // One id is always appended here, so the "0" fallback on the next line does
                    // not apply and the log reads "<id>,".
                    ordersData.Append(OrderId.ToString() + ",");
                    ordersData = !string.IsNullOrEmpty(System.Convert.ToString(ordersData)) ? ordersData : ordersData.Append(0);

                    Logger.Info("Manual Late Notification sent to  " + System.Convert.ToString(ordersData) + " Order");

                    // SetNotificationContent sends nothing to a payor without a cell number, which
                    // is reported. StatusCode is returned even when it failed internally otherwise,
                    // because that method swallows its errors.
                    return string.IsNullOrEmpty(CustomerData.CellNumber) ? "The payor has no cell number." : ServicesConstants.StatusCode;
                }
                else
                {
                    // The rejection checks run in this order, so the first match decides the
                    // message. An order that is both returned and refunded reports returned.
                    if(EquipmentOrderDetailData.Returned || EquipmentOrderData.ReturnedImage == true)
                    {
                        return "This Order has already been marked as Returned.";
                    }
                    else if (EquipmentOrderData.IsRefundCash || EquipmentOrderData.IsRefundCredit)
                    {
                        return "This Order has already been Refunded.";
                    }
                    else if (!EquipmentOrderDetailData.Issued)
                    {
                        return "This order is not issued yet";
                    }
                    else if (EquipmentOrderDetailData.DepartureDate > DateTime.Now)
                    {
                        return "This Order is still Active.";
                    }
                    else
                    {
                        // Covers the remaining cases, such as a declined order or a departure
                        // equal to now; the caller gets "".
                        return "";
                    }
                }
            }
            else
            {
                // Returned for a zero or negative id, before any lookup.
                return ServicesConstants.SomeErrorOccure;
            }
        }

        /// <summary>
        /// Gets the notification data.
        /// </summary>
        /// <returns></returns>
        public List<GetOrderNotificationData_Result> GetNotificationToChargeList(string FromTime, string ToTime)
        {
            // Same query as the others, in the "NotificationToCharge" mode; the caller passes ""
            // as ToTime.
            List<GetOrderNotificationData_Result> listNotifications = db.GetOrderNotificationData("NotificationToCharge", FromTime, ToTime).ToList<GetOrderNotificationData_Result>();
            return listNotifications;
        }


        /// <summary>
        /// Sends a charge reminder for each fetched row whose arrival date is today or earlier and
        /// whose device type is in the configured device list. The template has no links filled in.
        /// </summary>
        public void NotificationToCharge(DateTime dateTime)
        {
            SMSNotificationConfiguration NotificationConfigurations = GetOrderNotificationConfiguration();
            List<string> electricConvertableDeviceId = new List<string>();

            // ElectricDeviceId holds comma-separated device type ids. Entries are compared as
            // exact strings, so a value "5, 7" gives "5" and " 7", and a device type 7 does not
            // match the second entry.
            electricConvertableDeviceId = System.Convert.ToString(NotificationConfigurations.ElectricDeviceId).Split(',').ToList<String>();

            string SqlFromTime = NotificationConfigurations.NotificationToCharge;

            // Same date-plus-configured-time construction as InitialNotification, using the
            // current culture's date text.
            SqlFromTime = Convert.ToString(dateTime).Split(' ')[0] + " " + SqlFromTime;

            StringBuilder ordersData = new StringBuilder();
            string NotificationToChargeContent = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(23).TemplateContent;
            List<GetOrderNotificationData_Result> lisData = GetNotificationToChargeList(SqlFromTime, "");

            foreach (var NotificationContent in lisData)
            {

                // The cutoff is the server's current date, not the dateTime argument. Rows are
                // filtered here after the query, and a null ArrivalDate throws.
                DateTime Date = DateTime.Now.Date;
                if (NotificationContent.ArrivalDate.Value.Date <= Date)
                {
                    string deviceString = System.Convert.ToString(NotificationContent.DeviceTypeID);
                    ServiceClass.SMSOrderNotificationMapper OrderNotification = new ServiceClass.SMSOrderNotificationMapper();
                    // Rows whose device type is not listed are skipped without a message, but they
                    // still count toward the log condition below.
                    if (electricConvertableDeviceId.Contains(deviceString))
                    {
                        OrderNotification.DeviceToken = NotificationContent.DeviceToken;
                        OrderNotification.CustomerName = NotificationContent.CustomerName;
                        OrderNotification.DepartureDate = NotificationContent.DepartureDate.Value;
                        OrderNotification.IsCompanyOrder = NotificationContent.IsCompanyOrder != null ? Convert.ToBoolean(NotificationContent.IsCompanyOrder) : false;
                        OrderNotification.IsOnlineOrdered = NotificationContent.IsOnlineOrdered != null ? Convert.ToBoolean(NotificationContent.IsOnlineOrdered) : false;
                        OrderNotification.IsPrimaryOrder = true;
                        OrderNotification.NotificationContent = NotificationToChargeContent;
                        OrderNotification.OrderID = NotificationContent.OrderID.Value;
                        OrderNotification.CustomerCellNumber = NotificationContent.CustomerCellNumber;
                        OrderNotification.OperatorCellNumber = NotificationContent.OperatorCellNumber;
                        OrderNotification.CustomerId = NotificationContent.PayorId.Value;
                        OrderNotification.OperatorId = NotificationContent.OperatorId.Value;
                        OrderNotification.PayorEmailId = NotificationContent.PayorEmail;
                        OrderNotification.OperatorEmailId = NotificationContent.OperatorEmail;
                        OrderNotification.IsDefaultOperator = NotificationContent.IsDefaultOperator != null ? Convert.ToBoolean(NotificationContent.IsDefaultOperator) : false;
                        // DeviceID is set only by this method. A null or non-positive type id
                        // becomes 0.
                        OrderNotification.DeviceID = NotificationContent.DeviceTypeID != null && NotificationContent.DeviceTypeID > 0 ? Convert.ToInt64(NotificationContent.DeviceTypeID) : 0;
                        // With this type, SetNotificationContent builds no links, so the URL
                        // placeholders in the template become empty strings.
                        OrderNotification.NotificationType = (int)NotificationType.NotificationToChargePayor;
                        SetNotificationContent(OrderNotification);
                        ordersData.Append(NotificationContent.OrderID + ",");
                    }

                }
            }

            // When rows were fetched but none passed the date and device checks, the builder is
            // empty, becomes "0", and the log says it was sent to "0".
            ordersData = !string.IsNullOrEmpty(System.Convert.ToString(ordersData)) ? ordersData : ordersData.Append(0);
            if (lisData != null && lisData.Count >= 1)
            {
                Logger.Info("Notification to Charge sent to  " + System.Convert.ToString(ordersData) + " Order");
            }
        }

        /// <summary>
        /// sends sms
        /// </summary>
        /// <param name="orderNotification"></param>
        public void SetNotificationContent(ServiceClass.SMSOrderNotificationMapper orderNotification)
        {
            try
            {
                PushNotificationEntity pushNotificationEntity = new PushNotificationEntity();
                OrderNotificationLog orderNotificationLog = new OrderNotificationLog();
                string Token = String.Empty;
                if (!string.IsNullOrEmpty(orderNotification.CustomerCellNumber))
                {
                    // The date is formatted as "MM-dd-yy". The time uses a 12-hour clock with the
                    // culture's AM/PM designator, so 14:05 gives "02:05 PM".
                    string DepartureDate = orderNotification.DepartureDate.ToString("MM-dd-yy");
                    string DepartureTime = orderNotification.DepartureDate.ToString("hh:mm tt");
                    // The configured country code is put in front of the cell number after
                    // RemoveSpecialChars; the number is not checked further.
                    string toPhone = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(orderNotification.CustomerCellNumber);
                    // The encoded order id is appended to every link built below.
                    string urlEnode = CommonLogic.Encode(Convert.ToString(orderNotification.OrderID));
                    string returnRentalDeviceURL = string.Empty;
                    string ReturnRentalURL = string.Empty;
                    string comporExtendURL = string.Empty;
                    string ExtendOrderURl = string.Empty;

                    // Charge reminders get no links. The other types get a return-device link and
                    // an extension link, each passed through MakeTinyURL.
                    if (orderNotification.NotificationType != (int)NotificationType.NotificationToChargePayor)
                    {
                        returnRentalDeviceURL = CommonLogic.GetConfigValue("ReturnRenalDeviceUrl").Trim() + urlEnode;
                        ReturnRentalURL = new ShortenerURLEntity().MakeTinyURL(returnRentalDeviceURL);

                        // Company orders get an extension link that carries a new GUID token, so
                        // the later forward request can be tied to this notification. Other orders
                        // link straight to the extension page.
                        if (orderNotification.IsCompanyOrder)
                        {
                            Token = System.Guid.NewGuid().ToString();
                            comporExtendURL = CommonLogic.GetConfigValue("ForwardExtendOrderURLToCompor").Trim() + urlEnode + "&Token=" + Token;
                            ExtendOrderURl = new ShortenerURLEntity().MakeTinyURL(comporExtendURL);
                        }
                        else
                        {
                            comporExtendURL = CommonLogic.GetConfigValue("OrderExtensionUrl").Trim() + urlEnode;
                            ExtendOrderURl = new ShortenerURLEntity().MakeTinyURL(comporExtendURL);
                        }
                    }
                    // The three placeholders are replaced before ValueForLog is copied, so the log
                    // and the SMS share these values. A null template throws here and ends in the
                    // catch.
                    orderNotification.NotificationContent = orderNotification.NotificationContent.Replace("##OrderId##", Convert.ToString(orderNotification.OrderID));
                    orderNotification.NotificationContent = orderNotification.NotificationContent.Replace("##DepartureTime##", DepartureTime);
                    orderNotification.NotificationContent = orderNotification.NotificationContent.Replace("##DepartureDate##", DepartureDate);

                    string ValueForLog = string.Empty;
                    // ValueForLog gets the links as HTML anchors for the stored log, while the SMS
                    // text gets the bare short URLs.
                    ValueForLog = orderNotification.NotificationContent;
                    ValueForLog = ValueForLog.Replace("##OrderExtensionURL##", "<a href = '" + ExtendOrderURl + "' target = '_blank'>" + ExtendOrderURl + "</a>");
                    orderNotification.NotificationContent = orderNotification.NotificationContent.Replace("##OrderExtensionURL##", ExtendOrderURl);

                    ValueForLog = ValueForLog.Replace("##ReturnRentalDeviceURL##", "<a href = '" + ReturnRentalURL + "' target = '_blank'>" + ReturnRentalURL + "</a>");
                    orderNotification.NotificationContent = orderNotification.NotificationContent.Replace("##ReturnRentalDeviceURL##", ReturnRentalURL);

                    // The SMS text comes from the version with bare URLs, after HTML is removed.
                    string smsText = CommonLogic.RemoveHtmlforSMS(orderNotification.NotificationContent);

                    // In local or dev mode a test email is sent to the payor, with "addnewline"
                    // removed from the body. The real SMS below is still sent in every mode.
                    if (CommonLogic.GetConfigValue("RequestMode") == "local" || CommonLogic.GetConfigValue("RequestMode") == "dev")
                    {
                        TestEmail(orderNotification.PayorEmailId, orderNotification.CustomerName, orderNotification.NotificationContent.Replace("addnewline", string.Empty), orderNotification.NotificationContent, Convert.ToString(orderNotification.OrderID));
                    }

                    ServiceClass.ClickatellRequest clickatellRequest = new ServiceClass.ClickatellRequest();
                    clickatellRequest.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                    clickatellRequest.toPhoneNumber = toPhone;
                    clickatellRequest.messageContent = smsText;
                    clickatellRequest.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();

                    ServiceClass.APIBaseCall baseCall = new ServiceClass.APIBaseCall();
                    // Only this payor status is kept. It decides later whether the notification is
                    // logged, and the operator send's result is ignored.
                    string status = baseCall.CallClickatell(clickatellRequest);

                    /*
                    Push Notification
                    */
                    if (!string.IsNullOrEmpty(orderNotification.DeviceToken))
                    {
                        // Saving the push log and sending the push share one transaction scope. If
                        // SendPushNotification throws, Complete is not reached, the enlisted save
                        // is rolled back, and the catch skips the operator SMS and the log.
                        using (TransactionScope scope = new TransactionScope())
                        {
                            PushNotificationLog pushNotificationLog = new PushNotificationLog();
                            if (!string.IsNullOrEmpty(smsText))
                            {
                                // The "%0A" markers are removed from smsText itself. When a device
                                // token exists, the operator SMS below therefore gets this
                                // stripped text rather than the original.
                                smsText = smsText.Replace("%0A", "");
                                pushNotificationLog.Body = smsText;
                            }
                            else
                            {
                                pushNotificationLog.Body = String.Empty;
                                smsText = String.Empty;
                            }
                            pushNotificationLog.Body = smsText;
                            // The push title is the description of the NotificationType enum
                            // value, and the same text is passed to SendPushNotification.
                            pushNotificationLog.Title = Convert.ToString(CommonLogic.GetDescription((NotificationType)orderNotification.NotificationType));
                            pushNotificationLog.IsRead = false;
                            pushNotificationLog.CustomerID = orderNotification.CustomerId;
                            pushNotificationLog.CreatedDate = DateTime.Now;
                            pushNotificationEntity.AddUpdateNotification(pushNotificationLog);
                            pushNotificationEntity.SendPushNotification(orderNotification.DeviceToken, Convert.ToString(CommonLogic.GetDescription((NotificationType)orderNotification.NotificationType)), smsText);
                            scope.Complete();
                        }
                    }

                    //send order again to Operator for notification II(Extend Order notification)
                    if (!string.IsNullOrEmpty(orderNotification.OperatorCellNumber) && !orderNotification.IsDefaultOperator)
                    {
                        string toOperator = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(orderNotification.OperatorCellNumber);

                        // As for the payor, the test email goes to the operator's email address in
                        // local or dev mode, in addition to the real SMS.
                        if (CommonLogic.GetConfigValue("RequestMode") == "local" || CommonLogic.GetConfigValue("RequestMode") == "dev")
                        {
                            TestEmail(orderNotification.OperatorEmailId, orderNotification.CustomerName, orderNotification.NotificationContent.Replace("addnewline", string.Empty), orderNotification.NotificationContent, Convert.ToString(orderNotification.OrderID));
                        }

                        ServiceClass.ClickatellRequest clickatellRequestToOperator = new ServiceClass.ClickatellRequest();
                        clickatellRequestToOperator.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                        clickatellRequestToOperator.toPhoneNumber = toOperator;
                        clickatellRequestToOperator.messageContent = smsText;
                        clickatellRequestToOperator.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();

                        baseCall.CallClickatell(clickatellRequestToOperator);

                    }
                    // sms sent status
                    if (!string.IsNullOrEmpty(status) && status == "Accepted")
                    {
                        orderNotificationLog.CreatedDateTime = DateTime.Now;
                        orderNotificationLog.PayorId = orderNotification.CustomerId;
                        orderNotificationLog.OperatorId = orderNotification.OperatorId;
                        orderNotificationLog.OrderID = orderNotification.OrderID;
                        orderNotificationLog.NotificationType = orderNotification.NotificationType;
                        orderNotificationLog.NotificationContent = ValueForLog;
                        orderNotificationLog.ExtendOrderURL = ExtendOrderURl;
                        orderNotificationLog.ReturnRentalURL = ReturnRentalURL;
                        if (orderNotification.IsCompanyOrder)
                        {
                            // This stored token is what ForwardExtendOrderURLToCompor looks up
                            // together with the order id.
                            orderNotificationLog.URLToken = Token;
                        }
                        new OrderNotificationLogEntity().Save(orderNotificationLog);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error at SetNotificationContent()", ex);
            }
        }

        /// <summary>
        /// Handles the company extension link. It checks the stored token, texts the company
        /// contact a new extension link, then tells the customer and the operator and consumes the
        /// token. It returns "Duplicate", "Success", ServicesConstants.ExtendOrderPassed or an
        /// empty string.
        /// </summary>
        public string ForwardExtendOrderURLToCompor(ServiceClass.ComporExtendURLRequest comporExtendURLRequest)
        {
            try
            {
                // An order id of zero or less skips everything and falls to the final empty
                // return.
                if (comporExtendURLRequest.OrderID > 0)
                {
                    // A null result, meaning no log matches this token and order id, returns
                    // "Duplicate" before anything is sent.
                    var orderNotificationLogEntity = new OrderNotificationLogEntity().GetOrderNotificationLogByToken(comporExtendURLRequest.Token, comporExtendURLRequest.OrderID);
                    if(orderNotificationLogEntity == null)
                    {
                        return "Duplicate";
                    }
                    string urlEnode = string.Empty;
                    EquipmentOrder EquipmentOrderEntityData = new EquipmentOrderEntity().GetEquipmentOrderByID(comporExtendURLRequest.OrderID);
                    // The detail is found by order id here, unlike ManualLateOrderNotification,
                    // which loads it by its own id.
                    EquipmentOrderDetail EquipmentOrderDetailEntityData = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByOrderID(comporExtendURLRequest.OrderID);
                    ServiceClass.ClickatellRequest clickatellRequest = new ServiceClass.ClickatellRequest();
                    OrderNotificationLog orderNotificationLog = new OrderNotificationLog();
                    // If any needed relation is missing, including a Compor1 cell number, nothing
                    // is sent and an empty string is returned.
                    if (EquipmentOrderDetailEntityData != null && EquipmentOrderDetailEntityData.Compor1 != null && !string.IsNullOrEmpty(EquipmentOrderDetailEntityData.Compor1.CellNumber) && EquipmentOrderDetailEntityData.Customer != null && EquipmentOrderDetailEntityData.Operator != null && orderNotificationLogEntity != null)
                    {
                        //conditons for valid URL 
                        if (EquipmentOrderDetailEntityData.DepartureDate >= DateTime.Now && !EquipmentOrderDetailEntityData.Returned &&
                            EquipmentOrderEntityData.ReturnedImage != true)
                        {
                            urlEnode = CommonLogic.Encode(Convert.ToString(comporExtendURLRequest.OrderID));
                            // A separate template is used for the company contact. The customer's
                            // full name and the order id are filled in before the link.
                            string smsText = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(24).TemplateContent;
                            // This extension URL uses its own config key for company orders and
                            // carries no token.
                            string comporExtendURL = CommonLogic.GetConfigValue("OrderExtensionUrlForCompanyOrder").Trim() + urlEnode;
                            string ExtendOrderURl = new ShortenerURLEntity().MakeTinyURL(comporExtendURL);
                            smsText = smsText.Replace("##CustomerName##", EquipmentOrderDetailEntityData.Customer.FirstName + " " + EquipmentOrderDetailEntityData.Customer.LastName);
                            smsText = smsText.Replace("##OrderId##", Convert.ToString(comporExtendURLRequest.OrderID));

                            string ValueForLog = string.Empty;
                            ValueForLog = smsText;
                            // As in SetNotificationContent, the log gets an HTML anchor while the
                            // SMS gets the bare short URL.
                            ValueForLog = ValueForLog.Replace("##OrderExtensionURL##", "<a href = '" + ExtendOrderURl + "' target = '_blank'>" + ExtendOrderURl + "</a>"); ;
                            smsText = smsText.Replace("##OrderExtensionURL##", ExtendOrderURl);

                            smsText = CommonLogic.RemoveHtmlforSMS(smsText);
                            string toPhone = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(EquipmentOrderDetailEntityData.Compor1.CellNumber);

                            if (CommonLogic.GetConfigValue("RequestMode") == "local" || CommonLogic.GetConfigValue("RequestMode") == "dev")
                            {
                                // In this test email "%0A" is removed for the body, and the
                                // contact's first and last names form the display name.
                                TestEmail(EquipmentOrderDetailEntityData.Compor1.EmailAddress, EquipmentOrderDetailEntityData.Compor1.FirstName + " " + EquipmentOrderDetailEntityData.Compor1.LastName, smsText.Replace("%0A", string.Empty), smsText, Convert.ToString(comporExtendURLRequest.OrderID));
                            }

                            clickatellRequest.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                            clickatellRequest.toPhoneNumber = toPhone;
                            clickatellRequest.messageContent = smsText;
                            clickatellRequest.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();

                            ServiceClass.APIBaseCall baseCall = new ServiceClass.APIBaseCall();
                            // Everything that follows depends on this one status: "Accepted" leads
                            // to the success path, and anything else to the error path.
                            string status = baseCall.CallClickatell(clickatellRequest);
                            if (!string.IsNullOrEmpty(status) && status == "Accepted")
                            {
                                orderNotificationLog.CreatedDateTime = DateTime.Now;
                                orderNotificationLog.PayorId = Convert.ToInt64(EquipmentOrderDetailEntityData.CustomerID);
                                orderNotificationLog.OperatorId = Convert.ToInt64(EquipmentOrderDetailEntityData.OperatorID);
                                orderNotificationLog.OrderID = comporExtendURLRequest.OrderID;
                                // The first log entry records the message to the company contact
                                // with its ComporID. Then ExtendOrderRequest is set on the order
                                // and saved.
                                orderNotificationLog.NotificationType = (int)NotificationType.ExtendOrderLinkToCompor;
                                orderNotificationLog.NotificationContent = ValueForLog;
                                orderNotificationLog.ComporID = EquipmentOrderDetailEntityData.ComporID;
                                new OrderNotificationLogEntity().Save(orderNotificationLog);
                                EquipmentOrderEntityData.ExtendOrderRequest = true;
                                new EquipmentOrderEntity().Save(EquipmentOrderEntityData);

                                if (CommonLogic.GetConfigValue("RequestMode") == "local" || CommonLogic.GetConfigValue("RequestMode") == "dev")
                                {
                                    TestEmail(EquipmentOrderDetailEntityData.Customer.EmailAddress, EquipmentOrderDetailEntityData.Customer.FirstName + " " + EquipmentOrderDetailEntityData.Customer.LastName, ServicesConstants.URLForwardedToCompor, ServicesConstants.URLForwardedToCompor, Convert.ToString(comporExtendURLRequest.OrderID));
                                }


                                // A fresh request object is used for the customer's notice, so no
                                // field is carried over from the contact's SMS. Its send result is
                                // not checked.
                                clickatellRequest = new ServiceClass.ClickatellRequest();
                                clickatellRequest.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                                // The customer and operator numbers get the country code prefix and
                                // RemoveSpecialChars, like the other recipients.
                                clickatellRequest.toPhoneNumber = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(EquipmentOrderDetailEntityData.Customer.CellNumber);
                                clickatellRequest.messageContent = ServicesConstants.URLForwardedToCompor;
                                clickatellRequest.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();
                                 baseCall.CallClickatell(clickatellRequest);

                                // FirstOrDefault is evaluated again each time it is used, and the
                                // first token of the customer's FCMTokens is the one pushed to.
                                if (EquipmentOrderDetailEntityData.Customer.FCMTokens.FirstOrDefault() != null && !string.IsNullOrEmpty(EquipmentOrderDetailEntityData.Customer.FCMTokens.FirstOrDefault().DeviceToken))
                                {
                                    // As in SetNotificationContent, the push log save and the send
                                    // share a scope. A throw ends in the outer catch, which
                                    // returns an empty string with the order already saved.
                                    using (TransactionScope scope = new TransactionScope())
                                    {
                                        PushNotificationEntity pushNotificationEntity = new PushNotificationEntity();
                                        PushNotificationLog pushNotificationLog = new PushNotificationLog();
                                        pushNotificationLog.Body = ServicesConstants.URLForwardedToCompor;
                                        if (!string.IsNullOrEmpty(pushNotificationLog.Body))
                                        {
                                            pushNotificationLog.Body = pushNotificationLog.Body.Replace("%0A", "");
                                        }
                                        else
                                        {
                                            pushNotificationLog.Body = String.Empty;
                                        }
                                        // Casting to int and back gives the same ExtendOrder
                                        // value, whose description is the push title.
                                        pushNotificationLog.Title = Convert.ToString(CommonLogic.GetDescription((NotificationType)(int)NotificationType.ExtendOrder));
                                        pushNotificationLog.IsRead = false;
                                        pushNotificationLog.CustomerID = Convert.ToInt64(EquipmentOrderDetailEntityData.CustomerID);
                                        pushNotificationLog.CreatedDate = DateTime.Now;
                                        pushNotificationEntity.AddUpdateNotification(pushNotificationLog);
                                        pushNotificationEntity.SendPushNotification(EquipmentOrderDetailEntityData.Customer.FCMTokens.FirstOrDefault().DeviceToken, Convert.ToString(CommonLogic.GetDescription((NotificationType)(int)NotificationType.ExtendOrder)), pushNotificationLog.Body);
                                        scope.Complete();
                                    }
                                }

                                if (CommonLogic.GetConfigValue("RequestMode") == "local" || CommonLogic.GetConfigValue("RequestMode") == "dev")
                                {
                                    TestEmail(EquipmentOrderDetailEntityData.Operator.EmailId, EquipmentOrderDetailEntityData.Operator.FirstName + " " + EquipmentOrderDetailEntityData.Operator.LastName, ServicesConstants.URLForwardedToCompor, ServicesConstants.URLForwardedToCompor, Convert.ToString(comporExtendURLRequest.OrderID));
                                }


                                // The operator is texted without the IsDefault check used in
                                // SetNotificationContent, and without checking that a cell number
                                // exists.
                                clickatellRequest = new ServiceClass.ClickatellRequest();
                                clickatellRequest.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                                clickatellRequest.toPhoneNumber = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(EquipmentOrderDetailEntityData.Operator.CellNumber);
                                clickatellRequest.messageContent = ServicesConstants.URLForwardedToCompor;
                                clickatellRequest.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();

                                baseCall.CallClickatell(clickatellRequest);
                                // A second log entry of type ExtendOrder records the notice sent
                                // to the customer and the operator.
                                orderNotificationLog = new OrderNotificationLog();
                                orderNotificationLog.CreatedDateTime = DateTime.Now;
                                orderNotificationLog.PayorId = Convert.ToInt64(EquipmentOrderDetailEntityData.CustomerID);
                                orderNotificationLog.OperatorId = Convert.ToInt64(EquipmentOrderDetailEntityData.OperatorID);
                                orderNotificationLog.OrderID = comporExtendURLRequest.OrderID;
                                orderNotificationLog.NotificationType = (int)NotificationType.ExtendOrder;
                                orderNotificationLog.NotificationContent = ServicesConstants.URLForwardedToCompor;
                                new OrderNotificationLogEntity().Save(orderNotificationLog);


                                //update token usage
                                orderNotificationLog = new OrderNotificationLog();
                                // The token row is fetched again and its URLToken is blanked. That
                                // row is the one that made the check at the top of this method
                                // pass.
                                orderNotificationLog = new OrderNotificationLogEntity().GetOrderNotificationLogByToken(comporExtendURLRequest.Token, comporExtendURLRequest.OrderID);
                                if (orderNotificationLog != null)
                                {
                                    orderNotificationLog.URLToken = string.Empty;
                                    new OrderNotificationLogEntity().Save(orderNotificationLog);
                                }
                                // "Success" is returned only on this path, after the contact SMS
                                // was accepted and every notice and log step finished.
                                return "Success";
                            }
                            else
                            {
                                if (CommonLogic.GetConfigValue("RequestMode") == "local" || CommonLogic.GetConfigValue("RequestMode") == "dev")
                                {
                                    TestEmail(EquipmentOrderDetailEntityData.Customer.EmailAddress, EquipmentOrderDetailEntityData.Customer.FirstName + " " + EquipmentOrderDetailEntityData.Customer.LastName, ServicesConstants.URLForwardedToComporError, smsText, Convert.ToString(comporExtendURLRequest.OrderID));
                                }


                                // The request object from the first send is reused, so the error
                                // text goes to the company contact's number in toPhone, not to the
                                // customer.
                                clickatellRequest.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                                clickatellRequest.toPhoneNumber = toPhone;
                                clickatellRequest.messageContent = ServicesConstants.URLForwardedToComporError;
                                clickatellRequest.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();

                                baseCall.CallClickatell(clickatellRequest);
                                orderNotificationLog = new OrderNotificationLog();
                                orderNotificationLog.CreatedDateTime = DateTime.Now;
                                orderNotificationLog.PayorId = Convert.ToInt64(EquipmentOrderDetailEntityData.CustomerID);
                                orderNotificationLog.OperatorId = Convert.ToInt64(EquipmentOrderDetailEntityData.OperatorID);
                                orderNotificationLog.OrderID = comporExtendURLRequest.OrderID;
                                orderNotificationLog.NotificationType = (int)NotificationType.ExtendOrder;
                                // The error notice is logged as ExtendOrder. The token is not
                                // cleared, so the same link passes the check again later.
                                orderNotificationLog.NotificationContent = ServicesConstants.URLForwardedToComporError;
                                new OrderNotificationLogEntity().Save(orderNotificationLog);

                                // The customer still gets a push with the error text when an FCM
                                // token exists, but no SMS.
                                if (EquipmentOrderDetailEntityData.Customer.FCMTokens.FirstOrDefault() != null && !string.IsNullOrEmpty(EquipmentOrderDetailEntityData.Customer.FCMTokens.FirstOrDefault().DeviceToken))
                                {
                                    using (TransactionScope scope = new TransactionScope())
                                    {
                                        PushNotificationEntity pushNotificationEntity = new PushNotificationEntity();
                                        PushNotificationLog pushNotificationLog = new PushNotificationLog();
                                        pushNotificationLog.Body = ServicesConstants.URLForwardedToComporError;
                                        if (!string.IsNullOrEmpty(pushNotificationLog.Body))
                                        {
                                            pushNotificationLog.Body = pushNotificationLog.Body.Replace("%0A", "");
                                        }
                                        else
                                        {
                                            pushNotificationLog.Body = String.Empty;
                                        }
                                        pushNotificationLog.Title = Convert.ToString(CommonLogic.GetDescription((NotificationType)(int)NotificationType.ExtendOrder));
                                        pushNotificationLog.IsRead = false;
                                        pushNotificationLog.CustomerID = Convert.ToInt64(EquipmentOrderDetailEntityData.CustomerID);
                                        pushNotificationLog.CreatedDate = DateTime.Now;
                                        pushNotificationEntity.AddUpdateNotification(pushNotificationLog);
                                        pushNotificationEntity.SendPushNotification(EquipmentOrderDetailEntityData.Customer.FCMTokens.FirstOrDefault().DeviceToken, Convert.ToString(CommonLogic.GetDescription((NotificationType)(int)NotificationType.ExtendOrder)), pushNotificationLog.Body);
                                        scope.Complete();
                                    }
                                }
                            }
                        }
                        else
                        {
                            return ServicesConstants.ExtendOrderPassed;
                        }
                    }
                    // Reached after the error path, or when the detail, the contact's cell number,
                    // the customer or the operator is missing.
                    return String.Empty;
                }
                // An order id of zero or less returns an empty string, the same value returned
                // after an exception or an SMS that is not accepted.
                return String.Empty;
            }
            catch (Exception ex)
            {
                // Any exception, including one from TestEmail or from a missing relation read in
                // the success path, is logged and gives an empty string.
                Logger.Error("Error at ForwardExtendOrderURLToCompor()", ex);
                return String.Empty;
            }
        }
        /// <summary>
        /// Builds the sender from config and the recipient from EmailID and the name, then hands
        /// content and the literal "Test" to CommonLogic.SendMail. MailAddress throws on a null,
        /// empty or malformed address, so a missing email fails the method that called TestEmail.
        /// </summary>
        public void TestEmail(string EmailID, string CustomerName, string content,string NotificationType, string OrderId)
        {
            // Both the from address and the display name come from config on each call.
            MailAddress from = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
            MailAddress to = new MailAddress(EmailID, CustomerName);
            CommonLogic.SendMail(from, to, null, null, content, "Test", "");
        }
    }
}
