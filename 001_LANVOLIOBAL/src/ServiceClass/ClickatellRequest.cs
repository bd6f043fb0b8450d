/*
 * Request body for CallClickatell, which serializes these four strings as JSON.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class ClickatellRequest
    {
        public string ClickatellApiKey { get; set; }
        public string toPhoneNumber { get; set; }
        public string messageContent { get; set; }
        public string fromPhoneNumber { get; set; }
    }
}
