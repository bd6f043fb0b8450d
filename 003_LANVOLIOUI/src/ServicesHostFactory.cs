using System;
using System.Net;
using System.Net.Mime;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Threading;
using System.Web;
using System.Web.Compilation;

namespace LANVOLIO.UI
{
    /// <summary>
    /// Hosts Services.svc. Mono's WebServiceHostFactory throws NotImplementedException for .svc files.
    /// </summary>
    public class ServicesHostFactory : ServiceHostFactory
    {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            return new ServicesHost(BuildManager.GetType(constructorString, true), baseAddresses);
        }
    }

    /// <summary>
    /// The web host of Services.svc, with ServicesBehavior on its endpoint.
    /// </summary>
    public class ServicesHost : WebServiceHost
    {
        public ServicesHost(Type serviceType, Uri[] baseAddresses) : base(serviceType, baseAddresses) { }

        protected override void OnOpening()
        {
            // adds the web endpoint; the behaviour goes on after it (as a service behaviour it comes too early on Mono)
            base.OnOpening();
            foreach (ServiceEndpoint endpoint in Description.Endpoints)
            {
                ((WebHttpBinding)endpoint.Binding).ContentTypeMapper = new ServicesContentTypeMapper();
                endpoint.Behaviors.Add(new ServicesBehavior());
            }
        }
    }

    /// <summary>
    /// Reads "text/json" bodies (as APIBaseCall sends them) as JSON, as .NET does; Mono knows only
    /// "application/json".
    /// </summary>
    public class ServicesContentTypeMapper : WebContentTypeMapper
    {
        public override WebContentFormat GetMessageFormatForContentType(string contentType)
        {
            string mediaType = new ContentType(contentType).MediaType.ToLowerInvariant();
            if (mediaType == "application/json" || mediaType == "text/json")
            {
                return WebContentFormat.Json;
            }
            return mediaType == "application/xml" || mediaType == "text/xml" ? WebContentFormat.Xml : WebContentFormat.Raw;
        }
    }

    /// <summary>
    /// Does what .NET does and Mono does not: UriTemplateMatch.Data names the operation (CheckUserToken
    /// reads it), and a WebFaultException answers with its status code and its detail as the body.
    /// </summary>
    public class ServicesBehavior : IEndpointBehavior, IErrorHandler
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }

        public void Validate(ServiceEndpoint endpoint) { }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            foreach (DispatchOperation operation in endpointDispatcher.DispatchRuntime.Operations)
            {
                operation.Invoker = new OperationNameInvoker(operation.Name, operation.Invoker);
            }
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Add(this);
        }

        public bool HandleError(Exception error)
        {
            return true;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            WebFaultException<string> webFault = error as WebFaultException<string>;
            if (webFault == null)
            {
                return;
            }
            fault = Message.CreateMessage(version, null, webFault.Detail, new DataContractJsonSerializer(typeof(string)));
            fault.Properties.Add(WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty(WebContentFormat.Json));
            HttpResponseMessageProperty response = new HttpResponseMessageProperty { StatusCode = webFault.StatusCode };
            response.Headers[HttpResponseHeader.ContentType] = "application/json; charset=utf-8";
            fault.Properties[HttpResponseMessageProperty.Name] = response;
        }
    }

    /// <summary>
    /// Sets UriTemplateMatch.Data to the operation name just before the call (Mono fills the match
    /// there with Data left null; parameter inspectors never run on Mono), the names of the headers
    /// the service reads, and HttpContext.Current during the call.
    /// </summary>
    public class OperationNameInvoker : IOperationInvoker
    {
        private readonly string name;
        private readonly IOperationInvoker invoker;

        public OperationNameInvoker(string name, IOperationInvoker invoker)
        {
            this.name = name;
            this.invoker = invoker;
        }

        public bool IsSynchronous
        {
            get { return invoker.IsSynchronous; }
        }

        public object[] AllocateInputs()
        {
            return invoker.AllocateInputs();
        }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            IncomingWebRequestContext request = WebOperationContext.Current.IncomingRequest;
            if (request.UriTemplateMatch == null)
            {
                request.UriTemplateMatch = new UriTemplateMatch();
            }
            request.UriTemplateMatch.Data = name;
            // FastCGI passes header names in upper case and Mono's server rewrites them ("Loggedon");
            // CheckUserToken looks them up in AllKeys as the app spells them.
            foreach (string header in new[] { "token", "LoggedOn", "IosAppVersion" })
            {
                string value = request.Headers[header];
                if (value != null)
                {
                    request.Headers.Remove(header);
                    request.Headers.Add(header, value);
                }
            }
            // Mono's HTTP listener gives the dispatcher one channel at a time, which serves one request after
            // the other, so an operation that calls this service through BaseApi (Clickatell) would wait for
            // its own call until that timed out; letting the listener accept one more channel serves the
            // next request meanwhile.
            object listener = OperationContext.Current.EndpointDispatcher.ChannelDispatcher.Listener;
            (listener.GetType().GetField("accept_channel_handle", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(listener) as EventWaitHandle)?.Set();
            // ASP.NET compatibility: the business layer keeps one data context per request in
            // HttpContext.Current.Items, and Mono runs the operation on its own thread, where that is null.
            HttpContext.Current = RequestHttpContext();
            // the API answers its own 401 (old app version); forms authentication would make it a redirect to Login.aspx
            HttpContext.Current.Response.SuppressFormsAuthenticationRedirect = true;
            try
            {
                return invoker.Invoke(instance, inputs, out outputs);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        /// <summary>
        /// The HttpContext of the request, which Mono's request context holds in internal members
        /// (Context.Source); its ASP.NET thread waits for the reply meanwhile.
        /// </summary>
        private static HttpContext RequestHttpContext()
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            object requestContext = OperationContext.Current.RequestContext;
            object contextInfo = requestContext.GetType().GetProperty("Context", flags)?.GetValue(requestContext);
            return contextInfo?.GetType().GetProperty("Source", flags)?.GetValue(contextInfo) as HttpContext;
        }

        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            return invoker.InvokeBegin(instance, inputs, callback, state);
        }

        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            return invoker.InvokeEnd(instance, out outputs, result);
        }
    }
}
