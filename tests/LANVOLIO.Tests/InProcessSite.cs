using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Web;
using System.Web.Hosting;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// The web site (003_LANVOLIOUI/src, as ./start built it) run inside the tests' own process, in an
    /// ASP.NET application domain of its own, on a port of its own, with the AuthorizeNet stand-in set
    /// to approve there: for the jobs that only an approved card reaches. The stand-in's switch is the
    /// test's own call; the site ./start runs keeps declining.
    /// </summary>
    public class InProcessSite : MarshalByRefObject
    {
        private static Uri root;
        private HttpListener listener;

        /// <summary>The address of the site in this process, started on the first call.</summary>
        public static Uri Root
        {
            get
            {
                if (root != null) return root;
                string web = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../003_LANVOLIOUI/src")) + "/";
                string temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Helpers.Unique("lanvolio-aspnet-"))).FullName;
                var setup = new AppDomainSetup { ApplicationName = Path.GetFileName(temp), ApplicationBase = web, ConfigurationFile = web + "Web.config", PrivateBinPath = web + "bin", PrivateBinPathProbe = "*", DynamicBase = temp, CachePath = temp };
                AppDomain domain = AppDomain.CreateDomain(setup.ApplicationName, null, setup);
                // the data Mono's System.Web reads to find the application, as its ApplicationHost sets them
                domain.SetData(".appDomain", "*");
                domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
                domain.SetData(".appPath", web);
                domain.SetData(".appVPath", "/");
                domain.SetData(".hostingVirtualPath", "/");
                domain.SetData(".appId", setup.ApplicationName);
                domain.SetData(".domainId", setup.ApplicationName);
                domain.SetData(".hostingInstallDir", Path.GetDirectoryName(typeof(object).Assembly.Location));
                var site = (InProcessSite)domain.CreateInstanceFromAndUnwrap(typeof(InProcessSite).Assembly.Location, typeof(InProcessSite).FullName);
                var free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                site.Start(port);
                return root = new Uri("http://127.0.0.1:" + port + "/");
            }
        }

        public override object InitializeLifetimeService() => null;

        /// <summary>In the site's domain: the stand-in approves, and each request is handed to ASP.NET.</summary>
        public void Start(int port)
        {
            AuthorizeNet.StandIn.Approve = true;
            Directory.CreateDirectory(AppDomain.CurrentDomain.DynamicDirectory);
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(Serve, null);
        }

        private void Serve(IAsyncResult result)
        {
            HttpListenerContext context = listener.EndGetContext(result);
            listener.BeginGetContext(Serve, null);
            HttpRuntime.ProcessRequest(new Request(context));
        }

        /// <summary>One request of the listener, as ASP.NET reads and answers it.</summary>
        private class Request : SimpleWorkerRequest
        {
            private readonly HttpListenerContext context;
            private readonly byte[] body;

            public Request(HttpListenerContext context) : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
            {
                this.context = context;
                var read = new MemoryStream();
                context.Request.InputStream.CopyTo(read);
                body = read.ToArray();
            }

            public override string GetHttpVerbName() => context.Request.HttpMethod;
            public override string GetKnownRequestHeader(int index) => context.Request.Headers[GetKnownRequestHeaderName(index)];
            public override string GetUnknownRequestHeader(string name) => context.Request.Headers[name];
            public override byte[] GetPreloadedEntityBody() => body;
            public override int GetTotalEntityBodyLength() => body.Length;
            public override bool IsEntireEntityBodyIsPreloaded() => true;
            public override string GetServerName() => "127.0.0.1";
            public override int GetLocalPort() => context.Request.LocalEndPoint.Port;
            public override string GetRemoteAddress() => "127.0.0.1";
            public override void SendStatus(int statusCode, string statusDescription) => context.Response.StatusCode = statusCode;

            public override void SendKnownResponseHeader(int index, string value)
            {
                if (index == HeaderContentLength) return;
                if (index == HeaderContentType) context.Response.ContentType = value;
                else if (index == HeaderLocation) context.Response.RedirectLocation = value;
                else context.Response.AppendHeader(GetKnownResponseHeaderName(index), value);
            }

            public override void SendUnknownResponseHeader(string name, string value) => context.Response.AppendHeader(name, value);
            public override void SendResponseFromMemory(byte[] data, int length) => context.Response.OutputStream.Write(data, 0, length);
            public override void EndOfRequest() => context.Response.Close();
        }
    }
}
