/*
 * Declares two shapes with lowercase property names: a registration request whose roles are a
 * string array, and a reply of four strings. Neither extends Response, unlike
 * RegistrationResponse.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class WordPressRegistrationRequest
    {
        public string username { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string insecure { get; set; }
        public string nonce { get; set; }
        public string email { get; set; }
        public string password { get; set; }
        public string[] roles { get; set; }
    }

    public class GetWPResponse
    {
        public string status { get; set; }
        public string controller { get; set; }
        public string method { get; set; }
        public string nonce { get; set; }
    }
}
