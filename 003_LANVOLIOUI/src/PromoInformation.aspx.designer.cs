namespace LANVOLIO.UI
{
    public partial class PromoInformation
    {
        protected global::System.Web.UI.UpdatePanel upPromotionInformation;
        protected global::System.Web.UI.WebControls.ListView lvPromotion;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
