using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Text;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// What the tests share (each test file has "using static" of it): unique names, users and clients
    /// signed in as them, SQL on the tests' database, and calls of the mobile app's REST API.
    /// </summary>
    public static class Helpers
    {
        /// <summary>The password of the users the tests make.</summary>
        public const string Password = "Pass@123";

        private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromMinutes(5) };

        public static string Unique(string prefix = "") => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>A unique name of letters only (a card holder's name may hold no digits).</summary>
        public static string UniqueLetters() => new string(Unique().Select(ch => char.IsDigit(ch) ? (char)('g' + ch - '0') : ch).ToArray());

        /// <summary>A user of that access level under the seeded head office (1), its first sign-in done (security question 1, "Rex").</summary>
        public static User NewUser(UserAccessType level = UserAccessType.Administrator, Action<User> set = null)
        {
            UsersEntity users = new UsersEntity();
            User user = users.Create();
            user.FirstName = "Test";
            user.LastName = Unique("User");
            user.EmailAddress = Unique("user") + "@lanvolio.local";
            user.Password = Cryptography.EncryptStringAES(Password, CommonLogic.GetConfigValue("sharedSecret"));
            user.UserAccessLevelID = (int)level;
            user.ParentLocationID = 1;
            user.IsFirstLogin = false;
            user.SecurityQuestionID = 1;
            user.SecurityQuestionAnswer = "Rex";
            set?.Invoke(user);
            users.Save(user);
            return user;
        }

        /// <summary>A client signed in as the user, or as a new super admin.</summary>
        public static SiteClient SignedIn(User user = null)
        {
            var client = new SiteClient();
            client.SignIn((user ?? NewUser()).EmailAddress, Password);
            return client;
        }

        /// <summary>The first row of a query by column name, or null; the parameters are @p0, @p1, ...</summary>
        public static Dictionary<string, object> Row(string sql, params object[] args) =>
            First(sql, args, r => Enumerable.Range(0, r.FieldCount).ToDictionary(r.GetName, r.GetValue));

        /// <summary>The first row of a query by column number, or no values; the parameters are @p0, @p1, ...</summary>
        public static object[] Sql(string sql, params object[] args) =>
            First(sql, args, r => { object[] row = new object[r.FieldCount]; r.GetValues(row); return row; }) ?? new object[0];

        private static T First<T>(string sql, object[] args, Func<NpgsqlDataReader, T> read) where T : class
        {
            using (var con = new NpgsqlConnection(new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder(
                ConfigurationManager.ConnectionStrings["LANVOLIOEntities"].ConnectionString).ProviderConnectionString))
            using (var cmd = new NpgsqlCommand(sql, con))
            {
                con.Open();
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("p" + i, args[i]);
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    return reader.Read() ? read(reader) : null;
                }
            }
        }

        /// <summary>Calls an operation of the REST API (Services.svc) as the app does: a JSON body, headers token and LoggedOn.</summary>
        public static HttpResponseMessage Post(string operation, object body, string token)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, new Uri(SiteClient.Root, "Services.svc/" + operation))
            {
                Content = new StringContent(JsonConvert.SerializeObject(body ?? new object()), Encoding.UTF8, "application/json")
            };
            if (token != null) request.Headers.Add("token", token);
            request.Headers.Add("LoggedOn", "2");
            return http.SendAsync(request).Result;
        }

        /// <summary>The answer of a REST operation that must succeed.</summary>
        public static JToken Call(string operation, object body = null, string token = null)
        {
            HttpResponseMessage response = Post(operation, body, token);
            string text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, operation + ": " + (int)response.StatusCode + " " + text);
            return text.Length == 0 ? null : JToken.Parse(text);
        }

        /// <summary>A customer registered through the app (with a licence picture, password Pass@1) and signed in.</summary>
        public static (long id, string email, string cell, string token) SignUp(string firstName, string lastName, string email)
        {
            string cell = "555" + (BitConverter.ToUInt32(Guid.NewGuid().ToByteArray(), 0) % 10000000).ToString("D7");
            JToken registered = Call("Registration", new { FirstName = firstName, LastName = lastName, Email = email, CellNumber = cell, Password = "Pass@1",
                ExpirationDate = "01/31/2035", FileContent = "bGljZW5jZQ==", MimeType = "image/png", FileName = "licence.png" });
            Assert.Equal("OK", (string)registered["StatusCode"]);
            return ((long)registered["ID"], email, cell, (string)Call("Login", new { Email = email, Password = "Pass@1" })["Token"]);
        }
    }
}
