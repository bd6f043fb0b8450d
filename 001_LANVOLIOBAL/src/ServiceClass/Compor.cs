namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the user mapper for adding Compor
    /// </summary>
    public class CompanyMapper
    {
    }

    /// <summary>
    /// Represent Compor mapper class for BAL Layer
    /// </summary>
    internal class ComporMapper
    {
    }

    /// <summary>
    /// Represent change password request class 
    /// </summary>
    public class ChangeComporPasswordRequest
    {
        /// <summary>
        /// Gets or sets old password string
        /// </summary>
        public string OldPassword { get; set; }

        /// <summary>
        /// Gets or sets new password string
        /// </summary>
        public string NewPassword { get; set; }

        /// <summary>
        /// Gets or sets compor ID
        /// </summary>
        public long ComporID { get; set; }
    }

    /// <summary>
    /// Represent delete credit card request class
    /// </summary>
    public class DeleteCreditCardRequest
    {
        /// <summary>
        /// Gets or sets ID of AuthorizedPaymentProfile
        /// </summary>
        public int AuthorizedPaymentProfileID { get; set; }

        /// <summary>
        /// Gets or sets customer ID
        /// </summary>
        public long CustomerID { get; set; }
    }

    /// <summary>
    /// Represent change password response class 
    /// </summary>
    public class ChangeComporPasswordResponse
    {
        /// <summary>
        /// Gets or sets Error Message string of change password
        /// </summary>
        public object ErrorMessage { get; set; }

        /// <summary>
        /// Gets or sets success massage of change password
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets Status Code of change password
        /// </summary>
        public string StatusCode { get; set; }
    }

    /// <summary>
    /// Represent Compor account Detail response class
    /// </summary>
    public class ComporAccountDetailResponse : Response
    {
        /// <summary>
        /// Gets or sets compor ID
        /// </summary>
        public long CompanyID { get; set; }

        /// <summary>
        /// Gets or sets account name
        /// </summary>
        public string AccountName { get; set; }
    }

    /// <summary>
    /// Represent list response of compor account Detail Response class
    /// </summary>
    public class ListComporAccountDetailResponse : Response
    {
        /// <summary>
        /// Company accounts, each carrying the common Response fields.
        /// </summary>
        public List<ComporAccountDetailResponse> listComporAccountDetail { get; set; }
    }

    /// <summary>
    /// Represent ComporExtendURLRequest class.
    /// </summary>
    public class ComporExtendURLRequest
    {
        /// <summary>
        /// Gets or sets order id.
        /// </summary>
        public long OrderID { get; set; }

        /// <summary>
        /// Gets or sets token.
        /// </summary>
        public string Token { get; set; }
    }
}
