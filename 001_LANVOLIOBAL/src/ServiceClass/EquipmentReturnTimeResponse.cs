/*
 * Pairs a request keyed by device type and location with a Response-derived reply that adds an ID
 * and a return time, which is held as an unparsed string.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class EquipmentReturnTimeResponse : Response
    {
        public long ID { get; set; }
        public string Time { get; set; }
        public long DeviceTypeId { get; set; }
        public long LocationId { get; set; }
    }

    public class EquipmentReturnTimeRequest
    {
        public long DeviceTypeId { get; set; }
        public long LocationId { get; set; }
    }
}
