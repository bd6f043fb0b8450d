using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;

namespace LANVOLIO.UI
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                hrefLANVOLIOTitle.Title = CommonLogic.GetConfigValue("LANVOLIOTitle");
                hrefLANVOLIOTitle.InnerText = CommonLogic.GetConfigValue("LANVOLIOTitle");
            }
            divMsg.Visible = false;
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            CheckAuthentication();
        }

        /// <summary>
        /// CheckAuthentication method is called to check user login is valid or invlaid
        /// Purpose : This method Return value according to containts of UserName and Password if userName and password is correct then user is redirected to Default.aspx
        /// if not then give error message
        /// </summary>
        private void CheckAuthentication()
        {
            // UserLoginProcess gets the password already AES-encrypted with the sharedSecret
            // config value, never the plain text.
            if (Authentication.UserLoginProcess(txtUsername.Text, Cryptography.EncryptStringAES(txtPassword.Text, CommonLogic.GetConfigValue("sharedSecret")), chkKeepMeSign.Checked))
            {
                // Redirect(url) ends the response, so the error message is shown only when login
                // fails.
                Response.Redirect("Default.aspx");
            }
            else
            {
                CommonHelper.ShowMessage(MessageType.Error, "The username or password entered does not match our records. Please review your login details or click the ‘Forgot your password’ link to retrieve your password.", divMsg, lblMsg);
            }
        }
    }
}
