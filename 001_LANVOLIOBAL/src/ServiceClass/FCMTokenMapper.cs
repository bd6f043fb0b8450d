/*
 * Links a user ID and role to a device token and hardware number, with a badge count and the
 * Response fields.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class FCMTokenMapper : Response
    {
        public long BadgeCount { get; set; }
        public long ID { get; set; }
        public long UserID { get; set; }
        public int UserRole { get; set; }
        public int LoggedOn { get; set; }
        public string DeviceToken { get; set; }
        public string HardwareNo { get; set; }
    }
}
