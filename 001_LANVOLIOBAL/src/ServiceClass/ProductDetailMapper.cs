/*
 * Gathers one product-detail selection into a single flat object extending ResponseObj. It covers
 * the operator and occupant, comp and account data, pickup and shipping address, item and device
 * details, rental dates and device options. It holds no logic, so every value is set and read by
 * other code.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public  class ProductDetailMapper: ResponseObj
    {
        public long OccupantID { get; set; }
        public string OperatorOccupantID { get; set; }
        public long CompanyID { get; set; }
        public string Compor { get; set; }
        public string AccountName { get; set; }
        public string SlipNumber { get; set; }
        public string Message { get; set; }
        public long OperatorID { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// CustomerPickupLocationID is a string here but an int in the order requests, so it must
        /// be parsed before it is copied across.
        /// </summary>
        public string CustomerPickupLocationID { get; set; }
        public string CustomerPickupLocation { get; set; }
        public bool IsShippingAddress { get; set; }
        public bool chkSameAddress { get; set; }
        public string ShippingAddressLine1 { get; set; }
        public string ShippingAddressLine2 { get; set; }
        public string ShippingZipcode { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingDeliveryNote { get; set; }
        public long CustomerID { get; set; }
        public long PrimaryOrderID { get; set; }
        /// <summary>
        /// StateID and ShippingStateID are nullable here, unlike the int StateID of the
        /// notification models, so null must become some int when copied there.
        /// </summary>
        public int? StateID { get; set; }
        public string ShippingStateName { get; set; }
        public int? ShippingStateID { get; set; }
        public int? AccessoryTypeID { get; set; }
        public string AccessoryType { get; set; }
        public string ModelOfItem { get; set; }
        public string PickUpDate { get; set; }
        public string PickUpTime { get; set; }
        public string ReturnDate { get; set; }
        public string ReturnTime { get; set; }
        public int DeviceTypeID { get; set; }
        public string DeviceTypeName { get; set; }
        public int InventoryID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string RentalPeriod { get; set; }
        /// <summary>
        /// OperatorWeight is a string while OperatorRequest.Weight is an int?, so copying it needs
        /// parsing and a rule for empty text.
        /// </summary>
        public string OperatorWeight { get; set; }
        public int OperatorHeightFeet { get; set; }
        public int OperatorHeightInch { get; set; }
        public string OperatorNote { get; set; }
        public decimal Price { get; set; }
        public decimal RewardPoint { get; set; }
        public string ItemShortDescription { get; set; }
        public string ItemFullDescription { get; set; }
        public string ItemImagePath { get; set; }
        public string ItemName { get; set; }

        /// <summary>
        /// IsExistingOperator is a string, not a bool, so callers compare its text rather than test
        /// it as a flag.
        /// </summary>
        public string IsExistingOperator { get; set; }
        public bool IsCustomerSecondOrder { get; set; }

        public string JoyStickPosition { get; set; }
        public string PreferredWheelchairSize { get; set; }

        public int BillingProfileID { get; set; }
        public bool IsPickupInstructionAvailable { get; set; }
        public string PickupInstructionContent { get; set; }

        /// <summary>
        /// DevicePropertyIDs holds IDs in one string while DevicePropertyOptionID is a single int,
        /// and the string's layout is set by whoever fills it.
        /// </summary>
        public string DevicePropertyIDs { get; set; }
        public int DevicePropertyOptionID { get; set; }
        public string DevicePropertyOption { get; set; }

        /// <summary>
        /// ChairPad and HandController are display strings, whereas the order detail requests carry
        /// ChairpadID and HandControllerID as int?.
        /// </summary>
        public string ChairPad { get; set; }
        public string HandController { get; set; }
        public decimal ChairPadPrice { get; set; }

        public int DefaultAccessoryType { get; set; }
        public int DefaultStateType { get; set; }

        public bool IsChairPadOptionAvailable { get; set; }

        public bool IsCustomerPickupLocation { get; set; }

    }
}
