// Stand-in for System.Web.UI.HtmlControls.HtmlIframe, written for this project: Mono 6.8's System.Web
// has no such class, and AddNewCustomer's designer file declares two. An <iframe> element with its
// Src. Mono's page parser turns a plain <iframe runat="server"> into an HtmlGenericControl, so markup
// must name this class through a Register directive (or Web.config's <pages><controls>).
namespace System.Web.UI.HtmlControls
{
    public class HtmlIframe : HtmlContainerControl
    {
        public HtmlIframe()
            : base("iframe")
        {
        }

        public string Src
        {
            get { return Attributes["src"] ?? ""; }
            set { Attributes["src"] = value; }
        }
    }
}
