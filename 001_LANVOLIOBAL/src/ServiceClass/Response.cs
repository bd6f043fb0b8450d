/*
 * Defines two status-result shapes: Response carries a code, a message and error text, while
 * ResponseObj drops the message.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class Response
    {
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public string ErrorMessage { get; set; }

    }
    public class ResponseObj
    {
        public string StatusCode { get; set; }
        public string ErrorMessage { get; set; }
    }

}
