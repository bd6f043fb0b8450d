/*
 * Extends Response with the promotion's int ID, bool type and int figure.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class PromoCodeResponse : Response
    {
        public int PromotionID { get; set; }
        public bool PromotionType { get; set; }
        public int PromotionFigure { get; set; }
    }
}
