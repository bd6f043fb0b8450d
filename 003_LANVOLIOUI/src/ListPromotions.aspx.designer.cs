namespace LANVOLIO.UI
{
    public partial class ListPromotions
    {
        protected global::System.Web.UI.UpdatePanel upPromotion;
        protected global::System.Web.UI.WebControls.Button btnAddPromotion;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ListView lvPromotion;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsPromotion;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
