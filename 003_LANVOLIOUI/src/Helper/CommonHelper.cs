/*
 * Static helpers used by pages. They style and show a message box, combine date and time strings
 * into one DateTime, shorten a year string, join name parts with single spaces, and check that a
 * redirect target stays on the current host.
 */
using System;
using System.Linq;
using LANVOLIO.Utility;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web;
using LANVOLIO.BAL;

namespace LANVOLIO.UI.Helper
{
    public class CommonHelper
    {
        public static string country = "USA";
        /// <summary>
        /// Method to show message.
        /// </summary>
        /// <param name="messageType">Message type.</param>
        /// <param name="message">Message to show.</param>
        /// <param name="divContainer">Div container.</param>
        /// <param name="lblMessage">Message label.</param>
        public static void ShowMessage(MessageType messageType, String message,
                                        HtmlGenericControl divContainer,
                                        Label lblMessage)
        {
            // Make container visible.
            divContainer.Visible = true;

            // Set message text.
            lblMessage.Text = message;

            // Each message type maps to a CSS class on the container; a type with no case here
            // still shows the message but adds no class.
            switch (messageType)
            {
                case MessageType.Error:
                    divContainer.Attributes.Add("class", "errormsgbox");
                    break;
                case MessageType.Failure:
                    divContainer.Attributes.Add("class", "errormsgbox");
                    break;

                case MessageType.LoginFailure:
                    divContainer.Attributes.Add("class", "forgoterrormsgbox");
                    break;

                case MessageType.WarningLoginAttempt:
                    divContainer.Attributes.Add("class", "warningmsgbox");
                    break;

                case MessageType.Success:
                    divContainer.Attributes.Add("class", "successbox");
                    break;

                case MessageType.LoginSuccess:
                    divContainer.Attributes.Add("class", "forgotsuccessbox");
                    break;
            }
        }

        /// <summary>
        /// Starts from the parsed date and adds the clock time. For example, "1:30 PM" becomes
        /// "1:30", split into 1 and 30; because it is PM and the hour is not 12, another 12 is
        /// added, giving 13 hours and 30 minutes. "12:15 AM" adds 0 hours and 15 minutes, and
        /// "12:05 PM" adds 12 hours and 5 minutes.
        /// </summary>
        public static DateTime GetCombineDatetime(string strDate, string strTime)
        {
            string tempStrTime = strTime;
            // An empty date returns this default value, DateTime.MinValue, and the time is
            // ignored.
            DateTime combineDate = new DateTime();
       
            if (!String.IsNullOrEmpty(strDate))
            {
                combineDate = Convert.ToDateTime(strDate);

                if (!String.IsNullOrEmpty(strTime))
                {
                    // Strips the AM/PM markers so only "h:mm" is left to split; the untouched copy
                    // in tempStrTime is still checked for them below.
                    strTime = strTime.ToLower().Replace("am", "").Replace("pm", "").Trim();
                    string[] timeSplit= strTime.Split(new char[] { ':' });
                    
                    // Only an "h:mm" shape is applied; a value with seconds or without a colon
                    // leaves the date as parsed, and a non-numeric part makes Convert.ToInt32
                    // throw FormatException.
                    if(timeSplit.Length==2)
                    {
                        int hours = 0;
                        if (tempStrTime.ToLower().Contains("pm") && Convert.ToInt32(timeSplit[0])!=12)
                        {
                            hours = 12;
                        }
                        else if(tempStrTime.ToLower().Contains("am") && Convert.ToInt32(timeSplit[0]) ==12)
                        {
                            timeSplit[0] = "0";
                        }

                        // Hours are added to any time the parsed date already carries, not set, so
                        // a date string with its own time shifts the result.
                        combineDate = combineDate.AddHours(Convert.ToInt32(timeSplit[0]) + hours);
                        combineDate = combineDate.AddMinutes(Convert.ToInt32(timeSplit[1]));
                    }
                }
            }

            return combineDate;
        }

        /// <summary>
        /// A four-character value keeps its last two characters; any other length comes back
        /// unchanged, and null throws on Length.
        /// </summary>
        public static string GetYearInFormat(string year)
        {
            if (year.Length == 4)
            {
                year = year.Substring(2, 2);
            }

            return year;
        }

        /// <summary>
        /// Method is used to combine first name,middle name and last name.
        /// </summary>
        /// <param name="firstName">First name</param>
        /// <param name="middleName">Middle name</param>
        /// <param name="lastName">Last name</param>
        /// <returns>Single string which contain First name,Middle name and last Name</returns>
        public static string SetNameInFormate(string firstName, string middleName, string lastName)
        {
            string customerName = string.Empty;
            if (!string.IsNullOrEmpty(firstName))
            {
                customerName = firstName.Trim();
            }
            // Each part is trimmed and gets a space only when something precedes it, so missing
            // parts leave no leading or doubled spaces.
            if (!string.IsNullOrEmpty(middleName))
            {
                if (!string.IsNullOrEmpty(customerName))
                {
                    customerName = customerName + " " + middleName.Trim();
                }
                else
                {
                    customerName = middleName.Trim();
                }
            }
            if (!string.IsNullOrEmpty(lastName))
            {
                if (!string.IsNullOrEmpty(customerName))
                {
                    customerName = customerName + " " + lastName.Trim();
                }
                else
                {
                    customerName = lastName.Trim();
                }
            }

            return customerName;
        }

        public static bool IsLocalUrl(string url)
        {
            // Empty input, or any control character such as an embedded newline, is rejected
            // before parsing.
            if (string.IsNullOrEmpty(url) || url.Any(char.IsControl))
            {
                return false;
            }

            Uri requestUrl = HttpContext.Current.Request.Url;
            Uri resolved;
            // Relative values resolve against the current request URL, so a bare page name
            // inherits its scheme, host and port; this needs HttpContext.Current.
            if (!Uri.TryCreate(requestUrl, url, out resolved))
            {
                return false;
            }

            // Only http or https targets whose host and port match the request count as local; a
            // value starting with two slashes resolves to its own host and usually fails here.
            return (resolved.Scheme == Uri.UriSchemeHttp || resolved.Scheme == Uri.UriSchemeHttps)
                && string.Equals(resolved.Authority, requestUrl.Authority, StringComparison.OrdinalIgnoreCase);
        }

    }
}
