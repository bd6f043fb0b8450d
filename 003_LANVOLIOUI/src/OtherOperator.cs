using System;

namespace LANVOLIO.UI
{
    /// <summary>
    /// Other opeartor properties
    /// </summary>
    public class OtherOperator
    {
        /// <summary>
        /// Operator exists or is it a new operator addition?
        /// </summary>
        public bool isExistingOperator { get; set; }
        /// <summary>
        /// DB ID if operator is existing else 0
        /// </summary>
        public long isExistingOperatorID { get; set; }
        /// <summary>
        /// DB id from db for operator
        /// </summary>
        public long OperatorId { get; set; }
        /// <summary>
        /// Is default operator
        /// </summary>
        public bool IsDefault { get; set; }
        /// <summary>
        /// GUID for operator
        /// </summary>
        public Guid RandomOperatorId { get; set; }
        /// <summary>
        /// First name
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// Last name
        /// </summary>
        public string LastName { get; set; }
        /// <summary>
        /// Middle name
        /// </summary>
        public string MiddleName { get; set; }
        /// <summary>
        /// License number
        /// </summary>
        public string LicenceNo { get; set; }
        /// <summary>
        /// Expiry date for license
        /// </summary>
        public DateTime? ExpiryDate { get; set; }
        /// <summary>
        /// Cell #1
        /// </summary>
        public string Cell1 { get; set; }
        /// <summary>
        /// Cell #2
        /// </summary>
        public string Cell2 { get; set; }
        /// <summary>
        /// Cell #3
        /// </summary>
        public string Cell3 { get; set; }
        /// <summary>
        /// Home #1
        /// </summary>
        public string Home1 { get; set; }
        /// <summary>
        /// Home #2
        /// </summary>
        public string Home2 { get; set; }
        /// <summary>
        /// Home #3
        /// </summary>
        public string Home3 { get; set; }
        /// <summary>
        /// Feet height
        /// </summary>
        public string Feet { get; set; }
        /// <summary>
        /// Height in inches
        /// </summary>
        public string Inches { get; set; }
        /// <summary>
        /// Weight
        /// </summary>
        public string Weight { get; set; }
        /// <summary>
        /// Device type ID
        /// </summary>
        public string DeviceTypeID { get; set; }
        /// <summary>
        /// Device style
        /// </summary>
        public string DeviceStyle { get; set; }
        /// <summary>
        /// Accessory type ID
        /// </summary>
        public string AccessoryTypeID { get; set; }
        /// <summary>
        /// Sign on File?
        /// </summary>
        public bool IsSignOnFile { get; set; }
        /// <summary>
        /// Sign date
        /// </summary>
        public DateTime? SignDate { get; set; }
        /// <summary>
        /// Date of birth
        /// </summary>
        public DateTime? DOB { get; set; }
        /// <summary>
        /// Notes
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// Email id
        /// </summary>
        public string EmailId { get; set; }
    }
}
