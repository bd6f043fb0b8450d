using System;
using System.Web;
using System.Web.Security;
using LANVOLIO.Utility;
using LANVOLIO.BAL;
using LANVOLIO.DAL;

namespace LANVOLIO.UI.Helper
{
    /// <summary>
    /// Login state of the back office user: a forms-authentication ticket whose name is the user ID
    /// and whose UserData holds the user's role names, comma separated (split in Global.asax).
    /// </summary>
    public class Authentication
    {
        private const string SuperAdminRole = "SuperAdmin";
        private const string SiteAdminRole = "SiteAdmin";
        private const string SiteUserRole = "SiteUser";
        private const string DriverRole = "Driver";

        /// <summary>
        /// Check the user with email address and encrypted password, keep the user in session and issue the ticket.
        /// </summary>
        /// <param name="emailAddress">Email address.</param>
        /// <param name="password">Password, already encrypted.</param>
        /// <param name="keepMeSignedIn">Keep the cookie after the browser closes.</param>
        /// <returns>true when the user is valid.</returns>
        public static bool UserLoginProcess(string emailAddress, string password, bool keepMeSignedIn)
        {
            UsersEntity userEntity = new UsersEntity();
            User user = userEntity.GetUserByUsernameAndPassword(emailAddress, password);
            if (user == null)
            {
                return false;
            }

            SessionHelper.LoggedUserID = user.ID;
            SessionHelper.LoggedUserFirstName = user.FirstName;
            SessionHelper.LoggedUserLastName = user.LastName;
            SessionHelper.LoggedUserEmailAddress = user.EmailAddress;
            SessionHelper.IsAttemptFirstLogin = user.IsFirstLogin;

            // The framework's cookie (timeout, path, persistence) with the role names added to its ticket.
            HttpCookie cookie = FormsAuthentication.GetAuthCookie(user.ID.ToString(), keepMeSignedIn);
            FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(cookie.Value);
            ticket = new FormsAuthenticationTicket(ticket.Version, ticket.Name, ticket.IssueDate, ticket.Expiration,
                ticket.IsPersistent, GetRoleName(user.UserAccessLevelID), ticket.CookiePath);
            cookie.Value = FormsAuthentication.Encrypt(ticket);
            HttpContext.Current.Response.Cookies.Add(cookie);
            return true;
        }

        /// <summary>
        /// Sign out and clear the session.
        /// </summary>
        public static void UserLogoffProcess()
        {
            FormsAuthentication.SignOut();
            HttpContext.Current.Session.Abandon();
        }

        /// <summary>
        /// true when the request carries a valid login.
        /// </summary>
        public static bool HasLoginUser()
        {
            return HttpContext.Current.User != null && HttpContext.Current.User.Identity.IsAuthenticated;
        }

        /// <summary>
        /// ID of the logged user, from the ticket.
        /// </summary>
        public static long GetLoggedUserID()
        {
            return HasLoginUser() ? Convert.ToInt64(HttpContext.Current.User.Identity.Name) : 0;
        }

        public static bool HasLoggedUserAsSuperAdmin()
        {
            return HttpContext.Current.User.IsInRole(SuperAdminRole);
        }

        public static bool HasLoggedUserAsSiteAdmin()
        {
            return HttpContext.Current.User.IsInRole(SiteAdminRole);
        }

        public static bool HasLoggedUserAsSiteUser()
        {
            return HttpContext.Current.User.IsInRole(SiteUserRole);
        }

        public static bool HasLoggedUserAsDriver()
        {
            return HttpContext.Current.User.IsInRole(DriverRole);
        }

        /// <summary>
        /// Role name of a user access level.
        /// </summary>
        private static string GetRoleName(int userAccessLevelID)
        {
            switch ((UserAccessType)userAccessLevelID)
            {
                case UserAccessType.Administrator:
                    return SuperAdminRole;
                case UserAccessType.ADMIN:
                    return SiteAdminRole;
                case UserAccessType.USER:
                    return SiteUserRole;
                case UserAccessType.DRIVER:
                    return DriverRole;
                default:
                    return string.Empty;
            }
        }
    }
}
