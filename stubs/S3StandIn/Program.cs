// Stand-in for the Amazon S3 server, written for this project: a small HTTP server for the S3 calls
// DeviceTrainingVideo makes through AWSSDK.S3 (put and delete an object) and for reading objects back
// (get an object, list a bucket), path-style (/bucket/key). Objects are files under a folder, at
// <folder>/<bucket>/<key>. Signatures are not checked.
//   mono S3StandIn.exe [listen prefix, default http://127.0.0.1:8092/] [folder, default /tmp/lanvolio-run/s3]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace S3StandIn
{
    /// <summary>
    /// Serves requests one at a time: Handle splits the unescaped path into bucket and optional
    /// key, refuses an empty bucket or any '..' segment, and maps the rest to a file under root.
    /// Body strips aws-chunked framing before PUT writes the file, and List answers a GET on a
    /// bucket. Answer sets the status and XML, while Main closes every response and turns any
    /// exception into a 500 InternalError.
    /// </summary>
    public static class Program
    {
        private static string root;

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8092/";
            root = Path.GetFullPath(args.Length > 1 ? args[1] : "/tmp/lanvolio-run/s3");
            Directory.CreateDirectory(root);
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("S3 stand-in on " + prefix + ", objects in " + root);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context.Request, context.Response);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    Answer(context.Response, 500, Error("InternalError", ex.Message));
                }
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl + " " + context.Response.StatusCode);
                context.Response.Close();
            }
        }

        private static void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath).Trim('/');
            string[] parts = path.Split(new[] { '/' }, 2);
            if (parts[0] == "" || parts.Any(p => p.Split('/').Contains("..")))
            {
                Answer(response, 400, Error("InvalidRequest", "Path-style requests only: /bucket/key"));
                return;
            }
            string file = Path.Combine(root, path);
            if (parts.Length == 1)
            {
                if (request.HttpMethod == "GET")
                {
                    // Only prefix is read. Real S3 also pages results and honours delimiter and
                    // continuation tokens; this stub ignores those, and IsTruncated is always
                    // false.
                    List(parts[0], request.QueryString["prefix"] ?? "", response);
                    return;
                }
                Answer(response, 405, Error("MethodNotAllowed", request.HttpMethod + " on a bucket"));
                return;
            }
            switch (request.HttpMethod)
            {
                case "PUT":
                    // Buckets are made on the fly here, whereas real S3 answers NoSuchBucket for a
                    // bucket that does not exist.
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    byte[] body = Body(request);
                    File.WriteAllBytes(file, body);
                    response.AddHeader("ETag", ETag(body));
                    Answer(response, 200, null);
                    break;
                case "GET":
                case "HEAD":
                    if (!File.Exists(file))
                    {
                        Answer(response, 404, request.HttpMethod == "GET" ? Error("NoSuchKey", "The specified key does not exist.") : null);
                        break;
                    }
                    byte[] content = File.ReadAllBytes(file);
                    response.AddHeader("ETag", ETag(content));
                    // Content-Type is guessed from the file extension, not the one sent with the
                    // PUT as real S3 returns. A Range header is ignored, so the whole object is
                    // always sent.
                    response.ContentType = MimeMapping.GetMimeMapping(file);
                    response.ContentLength64 = content.Length;
                    if (request.HttpMethod == "GET")
                    {
                        response.OutputStream.Write(content, 0, content.Length);
                    }
                    break;
                case "DELETE":
                    // S3 answers 204 whether or not the key was there.
                    File.Delete(file);
                    Answer(response, 204, null);
                    break;
                default:
                    Answer(response, 405, Error("MethodNotAllowed", request.HttpMethod + " on an object"));
                    break;
            }
        }

        /// <summary>The object's bytes; an aws-chunked body (SigV4 streaming) is taken apart into its chunks' data.</summary>
        private static byte[] Body(HttpListenerRequest request)
        {
            var read = new MemoryStream();
            request.InputStream.CopyTo(read);
            byte[] raw = read.ToArray();
            string sha = request.Headers["x-amz-content-sha256"] ?? "";
            if (!(request.Headers["Content-Encoding"] ?? "").Contains("aws-chunked") && !sha.StartsWith("STREAMING-"))
            {
                return raw;
            }
            // Each chunk: hex size[;chunk-signature=...]\r\n data \r\n; a 0-size chunk (and trailers) ends it.
            var data = new MemoryStream();
            int at = 0;
            while (at < raw.Length)
            {
                int lineEnd = IndexOf(raw, at);
                string header = Encoding.ASCII.GetString(raw, at, lineEnd - at);
                int size = Convert.ToInt32(header.Split(';')[0].Trim(), 16);
                if (size == 0)
                {
                    break;
                }
                data.Write(raw, lineEnd + 2, size);
                at = lineEnd + 2 + size + 2;
            }
            return data.ToArray();
        }

        private static int IndexOf(byte[] raw, int from)
        {
            for (int i = from; i + 1 < raw.Length; i++)
            {
                if (raw[i] == '\r' && raw[i + 1] == '\n')
                {
                    return i;
                }
            }
            throw new InvalidDataException("A chunk header has no end");
        }

        private static void List(string bucket, string prefix, HttpListenerResponse response)
        {
            string folder = Path.Combine(root, bucket);
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<ListBucketResult xmlns=\"http://s3.amazonaws.com/doc/2006-03-01/\">");
            xml.Append("<Name>").Append(Escape(bucket)).Append("</Name><Prefix>").Append(Escape(prefix)).Append("</Prefix><IsTruncated>false</IsTruncated>");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                {
                    string key = file.Substring(folder.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
                    if (!key.StartsWith(prefix, StringComparison.Ordinal))
                    {
                        continue;
                    }
                    var info = new FileInfo(file);
                    xml.Append("<Contents><Key>").Append(Escape(key)).Append("</Key><LastModified>")
                        .Append(info.LastWriteTimeUtc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")).Append("</LastModified><ETag>")
                        .Append(Escape(ETag(File.ReadAllBytes(file)))).Append("</ETag><Size>").Append(info.Length)
                        .Append("</Size><StorageClass>STANDARD</StorageClass></Contents>");
                }
            }
            Answer(response, 200, xml.Append("</ListBucketResult>").ToString());
        }

        private static string Error(string code, string message)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<Error><Code>" + code + "</Code><Message>" + Escape(message) + "</Message></Error>";
        }

        private static void Answer(HttpListenerResponse response, int status, string xml)
        {
            response.StatusCode = status;
            if (xml != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                response.ContentType = "application/xml";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
        }

        private static string ETag(byte[] content)
        {
            using (MD5 md5 = MD5.Create())
            {
                return "\"" + string.Concat(md5.ComputeHash(content).Select(b => b.ToString("x2"))) + "\"";
            }
        }

        private static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }
    }
}
