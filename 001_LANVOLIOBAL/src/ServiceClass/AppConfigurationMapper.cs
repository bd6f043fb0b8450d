/*
 * Carries minimum app versions, an idanalyzer API key and a numeric time-zone offset, plus the
 * fields inherited from Response.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class AppConfigurationMapper : Response
    {
        public string minimumAndroidVersion { get; set; }

        public string minimumIOSVersion { get; set; }
        public string idanalyzerApiKey { get; set; }
        public long timeZoneOffset { get; set; }
    }
}
