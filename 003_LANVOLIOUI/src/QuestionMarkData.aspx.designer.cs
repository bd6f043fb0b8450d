namespace LANVOLIO.UI
{
    public partial class QuestionMarkData
    {
        protected global::System.Web.UI.WebControls.HiddenField hdfOccupant;

        protected global::System.Web.UI.WebControls.Label headerValue;

        protected global::System.Web.UI.WebControls.Label lblQuestionMarkMsg;
    }
}
