namespace LANVOLIO.UI
{
    public partial class ListPickupInstruction
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvPickupInstruction;
    }
}
