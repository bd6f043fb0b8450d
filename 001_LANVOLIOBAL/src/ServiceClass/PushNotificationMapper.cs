/*
 * PushNotificationMapper returns PushNotification log entries along with the Response fields. Each
 * entry holds ID, title, body, read flag and customer ID, with created and read dates kept as
 * strings.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    public class PushNotificationMapper : Response
    {
        public List<PushNotification> pushNotificationLogs { get; set; }
    }

    public class PushNotification
    {
        public long ID { get; set; }

        public string Body { get; set; }

        public bool IsRead { get; set; }

        public long CustomerID { get; set; }

        public string CreatedDate { get; set; }

        public string Title { get; set; }

        public string ReadDate { get; set; }
    }
}
