namespace LANVOLIO.UI
{
    public partial class CustomerAndOperatorNotes
    {
        protected global::System.Web.UI.WebControls.Literal ltrCustomerOperatorNoteHeader;
        protected global::System.Web.UI.WebControls.Literal ltrCustomerOperatorNote;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trNoDataFound;
    }
}
