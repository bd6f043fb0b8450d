/*
 * Shows the logged-in user's first name, last name and email address, and edits only the two
 * names; the email is displayed but never written back. The form is filled from the user record
 * only on first load, so postbacks keep the typed values. A valid submit reloads the record, saves
 * the trimmed names, updates the names held by SessionHelper and redirects with status=Success,
 * which Page_Load turns into a success message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;

namespace LANVOLIO.UI
{
    public partial class MyProfile : System.Web.UI.Page
    {
        UsersEntity usersEntity = new UsersEntity();
        protected void Page_Load(object sender, EventArgs e)
        {
            divMsg.Visible = false;

            if (!this.Page.IsPostBack)
            {
                BindData();
            }

            // Checked on every request, postbacks included, because the status stays in the URL
            // after the redirect.
            string QueryStringStatus = Request.QueryString["status"];
            if (!string.IsNullOrEmpty(QueryStringStatus))
            {
                if (QueryStringStatus == "Success")
                {
                    LANVOLIO.UI.Helper.CommonHelper.ShowMessage(MessageType.Success, "Your changes have been saved.", divMsg, lblMsg);
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                SaveData();
            }
        }

        private void BindData()
        {
            User user = usersEntity.GetUserByID(LANVOLIO.UI.Helper.Authentication.GetLoggedUserID());
            if (user != null)
            {
                txtFirstName.Text = user.FirstName;
                txtLastName.Text = user.LastName;
                txtEmailAddress.Text = user.EmailAddress;
            }
        }

        private void SaveData()
        {
            // The record is fetched again here because the page object and its fields are
            // recreated on each request.
            User user = usersEntity.GetUserByID(LANVOLIO.UI.Helper.Authentication.GetLoggedUserID());
            if (user != null)
            {
                user.FirstName = txtFirstName.Text.Trim();
                user.LastName = txtLastName.Text.Trim();
                usersEntity.Save(user);

                SessionHelper.LoggedUserFirstName = user.FirstName;
                SessionHelper.LoggedUserLastName = user.LastName;

                Response.Redirect("MyProfile.aspx?status=Success");
            }
        }
    }
}
