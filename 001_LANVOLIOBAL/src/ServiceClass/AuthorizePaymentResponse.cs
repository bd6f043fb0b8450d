namespace LANVOLIO.BAL.ServiceClass
{
    using System;

    /// <summary>
    /// Represent the payment profile response class for mapping
    /// </summary>
    public class AuthorizePaymentResponse : Response
    {
        /// <summary>
        /// Gets or sets ID of AuthorizedPaymentProfile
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
        /// Gets or sets Phone property
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets Address property
        /// </summary>
        public string Address1 { get; set; }

        /// <summary>
        /// Gets or sets second Address property
        /// </summary>
        public string Address2 { get; set; }

        /// <summary>
        /// Gets or sets card type name
        /// </summary>
        public string CardType { get; set; }

        /// <summary>
        /// Gets or sets last four digit of card
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// Gets or sets expiry date of card
        /// </summary>
        public DateTime CardExpDate { get; set; }

        /// <summary>
        /// Gets or sets expiry date of card as MMM/yyyy
        /// </summary>
        public string ExtDate { get; set; }

        /// <summary>
        /// Gets or sets text of the card for drop down
        /// </summary>
        public string ddlItem { get; set; }
    }
}
