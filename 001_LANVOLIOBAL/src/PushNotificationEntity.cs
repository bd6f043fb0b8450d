/*
 * Stores and reads push notification log rows through the inherited db context, and posts single
 * notifications over HTTP. AddUpdateNotification only persists a row and SendPushNotification
 * writes no log, so logging and sending are separate calls. GetNotificationList, GetBadgeCount and
 * MarkAsRead each first resolve the customer from the request token, so their results depend on
 * the token of the current request.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Newtonsoft.Json;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Push notifications of app customers: the log shown in the app and the send through FCM.
    /// The list, badge and read calls work on the customer of the request token.
    /// </summary>
    public class PushNotificationEntity : BaseEntity
    {
        public void AddUpdateNotification(PushNotificationLog pushNotificationLog)
        {
            // An ID of 0 marks a new row, which is added to the context; otherwise only
            // SaveChanges runs, which writes edits only if the context already tracks that row.
            if (pushNotificationLog.ID == 0)
            {
                db.AddToPushNotificationLogs(pushNotificationLog);
            }
            db.SaveChanges();
        }

        /// <summary>
        /// Posts the notification to the FCM send URL of the settings with the server key.
        /// </summary>
        public void SendPushNotification(string deviceToken, string title, string body)
        {
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(CommonLogic.GetConfigValue("FCMUrl"));
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";
            httpWebRequest.Headers.Add("Authorization", "key=" + CommonLogic.GetConfigValue("FCMServerKey"));

            // Serializes to {"to":deviceToken,"notification":{"title":...,"body":...}}, addressing
            // exactly one device.
            string json = JsonConvert.SerializeObject(new { to = deviceToken, notification = new { title = title, body = body } });
            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                streamWriter.Write(json);
            }
            // GetResponse throws a WebException on an error status, so a failed send reaches the
            // caller and is not logged here.
            using (var streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
            {
                Logger.Info("Push notification response : " + streamReader.ReadToEnd());
            }
        }

        public PushNotificationMapper GetNotificationList()
        {
            long customerID = new UserAuthorizationEntity().GetCustomerIDFromToken();
            PushNotificationMapper pushNotificationMapper = new PushNotificationMapper();
            // ToList runs the query before the projection so Convert.ToString formats the dates in
            // memory; a null ReadDate becomes an empty string.
            pushNotificationMapper.pushNotificationLogs = db.PushNotificationLogs.Where(x => x.CustomerID == customerID).OrderByDescending(x => x.CreatedDate).ToList()
                .Select(x => new PushNotification
                {
                    ID = x.ID,
                    Title = x.Title,
                    Body = x.Body,
                    IsRead = x.IsRead,
                    CustomerID = x.CustomerID,
                    CreatedDate = Convert.ToString(x.CreatedDate),
                    ReadDate = Convert.ToString(x.ReadDate)
                }).ToList();
            pushNotificationMapper.StatusCode = ServicesConstant.StatusCode;
            return pushNotificationMapper;
        }

        public void MarkAsRead()
        {
            long customerID = new UserAuthorizationEntity().GetCustomerIDFromToken();
            // All unread rows of the customer are flagged and saved in one SaveChanges, after
            // which GetBadgeCount returns 0.
            foreach (PushNotificationLog pushNotificationLog in db.PushNotificationLogs.Where(x => x.CustomerID == customerID && x.IsRead == false).ToList())
            {
                pushNotificationLog.IsRead = true;
                pushNotificationLog.ReadDate = DateTime.Now;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// The number of unread notifications.
        /// </summary>
        public FCMTokenMapper GetBadgeCount()
        {
            long customerID = new UserAuthorizationEntity().GetCustomerIDFromToken();
            FCMTokenMapper fCMTokenMapper = new FCMTokenMapper();
            fCMTokenMapper.UserID = customerID;
            // Counts the same unread rows that MarkAsRead clears.
            fCMTokenMapper.BadgeCount = db.PushNotificationLogs.Count(x => x.CustomerID == customerID && x.IsRead == false);
            fCMTokenMapper.StatusCode = ServicesConstant.StatusCode;
            return fCMTokenMapper;
        }
    }
}
