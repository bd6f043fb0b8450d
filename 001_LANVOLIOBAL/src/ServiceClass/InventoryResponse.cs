/*
 * Extends Response with one inventory item's display data: an int inventory ID, item texts and
 * image path as strings, and its device type by ID and name.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class InventoryResponse:Response
    {
        public string ModelOfItem { get; set; }
        public int InventoryID { get; set; }
        public string ItemName { get; set; }
        public string ItemImagePath { get; set; }
        public string ItemShortDescription { get; set; }
        public string ItemFullDescription { get; set; }
        public int DeviceTypeID { get; set; }
        public string DeviceTypeName { get; set; }

    }
}
