namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent the customer request class for mapping
    /// </summary>
    public class CustomerRequest
    {
        /// <summary>
        /// Gets or sets ID property
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Gets or sets FirstName property
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets MiddleName property
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Gets or sets LastName property
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets Email property
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets CellNumber property
        /// </summary>
        public string CellNumber { get; set; }

        /// <summary>
        /// Gets or sets HomeNumber property
        /// </summary>
        public string HomeNumber { get; set; }

        /// <summary>
        /// Gets or sets Address property
        /// </summary>
        public string BillAddress1 { get; set; }

        /// <summary>
        /// Gets or sets second Address property
        /// </summary>
        public string BillAddress2 { get; set; }

        /// <summary>
        /// Gets or sets City property
        /// </summary>
        public string BillCity { get; set; }

        /// <summary>
        /// Gets or sets StateID property
        /// </summary>
        public int BillStateID { get; set; }

        /// <summary>
        /// Gets or sets OtherState property
        /// </summary>
        public string OtherBillStateName { get; set; }

        /// <summary>
        /// Gets or sets Zip property
        /// </summary>
        public string BillZip { get; set; }

        /// <summary>
        /// Gets or sets Country property
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets Notes for customer
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets license number of customer
        /// </summary>
        public string LicenseNo { get; set; }

        /// <summary>
        /// Gets or sets License expiry date of customer
        /// </summary>
        public string ExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets date of birth of customer
        /// </summary>
        public string DOB { get; set; }

        /// <summary>
        /// Gets or sets ID of the user who saves the customer
        /// </summary>
        public long UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets license image as base64 string
        /// </summary>
        public string FileContent { get; set; }

        /// <summary>
        /// Gets or sets mime type of license image
        /// </summary>
        public string MimeType { get; set; }

        /// <summary>
        /// Gets or sets file name of license image
        /// </summary>
        public string FileName { get; set; }
    }
}
