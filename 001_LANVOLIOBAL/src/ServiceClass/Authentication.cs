namespace LANVOLIO.BAL.ServiceClass
{
    using System;
    using System.Net.Mail;
    using LANVOLIO.Utility;

    /// <summary>
    /// Represents the Authentication class for user authentication in service
    /// </summary>
    internal class AuthenticationMapper
    {
    }

    /// <summary>
    /// Represent mapper class for authentication api response
    /// </summary>
    public class AuthorizationMapper
    {
        /// <summary>
        /// Gets or sets UserID property
        /// </summary>
        public long UserID { get; set; }

        /// <summary>
        /// Gets or sets user type.
        /// </summary>
        public int UserRole { get; set; }

        /// <summary>
        /// Gets or sets Token property
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets LoggedonType property
        /// </summary>
        public string LoggedonType { get; set; }

        /// <summary>
        /// Gets or sets TokenCreated property
        /// </summary>
        public DateTime TokenCreated { get; set; }
    }

    /// <summary>
    /// Represent mapper class for validate application version api response
    /// </summary>
    public class AppVersionValidation : Response 
    {
        /// <summary>
        /// Gets or sets AndroidAppVersionRequired property
        /// </summary>
        public int AndroidAppVersionRequired { get; set; }

        /// <summary>
        /// Gets or sets IosAppVersionRequired property
        /// </summary>
        public int IosAppVersionRequired { get; set; }

        /// <summary>
        /// Gets or sets AndroidAppVersionMessage property
        /// </summary>
        public string AndroidAppVersionMessage { get; set; }

        /// <summary>
        /// Gets or sets IosAppVersionMessage property
        /// </summary>
        public string IosAppVersionMessage { get; set; }
    }

    /// <summary>
    /// Represent validate otp class
    /// </summary>
    public class ValidateOTP
    {
        /// <summary>
        /// Gets or sets CellNumber property
        /// </summary>
        public string CellNumber { get; set; }

        /// <summary>
        /// Gets or sets OTP property
        /// </summary>
        public string OTP { get; set; }

        /// <summary>
        /// Ties the OTP check to an order; 0 when the client does not send one.
        /// </summary>
        public long PrimaryOrderId { get; set; }
    }

    /// <summary>
    /// Login request carrying both email/password and cell number fields, plus an optional order
    /// link.
    /// </summary>
    public class LoginRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string CellNumber { get; set; }
        /// <summary>
        /// 0 when not sent, since long is non-nullable.
        /// </summary>
        public long PrimaryOrderId { get; set; }
    }
}
