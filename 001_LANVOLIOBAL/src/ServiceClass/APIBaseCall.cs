/*
 * Sends the business layer's outbound HTTP calls. ResendAttestation and CallClickatell serialize a
 * request object to JSON, hand it to APIRequestResponse, and then read the returned body as a JSON
 * string. APIRequestResponse posts to the configured BaseApi followed by the API name. When the
 * name equals the WPRegistration config value, the name itself is used as the URL.
 * SaveCustomerToWP works on its own: it fetches a nonce, then posts a multipart registration form
 * to the WPPostRegistration URL. Failures are logged through the shared Logger, while
 * non-WebException errors in APIRequestResponse propagate to the caller.
 */
using log4net;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Net.Http;

namespace LANVOLIO.BAL.ServiceClass
{
    public class APIBaseCall
    {
        /// <summary>
        /// One logger, named after the machine it runs on, is shared by the static and instance
        /// methods.
        /// </summary>
        public static readonly ILog Logger = LogManager.GetLogger(System.Environment.MachineName);

        public string ResendAttestation(ResendAttestationMapper resendAttestationMapper)
        {
            string APIName = "ReSendAttestation";
            string JsonInString = JsonConvert.SerializeObject(resendAttestationMapper);

            // When the call fails, APIRequestResponse has already logged the error and returned an
            // empty string, and that empty string is what gets deserialized here.
            return JsonConvert.DeserializeObject<string>(APIRequestResponse(APIName, JsonInString));
        }

        /// <summary>
        /// Because this returns void, callers cannot await it or observe its errors. The outer try
        /// logs every exception instead, including one thrown when a null request field reaches
        /// ToString below.
        /// </summary>
        public async void SaveCustomerToWP(WordPressRegistrationRequest wordPressRegistrationRequest)
        {
            try
            {
            string wpNonceGetURL = string.Empty;
            // RequestMode "local" or "dev" selects the development nonce endpoint, and any other
            // value selects the production one.
            if (CommonLogic.GetConfigValue("RequestMode") == "local"|| CommonLogic.GetConfigValue("RequestMode") == "dev")
            {
                wpNonceGetURL = "https://devwp.rentalportal.example/api/get_nonce/?controller=user&method=register";
            }
            else
            {
                wpNonceGetURL = "https://rentalportal.example/api/get_nonce/?controller=user&method=register";
            }
            HttpClient nonceHttpClient = new HttpClient();
            HttpResponseMessage nonceResponseMessageTask = await nonceHttpClient.PostAsync(wpNonceGetURL, null);
            // A non-success status throws here, so registration is skipped and the catch below
            // logs the error.
            nonceResponseMessageTask.EnsureSuccessStatusCode();
            var responseNonce = nonceResponseMessageTask.Content.ReadAsStringAsync().Result;

            //This will convert string to Get WPResponse nonce and status
            GetWPResponse getWPResponse = JsonConvert.DeserializeObject<GetWPResponse>(responseNonce);

            string wpProductPostURL = CommonLogic.GetConfigValue("WPPostRegistration");

            using (var formData = new MultipartFormDataContent())
            {
                StringContent useraname = new StringContent(wordPressRegistrationRequest.username.ToString());
                StringContent useremail = new StringContent(wordPressRegistrationRequest.email.ToString());
                // The nonce from the first call is sent with the registration form, and a null
                // nonce throws at this point.
                StringContent nonce = new StringContent(getWPResponse.nonce.ToString());
                StringContent insecure = new StringContent(wordPressRegistrationRequest.insecure.ToString());
                StringContent firstname = new StringContent(wordPressRegistrationRequest.first_name.ToString());
                // Notify is always sent as "no" and is the only form field not taken from the
                // request.
                StringContent sendNotification = new StringContent("no");
                StringContent lastname = new StringContent(wordPressRegistrationRequest.last_name.ToString());
                StringContent pass = new StringContent(wordPressRegistrationRequest.password.ToString());

                // Each field name is passed with surrounding quotes, so it appears quoted in the
                // part's Content-Disposition header.
                formData.Add(useraname, "\"username\"");
                formData.Add(useremail, "\"email\"");
                formData.Add(nonce, "\"nonce\"");
                formData.Add(insecure, "\"insecure\"");
                formData.Add(firstname, "\"first_name\"");
                formData.Add(lastname, "\"last_name\"");
                formData.Add(sendNotification, "\"notify\"");
                formData.Add(pass, "\"user_pass\"");

                HttpClient httpClient = new HttpClient();
                // This response's status code is not checked, and success is judged only from the
                // body text.
                HttpResponseMessage responseTask = await httpClient.PostAsync(wpProductPostURL, formData);
                var result = responseTask.Content.ReadAsStringAsync().Result;
                // A body containing "error" in any letter case is treated as a failure, but it is
                // only logged at Info level and nothing is reported to the caller.
                if (result.ToLower().Contains("error"))
                {
                    Logger.Info("Error at creating customer for Wp Error Detail :" + result);
                }
            }
            }
            catch (Exception ex)
            {
                Logger.Error("Error at SaveCustomerToWP()", ex);
            }
        }

