/*
 * Footer control that, on every request, replaces the "##LANVOLIOTitle##" token in lanvolioTitle's
 * inner HTML with the "LANVOLIOTitle" config value.
 */
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI.UserControls
{
    public partial class BottomControl : System.Web.UI.UserControl
    {
        #region Events

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without the token, the HTML is left as it is.
            lanvolioTitle.InnerHtml = lanvolioTitle.InnerHtml.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOTitle"));
        }

        #endregion

        #endregion
    }
}
