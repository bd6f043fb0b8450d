/*
 * Lets the logged-in user change their password. A valid submit passes the user's ID and the
 * current and new password texts to UsersEntity.ChangePassword. The result is written into the
 * message panel: a success text, or the message of any exception thrown.
 */
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ChangePassword : System.Web.UI.Page
    {
        #region "Page Method....."
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, so a message shows only on the request
            // that set it.
            divMsg.Visible = false;
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveChangePassword();
            }
        }
        #endregion

        #region "User Define Method....."
        private void SaveChangePassword()
        {
            try
            {
                UsersEntity usersEntity = new UsersEntity();
                usersEntity.ChangePassword(Authentication.GetLoggedUserID(), txtCurrentPassword.Text, txtNewPassword.Text);
                CommonHelper.ShowMessage(Utility.MessageType.Success, "Your changes have been saved.", divMsg, lblMsg);
            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(Utility.MessageType.Error, ex.Message, divMsg, lblMsg);
            }

        }
        #endregion
    }
}
