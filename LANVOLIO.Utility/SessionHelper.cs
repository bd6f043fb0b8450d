/*
 * Reads and writes the signed-in user's ID, first and last name, e-mail address and first-login
 * flag in HttpContext.Current.Session. Each value is kept under a key equal to its property name,
 * so every page in the same session sees what another page set.
 */
using System;
using System.Web;

namespace LANVOLIO.Utility
{
    /// <summary>
    /// The signed-in user's details, kept in the session. Unset values read as 0, "" or false.
    /// </summary>
    public static class SessionHelper
    {
        public static long LoggedUserID
        {
            // This needs a current request with session state; outside one, HttpContext.Current or
            // its Session is null and the access throws. The setters store typed values, so
            // Convert only has to turn them back.
            get { return Convert.ToInt64(HttpContext.Current.Session["LoggedUserID"]); }
            set { HttpContext.Current.Session["LoggedUserID"] = value; }
        }

        public static string LoggedUserFirstName
        {
            get { return Convert.ToString(HttpContext.Current.Session["LoggedUserFirstName"]); }
            set { HttpContext.Current.Session["LoggedUserFirstName"] = value; }
        }

        public static string LoggedUserLastName
        {
            get { return Convert.ToString(HttpContext.Current.Session["LoggedUserLastName"]); }
            set { HttpContext.Current.Session["LoggedUserLastName"] = value; }
        }

        public static string LoggedUserEmailAddress
        {
            get { return Convert.ToString(HttpContext.Current.Session["LoggedUserEmailAddress"]); }
            set { HttpContext.Current.Session["LoggedUserEmailAddress"] = value; }
        }

        public static bool IsAttemptFirstLogin
        {
            get { return Convert.ToBoolean(HttpContext.Current.Session["IsAttemptFirstLogin"]); }
            set { HttpContext.Current.Session["IsAttemptFirstLogin"] = value; }
        }
    }
}
