/*
 * Plain data carriers for order notifications. SMSOrderNotificationMapper gathers an order's
 * customer and operator contacts, device details and message content. NotificationConfiguration
 * holds notification timing settings.
 */
using System;

namespace LANVOLIO.BAL.ServiceClass
{
   public class SMSOrderNotificationMapper
    {
        public long OrderID { get; set; }
        public bool IsPrimaryOrder { get; set; }
        /// <summary>
        /// A real DateTime here, unlike the string dates in other response types.
        /// </summary>
        public DateTime DepartureDate { get; set; }
        public string CustomerName { get; set; }
        public bool IsCompanyOrder { get; set; }
        public bool IsOnlineOrdered { get; set; }
        public string CustomerCellNumber { get; set; }
        public string OperatorCellNumber { get; set; }
        public long CustomerId { get; set; }
        public long OperatorId { get; set; }
        public string NotificationContent { get; set; }
        /// <summary>
        /// An int code here, while NotificationLogMapper keeps the same idea as a string plus a
        /// separate ID.
        /// </summary>
        public int NotificationType { get; set; }
        public string OperatorEmailId { get; set; }
        public long DeviceID { get; set; }
        public bool IsDefaultOperator { get; set; }
        public string PayorEmailId { get; set; }

        public string DeviceToken { get; set; }
    }

    public class NotificationConfiguration
    {
        public long ID { get; set; }

        public DateTime MorningNotificationTime { get; set; }

        /// <summary>
        /// A plain int whose unit this type does not state.
        /// </summary>
        public int PriorNotificationTime { get; set; }
    }
}
