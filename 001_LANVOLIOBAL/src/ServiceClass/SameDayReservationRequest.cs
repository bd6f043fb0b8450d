/*
 * Query input naming a day, device type and location for same-day reservations.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class SameDayReservationRequest
    {
        public string Day { get; set; }
        public long DeviceTypeId { get; set; }
        public long LocationId { get; set; }
    }
}
