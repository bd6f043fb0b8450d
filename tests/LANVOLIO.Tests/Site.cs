using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;

// The tests share one site and one database, and some change shared settings for a moment: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LANVOLIO.Tests
{
    /// <summary>
    /// A page of the running site (./start) as a browser holds it: its address, its HTML and the
    /// values its form would post back, keyed by field name.
    /// </summary>
    public class SitePage
    {
        public Uri Url;
        public string Html;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();

        /// <summary>The full name of the field whose name ends with the control's ID.</summary>
        public string Name(string id)
        {
            string name = Fields.Keys.Concat(Regex.Matches(Html, "name=\"([^\"]+)\"").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)))
                .Concat(Regex.Matches(Html, "__doPostBack\\(&#39;([^&]+)&#39;").Cast<Match>().Select(m => m.Groups[1].Value))
                .FirstOrDefault(n => n == id || n.EndsWith("$" + id));
            if (name == null) throw new ArgumentException("No field " + id + " on " + Url);
            return name;
        }

        public bool Has(string text) => Html.Contains(text);

        /// <summary>The full name of the control (field or link) with that ID in the first list row after the text.</summary>
        public string InRow(string text, string id) =>
            Regex.Match(Html.Substring(Html.IndexOf(text)), @"(?:name=""|__doPostBack\(&#39;)([^""&]*\$" + id + @")[""&]").Groups[1].Value;
    }

    /// <summary>
    /// A browser for the tests: keeps cookies, reads a page's form fields (the hidden state fields among
    /// them) and posts a button or a link button back, following redirects.
    /// </summary>
    public class SiteClient
    {
        public static readonly Uri Root = new Uri(Environment.GetEnvironmentVariable("LANVOLIO_URL") ?? "http://127.0.0.1:8080/");
        public const string MailFolder = "/tmp/lanvolio-run/mail";

        private readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(5) };
        private readonly Uri root;

        /// <summary>A client of the running site, or of another (InProcessSite.Root).</summary>
        public SiteClient(Uri root = null) { this.root = root ?? Root; }

        public SitePage Get(string path) => Read(http.GetAsync(new Uri(root, path)).Result);

        /// <summary>Posts the form back as a click of the button with that ID, with some fields changed (by control ID).</summary>
        public SitePage Click(SitePage page, string button, IDictionary<string, string> values = null) => Post(page, Form(page, values, button));

        /// <summary>Posts the form back as a click of the image button with that ID (its name.x and name.y).</summary>
        public SitePage ClickImage(SitePage page, string id, IDictionary<string, string> values = null)
        {
            Dictionary<string, string> form = Form(page, values);
            form[page.Name(id) + ".x"] = form[page.Name(id) + ".y"] = "1";
            return Post(page, form);
        }

        /// <summary>Posts the form back as a click of the button with a file in the file field (multipart).</summary>
        public SitePage Upload(SitePage page, string button, string fileField, string fileName, byte[] file, IDictionary<string, string> values = null)
        {
            Dictionary<string, string> form = Form(page, values, button);
            form.Remove(page.Name(fileField));
            var content = new MultipartFormDataContent();
            foreach (var field in form) content.Add(new StringContent(field.Value), field.Key);
            content.Add(new ByteArrayContent(file), page.Name(fileField), fileName);
            return Post(page, content);
        }

        /// <summary>Calls a page's [WebMethod] as the page's script does; returns the JSON answer.</summary>
        public string PageMethod(string path, string json) =>
            http.PostAsync(new Uri(root, path), new StringContent(json, Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;

        /// <summary>Posts the form back as __doPostBack of the control with that ID (link buttons, auto postback).</summary>
        public SitePage PostBack(SitePage page, string control, string argument = "", IDictionary<string, string> values = null)
        {
            Dictionary<string, string> form = Form(page, values);
            form["__EVENTTARGET"] = page.Name(control);
            form["__EVENTARGUMENT"] = argument;
            return Post(page, form);
        }

        public SitePage SignIn(string email = "admin@lanvolio.local", string password = "Admin@123")
        {
            return Click(Get("Login.aspx"), "btnLogin", new Dictionary<string, string> { { "txtUsername", email }, { "txtPassword", password } });
        }

        /// <summary>The page's fields with some changed (by control ID), and the button clicked if one is given.</summary>
        private static Dictionary<string, string> Form(SitePage page, IDictionary<string, string> values, string button = null)
        {
            var form = new Dictionary<string, string>(page.Fields);
            foreach (var value in values ?? new Dictionary<string, string>())
            {
                string name = page.Name(value.Key);
                if (value.Value == null) form.Remove(name); else form[name] = value.Value;
            }
            if (button != null) form[page.Name(button)] = Regex.Match(page.Html, "name=\"" + Regex.Escape(page.Name(button)) + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
            return form;
        }

        private SitePage Post(SitePage page, Dictionary<string, string> form)
        {
            // Mono's FormUrlEncodedContent refuses values over 32k characters (a large __VIEWSTATE).
            string body = string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)));
            return Post(page, new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded"));
        }

        private SitePage Post(SitePage page, HttpContent content)
        {
            string action = WebUtility.HtmlDecode(Regex.Match(page.Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            return Read(http.PostAsync(new Uri(page.Url, action), content).Result);
        }

        private static SitePage Read(HttpResponseMessage response)
        {
            var page = new SitePage { Url = response.RequestMessage.RequestUri, Html = response.Content.ReadAsStringAsync().Result };
            if (!response.IsSuccessStatusCode) throw new HttpRequestException((int)response.StatusCode + " from " + page.Url + "\n" + page.Html);
            foreach (Match input in Regex.Matches(page.Html, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attribute(input.Value, "name"), type = (Attribute(input.Value, "type") ?? "text").ToLower();
                if (name == null || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(input.Value, "\\schecked", RegexOptions.IgnoreCase)) continue;
                page.Fields[name] = Attribute(input.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match select in Regex.Matches(page.Html, "<select[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                Match option = Regex.Match(select.Groups[1].Value, "<option[^>]*selected[^>]*>", RegexOptions.IgnoreCase);
                if (!option.Success) option = Regex.Match(select.Groups[1].Value, "<option[^>]*>", RegexOptions.IgnoreCase);
                string name = Attribute(select.Value.Substring(0, select.Value.IndexOf('>') + 1), "name");
                if (name != null && option.Success) page.Fields[name] = Attribute(option.Value, "value") ?? "";
            }
            foreach (Match area in Regex.Matches(page.Html, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                page.Fields[WebUtility.HtmlDecode(area.Groups[1].Value)] = WebUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
            return page;
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }
}
