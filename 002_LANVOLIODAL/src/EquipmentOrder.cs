/*
 * Maps one EquipmentOrder entity of the LANVOLIOModel onto an Entity Framework EntityObject, so an
 * ObjectContext can track, load and save it. Each scalar property keeps its value in a private
 * field, and each write runs the same steps in order: a partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged and a partial
 * Changed hook. Navigation properties keep no state of their own. They read and write through the
 * RelationshipManager, using a relationship name and a target role, to reach the related payment
 * profile, company, location, order prefix, customer, detail rows and other orders.
 * CreateEquipmentOrder builds a detached instance with every non-nullable property set and leaves
 * the nullable ones null.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="LANVOLIOModel", Name="EquipmentOrder")]
    public partial class EquipmentOrder : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new EquipmentOrder object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="isRewardTurnOn">Initial value of the IsRewardTurnOn property.</param>
        /// <param name="percentageOff">Initial value of the PercentageOff property.</param>
        /// <param name="reasonOfPercentageOff">Initial value of the ReasonOfPercentageOff property.</param>
        /// <param name="billAtLaterDate">Initial value of the BillAtLaterDate property.</param>
        /// <param name="cashTotal">Initial value of the CashTotal property.</param>
        /// <param name="isCashBilled">Initial value of the IsCashBilled property.</param>
        /// <param name="creditTotal">Initial value of the CreditTotal property.</param>
        /// <param name="isCreditBilled">Initial value of the IsCreditBilled property.</param>
        /// <param name="isPOCharged">Initial value of the IsPOCharged property.</param>
        /// <param name="isRefundCash">Initial value of the IsRefundCash property.</param>
        /// <param name="isRefundCredit">Initial value of the IsRefundCredit property.</param>
        /// <param name="isReceiptGenerated">Initial value of the IsReceiptGenerated property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        /// <param name="bounceBackOff">Initial value of the BounceBackOff property.</param>
        /// <param name="deliveryFee">Initial value of the DeliveryFee property.</param>
        /// <param name="deliveryFeeWithTax">Initial value of the DeliveryFeeWithTax property.</param>
        /// <param name="isRefundDeliveryFee">Initial value of the IsRefundDeliveryFee property.</param>
        /// <param name="isExcludeDeliveryFee">Initial value of the IsExcludeDeliveryFee property.</param>
        /// <param name="orderPrefixID">Initial value of the OrderPrefixID property.</param>
        public static EquipmentOrder CreateEquipmentOrder(global::System.Int64 id, global::System.Boolean isRewardTurnOn, global::System.Int32 percentageOff, global::System.String reasonOfPercentageOff, global::System.Boolean billAtLaterDate, global::System.Decimal cashTotal, global::System.Boolean isCashBilled, global::System.Decimal creditTotal, global::System.Boolean isCreditBilled, global::System.Boolean isPOCharged, global::System.Boolean isRefundCash, global::System.Boolean isRefundCredit, global::System.Boolean isReceiptGenerated, global::System.DateTime createdDate, global::System.DateTime updatedDate, global::System.Int64 createdBy, global::System.Boolean isDeleted, global::System.Int32 bounceBackOff, global::System.Decimal deliveryFee, global::System.Decimal deliveryFeeWithTax, global::System.Boolean isRefundDeliveryFee, global::System.Boolean isExcludeDeliveryFee, global::System.Int64 orderPrefixID)
        {
            // The new instance is detached, so the assignments below only raise change
            // notifications; no context records them until the order is added or attached. Each
            // assignment runs the full setter sequence, so a null reasonOfPercentageOff throws at
            // its own line and no order is returned.
            EquipmentOrder equipmentOrder = new EquipmentOrder();
            // With an id of 0 the ID setter finds the field's default 0 and skips the write and
            // all its events; any other id runs the whole sequence.
            equipmentOrder.ID = id;
            equipmentOrder.IsRewardTurnOn = isRewardTurnOn;
            equipmentOrder.PercentageOff = percentageOff;
            // This is the only string argument and the only one a setter here rejects: null
            // throws, while an empty string is stored.
            equipmentOrder.ReasonOfPercentageOff = reasonOfPercentageOff;
            equipmentOrder.BillAtLaterDate = billAtLaterDate;
            equipmentOrder.CashTotal = cashTotal;
            equipmentOrder.IsCashBilled = isCashBilled;
            equipmentOrder.CreditTotal = creditTotal;
            equipmentOrder.IsCreditBilled = isCreditBilled;
            // The flags are copied as passed and are not checked against each other, so true for
            // both IsPOCharged and IsRefundCash is accepted.
            equipmentOrder.IsPOCharged = isPOCharged;
            equipmentOrder.IsRefundCash = isRefundCash;
            equipmentOrder.IsRefundCredit = isRefundCredit;
            equipmentOrder.IsReceiptGenerated = isReceiptGenerated;
            // Dates are stored as passed; neither CreatedDate nor UpdatedDate is taken from the
            // clock, and UpdatedDate may be earlier than CreatedDate.
            equipmentOrder.CreatedDate = createdDate;
            equipmentOrder.UpdatedDate = updatedDate;
            equipmentOrder.CreatedBy = createdBy;
            equipmentOrder.IsDeleted = isDeleted;
            equipmentOrder.BounceBackOff = bounceBackOff;
            // DeliveryFee and DeliveryFeeWithTax arrive as two separate arguments; the factory
            // does not work one out from the other.
            equipmentOrder.DeliveryFee = deliveryFee;
            equipmentOrder.DeliveryFeeWithTax = deliveryFeeWithTax;
            equipmentOrder.IsRefundDeliveryFee = isRefundDeliveryFee;
            equipmentOrder.IsExcludeDeliveryFee = isExcludeDeliveryFee;
            // Only the number is set; no OrderPrefix row is fetched or attached by this call.
            equipmentOrder.OrderPrefixID = orderPrefixID;
            // The caller must still add the returned order to an ObjectContext before it can be
            // saved.
            return equipmentOrder;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// ID is the entity key, non-nullable. It is the only scalar setter here with an equality
        /// test: writing 42 over 42 does nothing, while writing 42 over 7 runs the hooks and both
        /// report calls.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Changing the key of an entity the context tracks is refused by the framework, so
                // this test lets code write the same key back onto an attached order without
                // error.
                if (_ID != value)
                {
                    // The Changing hook gets the incoming value while _ID still holds the old one,
                    // so a hook body can compare the two or throw to stop the write before
                    // anything is reported.
                    OnIDChanging(value);
                    // ReportPropertyChanging must come before the field write so the tracker can
                    // capture the original value. On a tracked entity, ReportPropertyChanged
                    // without this earlier call throws an InvalidOperationException.
                    ReportPropertyChanging("ID");
                    // For a long, SetValidValue returns the value unchanged.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    // Marks ID as changed for the tracker and raises PropertyChanged; the Changed
                    // hook then runs with the new value already stored.
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field. It holds 0 on a new instance, which is what the guard above compares
        /// against on the first write.
        /// </summary>
        private global::System.Int64 _ID;
        /// <summary>
        /// Partial hooks: a call does nothing unless the partial class gives the method a body.
        /// Both return void and take the value by copy, so they can observe the change or throw but
        /// cannot replace the incoming value.
        /// </summary>
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// Nullable long; null passes through SetValidValue and is stored as no value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // There is no equality test in this setter or any scalar setter after ID, so
                // writing the value already held still runs both hooks and both report calls.
                OnCustomerIDChanging(value);
                ReportPropertyChanging("CustomerID");
                _CustomerID = StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
                OnCustomerIDChanged();
            }
        }
        /// <summary>
        /// Starts as null on a new instance; CreateEquipmentOrder does not set it.
        /// </summary>
        private Nullable<global::System.Int64> _CustomerID;
        partial void OnCustomerIDChanging(Nullable<global::System.Int64> value);
        partial void OnCustomerIDChanged();
        
        /// <summary>
        /// Nullable long stored as given, so 0 and null stay distinct values.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                // Same order as every setter: hook, report changing, validate and store, report
                // changed, hook.
                OnCompanyIDChanging(value);
                ReportPropertyChanging("CompanyID");
                _CompanyID = StructuralObject.SetValidValue(value, "CompanyID");
                ReportPropertyChanged("CompanyID");
                OnCompanyIDChanged();
            }
        }
        private Nullable<global::System.Int64> _CompanyID;
        partial void OnCompanyIDChanging(Nullable<global::System.Int64> value);
        partial void OnCompanyIDChanged();
        
        /// <summary>
        /// Three-state flag: true, false or null. The setter stores null as is and does not keep
        /// this flag in step with CompanyID or CustomerID.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> IsCompanyOrder
        {
            get
            {
                return _IsCompanyOrder;
            }
            set
            {
                OnIsCompanyOrderChanging(value);
                ReportPropertyChanging("IsCompanyOrder");
                _IsCompanyOrder = StructuralObject.SetValidValue(value, "IsCompanyOrder");
                ReportPropertyChanged("IsCompanyOrder");
                OnIsCompanyOrderChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsCompanyOrder;
        partial void OnIsCompanyOrderChanging(Nullable<global::System.Boolean> value);
        partial void OnIsCompanyOrderChanged();
        
        /// <summary>
        /// Nullable decimal with no range check: 0.0825, 8.25 and -1 all pass SetValidValue
        /// unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> CompanyTaxRate
        {
            get
            {
                return _CompanyTaxRate;
            }
            set
            {
                OnCompanyTaxRateChanging(value);
                ReportPropertyChanging("CompanyTaxRate");
                _CompanyTaxRate = StructuralObject.SetValidValue(value, "CompanyTaxRate");
                ReportPropertyChanged("CompanyTaxRate");
                OnCompanyTaxRateChanged();
            }
        }
        private Nullable<global::System.Decimal> _CompanyTaxRate;
        partial void OnCompanyTaxRateChanging(Nullable<global::System.Decimal> value);
        partial void OnCompanyTaxRateChanged();
        
        /// <summary>
        /// Declared as Nullable&lt;int&gt; while every other ID property in this class is a long,
        /// so assigning a long to it needs an explicit cast.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> PickupLocationID
        {
            get
            {
                return _PickupLocationID;
            }
            set
            {
                OnPickupLocationIDChanging(value);
                ReportPropertyChanging("PickupLocationID");
                _PickupLocationID = StructuralObject.SetValidValue(value, "PickupLocationID");
                ReportPropertyChanged("PickupLocationID");
                OnPickupLocationIDChanged();
            }
        }
        private Nullable<global::System.Int32> _PickupLocationID;
        partial void OnPickupLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnPickupLocationIDChanged();
        
        /// <summary>
        /// A second nullable decimal next to CompanyTaxRate; the class stores both and never
        /// chooses between them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> PickupLocationTaxRate
        {
            get
            {
                return _PickupLocationTaxRate;
            }
            set
            {
                OnPickupLocationTaxRateChanging(value);
                ReportPropertyChanging("PickupLocationTaxRate");
                _PickupLocationTaxRate = StructuralObject.SetValidValue(value, "PickupLocationTaxRate");
                ReportPropertyChanged("PickupLocationTaxRate");
                OnPickupLocationTaxRateChanged();
            }
        }
        private Nullable<global::System.Decimal> _PickupLocationTaxRate;
        partial void OnPickupLocationTaxRateChanging(Nullable<global::System.Decimal> value);
        partial void OnPickupLocationTaxRateChanged();
        
        /// <summary>
        /// Nullable bool; code that reads it has to decide how to treat null. GetValueOrDefault(),
        /// for example, gives false.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> IsAcceptBonusDayLocation
        {
            get
            {
                return _IsAcceptBonusDayLocation;
            }
            set
            {
                OnIsAcceptBonusDayLocationChanging(value);
                ReportPropertyChanging("IsAcceptBonusDayLocation");
                _IsAcceptBonusDayLocation = StructuralObject.SetValidValue(value, "IsAcceptBonusDayLocation");
                ReportPropertyChanged("IsAcceptBonusDayLocation");
                OnIsAcceptBonusDayLocationChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsAcceptBonusDayLocation;
        partial void OnIsAcceptBonusDayLocationChanging(Nullable<global::System.Boolean> value);
        partial void OnIsAcceptBonusDayLocationChanged();
        
        /// <summary>
        /// Required bool. A new instance holds false until it is set, and CreateEquipmentOrder
        /// always assigns it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsRewardTurnOn
        {
            get
            {
                return _IsRewardTurnOn;
            }
            set
            {
                OnIsRewardTurnOnChanging(value);
                ReportPropertyChanging("IsRewardTurnOn");
                // For a bool, SetValidValue returns the value it was given.
                _IsRewardTurnOn = StructuralObject.SetValidValue(value, "IsRewardTurnOn");
                ReportPropertyChanged("IsRewardTurnOn");
                OnIsRewardTurnOnChanged();
            }
        }
        private global::System.Boolean _IsRewardTurnOn;
        partial void OnIsRewardTurnOnChanging(global::System.Boolean value);
        partial void OnIsRewardTurnOnChanged();
        
        /// <summary>
        /// Plain int with no bounds check: 15, 0, -5 and 150 are all stored as given, so any
        /// allowed range has to be enforced by callers or by a Changing hook body.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 PercentageOff
        {
            get
            {
                return _PercentageOff;
            }
            set
            {
                OnPercentageOffChanging(value);
                ReportPropertyChanging("PercentageOff");
                // The value reaches the field unchanged; nothing clamps it to 0 through 100.
                _PercentageOff = StructuralObject.SetValidValue(value, "PercentageOff");
                ReportPropertyChanged("PercentageOff");
                OnPercentageOffChanged();
            }
        }
        private global::System.Int32 _PercentageOff;
        partial void OnPercentageOffChanging(global::System.Int32 value);
        partial void OnPercentageOffChanged();
        
        /// <summary>
        /// Required string. The false passed to SetValidValue makes a null throw a
        /// ConstraintException. An empty string is accepted and stored.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ReasonOfPercentageOff
        {
            get
            {
                return _ReasonOfPercentageOff;
            }
            set
            {
                OnReasonOfPercentageOffChanging(value);
                ReportPropertyChanging("ReasonOfPercentageOff");
                // A null throws here, after ReportPropertyChanging has run but before the field
                // changes, so PropertyChanged and OnReasonOfPercentageOffChanged are not reached
                // for that write.
                _ReasonOfPercentageOff = StructuralObject.SetValidValue(value, false, "ReasonOfPercentageOff");
                ReportPropertyChanged("ReasonOfPercentageOff");
                OnReasonOfPercentageOffChanged();
            }
        }
        private global::System.String _ReasonOfPercentageOff;
        partial void OnReasonOfPercentageOffChanging(global::System.String value);
        partial void OnReasonOfPercentageOffChanged();
        
        /// <summary>
        /// Required bool set by the factory; this class does not link it to the billed flags or
        /// totals below.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean BillAtLaterDate
        {
            get
            {
                return _BillAtLaterDate;
            }
            set
            {
                OnBillAtLaterDateChanging(value);
                ReportPropertyChanging("BillAtLaterDate");
                _BillAtLaterDate = StructuralObject.SetValidValue(value, "BillAtLaterDate");
                ReportPropertyChanged("BillAtLaterDate");
                OnBillAtLaterDateChanged();
            }
        }
        private global::System.Boolean _BillAtLaterDate;
        partial void OnBillAtLaterDateChanging(global::System.Boolean value);
        partial void OnBillAtLaterDateChanged();
        
        /// <summary>
        /// Required decimal passed through SetValidValue unchanged, so negative amounts and any
        /// number of decimal places stay as given in memory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal CashTotal
        {
            get
            {
                return _CashTotal;
            }
            set
            {
                OnCashTotalChanging(value);
                ReportPropertyChanging("CashTotal");
                // The value is stored as given; nothing here adds CashTotal and CreditTotal
                // together.
                _CashTotal = StructuralObject.SetValidValue(value, "CashTotal");
                ReportPropertyChanged("CashTotal");
                OnCashTotalChanged();
            }
        }
        private global::System.Decimal _CashTotal;
        partial void OnCashTotalChanging(global::System.Decimal value);
        partial void OnCashTotalChanged();
        
        /// <summary>
        /// Stored apart from CashTotal: a CashTotal of 0 with IsCashBilled set to true is accepted.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsCashBilled
        {
            get
            {
                return _IsCashBilled;
            }
            set
            {
                OnIsCashBilledChanging(value);
                ReportPropertyChanging("IsCashBilled");
                _IsCashBilled = StructuralObject.SetValidValue(value, "IsCashBilled");
                ReportPropertyChanged("IsCashBilled");
                OnIsCashBilledChanged();
            }
        }
        private global::System.Boolean _IsCashBilled;
        partial void OnIsCashBilledChanging(global::System.Boolean value);
        partial void OnIsCashBilledChanged();
        
        /// <summary>
        /// A decimal kept apart from CashTotal; no combined total of the two is computed or stored
        /// in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal CreditTotal
        {
            get
            {
                return _CreditTotal;
            }
            set
            {
                OnCreditTotalChanging(value);
                ReportPropertyChanging("CreditTotal");
                _CreditTotal = StructuralObject.SetValidValue(value, "CreditTotal");
                ReportPropertyChanged("CreditTotal");
                OnCreditTotalChanged();
            }
        }
        private global::System.Decimal _CreditTotal;
        partial void OnCreditTotalChanging(global::System.Decimal value);
        partial void OnCreditTotalChanged();
        
        /// <summary>
        /// Required bool, independent of CreditTotal in the same way IsCashBilled is of CashTotal.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsCreditBilled
        {
            get
            {
                return _IsCreditBilled;
            }
            set
            {
                OnIsCreditBilledChanging(value);
                ReportPropertyChanging("IsCreditBilled");
                _IsCreditBilled = StructuralObject.SetValidValue(value, "IsCreditBilled");
                ReportPropertyChanged("IsCreditBilled");
                OnIsCreditBilledChanged();
            }
        }
        private global::System.Boolean _IsCreditBilled;
        partial void OnIsCreditBilledChanging(global::System.Boolean value);
        partial void OnIsCreditBilledChanged();
        
        /// <summary>
        /// Optional string. The true passed to SetValidValue lets null through, unlike
        /// ReasonOfPercentageOff; an empty string is stored too.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CapturePaymentTransactionID
        {
            get
            {
                return _CapturePaymentTransactionID;
            }
            set
            {
                OnCapturePaymentTransactionIDChanging(value);
                ReportPropertyChanging("CapturePaymentTransactionID");
                // The isNullable argument is what separates optional strings from required ones; a
                // setter for a required string passes false.
                _CapturePaymentTransactionID = StructuralObject.SetValidValue(value, true, "CapturePaymentTransactionID");
                ReportPropertyChanged("CapturePaymentTransactionID");
                OnCapturePaymentTransactionIDChanged();
            }
        }
        private global::System.String _CapturePaymentTransactionID;
        partial void OnCapturePaymentTransactionIDChanging(global::System.String value);
        partial void OnCapturePaymentTransactionIDChanged();
        
        /// <summary>
        /// Nullable string stored as given; null and empty are both allowed and are not treated
        /// alike.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CapturePaymentAuthCode
        {
            get
            {
                return _CapturePaymentAuthCode;
            }
            set
            {
                OnCapturePaymentAuthCodeChanging(value);
                ReportPropertyChanging("CapturePaymentAuthCode");
                _CapturePaymentAuthCode = StructuralObject.SetValidValue(value, true, "CapturePaymentAuthCode");
                ReportPropertyChanged("CapturePaymentAuthCode");
                OnCapturePaymentAuthCodeChanged();
            }
        }
        private global::System.String _CapturePaymentAuthCode;
        partial void OnCapturePaymentAuthCodeChanging(global::System.String value);
        partial void OnCapturePaymentAuthCodeChanged();
        
        /// <summary>
        /// Nullable DateTime; null is a separate value from DateTime.MinValue, which a reader
        /// should not treat as missing.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> CapturePaymentTransactionDate
        {
            get
            {
                return _CapturePaymentTransactionDate;
            }
            set
            {
                OnCapturePaymentTransactionDateChanging(value);
                ReportPropertyChanging("CapturePaymentTransactionDate");
                _CapturePaymentTransactionDate = StructuralObject.SetValidValue(value, "CapturePaymentTransactionDate");
                ReportPropertyChanged("CapturePaymentTransactionDate");
                OnCapturePaymentTransactionDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CapturePaymentTransactionDate;
        partial void OnCapturePaymentTransactionDateChanging(Nullable<global::System.DateTime> value);
        partial void OnCapturePaymentTransactionDateChanged();
        
        /// <summary>
        /// Nullable long held apart from the AuthorizedPaymentProfile navigation further down; this
        /// setter writes only this field.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> CapturePaymentProfileID
        {
            get
            {
                return _CapturePaymentProfileID;
            }
            set
            {
                OnCapturePaymentProfileIDChanging(value);
                ReportPropertyChanging("CapturePaymentProfileID");
                _CapturePaymentProfileID = StructuralObject.SetValidValue(value, "CapturePaymentProfileID");
                ReportPropertyChanged("CapturePaymentProfileID");
                OnCapturePaymentProfileIDChanged();
            }
        }
        private Nullable<global::System.Int64> _CapturePaymentProfileID;
        partial void OnCapturePaymentProfileIDChanging(Nullable<global::System.Int64> value);
        partial void OnCapturePaymentProfileIDChanged();
        
        /// <summary>
        /// Required bool with no check against PONumber: true with a null PONumber is accepted.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsPOCharged
        {
            get
            {
                return _IsPOCharged;
            }
            set
            {
                OnIsPOChargedChanging(value);
                ReportPropertyChanging("IsPOCharged");
                _IsPOCharged = StructuralObject.SetValidValue(value, "IsPOCharged");
                ReportPropertyChanged("IsPOCharged");
                OnIsPOChargedChanged();
            }
        }
        private global::System.Boolean _IsPOCharged;
        partial void OnIsPOChargedChanging(global::System.Boolean value);
        partial void OnIsPOChargedChanged();
        
        /// <summary>
        /// Required bool; the setter does not look at CashTotal or IsCashBilled.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsRefundCash
        {
            get
            {
                return _IsRefundCash;
            }
            set
            {
                OnIsRefundCashChanging(value);
                ReportPropertyChanging("IsRefundCash");
                _IsRefundCash = StructuralObject.SetValidValue(value, "IsRefundCash");
                ReportPropertyChanged("IsRefundCash");
                OnIsRefundCashChanged();
            }
        }
        private global::System.Boolean _IsRefundCash;
        partial void OnIsRefundCashChanging(global::System.Boolean value);
        partial void OnIsRefundCashChanged();
        
        /// <summary>
        /// Required bool, set apart from IsRefundCash; both may be true together.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsRefundCredit
        {
            get
            {
                return _IsRefundCredit;
            }
            set
            {
                OnIsRefundCreditChanging(value);
                ReportPropertyChanging("IsRefundCredit");
                _IsRefundCredit = StructuralObject.SetValidValue(value, "IsRefundCredit");
                ReportPropertyChanged("IsRefundCredit");
                OnIsRefundCreditChanged();
            }
        }
        private global::System.Boolean _IsRefundCredit;
        partial void OnIsRefundCreditChanging(global::System.Boolean value);
        partial void OnIsRefundCreditChanged();
        
        /// <summary>
        /// Optional string; null clears it with no error.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String RefundNote
        {
            get
            {
                return _RefundNote;
            }
            set
            {
                OnRefundNoteChanging(value);
                ReportPropertyChanging("RefundNote");
                _RefundNote = StructuralObject.SetValidValue(value, true, "RefundNote");
                ReportPropertyChanged("RefundNote");
                OnRefundNoteChanged();
            }
        }
        private global::System.String _RefundNote;
        partial void OnRefundNoteChanging(global::System.String value);
        partial void OnRefundNoteChanged();
        
        /// <summary>
        /// Required bool. Setting it does not write LastReceiptGeneratedDate; each of the two is
        /// written on its own.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsReceiptGenerated
        {
            get
            {
                return _IsReceiptGenerated;
            }
            set
            {
                OnIsReceiptGeneratedChanging(value);
                ReportPropertyChanging("IsReceiptGenerated");
                _IsReceiptGenerated = StructuralObject.SetValidValue(value, "IsReceiptGenerated");
                ReportPropertyChanged("IsReceiptGenerated");
                OnIsReceiptGeneratedChanged();
            }
        }
        private global::System.Boolean _IsReceiptGenerated;
        partial void OnIsReceiptGeneratedChanging(global::System.Boolean value);
        partial void OnIsReceiptGeneratedChanged();
        
        /// <summary>
        /// Nullable DateTime left null on a new instance and stored only when assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastReceiptGeneratedDate
        {
            get
            {
                return _LastReceiptGeneratedDate;
            }
            set
            {
                OnLastReceiptGeneratedDateChanging(value);
                ReportPropertyChanging("LastReceiptGeneratedDate");
                _LastReceiptGeneratedDate = StructuralObject.SetValidValue(value, "LastReceiptGeneratedDate");
                ReportPropertyChanged("LastReceiptGeneratedDate");
                OnLastReceiptGeneratedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastReceiptGeneratedDate;
        partial void OnLastReceiptGeneratedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnLastReceiptGeneratedDateChanged();
        
        /// <summary>
        /// Non-nullable DateTime. A new instance holds DateTime.MinValue until it is assigned,
        /// which the factory always does.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                // SetValidValue returns the DateTime as given.
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
        
        /// <summary>
        /// Required and written only by explicit assignment; nothing in this class refreshes it
        /// when other properties change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private global::System.DateTime _UpdatedDate;
        partial void OnUpdatedDateChanging(global::System.DateTime value);
        partial void OnUpdatedDateChanged();
        
        /// <summary>
        /// Required long, while UpdatedBy below is nullable, so a new order always carries a
        /// creator value but may have no updater.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Int64 _CreatedBy;
        partial void OnCreatedByChanging(global::System.Int64 value);
        partial void OnCreatedByChanged();
        
        /// <summary>
        /// Nullable long; null is a valid stored state and the factory leaves it null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private Nullable<global::System.Int64> _UpdatedBy;
        partial void OnUpdatedByChanging(Nullable<global::System.Int64> value);
        partial void OnUpdatedByChanged();
        
        /// <summary>
        /// A stored flag only: setting it to true neither deletes the row through the context nor
        /// detaches the entity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                OnIsDeletedChanging(value);
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
                OnIsDeletedChanged();
            }
        }
        private global::System.Boolean _IsDeleted;
        partial void OnIsDeletedChanging(global::System.Boolean value);
        partial void OnIsDeletedChanged();
        
        /// <summary>
        /// Required int with no bounds check, stored as given in the same way as PercentageOff.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 BounceBackOff
        {
            get
            {
                return _BounceBackOff;
            }
            set
            {
                OnBounceBackOffChanging(value);
                ReportPropertyChanging("BounceBackOff");
                _BounceBackOff = StructuralObject.SetValidValue(value, "BounceBackOff");
                ReportPropertyChanged("BounceBackOff");
                OnBounceBackOffChanged();
            }
        }
        private global::System.Int32 _BounceBackOff;
        partial void OnBounceBackOffChanging(global::System.Int32 value);
        partial void OnBounceBackOffChanged();
        
        /// <summary>
        /// Optional string, independent of IsPOCharged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PONumber
        {
            get
            {
                return _PONumber;
            }
            set
            {
                OnPONumberChanging(value);
                ReportPropertyChanging("PONumber");
                _PONumber = StructuralObject.SetValidValue(value, true, "PONumber");
                ReportPropertyChanged("PONumber");
                OnPONumberChanged();
            }
        }
        private global::System.String _PONumber;
        partial void OnPONumberChanging(global::System.String value);
        partial void OnPONumberChanged();
        
        /// <summary>
        /// Three-state flag, null on a new instance.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> IsOnlineOrdered
        {
            get
            {
                return _IsOnlineOrdered;
            }
            set
            {
                OnIsOnlineOrderedChanging(value);
                ReportPropertyChanging("IsOnlineOrdered");
                _IsOnlineOrdered = StructuralObject.SetValidValue(value, "IsOnlineOrdered");
                ReportPropertyChanged("IsOnlineOrdered");
                OnIsOnlineOrderedChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsOnlineOrdered;
        partial void OnIsOnlineOrderedChanging(Nullable<global::System.Boolean> value);
        partial void OnIsOnlineOrderedChanged();
        
        /// <summary>
        /// Required decimal stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal DeliveryFee
        {
            get
            {
                return _DeliveryFee;
            }
            set
            {
                OnDeliveryFeeChanging(value);
                ReportPropertyChanging("DeliveryFee");
                _DeliveryFee = StructuralObject.SetValidValue(value, "DeliveryFee");
                ReportPropertyChanged("DeliveryFee");
                OnDeliveryFeeChanged();
            }
        }
        private global::System.Decimal _DeliveryFee;
        partial void OnDeliveryFeeChanging(global::System.Decimal value);
        partial void OnDeliveryFeeChanged();
        
        /// <summary>
        /// Stored, not derived: this setter does not compute it from DeliveryFee or from either tax
        /// rate, so a change to DeliveryFee leaves this value as it was.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal DeliveryFeeWithTax
        {
            get
            {
                return _DeliveryFeeWithTax;
            }
            set
            {
                OnDeliveryFeeWithTaxChanging(value);
                ReportPropertyChanging("DeliveryFeeWithTax");
                // Passes straight through SetValidValue, which puts no bound on a decimal.
                _DeliveryFeeWithTax = StructuralObject.SetValidValue(value, "DeliveryFeeWithTax");
                ReportPropertyChanged("DeliveryFeeWithTax");
                OnDeliveryFeeWithTaxChanged();
            }
        }
        private global::System.Decimal _DeliveryFeeWithTax;
        partial void OnDeliveryFeeWithTaxChanging(global::System.Decimal value);
        partial void OnDeliveryFeeWithTaxChanged();
        
        /// <summary>
        /// Nullable long. It is a plain number, held apart from the EquipmentOrderDetails
        /// collection, and writing it does not add or load any detail.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> DeliveryEquipmentOrderDetailID
        {
            get
            {
                return _DeliveryEquipmentOrderDetailID;
            }
            set
            {
                OnDeliveryEquipmentOrderDetailIDChanging(value);
                ReportPropertyChanging("DeliveryEquipmentOrderDetailID");
                _DeliveryEquipmentOrderDetailID = StructuralObject.SetValidValue(value, "DeliveryEquipmentOrderDetailID");
                ReportPropertyChanged("DeliveryEquipmentOrderDetailID");
                OnDeliveryEquipmentOrderDetailIDChanged();
            }
        }
        private Nullable<global::System.Int64> _DeliveryEquipmentOrderDetailID;
        partial void OnDeliveryEquipmentOrderDetailIDChanging(Nullable<global::System.Int64> value);
        partial void OnDeliveryEquipmentOrderDetailIDChanged();
        
        /// <summary>
        /// Required bool that may be true at the same time as IsExcludeDeliveryFee; no rule here
        /// ties the two together or to DeliveryFee.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsRefundDeliveryFee
        {
            get
            {
                return _IsRefundDeliveryFee;
            }
            set
            {
                OnIsRefundDeliveryFeeChanging(value);
                ReportPropertyChanging("IsRefundDeliveryFee");
                _IsRefundDeliveryFee = StructuralObject.SetValidValue(value, "IsRefundDeliveryFee");
                ReportPropertyChanged("IsRefundDeliveryFee");
                OnIsRefundDeliveryFeeChanged();
            }
        }
        private global::System.Boolean _IsRefundDeliveryFee;
        partial void OnIsRefundDeliveryFeeChanging(global::System.Boolean value);
        partial void OnIsRefundDeliveryFeeChanged();
        
        /// <summary>
        /// Required bool set by the factory; it changes no fee amount when written.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsExcludeDeliveryFee
        {
            get
            {
                return _IsExcludeDeliveryFee;
            }
            set
            {
                OnIsExcludeDeliveryFeeChanging(value);
                ReportPropertyChanging("IsExcludeDeliveryFee");
                _IsExcludeDeliveryFee = StructuralObject.SetValidValue(value, "IsExcludeDeliveryFee");
                ReportPropertyChanged("IsExcludeDeliveryFee");
                OnIsExcludeDeliveryFeeChanged();
            }
        }
        private global::System.Boolean _IsExcludeDeliveryFee;
        partial void OnIsExcludeDeliveryFeeChanging(global::System.Boolean value);
        partial void OnIsExcludeDeliveryFeeChanged();
        
        /// <summary>
        /// Nullable bool. Its setter writes only this field and does not touch PrimaryOrderId.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> IsPrimaryOrder
        {
            get
            {
                return _IsPrimaryOrder;
            }
            set
            {
                OnIsPrimaryOrderChanging(value);
                ReportPropertyChanging("IsPrimaryOrder");
                _IsPrimaryOrder = StructuralObject.SetValidValue(value, "IsPrimaryOrder");
                ReportPropertyChanged("IsPrimaryOrder");
                OnIsPrimaryOrderChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsPrimaryOrder;
        partial void OnIsPrimaryOrderChanging(Nullable<global::System.Boolean> value);
        partial void OnIsPrimaryOrderChanged();
        
        /// <summary>
        /// Nullable long written on its own; its setter neither checks nor changes IsPrimaryOrder
        /// or the two self-referencing order properties.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> PrimaryOrderId
        {
            get
            {
                return _PrimaryOrderId;
            }
            set
            {
                OnPrimaryOrderIdChanging(value);
                ReportPropertyChanging("PrimaryOrderId");
                _PrimaryOrderId = StructuralObject.SetValidValue(value, "PrimaryOrderId");
                ReportPropertyChanged("PrimaryOrderId");
                OnPrimaryOrderIdChanged();
            }
        }
        private Nullable<global::System.Int64> _PrimaryOrderId;
        partial void OnPrimaryOrderIdChanging(Nullable<global::System.Int64> value);
        partial void OnPrimaryOrderIdChanged();
        
        /// <summary>
        /// Nullable bool, null on a new instance.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> ReturnedImage
        {
            get
            {
                return _ReturnedImage;
            }
            set
            {
                OnReturnedImageChanging(value);
                ReportPropertyChanging("ReturnedImage");
                _ReturnedImage = StructuralObject.SetValidValue(value, "ReturnedImage");
                ReportPropertyChanged("ReturnedImage");
                OnReturnedImageChanged();
            }
        }
        private Nullable<global::System.Boolean> _ReturnedImage;
        partial void OnReturnedImageChanging(Nullable<global::System.Boolean> value);
        partial void OnReturnedImageChanged();
        
        /// <summary>
        /// Nullable bool; false and null are distinct stored values.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> IsDeclined
        {
            get
            {
                return _IsDeclined;
            }
            set
            {
                OnIsDeclinedChanging(value);
                ReportPropertyChanging("IsDeclined");
                _IsDeclined = StructuralObject.SetValidValue(value, "IsDeclined");
                ReportPropertyChanged("IsDeclined");
                OnIsDeclinedChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsDeclined;
        partial void OnIsDeclinedChanging(Nullable<global::System.Boolean> value);
        partial void OnIsDeclinedChanged();
        
        /// <summary>
        /// Nullable DateTime stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> ReturnDeviceDateTime
        {
            get
            {
                return _ReturnDeviceDateTime;
            }
            set
            {
                OnReturnDeviceDateTimeChanging(value);
                ReportPropertyChanging("ReturnDeviceDateTime");
                _ReturnDeviceDateTime = StructuralObject.SetValidValue(value, "ReturnDeviceDateTime");
                ReportPropertyChanged("ReturnDeviceDateTime");
                OnReturnDeviceDateTimeChanged();
            }
        }
        private Nullable<global::System.DateTime> _ReturnDeviceDateTime;
        partial void OnReturnDeviceDateTimeChanging(Nullable<global::System.DateTime> value);
        partial void OnReturnDeviceDateTimeChanged();
        
        /// <summary>
        /// Nullable bool; null on a new instance and until it is assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> ExtendOrderRequest
        {
            get
            {
                return _ExtendOrderRequest;
            }
            set
            {
                OnExtendOrderRequestChanging(value);
                // No equality test, so reassigning the same value still raises PropertyChanging
                // and PropertyChanged.
                ReportPropertyChanging("ExtendOrderRequest");
                _ExtendOrderRequest = StructuralObject.SetValidValue(value, "ExtendOrderRequest");
                ReportPropertyChanged("ExtendOrderRequest");
                OnExtendOrderRequestChanged();
            }
        }
        private Nullable<global::System.Boolean> _ExtendOrderRequest;
        partial void OnExtendOrderRequestChanging(Nullable<global::System.Boolean> value);
        partial void OnExtendOrderRequestChanged();
        
        /// <summary>
        /// Required long and the last argument of CreateEquipmentOrder; the OrderPrefix navigation
        /// is a separate path to the related row.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 OrderPrefixID
        {
            get
            {
                return _OrderPrefixID;
            }
            set
            {
                OnOrderPrefixIDChanging(value);
                ReportPropertyChanging("OrderPrefixID");
                _OrderPrefixID = StructuralObject.SetValidValue(value, "OrderPrefixID");
                ReportPropertyChanged("OrderPrefixID");
                OnOrderPrefixIDChanged();
            }
        }
        private global::System.Int64 _OrderPrefixID;
        partial void OnOrderPrefixIDChanging(global::System.Int64 value);
        partial void OnOrderPrefixIDChanged();

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep XmlSerializer and SOAP formatting from following related
        /// entities, while DataMember lets DataContractSerializer include them. IsReference=true on
        /// the class writes repeated objects as references, so a cycle such as two orders linked
        /// through EquipmentOrder1 and EquipmentOrder2 does not loop.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_EquipmentOrder_AuthorizedPaymentProfile", "AuthorizedPaymentProfile")]
        public AuthorizedPaymentProfile AuthorizedPaymentProfile
        {
            get
            {
                // Looks up the reference by relationship name and role on each read and returns
                // its Value, which is null when the reference holds no entity; whether it loads on
                // demand depends on the context's lazy-loading setting.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AuthorizedPaymentProfile>("LANVOLIOModel.FK_EquipmentOrder_AuthorizedPaymentProfile", "AuthorizedPaymentProfile").Value;
            }
            // Setting Value links this order to the given profile; assigning null removes the
            // relationship, unlike the Reference setter below, which ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AuthorizedPaymentProfile>("LANVOLIOModel.FK_EquipmentOrder_AuthorizedPaymentProfile", "AuthorizedPaymentProfile").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for Load, IsLoaded and EntityKey; Browsable(false)
        /// hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<AuthorizedPaymentProfile> AuthorizedPaymentProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AuthorizedPaymentProfile>("LANVOLIOModel.FK_EquipmentOrder_AuthorizedPaymentProfile", "AuthorizedPaymentProfile");
            }
            set
            {
                // Null is skipped, so assigning null here never clears the link. A non-null
                // reference goes to InitializeRelatedReference, which ties that reference object
                // to this entity's relationship manager, as happens when an order is deserialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AuthorizedPaymentProfile>("LANVOLIOModel.FK_EquipmentOrder_AuthorizedPaymentProfile", "AuthorizedPaymentProfile", value);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for FK_EquipmentOrder_Company. The related Company object is reached
        /// through the relationship manager, while CompanyID above is a plain number held by its
        /// own setter.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_EquipmentOrder_Company", "Company")]
        public Company Company
        {
            get
            {
                // Returns null when no Company is attached to this end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("LANVOLIOModel.FK_EquipmentOrder_Company", "Company").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("LANVOLIOModel.FK_EquipmentOrder_Company", "Company").Value = value;
            }
        }
        /// <summary>
        /// The EntityReference for the Company end, used to load or inspect the relationship
        /// without reading Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Company> CompanyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("LANVOLIOModel.FK_EquipmentOrder_Company", "Company");
            }
            set
            {
                // As with every Reference setter here, a null assignment is dropped without error.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Company>("LANVOLIOModel.FK_EquipmentOrder_Company", "Company", value);
                }
            }
        }
        
        /// <summary>
        /// This property and EquipmentOrder2 are the two ends of one self-referencing relationship,
        /// FK_EquipmentOrder_EquipmentOrder; this one goes to the role named EquipmentOrder1.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_EquipmentOrder_EquipmentOrder", "EquipmentOrder1")]
        public EquipmentOrder EquipmentOrder1
        {
            get
            {
                // Both ends are single references, so each order relates to at most one other
                // order through this end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_EquipmentOrder", "EquipmentOrder1").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_EquipmentOrder", "EquipmentOrder1").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<EquipmentOrder> EquipmentOrder1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_EquipmentOrder", "EquipmentOrder1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_EquipmentOrder", "EquipmentOrder1", value);
                }
            }
        }
        
        /// <summary>
        /// Goes to the role named EquipmentOrder, not EquipmentOrder2, so code that addresses the
        /// relationship by role name must use that string. Setting A.EquipmentOrder1 to B makes A
        /// appear as B.EquipmentOrder2 once the relationship manager fixes up the other end.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_EquipmentOrder_EquipmentOrder", "EquipmentOrder")]
        public EquipmentOrder EquipmentOrder2
        {
            get
            {
                // The role string here is "EquipmentOrder", which differs from the property name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_EquipmentOrder", "EquipmentOrder").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_EquipmentOrder", "EquipmentOrder").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for the same EquipmentOrder role, so loading through it fills
        /// EquipmentOrder2.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<EquipmentOrder> EquipmentOrder2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_EquipmentOrder", "EquipmentOrder");
            }
            set
            {
                // A non-null value is handed to InitializeRelatedReference with the EquipmentOrder
                // role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_EquipmentOrder", "EquipmentOrder", value);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for FK_EquipmentOrder_Location. It is reached only through the relationship
        /// manager; the Nullable&lt;int&gt; PickupLocationID above is written by its own setter and
        /// not read here.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_EquipmentOrder_Location", "Location")]
        public Location Location
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_EquipmentOrder_Location", "Location").Value;
            }
            // Assigning null here removes the relationship to the location.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_EquipmentOrder_Location", "Location").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for the Location end, hidden from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Location> LocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_EquipmentOrder_Location", "Location");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("LANVOLIOModel.FK_EquipmentOrder_Location", "Location", value);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for FK_EquipmentOrder_OrderPrefix; the required OrderPrefixID number above
        /// is held in its own field.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_EquipmentOrder_OrderPrefix", "OrderPrefix")]
        public OrderPrefix OrderPrefix
        {
            get
            {
                // Null when no OrderPrefix entity is present at this end, even though
                // OrderPrefixID always holds a number.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderPrefix>("LANVOLIOModel.FK_EquipmentOrder_OrderPrefix", "OrderPrefix").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderPrefix>("LANVOLIOModel.FK_EquipmentOrder_OrderPrefix", "OrderPrefix").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for the OrderPrefix end, for explicit loading.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<OrderPrefix> OrderPrefixReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderPrefix>("LANVOLIOModel.FK_EquipmentOrder_OrderPrefix", "OrderPrefix");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OrderPrefix>("LANVOLIOModel.FK_EquipmentOrder_OrderPrefix", "OrderPrefix", value);
                }
            }
        }
        
        /// <summary>
        /// The collection end of FK_EquipmentOrderDetail_EquipmentOrder. The getter returns the
        /// live EntityCollection, so Add and Remove on it change relationships directly, and it is
        /// empty, not null, when no details are loaded.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_EquipmentOrderDetail_EquipmentOrder", "EquipmentOrderDetail")]
        public EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                // A fresh lookup on each read returns the same collection for this relationship,
                // so callers can keep the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_EquipmentOrder", "EquipmentOrderDetail");
            }
            set
            {
                // Null is ignored. A non-null collection goes to InitializeRelatedCollection,
                // which sets that instance as this end, as during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_EquipmentOrder", "EquipmentOrderDetail", value);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for FK_EquipmentOrder_Customer; the CustomerID number above is held by its
        /// own setter.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_EquipmentOrder_Customer", "Customer")]
        public Customer Customer
        {
            get
            {
                // Null when no Customer is present at this end of the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_EquipmentOrder_Customer", "Customer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_EquipmentOrder_Customer", "Customer").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for the Customer end, used to call Load or read EntityKey without going
        /// through Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Customer> CustomerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_EquipmentOrder_Customer", "Customer");
            }
            set
            {
                // A null value is dropped here, so the Customer relationship is cleared only
                // through the Customer property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("LANVOLIOModel.FK_EquipmentOrder_Customer", "Customer", value);
                }
            }
        }

        #endregion
    }
}
