namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent the company response class for mapping
    /// </summary>
    public class CompanyResponse : Response
    {
        /// <summary>
        /// Gets or sets ID property
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Gets or sets AccountName property
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Gets or sets Address property
        /// </summary>
        public string Address1 { get; set; }

        /// <summary>
        /// Gets or sets second Address property
        /// </summary>
        public string Address2 { get; set; }

        /// <summary>
        /// Gets or sets City property
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets StateID property
        /// </summary>
        public int StateID { get; set; }

        /// <summary>
        /// Gets or sets Zip property
        /// </summary>
        public string Zip { get; set; }

        /// <summary>
        /// Gets or sets OfficePhoneNumber property
        /// </summary>
        public string OfficePhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets OfficeFax property
        /// </summary>
        public string OfficeFax { get; set; }

        /// <summary>
        /// Gets or sets destination (location) ID
        /// </summary>
        public int DestinationID { get; set; }

        /// <summary>
        /// Gets or sets TaxRate property
        /// </summary>
        public decimal TaxRate { get; set; }

        /// <summary>
        /// Gets or sets PONumber property
        /// </summary>
        public string PONumber { get; set; }

        /// <summary>
        /// Gets or sets CompanyEmail property
        /// </summary>
        public string CompanyEmail { get; set; }

        /// <summary>
        /// Gets or sets ContactName property
        /// </summary>
        public string ContactName { get; set; }

        /// <summary>
        /// Gets or sets ContactEmail property
        /// </summary>
        public string ContactEmail { get; set; }

        /// <summary>
        /// Gets or sets ContactCellPhone property
        /// </summary>
        public string ContactCellPhone { get; set; }

        /// <summary>
        /// Gets or sets the name of state
        /// </summary>
        public string StateName { get; set; }
    }
}
