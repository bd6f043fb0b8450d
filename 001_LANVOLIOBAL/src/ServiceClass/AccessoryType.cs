namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents AccessoryMapper class
    /// </summary>
    public class AccessoryMapper
    {
    }
    /// <summary>
    /// Represent accessory response class which contains properties related to Accessory
    /// </summary>
    public class AccessoryResponse
    {
        /// <summary>
        /// Accessory type row: numeric ID and display name.
        /// </summary>
        public int ID { get; set; }
        public string AccessoryTypeName { get; set; }
    }

    /// <summary>
    /// Represent list response of accessory response class
    /// </summary>
    public class ListAccessoryResponse : Response
    {
        /// <summary>
        /// Null and empty are different states for callers that iterate this list.
        /// </summary>
        public List<AccessoryResponse> ListAccessory { get; set; }
    }

    /// <summary>
    /// Represent the accessory type request
    /// </summary>
    public class AccessoryTypeRequest
    {
        /// <summary>
        /// Filters accessory types by device type and location; the same shape as
        /// DeviceStyleByIDsRequest.
        /// </summary>
        public int DeviceTypeId { get; set; }

        public int Locationid { get; set; }
    }
}
