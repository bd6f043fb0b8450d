using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    /// <summary>
    /// Class SetSecurityQuestion.
    /// Implements the <see cref="System.Web.UI.Page" />
    /// </summary>
    /// <seealso cref="System.Web.UI.Page" />
    public partial class SetSecurityQuestion : Page
    {
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The message panel starts hidden on every request; only a successful save in this
            // request shows it.
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                // The question list must be bound before BindData selects the saved question,
                // since SelectedValue needs the item to exist.
                BindSecurityQuestion();
                BindData();
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        /// <summary>
        /// Binds the security question.
        /// </summary>
        private void BindSecurityQuestion()
        {
            List<SecurityQuestion> securityQuestionList = new SecurityQuestionEntity().GetAllSecurityQuestionList();
            if (securityQuestionList != null && securityQuestionList.Count > 0)
            {
                ddlSecurityQues.DataSource = securityQuestionList;
                ddlSecurityQues.DataTextField = "SecurityQuestionText";
                ddlSecurityQues.DataValueField = "ID";
                ddlSecurityQues.DataBind();
            }
            // Inserted after DataBind so the placeholder with value "0" is always first, even when
            // no questions are returned.
            ddlSecurityQues.Items.Insert(0, new ListItem("Select Security Question", "0"));
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        private void BindData()
        {
            UsersEntity objUserEntity = new UsersEntity();
            User user = objUserEntity.GetUserByID(Helper.Authentication.GetLoggedUserID());
            // Users still on their first login keep the placeholder even if a question ID is
            // stored.
            if (user != null && !user.IsFirstLogin)
            {
                if (user.SecurityQuestionID.HasValue)
                {
                    ddlSecurityQues.SelectedValue = user.SecurityQuestionID.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Saves the data.
        /// </summary>
        private void SaveData()
        {
            UsersEntity objUserEntity = new UsersEntity();
            User user = objUserEntity.GetUserByID(Helper.Authentication.GetLoggedUserID());
            // If the user is not found, nothing is saved and no message is shown.
            if (user != null)
            {
                user.SecurityQuestionAnswer = txtAnswer.Text.Trim();
                user.SecurityQuestionID = Convert.ToInt32(ddlSecurityQues.SelectedValue.ToString());
                // The first-login flag is cleared both on the stored user and in the session.
                user.IsFirstLogin = false;
                objUserEntity.Save(user);
                SessionHelper.IsAttemptFirstLogin = false;
                Helper.CommonHelper.ShowMessage(MessageType.Success, "Your changes have been saved.", divMsg, lblMsg);
            }
        }
    }
}
