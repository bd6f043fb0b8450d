namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents AuthorizePaymentMapper class.
    /// </summary>
    internal class AuthorizePaymentMapper
    {
    }

    /// <summary>
    /// Represents list response of AuthorizePayment
    /// </summary>
    public class ListAuthorizePaymentResponse : Response
    {
        /// <summary>
        /// Payment profile list for a customer; AuthorizePaymentResponse is declared in another
        /// file of this namespace.
        /// </summary>
        public List<AuthorizePaymentResponse> listAuthorizePayment { get; set; }
    }
}
