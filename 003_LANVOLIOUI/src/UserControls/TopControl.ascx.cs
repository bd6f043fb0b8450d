/*
 * Header control that, on first load only, writes the configured title into a hidden field and the
 * session user's first and last name into a literal. On every request it sets currentLocalTime,
 * passing it through GetESTTimefromLocalTime when config "UseESTTime" is "yes" in any case. Logout
 * runs the logoff routine, then redirects to login.aspx.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI.UserControls
{
    public partial class TopControl : System.Web.UI.UserControl
    {
        #region Properties

        /// <summary>
        /// Captured when the control is created for each request, before Page_Load may convert it.
        /// </summary>
        public DateTime currentLocalTime = DateTime.Now;

        #endregion

        #region Events

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                hdnLANVOLIOTitle.Value = CommonLogic.GetConfigValue("LANVOLIOTitle");
                ltrLoggedUserName.Text = SessionHelper.LoggedUserFirstName + " " + SessionHelper.LoggedUserLastName; 
            }
          if(CommonLogic.GetConfigValue("UseESTTime").ToLower()== "yes")
                currentLocalTime = CommonLogic.GetESTTimefromLocalTime(currentLocalTime);

        }

        #endregion

        #region Control Events

        /// <summary>
        /// This event fires when user wants to logout from current session.
        /// </summary>
        protected void btnLogout_Click(object sender, EventArgs e)
        {
            Authentication.UserLogoffProcess();
            Response.Redirect("login.aspx");
        }
        #endregion

        #endregion
    }
}
