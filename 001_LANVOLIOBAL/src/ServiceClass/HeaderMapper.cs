namespace LANVOLIO.BAL.ServiceClass
{
    using System.Web;

    /// <summary>
    /// This class uses for Store Header from Request
    /// </summary>
    public class HeaderMapper
    {
        /// <summary>
        /// Gets or sets token string
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets IosAppVersion property
        /// </summary>
        public string IosAppVersion { get; set; }

        /// <summary>
        /// Gets or sets Loggedon property
        /// </summary>
        public int Loggedon { get; set; }
    }
}
