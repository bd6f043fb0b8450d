// Stand-in for the outside HTTP services the Web.config settings point at, written for this project:
// Clickatell's SMS API (ClickatellApiUrl), FCM's push send (FCMUrl), the LocateNow GPS call
// (LocateNowApi) and the TinyURL shortener (TinyURLApi). It listens on one address (default
// http://127.0.0.1:8091/), writes every request it gets to a file in a folder (default
// /tmp/lanvolio-run/outside) and answers as the real service does: Clickatell 202 Accepted with a
// message ID per number, FCM 200 with a message ID, LocateNow 200, TinyURL the short link as text
// (the short link redirects to the long one).
//   mono OutsideServices.exe [address] [folder]
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace OutsideServices
{
    public static class Program
    {
        private static readonly ConcurrentDictionary<string, string> shortLinks = new ConcurrentDictionary<string, string>();
        private static string prefix, folder;
        private static int count;

        public static void Main(string[] args)
        {
            prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8091/";
            folder = args.Length > 1 ? args[1] : "/tmp/lanvolio-run/outside";
            Directory.CreateDirectory(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Outside services stand-in on " + prefix + ", requests written to " + folder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string kind = path.StartsWith("/messages") ? "clickatell" : path.StartsWith("/fcm/") ? "fcm"
                : path.StartsWith("/locatenow/") ? "locatenow" : path.StartsWith("/shorten") ? "tinyurl" : "other";
            Record(kind, request, body);

            int status = 200;
            string answer, contentType = "application/json";
            switch (kind)
            {
                case "clickatell":
                    // one message per number of "to"
                    StringBuilder messages = new StringBuilder();
                    foreach (Match to in Regex.Matches(Regex.Match(body, "\"to\"\\s*:\\s*\\[([^\\]]*)\\]").Groups[1].Value, "\"([^\"]*)\""))
                    {
                        messages.Append(messages.Length > 0 ? "," : "")
                            .Append("{\"apiMessageId\":\"" + Guid.NewGuid().ToString("N") + "\",\"accepted\":true,\"to\":\"" + to.Groups[1].Value + "\",\"errorCode\":null,\"error\":null,\"errorDescription\":null}");
                    }
                    status = 202;
                    answer = "{\"messages\":[" + messages + "],\"errorCode\":null,\"error\":null,\"errorDescription\":null}";
                    break;
                case "fcm":
                    answer = "{\"multicast_id\":" + DateTime.UtcNow.Ticks + ",\"success\":1,\"failure\":0,\"canonical_ids\":0,\"results\":[{\"message_id\":\"0:" + Guid.NewGuid().ToString("N") + "\"}]}";
                    break;
                case "locatenow":
                    answer = "{\"status\":\"OK\",\"deviceId\":\"" + path.Substring("/locatenow/".Length) + "\"}";
                    break;
                case "tinyurl":
                    string code = Guid.NewGuid().ToString("N").Substring(0, 8);
                    shortLinks[code] = request.QueryString["url"];
                    contentType = "text/plain";
                    answer = prefix + code;
                    break;
                default:
                    string longUrl;
                    if (shortLinks.TryGetValue(path.TrimStart('/'), out longUrl))
                    {
                        context.Response.Redirect(longUrl);
                        context.Response.Close();
                        return;
                    }
                    status = 404;
                    answer = "{\"error\":\"not found\"}";
                    break;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        // One file per request: the request line, the headers and the body.
        private static void Record(string kind, HttpListenerRequest request, string body)
        {
            StringBuilder text = new StringBuilder(request.HttpMethod + " " + request.Url.PathAndQuery + "\n");
            foreach (string name in request.Headers.AllKeys)
            {
                text.Append(name + ": " + request.Headers[name] + "\n");
            }
            text.Append("\n" + body);
            string file = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Interlocked.Increment(ref count) + "-" + kind + ".txt";
            File.WriteAllText(Path.Combine(folder, file), text.ToString());
        }
    }
}
