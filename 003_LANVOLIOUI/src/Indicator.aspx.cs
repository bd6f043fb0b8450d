/*
 * Code-behind for the Indicator page, whose load handler runs no server-side logic on any request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Newtonsoft.Json;
using LANVOLIO.BAL;

namespace LANVOLIO.UI
{
    public partial class Indicator : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
