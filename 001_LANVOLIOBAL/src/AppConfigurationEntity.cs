/*
 * Builds the app configuration sent to clients from application settings; the version keys must
 * exist, since ToString on a missing key throws.
 */
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.Utility;
using System;
using System.Configuration;

namespace LANVOLIO.BAL
{
    public class AppConfigurationEntity : BaseEntity
    {
        public AppConfigurationMapper GetAppConfiguration()
        {
            // The zone ID comes from config, and its offset is taken at the current UTC instant so
            // daylight saving is reflected; for UTC+5:30, timeZoneOffset is 19,800,000
            // milliseconds.
            TimeZoneInfo tZone = TimeZoneInfo.FindSystemTimeZoneById(CommonLogic.GetConfigValue("timeZoneOffset"));
            return new AppConfigurationMapper
            {
                idanalyzerApiKey = CommonLogic.GetConfigValue("idanalyzerApiKey"),
                minimumAndroidVersion = Convert.ToString(ConfigurationManager.AppSettings["minimumAndroidVersion"].ToString()),
                minimumIOSVersion = Convert.ToString(ConfigurationManager.AppSettings["minimumIOSVersion"].ToString()),
                timeZoneOffset = Convert.ToInt32(tZone.GetUtcOffset(DateTime.UtcNow).TotalMilliseconds),
                StatusCode = ServicesConstant.StatusCode,
            };
        }

    }
}
