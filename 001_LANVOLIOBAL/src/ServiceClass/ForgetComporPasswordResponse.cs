namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent the forget password response class of compor
    /// </summary>
    public class ForgetComporPasswordResponse : Response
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
        /// Gets or sets LastName property
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets EmailAddress property
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets UserAccessLevelID property
        /// </summary>
        public int UserAccessLevelID { get; set; }

        /// <summary>
        /// Gets or sets AssociatedCompanyName property
        /// </summary>
        public string AssociatedCompanyName { get; set; }

        /// <summary>
        /// Gets or sets Password property
        /// </summary>
        public string Password { get; set; }
    }
}
