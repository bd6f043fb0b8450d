namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent the request class for creating a payment profile
    /// </summary>
    public class AuthorizePaymentRequest
    {
        /// <summary>
        /// Gets or sets customer ID
        /// </summary>
        public long CustomerID { get; set; }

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
        /// Gets or sets Phone property
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets Email property
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets address property
        /// </summary>
        public string address1 { get; set; }

        /// <summary>
        /// Gets or sets second address property
        /// </summary>
        public string address2 { get; set; }

        /// <summary>
        /// Gets or sets City property
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets State name
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets StateID property
        /// </summary>
        public int StateID { get; set; }

        /// <summary>
        /// Gets or sets Country property
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets Zip property
        /// </summary>
        public string Zip { get; set; }

        /// <summary>
        /// Gets or sets credit card number
        /// </summary>
        public string CreditCardNumber { get; set; }

        /// <summary>
        /// Gets or sets expiry month of card
        /// </summary>
        public int ExpMonth { get; set; }

        /// <summary>
        /// Gets or sets expiry year of card
        /// </summary>
        public int ExpYear { get; set; }

        /// <summary>
        /// Gets or sets card code of card
        /// </summary>
        public string CSV { get; set; }

        /// <summary>
        /// Gets or sets card type ID
        /// </summary>
        public int CardTypeID { get; set; }
    }
}
