using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Log of the notifications sent for orders (mail, SMS, links).
    /// </summary>
    public class OrderNotificationLogEntity : BaseEntity
    {
        /// <summary>
        /// New rows are added; callers set CreatedDateTime.
        /// </summary>
        public void Save(OrderNotificationLog orderNotificationLog)
        {
            if (orderNotificationLog.EntityState == System.Data.Entity.EntityState.Detached)
            {
                db.AddToOrderNotificationLogs(orderNotificationLog);
            }
            db.SaveChanges();
        }

        public OrderNotificationLog GetNotificationFromId(long id)
        {
            return db.OrderNotificationLogs.Where(x => x.ID == id).FirstOrDefault();
        }

        /// <summary>
        /// The first notification of a type sent for an order, or null.
        /// </summary>
        public OrderNotificationLog GetOrderNotificationLogByType(int notificationType, long orderID)
        {
            return db.OrderNotificationLogs.Where(x => x.NotificationType == notificationType && x.OrderID == orderID).FirstOrDefault();
        }

        /// <summary>
        /// The notification holding a link token of an order; null once the token was cleared.
        /// </summary>
        public OrderNotificationLog GetOrderNotificationLogByToken(string token, long orderID)
        {
            return db.OrderNotificationLogs.Where(x => x.URLToken == token && x.OrderID == orderID).FirstOrDefault();
        }

        /// <summary>
        /// Notifications sent to a payor (customer ID), or to an operator when isOperator is set.
        /// A search text filters on the order number and the content.
        /// </summary>
        public List<NotificationLogMapper> GetUserNotificationLog(long customerID, bool isOperator, string searchText, long operatorID)
        {
            var query = isOperator ? db.OrderNotificationLogs.Where(x => x.OperatorId == operatorID) : db.OrderNotificationLogs.Where(x => x.PayorId == customerID);
            return GetNotificationLog(query, searchText);
        }

        /// <summary>
        /// Notifications sent to a compor, with the same search as GetUserNotificationLog.
        /// </summary>
        public List<NotificationLogMapper> GetComporNotificationLog(long comporID, string searchText)
        {
            return GetNotificationLog(db.OrderNotificationLogs.Where(x => x.ComporID == comporID), searchText);
        }

        private List<NotificationLogMapper> GetNotificationLog(IQueryable<OrderNotificationLog> query, string searchText)
        {
            var rows = (from n in query
                        join o in db.EquipmentOrders on n.OrderID equals o.ID
                        select new
                        {
                            n,
                            o.IsOnlineOrdered,
                            o.OrderPrefixID,
                            o.IsPrimaryOrder,
                            o.PrimaryOrderId,
                            ExtensionNumber = o.EquipmentOrderDetails.Select(d => d.ExtensionNumber).FirstOrDefault()
                        }).ToList();

            if (!string.IsNullOrEmpty(searchText))
            {
                rows = rows.Where(x => Convert.ToString(x.n.OrderID).Contains(searchText) || (x.n.NotificationContent ?? string.Empty).IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            }

            return rows.Select(x => new NotificationLogMapper
            {
                ID = x.n.ID,
                NotificationTypeID = x.n.NotificationType,
                NotificationContent = x.n.NotificationContent,
                PayorId = x.n.PayorId,
                OperatorId = x.n.OperatorId,
                OrderID = x.n.OrderID,
                CreatedDateTime = x.n.CreatedDateTime,
                IsOnlineOrder = x.IsOnlineOrdered,
                OrderPrefixID = x.OrderPrefixID,
                IsPrimaryOrder = x.IsPrimaryOrder,
                PrimaryOrderID = x.PrimaryOrderId,
                ExtensionNumber = x.ExtensionNumber
            }).ToList();
        }
    }
}
