namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represents class for forget email
    /// </summary>
    public class ForgetEmailRequest
    {
        /// <summary>
        /// Gets or sets FirstName 
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets MiddleName 
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Gets or sets LastName property
        /// </summary>
        public string LastName { get; set; }
    }

    /// <summary>
    /// Response for a forgotten-email lookup by first, middle and last name.
    /// </summary>
    public class ForgetEmailResponse : Response
    {
        /// <summary>
        /// Gets or sets active Email address of customer
        /// </summary>
        public string EmailAddress { get; set; }
    }

    /// <summary>
    /// Represents class for duplicate first name and last name request
    /// </summary>
    public class DuplicateFirstNameLastNameRequest
    {
        /// <summary>
        /// Gets or sets FirstName 
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets LastName property
        /// </summary>
        public string LastName { get; set; }
    }
}
