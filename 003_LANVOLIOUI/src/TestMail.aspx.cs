using LANVOLIO.Utility;
using System;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.UI;

namespace LANVOLIO.UI
{
    public partial class TestMail : Page
    {
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Site users and drivers are sent away; Response.Redirect(string) ends the response,
            // so the rest of the page does not run for them.
            if (Helper.Authentication.HasLoggedUserAsSiteUser() || Helper.Authentication.HasLoggedUserAsDriver())
            {
                Response.Redirect("NoAccess.aspx");
            }

            if (!IsPostBack)
            {
                // Filled only on first load so a sender typed by the user survives the postback.
                txtFromAddress.Text = CommonLogic.GetConfigValue("FromNoReplyEmail");
            }
        }
        /// <summary>
        /// Handles the Click event of the btnSendMail control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btnSendMail_Click(object sender, EventArgs e)
        {
            lblMsg.Text = "";
            MailAddress from = new MailAddress(txtFromAddress.Text);
            MailAddress to = new MailAddress(txtToAddress.Text);
            string subject = txtSubject.Text;
            string body = txtBody.Text;
            Exception lastError = null;
            // Failure comes back through the return value, and lastError may still be null, hence
            // the guard in the message below.
            if (CommonLogic.SendMail(from, to, null, null, body, subject, "Test Email", ref lastError, 0))
            {
                lblMsg.ForeColor = System.Drawing.Color.Green;
                lblMsg.Text = "Mail Send Successfully";
            }
            else
            {
                lblMsg.ForeColor = System.Drawing.Color.Red;
                lblMsg.Text = "Mail Send Failed: Exception: " + (lastError != null ? lastError.Message : ""); ;
            }

        }
    }
}
