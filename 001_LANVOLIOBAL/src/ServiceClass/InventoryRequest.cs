/*
 * Carries device type and location as ints, and both read 0 when unset.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class InventoryRequest
    {
        public int DeviceTypeID { get; set; }
        public int LocationID { get; set; }
    }
}
