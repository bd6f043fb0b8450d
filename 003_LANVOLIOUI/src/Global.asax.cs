/*
 * Application-level hooks: log4net is configured once at application start, each authenticated
 * forms request gets a principal rebuilt with roles from its ticket, and unhandled errors are
 * written to the error log. The session, begin-request and end handlers are empty.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using System.Web.UI;
using log4net.Config;

namespace LANVOLIO.UI
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {
            // Reads the log4net settings from the application configuration;
            // CommonLogic.WriteErrorLog may depend on this having run.
            log4net.Config.XmlConfigurator.Configure();
		}

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
            // Only forms identities carry a FormsAuthenticationTicket, so the type check guards
            // the cast below.
            if (Authentication.HasLoginUser() && HttpContext.Current.User.Identity is FormsIdentity)
            {
                FormsIdentity identity = (FormsIdentity)HttpContext.Current.User.Identity;
                FormsAuthenticationTicket ticket = identity.Ticket;
                // Retrieve roles from UserData.
                String[] roles = null;
				// An empty UserData leaves roles null, giving a principal with no roles.
				if (!string.IsNullOrEmpty(ticket.UserData))
				{
					// UserData holds comma-separated role names, e.g. "A,B" becomes { "A", "B" }.
					roles = ticket.UserData.Split(new char[] { ',' });
				}
                // Replacing User lets later role checks in this request see the ticket's roles.
                HttpContext.Current.User = new GenericPrincipal(identity, roles); 
            }
        }

        protected void Application_Error(object sender, EventArgs e)
        {
			
				// GetBaseException unwraps wrappers such as HttpUnhandledException so the
				// innermost cause is what gets logged.
				CommonLogic.WriteErrorLog(HttpContext.Current.Server.GetLastError().GetBaseException());
            
        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
