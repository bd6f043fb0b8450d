/*
 * Code-behind for a web page whose load handler does nothing on any request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI 
{
    public partial class DemoReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
