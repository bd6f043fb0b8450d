/*
 * Carries the values for a customer order notification as settable properties with no logic, so
 * prices, dates and flags arrive already computed and formatted. Compared with
 * CompOrderNotificationModel it adds PromotionType, the second-order and bonus-day flags, and
 * PriceAdjustment. It drops the comp and account fields. Dates and times are strings, and nothing
 * here parses them.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class OrderNotificationModel
    {
        public long EquipmentOrderID { get; set; }
        public string PickUpDate { get; set; }
        public string PickUpTime { get; set; }
        public string ReturnDate { get; set; }
        public string ReturnTime { get; set; }
        public string ItemName { get; set; }
        public int InventoryID { get; set; }
        public string OperatorFirstName { get; set; }
        public string OperatorLastName { get; set; }
        public decimal Price { get; set; }
        public decimal PriceWithTax { get; set; }        // Tax inclusive Price for the Customer
        /// <summary>
        /// The extended-price figures are independent decimals with nothing tying them together.
        /// This name ends in ChairPad where the comp model's ends in ChairPadPrice, so code filling
        /// both must use each name.
        /// </summary>
        public decimal ExtPriceWithOutPromoCodeEffectAndChairPad { get; set; }
        public decimal ExtPriceWithOutPromoCodeEffect { get; set; }
        public decimal ExtPriceWithPromoCodeEffect { get; set; }
        public decimal TaxOnPrice { get; set; }

        public int AuthorizePaymentID { get; set; }
        public string UsedPaymentMethod { get; set; }
        public int PickupLocationID { get; set; }
        public string RentalPeriod { get; set; }
        public string Note { get; set; }
        public string CustomerPickupLocation { get; set; }
        public string AccessoryType { get; set; }
        public bool IsCustomerSecondOrder { get; set; }
        public bool IsPromoCodeUsed { get; set; }
        /// <summary>
        /// PromotionFigure is a string here but an int in PromoCodeResponse, so copying it needs a
        /// conversion, while PromotionType keeps the same bool type.
        /// </summary>
        public string PromotionFigure { get; set; }
        public bool PromotionType { get; set; }

        public bool IsShippingAddress { get; set; } //US#127 Shipping Address
        public string ShippingAddressLine1 { get; set; }
        public string ShippingAddressLine2 { get; set; }
        public string ShippingZipcode { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingDeliveryNote { get; set; }
        /// <summary>
        /// A null ShippingStateID means no shipping state was given, while StateID below is
        /// non-nullable and reads 0 when unset.
        /// </summary>
        public int? ShippingStateID { get; set; }
        public string ShippingStateName { get; set; }
        public string PickuplocationNameReceipt { get; set; }
        public decimal DeliveryFee { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string CellNumber { get; set; }
        public string HomeNumber { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public int StateID { get; set; }
        public string Zip { get; set; }

        /// <summary>
        /// The two bonus-day flags are separate bools, so both can be true at once, and nothing
        /// here keeps them exclusive.
        /// </summary>
        public bool IsBonusdayProfile { get; set; }
        public bool IsChairPadOptionAvailable { get; set; }
        public string JoystrickSelectedValue { get; set; }
        public string WheelChairSizeSelectedValue { get; set; }
        public string ChairPadSelectedValue { get; set; }
        public string HandControllerSelectedValue { get; set; }
        public decimal ChairPadPrice { get; set; }
        public decimal PriceAdjustment { get; set; }
        public bool IsPartialBonusDayprofile { get; set; }

    }
}
