/*
 * Defines a registration that carries billing contact data, one uploaded file and a list of
 * OperatorRequest entries, plus a Response-derived reply that returns a long ID.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    public class RegistrationRequest
    {

        public long ID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string CellNumber { get; set; }
        public string HomeNumber { get; set; }
        public string Email { get; set; }
        public string Country { get; set; }
        public string BillAddress1 { get; set; }
        public string BillAddress2 { get; set; }
        public string BillCity { get; set; }
        /// <summary>
        /// BillStateID reads 0 when unset, and OtherBillStateName is a separate string; nothing
        /// here picks between them.
        /// </summary>
        public int BillStateID { get; set; }
        public string OtherBillStateName { get; set; }
        public string BillZip { get; set; }
        /// <summary>
        /// Password is an ordinary string property, so it is held in memory as given for as long as
        /// the object lives.
        /// </summary>
        public string Password { get; set; }
        public long CreatedBy { get; set; }
        public string FileContent { get; set; }
        public string MimeType { get; set; }
        public string FileName { get; set; }
        public string DateOfBirth { get; set; }
        public string ExpirationDate { get; set; }
        public string LicenseNo { get; set; }
        public string Notes { get; set; }
        public  List<OperatorRequest> listOperatorRequest { get; set; }
    }

    public class RegistrationResponse :Response
    {
        public long ID { get; set; }
    }
}
