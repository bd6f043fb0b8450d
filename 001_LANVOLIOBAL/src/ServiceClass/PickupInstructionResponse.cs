/*
 * Extends Response with one pickup instruction's IDs, its content as a string, and an IsDeleted
 * flag.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class PickupInstructionResponse:Response
    {
        public int PickupInstructionID { get; set; }
        public int LocationID { get; set; }
        public int DeviceTypeID { get; set; }
        public string PickupInstructionContent { get; set; }
        public bool IsDeleted { get; set; }
    }
}