        public string CallClickatell(ClickatellRequest clickatellRequest)
        {
            string APIName = "Clickatell";
            string JsonInString = JsonConvert.SerializeObject(clickatellRequest);
            // Same round trip as ResendAttestation, using the fixed API name Clickatell.
            return JsonConvert.DeserializeObject<string>(APIRequestResponse(APIName, JsonInString));
        }

        public static string APIRequestResponse(string APIName, string jsonRequest)
        {
            try
            {
                string buildResult = string.Empty;

                // The WPRegistration config value works as a marker. When APIName equals it,
                // APIName is posted to as the full URL, without the JSON content type or the
                // custom headers.
                if (APIName != CommonLogic.GetConfigValue("WPRegistration"))
                {
                    // Other names are appended directly to BaseApi with no separator added, so
                    // BaseApi has to end where the API name should begin.
                    var httpWebRequestApi = (HttpWebRequest)WebRequest.Create(CommonLogic.GetConfigValue("BaseApi") + APIName);
                    httpWebRequestApi.ContentType = "text/json";
                    httpWebRequestApi.Method = "POST";
                    // The token header is sent empty, and LoggedOn carries the numeric value of
                    // LoggedOnType.Web as text.
                    httpWebRequestApi.Headers.Add("token", string.Empty);
                    httpWebRequestApi.Headers.Add("LoggedOn", Convert.ToString(Convert.ToInt32(LoggedOnType.Web)));

                    // The body has to be written and the writer closed before GetResponse sends
                    // the request.
                    using (var streamWriter = new StreamWriter(httpWebRequestApi.GetRequestStream()))
                    {
                        streamWriter.Write(jsonRequest);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                    using (var streamReader = new StreamReader(httpWebRequestApi.GetResponse().GetResponseStream()))
                    {
                        buildResult = streamReader.ReadToEnd();
                    }
                }
                else
                {
                    var httpWebRequestApi = (HttpWebRequest)WebRequest.Create(APIName);
                    httpWebRequestApi.Method = "POST";
                    using (var streamWriter = new StreamWriter(httpWebRequestApi.GetRequestStream()))
                    {
                        streamWriter.Write(jsonRequest);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                    using (var streamReader = new StreamReader(httpWebRequestApi.GetResponse().GetResponseStream()))
                    {
                        buildResult = streamReader.ReadToEnd();
                    }
                }


                return buildResult;
            }
            catch (WebException webException)
            {
                // Only WebException is handled, and it covers non-success HTTP statuses as well.
                // When a response exists, its body is logged first. When there is none, for
                // example after a connection failure, only the exception is logged.
                using (var webResponse = webException.Response)
                {
                    if (webResponse != null)
                    {
                        var httpResponse = (HttpWebResponse)webResponse;
                        using (var data = webResponse.GetResponseStream())
                        {
                            var text = new StreamReader(data);
                            Logger.Info("Error at click-a-tell " + Convert.ToString(text.ReadToEnd()));
                        }
                    }
                }

                Logger.Error("Error at APIRequestResponse() " + APIName, webException);

                // On failure the caller gets an empty string instead of an exception.
                return string.Empty;
            }
        }


    }
}
