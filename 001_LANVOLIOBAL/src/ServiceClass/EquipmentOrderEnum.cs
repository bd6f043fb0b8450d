namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent enums for equipment order
    /// </summary>
    public class EquipmentOrderEnum
    {
        /// <summary>
        /// Customer pickup location IDs with a fixed meaning
        /// </summary>
        public enum LocationType
        {
            /// <summary>
            /// Pickup location row for shipping the device to the customer address
            /// </summary>
            SendMyDevice = 1
        }
    }
}
