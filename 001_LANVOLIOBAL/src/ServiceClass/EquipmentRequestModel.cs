/*
 * Defines the request shapes for placing equipment orders: an EquipmentOrderRequest with
 * order-level totals and rates plus a list of EquipmentOrderDetailRequest lines, and a parallel
 * CompEquipmentOrderRequest with CompEquipmentOrderDetailRequest lines. They hold data only.
 * Totals, tax and prices arrive precomputed from the caller, and nothing here checks that they
 * agree. Dates are strings, so parsing happens wherever the lines are consumed.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Money fields are decimal, so currency amounts stay exact in base ten; an unset amount reads
    /// 0, so a zero total looks the same as an omitted one.
    /// </summary>
    public class EquipmentOrderRequest
    {
        public long OccupantID { get; set; }
        public decimal PriceAdjustment { get; set; }
        public decimal TaxOnPrice { get; set; }
        public long OrderId { get; set; }        
        public decimal PriceWithTax { get; set; }
        public bool IsPrimaryOrder { get; set; }
        /// <summary>
        /// PrimaryOrderId is a non-nullable long, so it reads 0, never null, when left unset.
        /// </summary>
        public long PrimaryOrderId { get; set; }
        public long CustomerID { get; set; }
        public long CreatedBy { get; set; }
        public bool IsCompanyOrder { get; set; }
        public int PickupLocationID { get; set; }
        public int CustomerPickupLocationID { get; set; }

        public decimal PickupLocationTaxRate { get; set; }

        public bool IsAcceptBonusDayLocation { get; set; }
        public bool IsRewardTurnOn { get; set; }
        public int BounceBack { get; set; }

        public decimal CashTotal { get; set; }
        public decimal CreditTotal { get; set; }

        //US#265 Add Operator Payment Profile
        public long PaymentProfileID { get; set; }
        public long CompanyID { get; set; }
        public decimal CompanyTaxRate { get; set; }

        /// <summary>
        /// The list and the single equipmentOrderDetailRequest are independent properties that both
        /// default to null, and nothing ties one to the other, so code reading the order has to
        /// check whichever one it uses.
        /// </summary>
        public List<EquipmentOrderDetailRequest> listEquipmentOrderDetail { get; set; }
        public EquipmentOrderDetailRequest equipmentOrderDetailRequest { get; set; }
        public int TotalBonusDays { get; set; }

        public decimal DeliveryFee { get; set; }
        public decimal DeliveryFeeWithTax { get; set; }

        public long OperatorId { get; set; }

        public decimal DeviceOrignalPriceWithChairPad { get; set; }

    }

    public class EquipmentOrderDetailRequest
    {
        /// <summary>
        /// One order line; AccessoryTypeID and the four device-option IDs are nullable ints, so an
        /// unselected option stays null rather than 0.
        /// </summary>
        public int? AccessoryTypeID { get; set; }

        public int BillingProfileID { get; set; }
        public int DeviceTypeID { get; set; }
        public string StyleName { get; set; }
        /// <summary>
        /// CustomerID and OperatorID are int here but long on EquipmentOrderRequest, so copying
        /// them down needs a cast, and IDs above Int32.MaxValue (2,147,483,647) don't fit.
        /// </summary>
        public int CustomerID { get; set; }
        public int OperatorID { get; set; }
        /// <summary>
        /// Arrival and departure are strings here but DateTime in ElectronicAttestationMapper, so
        /// they must be parsed before any date arithmetic.
        /// </summary>
        public string ArrivalDate { get; set; }
        public string DepartureDate { get; set; }
        public decimal Price { get; set; }
        public decimal ExtPrice { get; set; }
        public int PaymentMethodID { get; set; }
        public decimal RiderRewardPoint { get; set; }
        public string Note { get; set; }
        public bool IsSignOnFile { get; set; }
        public int PromotionID { get; set; }
        public string PromotionCode { get; set; }
        /// <summary>
        /// PromotionType and PromotionFigure have the same bool and int types as in
        /// PromoCodeResponse, so a looked-up promotion can be copied in field for field.
        /// </summary>
        public bool PromotionType { get; set; }
        public int PromotionFigure { get; set; }
        public bool IsBonusBillingProfile { get; set; }
        public string RentalPeriod { get; set; }

        public int PickupLocationID { get; set; }
        public int? JoystickID { get; set; }
        public int? WheelchairSizeID { get; set; }
        public int? ChairpadID { get; set; }
        public int? HandControllerID { get; set; }

        public decimal ChairPadPrice { get; set; }

        //US#127 Shipping Address
        public bool IsShippingAddress { get; set; }
        public string ShippingAddressLine1 { get; set; }
        public string ShippingAddressLine2 { get; set; }
        public string ShippingZipcode { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingDeliveryNote { get; set; }
        public int? ShippingStateID { get; set; }
        public string ShippingStateName { get; set; }
    }

    /// <summary>
    /// The comp-order counterpart has no tax-on-price, credit total or payment profile, and it
    /// carries the Compor party by ID, name and email.
    /// </summary>
    public class CompEquipmentOrderRequest
    {
        public bool IsPrimaryOrder { get; set; }
        public long PrimaryOrderId { get; set; }

        public int OperatorID { get; set; }
        public long CompanyID { get; set; }
        public long ComporId { get; set; }
        public int PickupLocationID { get; set; }
        public int CustomerPickupLocationID { get; set; }
        public decimal CashTotal { get; set; }
        public decimal CompanyTaxRate { get; set; }
        public long CreatedBy { get; set; }
        public List<CompEquipmentOrderDetailRequest> listCompEquipmentOrderDetail { get; set; }
        public string CompRecipientName { get; set; }

        public string OperatorName { get; set; }
        public string ComporName { get; set; }
        public string ComporEmail { get; set; }
        public decimal DeliveryFee { get; set; }
        public decimal DeliveryFeeWithTax { get; set; }

    }

    /// <summary>
    /// Unlike EquipmentOrderDetailRequest, CustomerID is a long and OccupantID sits on the line
    /// itself. There is no ChairPadPrice or RiderRewardPoint, so those can't be passed per comp
    /// line.
    /// </summary>
    public class CompEquipmentOrderDetailRequest
    {
        public int? AccessoryTypeID { get; set; }
        public int BillingProfileID { get; set; }
        public int DeviceTypeID { get; set; }
        public string StyleName { get; set; }

        public long CustomerID { get; set; }
        public long OccupantID { get; set; }
        public int OperatorID { get; set; }
        public string ArrivalDate { get; set; }
        public string DepartureDate { get; set; }
        public decimal Price { get; set; }
        public decimal ExtPrice { get; set; }
        public int PaymentMethodID { get; set; }
        public string Note { get; set; }

        public string Compor { get; set; }
        public long ComporId { get; set; }
        public string SlipNumber { get; set; }
        public bool IsSignOnFile { get; set; }
        public int PromotionID { get; set; }
        public string PromotionCode { get; set; }
        public bool PromotionType { get; set; }
        public int PromotionFigure { get; set; }

        public int PickupLocationID { get; set; }

        public int? JoystickID { get; set; }
        public int? WheelchairSizeID { get; set; }
        public int? ChairpadID { get; set; }
        public int? HandControllerID { get; set; }

        //US#127 Shipping Address
        public bool IsShippingAddress { get; set; }
        public string ShippingAddressLine1 { get; set; }
        public string ShippingAddressLine2 { get; set; }
        public string ShippingZipcode { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingDeliveryNote { get; set; }
        public int? ShippingStateID { get; set; }
        public string ShippingStateName { get; set; }
    }
}
