/*
 * PickupLocationID is nullable, so it can be omitted as null, while LocationID reads 0 when unset.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class PickupInstructionRequest
    {
        public int DeviceTypeID { get; set; }
        public int LocationID { get; set; }
        public int? PickupLocationID { get; set; }
    }
}
