using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Configuration;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace LANVOLIO.Utility
{
    /// <summary>
    /// Helpers shared by the business layer and the web pages.
    /// </summary>
    public class CommonLogic
    {
        private static readonly ILog Logger = LogManager.GetLogger(Environment.MachineName);

        #region Configuration and request

        /// <summary>
        /// Returns the appSettings value for the key, or "" when the key is missing.
        /// </summary>
        public static string GetConfigValue(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }

        /// <summary>
        /// Returns the query string value of the current request, or null when it is missing.
        /// </summary>
        public static string QueryString(string name)
        {
            return HttpContext.Current.Request.QueryString[name];
        }

        /// <summary>
        /// Stores a string in the session.
        /// </summary>
        public static void SetSessionValue(string key, string value)
        {
            HttpContext.Current.Session[key] = value;
        }

        /// <summary>
        /// Reads a string from the session, "" when it was never set.
        /// </summary>
        public static string GetSessionValue(string key)
        {
            return Convert.ToString(HttpContext.Current.Session[key]);
        }

        /// <summary>
        /// Returns the file name of the current page, e.g. "Default.aspx", or its whole path.
        /// </summary>
        public static string GetThisPageName(bool includePath)
        {
            string path = HttpContext.Current.Request.FilePath;
            return includePath ? path : Path.GetFileName(path);
        }

        /// <summary>
        /// Returns the base URL of the application, ending with "/".
        /// </summary>
        public static string GetSiteURL()
        {
            HttpRequest request = HttpContext.Current.Request;
            return request.Url.GetLeftPart(UriPartial.Authority) + request.ApplicationPath.TrimEnd('/') + "/";
        }

        #endregion

        #region Money

        /// <summary>
        /// Rounds an amount to 2 decimals, halves away from zero. A null amount gives 0.
        /// </summary>
        public static decimal GetDecimalValue(decimal? value)
        {
            return Math.Round(value.GetValueOrDefault(), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds an amount or a tax rate to 2 decimals, as GetDecimalValue does.
        /// </summary>
        public static decimal GetRoundDecimalValues(decimal value)
        {
            return GetDecimalValue(value);
        }

        /// <summary>
        /// Formats an amount for a label, e.g. "$65.50". The text after "$" parses back with
        /// Convert.ToDecimal.
        /// </summary>
        public static string GetDecimalValueInCurrencyFormat(decimal value)
        {
            return "$" + GetDecimalValue(value).ToString("0.00");
        }

        #endregion

        #region Date and time

        /// <summary>
        /// Converts server local time to US Eastern time.
        /// </summary>
        public static DateTime GetESTTimefromLocalTime(DateTime localTime)
        {
            // The IANA id, as Mono reads the zone from the system's zone files.
            return TimeZoneInfo.ConvertTime(localTime, TimeZoneInfo.Local, TimeZoneInfo.FindSystemTimeZoneById("America/New_York"));
        }

        /// <summary>
        /// Combines a date with a time such as "02:30 pm". The same as CommonHelper.GetCombineDatetime
        /// in the web project.
        /// </summary>
        public static DateTime GetCombineDatetime(string strDate, string strTime)
        {
            string tempStrTime = strTime;
            DateTime combineDate = new DateTime();

            if (!String.IsNullOrEmpty(strDate))
            {
                combineDate = Convert.ToDateTime(strDate);

                if (!String.IsNullOrEmpty(strTime))
                {
                    strTime = strTime.ToLower().Replace("am", "").Replace("pm", "").Trim();
                    string[] timeSplit = strTime.Split(new char[] { ':' });

                    if (timeSplit.Length == 2)
                    {
                        int hours = 0;
                        if (tempStrTime.ToLower().Contains("pm") && Convert.ToInt32(timeSplit[0]) != 12)
                        {
                            hours = 12;
                        }
                        else if (tempStrTime.ToLower().Contains("am") && Convert.ToInt32(timeSplit[0]) == 12)
                        {
                            timeSplit[0] = "0";
                        }

                        combineDate = combineDate.AddHours(Convert.ToInt32(timeSplit[0]) + hours);
                        combineDate = combineDate.AddMinutes(Convert.ToInt32(timeSplit[1]));
                    }
                }
            }

            return combineDate;
        }

        #endregion

        #region Text

        /// <summary>
        /// Keeps only the digits of a phone number, e.g. "(555) 123-4567" gives "5551234567".
        /// </summary>
        public static string RemoveSpecialChars(string phone)
        {
            return Regex.Replace(phone, "[^0-9]", string.Empty);
        }

        /// <summary>
        /// Turns template HTML into SMS text: the "addnewline" markers become "%0A" line breaks and
        /// the tags are dropped.
        /// </summary>
        public static string RemoveHtmlforSMS(string html)
        {
            string text = html.Replace("addnewline", "%0A");
            return HttpUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty));
        }

        /// <summary>
        /// Encodes a value (an order ID) as a URL-safe token: Base64 of its UTF-8 text, URL-encoded.
        /// </summary>
        public static string Encode(string value)
        {
            return HttpUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)));
        }

        /// <summary>
        /// Returns the Description attribute of an enum value, or its name when it has none.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            return value.GetDescription();
        }

        /// <summary>
        /// Fills the ##CompanyName## placeholder of the rental agreement.
        /// </summary>
        public static string ReplaceRentalAgreement(string text, string companyName)
        {
            return text.Replace("##CompanyName##", companyName);
        }

        /// <summary>
        /// Fills the terms and conditions: ##PayorName##, ##OperatorName##, ##CompanyName##, and the
        /// boxes ##PayorCheckBox##, ##OperatorCheckBox## and ##PayorCompanyCheckBox##. checkedBoxes is
        /// a space-separated list of TermsAndConditionCheckBox names (any case); a box is checked when
        /// a listed name has its value, so PayorOperatorSame checks the Operator box.
        /// </summary>
        public static string ReplaceTermsAndCondition(string text, string checkedBoxes, string payorName, string operatorName, string companyName)
        {
            string[] names = checkedBoxes.Split(' ');
            text = text.Replace("##PayorCheckBox##", CheckBox(names, TermsAndConditionCheckBox.Payor));
            text = text.Replace("##OperatorCheckBox##", CheckBox(names, TermsAndConditionCheckBox.Operator));
            text = text.Replace("##PayorCompanyCheckBox##", CheckBox(names, TermsAndConditionCheckBox.PayorCompany));
            text = text.Replace("##PayorName##", payorName);
            text = text.Replace("##OperatorName##", operatorName);
            return text.Replace("##CompanyName##", companyName);
        }

        private static string CheckBox(string[] names, TermsAndConditionCheckBox box)
        {
            bool isChecked = names.Any(x => Enum.TryParse(x, true, out TermsAndConditionCheckBox value) && value == box);
            return isChecked ? "&#9745;" : "&#9744;";
        }

        /// <summary>
        /// Returns the HTML rows of a table, one &lt;tr&gt; per item and one &lt;td&gt; per column. The
        /// caller adds the table and its header.
        /// </summary>
        public static string GetMyTable<T>(IEnumerable<T> rows, params Func<T, object>[] columns)
        {
            StringBuilder table = new StringBuilder();
            foreach (T row in rows)
            {
                table.Append("<tr>");
                foreach (Func<T, object> column in columns)
                {
                    table.Append("<td>" + Convert.ToString(column(row)) + "</td>");
                }
                table.Append("</tr>");
            }
            return table.ToString();
        }

        #endregion

        #region Mail

        /// <summary>
        /// Sends an HTML mail through the SMTP settings of the config file. mailType and orderId go
        /// to the log. Returns false when the mail could not be sent.
        /// </summary>
        public static bool SendMail(MailAddress from, MailAddress to, MailAddress cc, MailAddress bcc, string body, string subject, string mailType, long orderId = 0)
        {
            Exception lastError = null;
            return SendMail(from, to, cc, bcc, body, subject, mailType, ref lastError, orderId);
        }

        /// <summary>
        /// As SendMail, and hands back the error when the mail could not be sent.
        /// </summary>
        public static bool SendMail(MailAddress from, MailAddress to, MailAddress cc, MailAddress bcc, string body, string subject, string mailType, ref Exception lastError, long orderId)
        {
            return Send(NewMessage(from, to, cc, bcc, body, subject), mailType, orderId, ref lastError);
        }

        /// <summary>
        /// As SendMail, with one PDF attached. Without an attachment the mail goes out without one.
        /// </summary>
        public static bool SendMailWithAttachment(MailAddress from, MailAddress to, MailAddress bcc, string body, string subject, string mailType, byte[] attachment, long orderId, string attachmentFileName)
        {
            MailMessage message = NewMessage(from, to, null, bcc, body, subject);
            if (attachment != null)
            {
                message.Attachments.Add(new Attachment(new MemoryStream(attachment), attachmentFileName == "" ? "Attachment.pdf" : attachmentFileName, "application/pdf"));
            }
            Exception lastError = null;
            return Send(message, mailType, orderId, ref lastError);
        }

        /// <summary>
        /// As SendMail, with each of the PDFs attached.
        /// </summary>
        public static bool SendMailWithMultAttachment(MailAddress from, MailAddress to, MailAddress bcc, string body, string subject, string mailType, List<byte[]> attachments, long orderId)
        {
            MailMessage message = NewMessage(from, to, null, bcc, body, subject);
            for (int i = 0; i < attachments.Count; i++)
            {
                message.Attachments.Add(new Attachment(new MemoryStream(attachments[i]), "Attachment" + (i + 1) + ".pdf", "application/pdf"));
            }
            Exception lastError = null;
            return Send(message, mailType, orderId, ref lastError);
        }

        private static MailMessage NewMessage(MailAddress from, MailAddress to, MailAddress cc, MailAddress bcc, string body, string subject)
        {
            MailMessage message = new MailMessage();
            message.From = from;
            message.To.Add(to);
            if (cc != null)
            {
                message.CC.Add(cc);
            }
            if (bcc != null)
            {
                message.Bcc.Add(bcc);
            }
            message.Subject = subject;
            message.Body = body;
            message.IsBodyHtml = true;
            return message;
        }

        private static bool Send(MailMessage message, string mailType, long orderId, ref Exception lastError)
        {
            try
            {
                // Host and port come from <system.net><mailSettings><smtp> in the config file. Mono's
                // SmtpClient does not read the delivery method and pickup folder from there, so they
                // are copied from the section.
                SmtpSection settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                using (SmtpClient client = new SmtpClient())
                {
                    client.DeliveryMethod = settings.DeliveryMethod;
                    client.PickupDirectoryLocation = settings.SpecifiedPickupDirectory.PickupDirectoryLocation;
                    client.Send(message);
                }
                Logger.Info(mailType + " sent to " + message.To + " for order " + orderId);
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex;
                Logger.Error(mailType + " to " + message.To + " for order " + orderId + " failed", ex);
                return false;
            }
            finally
            {
                message.Dispose();
            }
        }

        #endregion

        #region Outside services

        /// <summary>
        /// Sends an SMS through Clickatell's API at the ClickatellApiUrl setting. Returns the HTTP
        /// status name, "Accepted" when Clickatell takes the message.
        /// </summary>
        public static string SendMessage(string apiKey, string toPhone, string message, string fromPhone)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GetConfigValue("ClickatellApiUrl"));
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Headers.Add("Authorization", apiKey);
            // "%0A" is the line break that RemoveHtmlforSMS writes.
            string json = JsonConvert.SerializeObject(new { content = message.Replace("%0A", "\n"), to = new[] { toPhone }, from = fromPhone });
            using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
            {
                writer.Write(json);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                return response.StatusCode.ToString();
            }
        }

        /// <summary>
        /// Asks the GPS service to locate a device (url is the LocateNow API plus the device ID). The
        /// answer and any failure are only logged.
        /// </summary>
        public static void CallLocateNow(string url, string orderId)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    Logger.Info("LocateNow for order " + orderId + " : " + client.DownloadString(url));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("LocateNow for order " + orderId + " failed", ex);
            }
        }

        /// <summary>
        /// Logs an unhandled application error.
        /// </summary>
        public static void WriteErrorLog(Exception ex)
        {
            Logger.Error(ex.Message, ex);
        }

        #endregion
    }
}
