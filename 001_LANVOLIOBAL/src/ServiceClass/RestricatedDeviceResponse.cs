/*
 * Describes devices listed as restricted, one entry per inventory item with its display name,
 * image path, device type and price texts, and wraps a list of them with Response status fields.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    internal class RestricatedDeviceMapper
    {
    }

    public class RestricatedDeviceResponse
    {
        public int InventoryID { get; set; }
       public string ItemName { get; set; }
        public string ItemImagePath { get; set; }
        public int DeviceTypeID { get; set; }
        public string CompPriceDescription { get; set; }
        public string RegularPriceDescription { get; set; }

    }
    public class ListRestricatedDeviceResponse : Response
    {

        public List<RestricatedDeviceResponse> listRestricatedDevice { get; set; }
    }
}
