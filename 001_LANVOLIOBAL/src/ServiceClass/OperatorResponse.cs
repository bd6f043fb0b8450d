/*
 * Extends Response with an operator's profile for display. It keeps the operator and occupant IDs
 * both separately and combined in OperatorIDOccupantID, and holds a FullName apart from the name
 * parts.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class OperatorResponse : Response
    {
        public long OperatorID { get; set; }
        public bool IsDefaultOccupant { get; set; }
        public string OperatorIDOccupantID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public int AccessoryTypeID { get; set; }
        public int ID { get; set; }
        public string MiddleName { get; set; }
        public int HeightFeet { get; set; }
        public int HeightInch { get; set; }
        public int Weight { get; set; }
        public string EmailId { get; set; }
        /// <summary>
        /// DOB and ExpiryDate hold what OperatorRequest calls DateOfBirth and ExpirationDate, still
        /// as strings; Weight is a plain int that reads 0 when unset.
        /// </summary>
        public string DOB { get; set; }
        public string ExpiryDate { get; set; }
        public string OperatorCellNumber { get; set; }
        public string OperatorHomeNumber { get; set; }
        public string LicenceNo { get; set; }
        public string Notes { get; set; }
        public bool isDefault { get; set; }
        public string FileName { get; set; }
        public long CustomerId { get; set; }
        public long OccupantID { get; set; }

    }
}
