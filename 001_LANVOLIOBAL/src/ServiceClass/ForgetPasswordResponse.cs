namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent the forget password response class of customer
    /// </summary>
    public class ForgetPasswordResponse : Response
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
        /// Gets or sets Zip property
        /// </summary>
        public string BillZip { get; set; }

        /// <summary>
        /// Gets or sets CellNumber property
        /// </summary>
        public string CellNumber { get; set; }

        /// <summary>
        /// Gets or sets HomeNumber property
        /// </summary>
        public string HomeNumber { get; set; }

        /// <summary>
        /// Gets or sets rewards point earn from customer
        /// </summary>
        public decimal RewardsPoint { get; set; }

        /// <summary>
        /// Gets or sets Password property
        /// </summary>
        public string Password { get; set; }
    }
}
