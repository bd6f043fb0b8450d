/*
 * Handles a forgotten-password request. The first load sets the site title from config, fills the
 * security-question list and registers a script that shows and fades the notification box. A valid
 * submit passes the trimmed email, chosen question ID, trimmed answer and mapped mail-template
 * path to UsersEntity.ForgotPasswordMail. Success, or the message of any exception thrown, is then
 * shown in divMsg, which Page_Load hides again on every request so a message lasts only one round
 * trip.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ForgotPassword : System.Web.UI.Page
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every request, including postbacks; only a ShowMessage call later in the
            // same request makes it visible again.
            divMsg.Visible = false;

            if (!Page.IsPostBack)
            {
                hrefLANVOLIOTitle.Title = CommonLogic.GetConfigValue("LANVOLIOTitle");
                hrefLANVOLIOTitle.InnerText = CommonLogic.GetConfigValue("LANVOLIOTitle");
                BindSecurityQuestion();

                // Runs once the DOM is ready: shows the notification box, then fades it out over
                // 5000 ms.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "notification", "jQuery(document).ready(function () { \r\n                                                                                                    jQuery('.forgot-notificationBox').show();\r\n                                                                                                    jQuery('.forgot-notificationBox').fadeOut(5000);  \r\n                                                                                                });", true);

            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("Login.aspx");
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // IsValid reflects the server-side run of the page's validators, so the mail is not
            // attempted when any of them fails.
            if (Page.IsValid)
            {
                SendForgotPasswordMail();
            }
        }

        #endregion
        #region Method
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
            // The placeholder with value "0" is inserted at index 0 even when no questions were
            // returned, so the list always has at least this item.
            ddlSecurityQues.Items.Insert(0, new ListItem("Select Security Question", "0"));
        }

        private void SendForgotPasswordMail()
        {
            try
            {
                // Maps the configured virtual template path to a physical file path on the server,
                // which the mail call reads from.
                string mailTemplatePath = Server.MapPath(CommonLogic.GetConfigValue("EmailTemplate")).ToString();

                // If the placeholder is still selected, Convert.ToInt32("0") passes question ID 0.
                new UsersEntity().ForgotPasswordMail(txtEmailAddress.Text.Trim(), Convert.ToInt32(ddlSecurityQues.SelectedValue), txtAnswer.Text.Trim(), mailTemplatePath);

                // Reached only when ForgotPasswordMail returns without throwing.
                CommonHelper.ShowMessage(MessageType.ForgotPasswordSuccess, "An email message with your login details has been sent to the email address you provided.", divMsg, lblMsg);
            }
            catch (Exception ex)
            {
                // Shows the raw exception text to the user instead of letting the error reach
                // Application_Error.
                CommonHelper.ShowMessage(MessageType.ForgotPasswordError, ex.Message, divMsg, lblMsg);
            }

        }
        #endregion


    }
}
