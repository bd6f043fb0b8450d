/*
 * Code-behind for the error page; its Page_Load handler is empty, so the page runs no server-side
 * logic.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ErrorPage : System.Web.UI.Page
    {

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
        } 
        #endregion
    }
}
