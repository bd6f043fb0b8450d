/*
 * Pricing data for one equipment order, extending Response. It holds location, billing profile and
 * device type IDs, pickup and return dates and times as strings, and the price breakdown as
 * decimals, including tax, reward points, bonus days and adjustments.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class EquipmentOrderModelRequest : Response
    {
        public int LocationID { get; set; }
        public int BillingProfileID { get; set; }
        /// <summary>
        /// Unlike most amounts here, CompPrice is a string, and so is ChairPadPrice below, so both
        /// need converting before any arithmetic.
        /// </summary>
        public string CompPrice { get; set; }
        public decimal PickupLocationTaxRate { get; set; }
        public bool IsAcceptBonusDayLocation { get; set; }
        public decimal DeliveryFee { get; set; }
        public int DeviceTypeID { get; set; }
        public string PickUpDate { get; set; }
        public string PickUpTime { get; set; }
        public string ReturnDate { get; set; }
        public string ReturnTime { get; set; }
        public decimal Price { get; set; }
        public decimal OrderRegularPrice { get; set; }
        public decimal ExtPrice { get; set; }
        public decimal ExtPriceWithOutPromoCodeEffect { get; set; }
        public decimal ExtPriceWithPromoCodeEffect { get; set; }
        public string Description { get; set; }
        public string ExtensionDescription { get; set; }
        public bool IsBonusDayProfile { get; set; }
        public bool IsWholeBonusDayProfileAvailable { get; set; }
        public decimal PriceWithTax { get; set; }
        public decimal TaxOnPrice { get; set; }
        public decimal RewardPoint { get; set; }
        public string RentalPeriod { get; set; }
        public decimal TotalBonusDay { get; set; }
        public string ChairPadPrice { get; set; }
        public decimal subTotal { get; set; }
        public decimal TotalPriceDecimal { get; set; }
        public decimal PriceAdjustment { get; set; }

        /// <summary>
        /// The billing profile result is nested as a whole object rather than copied into this
        /// class's fields.
        /// </summary>
        public BillingProfileResponse PaidBillingProfileResponse { get; set; }
    }
}
