/*
 * Extends Response with a location's int ID, name, category and flags, and holds TaxRate and
 * DeliveryFee as decimals so rate and currency values stay exact.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class LocationResponse : Response
    {
        public int ID { get; set; }
        public string LocationName { get; set; }
        public bool IsGenerateAcceptBonusDay { get; set; }
        public decimal TaxRate { get; set; }
        public string LocationCategoryName { get; set; }
        public bool IsDistinctLocationCategory { get; set; }
        public bool IsTwentyFourBySevenAvailability { get; set; }
        public decimal DeliveryFee { get; set; }
        
     }
}
