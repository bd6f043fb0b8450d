namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent login and OTP response class for customer, company and compor
    /// </summary>
    public class AuthenticationResponse : Response
    {
        /// <summary>
        /// Gets or sets ID of the logged in customer, company or compor
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Gets or sets ID of the web portal user
        /// </summary>
        public int AdminID { get; set; }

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
        /// Gets or sets a value indicating whether Reward Points are turned on or not
        /// </summary>
        public bool RewardTurn { get; set; }

        /// <summary>
        /// Gets or sets token string
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets OTP property
        /// </summary>
        public string OTP { get; set; }

        /// <summary>
        /// Gets or sets account name of company
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Gets or sets email of company
        /// </summary>
        public string CompanyEmail { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether compor is inactive or not
        /// </summary>
        public bool InActive { get; set; }

        /// <summary>
        /// Gets or sets company ID of compor
        /// </summary>
        public long CompanyID { get; set; }
    }
}
