namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;

    /// <summary>
    /// Represent DeviceType request mapper class 
    /// </summary>
    internal class DeviceTypeMapper
    {
    }

    /// <summary>
    /// Represent device type request class 
    /// </summary>
    public class DeviceTypeRequest
    {
    }

    /// <summary>
    /// Represent device type response class
    /// </summary>
    public class DeviceTypeResponse : Response
    {
        /// <summary>
        /// Gets or sets device type ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Gets or sets device type name
        /// </summary>
        public string DeviceTypeName { get; set; }

        /// <summary>
        /// Gets or sets device short name
        /// </summary>
        public string DeviceTypeShortName { get; set; }

        /// <summary>
        /// Gets or sets device Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets device property ids
        /// </summary>
        public string DevicePropertyIDs { get; set; }

        /// <summary>
        /// Gets or sets item image path.
        /// </summary>
        public string ItemImagePath { get; set; }

        /// <summary>
        /// Gets or sets item full description.
        /// </summary>
        public string ItemFullDescription { get; set; }

        /// <summary>
        /// Gets or sets item Short Description.
        /// </summary>
        public string ItemShortDescription { get; set; }

        /// <summary>
        /// Gets or sets chair pad price.
        /// </summary>
        public decimal ChairPadPrice { get; set; }

        /// <summary>
        /// Gets or sets OperatorOccupantSame flag
        /// </summary>
        public bool OperatorOccupantSame { get; set; }
    }

    /// <summary>
    /// Represent list response of device type
    /// </summary>
    public class ListDeviceTypeResponse : Response
    {
        /// <summary>
        /// Each item inherits Response, so it carries the common Response fields too.
        /// </summary>
        public List<DeviceTypeResponse> ListDeviceType { get; set; }
    }

    /// <summary>
    /// Represent device styles by Ids request
    /// </summary>
    public class DeviceStyleByIDsRequest
    {
        /// <summary>
        /// Gets or sets device type ID
        /// </summary>
        public int DeviceTypeId { get; set; }

        /// <summary>
        /// Gets or sets location ID
        /// </summary>
        public int Locationid { get; set; }
    }

    /// <summary>
    /// Represent mapper clas for rental avaibility request
    /// </summary>
    public class RentalAvaibilityRequest
    {
        /// <summary>
        /// Gets or sets Location ID for equipment
        /// </summary>
        public int LocationId { get; set; }

        /// <summary>
        /// Gets or sets device type id
        /// </summary>
        public int DeviceTypeId { get; set; }

        /// <summary>
        /// Gets or sets device style
        /// </summary>
        public string style { get; set; }

        /// <summary>
        /// Gets or sets ArrivalDateTime
        /// </summary>
        public string ArrivalDateTime { get; set; }

        /// <summary>
        /// Gets or sets DepartureDateTime
        /// </summary>
        public string DepatureDateTime { get; set; }
    }

    /// <summary>
    /// Represent mapper clas for rental avaibility response
    /// </summary>
    public class RentalAvaibilityResponse
    {
        /// <summary>
        /// Gets or sets ParentLocationID 
        /// </summary>
        public int ParentLocationID { get; set; }

        /// <summary>
        /// Gets or sets ParentLocationName
        /// </summary>
        public string ParentLocationName { get; set; }

        /// <summary>
        /// Gets or sets TotalEquipment
        /// </summary>
        public int TotalEquipment { get; set; }

        /// <summary>
        /// Gets or sets Rented 
        /// </summary>
        public int Rented { get; set; }

        /// <summary>
        /// Gets or sets Reserved
        /// </summary>
        public int Reserved { get; set; }

        /// <summary>
        /// Gets or sets InActive
        /// </summary>
        public int InActive { get; set; }

        /// <summary>
        /// Gets or sets Available
        /// </summary>
        public int Available { get; set; }
    }

    /// <summary>
    /// Represent class for adding devicetype inventory id
    /// </summary>
    public class AddDeviceTypeInventoryID
    {
        /// <summary>
        /// Gets or sets inventory id
        /// </summary>
        public string DeviceInventoryID { get; set; }

        /// <summary>
        /// Gets or sets order id
        /// </summary>
        public long OrderID { get; set; }
    }
}
