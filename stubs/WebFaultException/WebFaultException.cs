// Stand-in for System.ServiceModel.Web.WebFaultException<T>, written for this project: Mono 6.8's
// System.ServiceModel.Web has no such class. A fault that carries the HTTP status code the service
// answers with and the detail as the body; the web host turns it into that response.
using System.Net;

namespace System.ServiceModel.Web
{
    public class WebFaultException<T> : FaultException<T>
    {
        public WebFaultException(T detail, HttpStatusCode statusCode)
            : base(detail)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; private set; }
    }
}
