/*
 * Defines an operator's input with an attached OccupantMapper, a customer-plus-device lookup key,
 * and an operator-occupant pairing with display names.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class OperatorRequest
    {
        public long OperatorID { get; set; }
        public long CustomerID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// AccessoryTypeID, DeviceTypeID and Weight are nullable here, but OperatorResponse holds
        /// AccessoryTypeID and Weight as plain ints, so mapping between them must choose a value
        /// for null.
        /// </summary>
        public int? AccessoryTypeID { get; set; }
        public int? DeviceTypeID { get; set; }
        public string DeviceStyle { get; set; }
        public int HeightFeet { get; set; }
        public int HeightInch { get; set; }
        public int? Weight { get; set; }
        public string EmailId { get; set; }
        /// <summary>
        /// The uploaded file arrives as three strings (its content, MIME type and name), and
        /// nothing here decodes or checks them.
        /// </summary>
        public string FileContent { get; set; }
        public string MimeType { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Dates are strings, so their format is fixed by whoever parses them.
        /// </summary>
        public string DateOfBirth { get; set; }
        public string ExpirationDate { get; set; }
        public string OperatorCellNumber { get; set; }
        public string OperatorHomeNumber { get; set; }
        public string Notes { get; set; }
        public string LicenceNo { get; set; }
        public bool isdefault { get; set; }
        public OccupantMapper OccupantMapper { get; set; }
    }

    public class OperatorOccupantRequest
    {
        public long CustomerID { get; set; }
        public long DeviceID { get; set; }
    }

    public class OperatorOccupant
    {
        public long OperatorID { get; set; }
        public long OccupantID { get; set; }
        public string OperatorOccupantName { get; set; }
        public bool IsDefaultOccupant { get; set; }
        public string OperatorName { get; set; }
        public string OccupantName { get; set; }
    }
}
