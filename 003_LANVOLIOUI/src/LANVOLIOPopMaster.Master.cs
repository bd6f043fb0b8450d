/*
 * Applies the same login and first-login checks as the main master to pages using this master.
 * When the session has no cached email, it reloads the user by the logged-in ID and stores the
 * first name, last name, email and first-login flag. Anonymous visitors and unknown user IDs go to
 * Login.aspx, and first-login users go to SetSecurityQuestion.aspx. Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using LANVOLIO.BAL;
using LANVOLIO.DAL;

namespace LANVOLIO.UI
{
    public partial class LANVOLIOPopMaster : System.Web.UI.MasterPage
    {
        protected override void OnInit(EventArgs e)
        {
            if (Authentication.HasLoginUser())
            {
                // The empty email is the signal that this session's profile has not been loaded
                // yet.
                if (string.IsNullOrEmpty(SessionHelper.LoggedUserEmailAddress))
                {
                    UsersEntity userEntity = new UsersEntity();
                    User currentUser = userEntity.GetUserByID(Authentication.GetLoggedUserID());
                    if (currentUser != null)
                    {
                        SessionHelper.LoggedUserFirstName = currentUser.FirstName;
                        SessionHelper.LoggedUserLastName = currentUser.LastName;
                        SessionHelper.LoggedUserEmailAddress = currentUser.EmailAddress;
                        SessionHelper.IsAttemptFirstLogin = currentUser.IsFirstLogin;
                    }
                    else
                    {
                        Response.Redirect("Login.aspx");
                    }
                }
                // Skipping the redirect when already on SetSecurityQuestion.aspx avoids a redirect
                // loop for first-login users.
                if (SessionHelper.IsAttemptFirstLogin && CommonLogic.GetThisPageName(false).ToLower() != "setsecurityquestion.aspx")
                {
                    Response.Redirect("SetSecurityQuestion.aspx");
                }
            }
            else
            {
                Response.Redirect("Login.aspx");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
