/*
 * Describes one same-day reservation window by ID, day, start and end time strings, device type
 * and location, plus Response status fields.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    internal class SameDayReservationMapper
    {
    }

    public class SameDayReservationResponse : Response
    {
        public long ID { get; set; }
        public string Day { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public long DeviceTypeId { get; set; }
        public long LocationId { get; set; }

    }
}
