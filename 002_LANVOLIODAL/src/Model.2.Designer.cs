using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="PayorBilling")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class PayorBilling : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PayorBilling object.
        /// </summary>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="cashTotal">Initial value of the CashTotal property.</param>
        /// <param name="isCashBilled">Initial value of the IsCashBilled property.</param>
        /// <param name="creditTotal">Initial value of the CreditTotal property.</param>
        /// <param name="refundCash">Initial value of the RefundCash property.</param>
        /// <param name="isRefundCash">Initial value of the IsRefundCash property.</param>
        /// <param name="isCreditBilled">Initial value of the IsCreditBilled property.</param>
        /// <param name="refundCredit">Initial value of the RefundCredit property.</param>
        /// <param name="isRefundCredit">Initial value of the IsRefundCredit property.</param>
        /// <param name="isComapnyOrder">Initial value of the IsComapnyOrder property.</param>
        /// <param name="isPoCharged">Initial value of the IsPoCharged property.</param>
        /// <param name="isOnlineOrdered">Initial value of the IsOnlineOrdered property.</param>
        public static PayorBilling CreatePayorBilling(global::System.Int64 orderID, global::System.Decimal cashTotal, global::System.Boolean isCashBilled, global::System.Decimal creditTotal, global::System.Decimal refundCash, global::System.Boolean isRefundCash, global::System.Boolean isCreditBilled, global::System.Decimal refundCredit, global::System.Boolean isRefundCredit, global::System.Boolean isComapnyOrder, global::System.Boolean isPoCharged, global::System.Boolean isOnlineOrdered)
        {
            PayorBilling payorBilling = new PayorBilling();
            payorBilling.OrderID = orderID;
            payorBilling.CashTotal = cashTotal;
            payorBilling.IsCashBilled = isCashBilled;
            payorBilling.CreditTotal = creditTotal;
            payorBilling.RefundCash = refundCash;
            payorBilling.IsRefundCash = isRefundCash;
            payorBilling.IsCreditBilled = isCreditBilled;
            payorBilling.RefundCredit = refundCredit;
            payorBilling.IsRefundCredit = isRefundCredit;
            payorBilling.IsComapnyOrder = isComapnyOrder;
            payorBilling.IsPoCharged = isPoCharged;
            payorBilling.IsOnlineOrdered = isOnlineOrdered;
            return payorBilling;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                OnOrderIDChanging(value);
                ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
                OnOrderIDChanged();
            }
        }
        private global::System.Int64 _OrderID;
        partial void OnOrderIDChanging(global::System.Int64 value);
        partial void OnOrderIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PayorOrAccountName
        {
            get
            {
                return _PayorOrAccountName;
            }
            set
            {
                OnPayorOrAccountNameChanging(value);
                ReportPropertyChanging("PayorOrAccountName");
                _PayorOrAccountName = StructuralObject.SetValidValue(value, true, "PayorOrAccountName");
                ReportPropertyChanged("PayorOrAccountName");
                OnPayorOrAccountNameChanged();
            }
        }
        private global::System.String _PayorOrAccountName;
        partial void OnPayorOrAccountNameChanging(global::System.String value);
        partial void OnPayorOrAccountNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperatorsName
        {
            get
            {
                return _OperatorsName;
            }
            set
            {
                OnOperatorsNameChanging(value);
                ReportPropertyChanging("OperatorsName");
                _OperatorsName = StructuralObject.SetValidValue(value, true, "OperatorsName");
                ReportPropertyChanged("OperatorsName");
                OnOperatorsNameChanged();
            }
        }
        private global::System.String _OperatorsName;
        partial void OnOperatorsNameChanging(global::System.String value);
        partial void OnOperatorsNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _CashTotal = StructuralObject.SetValidValue(value, "CashTotal");
                ReportPropertyChanged("CashTotal");
                OnCashTotalChanged();
            }
        }
        private global::System.Decimal _CashTotal;
        partial void OnCashTotalChanging(global::System.Decimal value);
        partial void OnCashTotalChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal RefundCash
        {
            get
            {
                return _RefundCash;
            }
            set
            {
                OnRefundCashChanging(value);
                ReportPropertyChanging("RefundCash");
                _RefundCash = StructuralObject.SetValidValue(value, "RefundCash");
                ReportPropertyChanged("RefundCash");
                OnRefundCashChanged();
            }
        }
        private global::System.Decimal _RefundCash;
        partial void OnRefundCashChanging(global::System.Decimal value);
        partial void OnRefundCashChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal RefundCredit
        {
            get
            {
                return _RefundCredit;
            }
            set
            {
                OnRefundCreditChanging(value);
                ReportPropertyChanging("RefundCredit");
                _RefundCredit = StructuralObject.SetValidValue(value, "RefundCredit");
                ReportPropertyChanged("RefundCredit");
                OnRefundCreditChanged();
            }
        }
        private global::System.Decimal _RefundCredit;
        partial void OnRefundCreditChanging(global::System.Decimal value);
        partial void OnRefundCreditChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsComapnyOrder
        {
            get
            {
                return _IsComapnyOrder;
            }
            set
            {
                OnIsComapnyOrderChanging(value);
                ReportPropertyChanging("IsComapnyOrder");
                _IsComapnyOrder = StructuralObject.SetValidValue(value, "IsComapnyOrder");
                ReportPropertyChanged("IsComapnyOrder");
                OnIsComapnyOrderChanged();
            }
        }
        private global::System.Boolean _IsComapnyOrder;
        partial void OnIsComapnyOrderChanging(global::System.Boolean value);
        partial void OnIsComapnyOrderChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsPoCharged
        {
            get
            {
                return _IsPoCharged;
            }
            set
            {
                OnIsPoChargedChanging(value);
                ReportPropertyChanging("IsPoCharged");
                _IsPoCharged = StructuralObject.SetValidValue(value, "IsPoCharged");
                ReportPropertyChanged("IsPoCharged");
                OnIsPoChargedChanged();
            }
        }
        private global::System.Boolean _IsPoCharged;
        partial void OnIsPoChargedChanging(global::System.Boolean value);
        partial void OnIsPoChargedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsOnlineOrdered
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
        private global::System.Boolean _IsOnlineOrdered;
        partial void OnIsOnlineOrderedChanging(global::System.Boolean value);
        partial void OnIsOnlineOrderedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="PickupInstructionDetail")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class PickupInstructionDetail : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PickupInstructionDetail object.
        /// </summary>
        /// <param name="iD">Initial value of the ID property.</param>
        /// <param name="locationID">Initial value of the LocationID property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        public static PickupInstructionDetail CreatePickupInstructionDetail(global::System.Int32 iD, global::System.Int32 locationID, global::System.Int32 deviceTypeID)
        {
            PickupInstructionDetail pickupInstructionDetail = new PickupInstructionDetail();
            pickupInstructionDetail.ID = iD;
            pickupInstructionDetail.LocationID = locationID;
            pickupInstructionDetail.DeviceTypeID = deviceTypeID;
            return pickupInstructionDetail;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                OnLocationIDChanging(value);
                ReportPropertyChanging("LocationID");
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                ReportPropertyChanged("LocationID");
                OnLocationIDChanged();
            }
        }
        private global::System.Int32 _LocationID;
        partial void OnLocationIDChanging(global::System.Int32 value);
        partial void OnLocationIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        private global::System.Int32 _DeviceTypeID;
        partial void OnDeviceTypeIDChanging(global::System.Int32 value);
        partial void OnDeviceTypeIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                OnLocationNameChanging(value);
                ReportPropertyChanging("LocationName");
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DeviceTypeName
        {
            get
            {
                return _DeviceTypeName;
            }
            set
            {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                _DeviceTypeName = StructuralObject.SetValidValue(value, true, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PickupInstructionContent
        {
            get
            {
                return _PickupInstructionContent;
            }
            set
            {
                OnPickupInstructionContentChanging(value);
                ReportPropertyChanging("PickupInstructionContent");
                _PickupInstructionContent = StructuralObject.SetValidValue(value, true, "PickupInstructionContent");
                ReportPropertyChanged("PickupInstructionContent");
                OnPickupInstructionContentChanged();
            }
        }
        private global::System.String _PickupInstructionContent;
        partial void OnPickupInstructionContentChanging(global::System.String value);
        partial void OnPickupInstructionContentChanged();
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="PromotionDetail")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class PromotionDetail : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PromotionDetail object.
        /// </summary>
        /// <param name="iD">Initial value of the ID property.</param>
        /// <param name="promotionType">Initial value of the PromotionType property.</param>
        /// <param name="promotionFigure">Initial value of the PromotionFigure property.</param>
        /// <param name="enable">Initial value of the Enable property.</param>
        public static PromotionDetail CreatePromotionDetail(global::System.Int32 iD, global::System.Boolean promotionType, global::System.Int32 promotionFigure, global::System.Int32 enable)
        {
            PromotionDetail promotionDetail = new PromotionDetail();
            promotionDetail.ID = iD;
            promotionDetail.PromotionType = promotionType;
            promotionDetail.PromotionFigure = promotionFigure;
            promotionDetail.Enable = enable;
            return promotionDetail;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PromotionName
        {
            get
            {
                return _PromotionName;
            }
            set
            {
                OnPromotionNameChanging(value);
                ReportPropertyChanging("PromotionName");
                _PromotionName = StructuralObject.SetValidValue(value, true, "PromotionName");
                ReportPropertyChanged("PromotionName");
                OnPromotionNameChanged();
            }
        }
        private global::System.String _PromotionName;
        partial void OnPromotionNameChanging(global::System.String value);
        partial void OnPromotionNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PromotionCode
        {
            get
            {
                return _PromotionCode;
            }
            set
            {
                OnPromotionCodeChanging(value);
                ReportPropertyChanging("PromotionCode");
                _PromotionCode = StructuralObject.SetValidValue(value, true, "PromotionCode");
                ReportPropertyChanged("PromotionCode");
                OnPromotionCodeChanged();
            }
        }
        private global::System.String _PromotionCode;
        partial void OnPromotionCodeChanging(global::System.String value);
        partial void OnPromotionCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean PromotionType
        {
            get
            {
                return _PromotionType;
            }
            set
            {
                OnPromotionTypeChanging(value);
                ReportPropertyChanging("PromotionType");
                _PromotionType = StructuralObject.SetValidValue(value, "PromotionType");
                ReportPropertyChanged("PromotionType");
                OnPromotionTypeChanged();
            }
        }
        private global::System.Boolean _PromotionType;
        partial void OnPromotionTypeChanging(global::System.Boolean value);
        partial void OnPromotionTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PromotionFigure
        {
            get
            {
                return _PromotionFigure;
            }
            set
            {
                OnPromotionFigureChanging(value);
                ReportPropertyChanging("PromotionFigure");
                _PromotionFigure = StructuralObject.SetValidValue(value, "PromotionFigure");
                ReportPropertyChanged("PromotionFigure");
                OnPromotionFigureChanged();
            }
        }
        private global::System.Int32 _PromotionFigure;
        partial void OnPromotionFigureChanging(global::System.Int32 value);
        partial void OnPromotionFigureChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Enable
        {
            get
            {
                return _Enable;
            }
            set
            {
                OnEnableChanging(value);
                ReportPropertyChanging("Enable");
                _Enable = StructuralObject.SetValidValue(value, "Enable");
                ReportPropertyChanged("Enable");
                OnEnableChanged();
            }
        }
        private global::System.Int32 _Enable;
        partial void OnEnableChanging(global::System.Int32 value);
        partial void OnEnableChanged();
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="RealTimeAvailableInventory_Result")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class RealTimeAvailableInventory_Result : ComplexObject
    {
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ParentLocationID
        {
            get
            {
                return _ParentLocationID;
            }
            set
            {
                OnParentLocationIDChanging(value);
                ReportPropertyChanging("ParentLocationID");
                _ParentLocationID = StructuralObject.SetValidValue(value, "ParentLocationID");
                ReportPropertyChanged("ParentLocationID");
                OnParentLocationIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ParentLocationID;
        partial void OnParentLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnParentLocationIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ParentLocationName
        {
            get
            {
                return _ParentLocationName;
            }
            set
            {
                OnParentLocationNameChanging(value);
                ReportPropertyChanging("ParentLocationName");
                _ParentLocationName = StructuralObject.SetValidValue(value, true, "ParentLocationName");
                ReportPropertyChanged("ParentLocationName");
                OnParentLocationNameChanged();
            }
        }
        private global::System.String _ParentLocationName;
        partial void OnParentLocationNameChanging(global::System.String value);
        partial void OnParentLocationNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TotalEquipment
        {
            get
            {
                return _TotalEquipment;
            }
            set
            {
                OnTotalEquipmentChanging(value);
                ReportPropertyChanging("TotalEquipment");
                _TotalEquipment = StructuralObject.SetValidValue(value, "TotalEquipment");
                ReportPropertyChanged("TotalEquipment");
                OnTotalEquipmentChanged();
            }
        }
        private Nullable<global::System.Int32> _TotalEquipment;
        partial void OnTotalEquipmentChanging(Nullable<global::System.Int32> value);
        partial void OnTotalEquipmentChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Rented
        {
            get
            {
                return _Rented;
            }
            set
            {
                OnRentedChanging(value);
                ReportPropertyChanging("Rented");
                _Rented = StructuralObject.SetValidValue(value, "Rented");
                ReportPropertyChanged("Rented");
                OnRentedChanged();
            }
        }
        private Nullable<global::System.Int32> _Rented;
        partial void OnRentedChanging(Nullable<global::System.Int32> value);
        partial void OnRentedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Reserved
        {
            get
            {
                return _Reserved;
            }
            set
            {
                OnReservedChanging(value);
                ReportPropertyChanging("Reserved");
                _Reserved = StructuralObject.SetValidValue(value, "Reserved");
                ReportPropertyChanged("Reserved");
                OnReservedChanged();
            }
        }
        private Nullable<global::System.Int32> _Reserved;
        partial void OnReservedChanging(Nullable<global::System.Int32> value);
        partial void OnReservedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> InActive
        {
            get
            {
                return _InActive;
            }
            set
            {
                OnInActiveChanging(value);
                ReportPropertyChanging("InActive");
                _InActive = StructuralObject.SetValidValue(value, "InActive");
                ReportPropertyChanged("InActive");
                OnInActiveChanged();
            }
        }
        private Nullable<global::System.Int32> _InActive;
        partial void OnInActiveChanging(Nullable<global::System.Int32> value);
        partial void OnInActiveChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Available
        {
            get
            {
                return _Available;
            }
            set
            {
                OnAvailableChanging(value);
                ReportPropertyChanging("Available");
                _Available = StructuralObject.SetValidValue(value, "Available");
                ReportPropertyChanged("Available");
                OnAvailableChanged();
            }
        }
        private Nullable<global::System.Int32> _Available;
        partial void OnAvailableChanging(Nullable<global::System.Int32> value);
        partial void OnAvailableChanged();
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="RealTimeAvailableInventoryDetail_backup_Result")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class RealTimeAvailableInventoryDetail_backup_Result : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new RealTimeAvailableInventoryDetail_backup_Result object.
        /// </summary>
        /// <param name="isCompanyOrder">Initial value of the IsCompanyOrder property.</param>
        /// <param name="rentalLocation">Initial value of the RentalLocation property.</param>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="arrivalDate">Initial value of the ArrivalDate property.</param>
        /// <param name="departureDate">Initial value of the DepartureDate property.</param>
        public static RealTimeAvailableInventoryDetail_backup_Result CreateRealTimeAvailableInventoryDetail_backup_Result(global::System.String isCompanyOrder, global::System.String rentalLocation, global::System.String orderID, global::System.String arrivalDate, global::System.String departureDate)
        {
            RealTimeAvailableInventoryDetail_backup_Result realTimeAvailableInventoryDetail_backup_Result = new RealTimeAvailableInventoryDetail_backup_Result();
            realTimeAvailableInventoryDetail_backup_Result.IsCompanyOrder = isCompanyOrder;
            realTimeAvailableInventoryDetail_backup_Result.RentalLocation = rentalLocation;
            realTimeAvailableInventoryDetail_backup_Result.OrderID = orderID;
            realTimeAvailableInventoryDetail_backup_Result.ArrivalDate = arrivalDate;
            realTimeAvailableInventoryDetail_backup_Result.DepartureDate = departureDate;
            return realTimeAvailableInventoryDetail_backup_Result;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String StyleName
        {
            get
            {
                return _StyleName;
            }
            set
            {
                OnStyleNameChanging(value);
                ReportPropertyChanging("StyleName");
                _StyleName = StructuralObject.SetValidValue(value, true, "StyleName");
                ReportPropertyChanged("StyleName");
                OnStyleNameChanged();
            }
        }
        private global::System.String _StyleName;
        partial void OnStyleNameChanging(global::System.String value);
        partial void OnStyleNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EMVID
        {
            get
            {
                return _EMVID;
            }
            set
            {
                OnEMVIDChanging(value);
                ReportPropertyChanging("EMVID");
                _EMVID = StructuralObject.SetValidValue(value, true, "EMVID");
                ReportPropertyChanged("EMVID");
                OnEMVIDChanged();
            }
        }
        private global::System.String _EMVID;
        partial void OnEMVIDChanging(global::System.String value);
        partial void OnEMVIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IsCompanyOrder
        {
            get
            {
                return _IsCompanyOrder;
            }
            set
            {
                OnIsCompanyOrderChanging(value);
                ReportPropertyChanging("IsCompanyOrder");
                _IsCompanyOrder = StructuralObject.SetValidValue(value, false, "IsCompanyOrder");
                ReportPropertyChanged("IsCompanyOrder");
                OnIsCompanyOrderChanged();
            }
        }
        private global::System.String _IsCompanyOrder;
        partial void OnIsCompanyOrderChanging(global::System.String value);
        partial void OnIsCompanyOrderChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String RentalLocation
        {
            get
            {
                return _RentalLocation;
            }
            set
            {
                OnRentalLocationChanging(value);
                ReportPropertyChanging("RentalLocation");
                _RentalLocation = StructuralObject.SetValidValue(value, false, "RentalLocation");
                ReportPropertyChanged("RentalLocation");
                OnRentalLocationChanged();
            }
        }
        private global::System.String _RentalLocation;
        partial void OnRentalLocationChanging(global::System.String value);
        partial void OnRentalLocationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                OnOrderIDChanging(value);
                ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value, false, "OrderID");
                ReportPropertyChanged("OrderID");
                OnOrderIDChanged();
            }
        }
        private global::System.String _OrderID;
        partial void OnOrderIDChanging(global::System.String value);
        partial void OnOrderIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                OnArrivalDateChanging(value);
                ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = StructuralObject.SetValidValue(value, false, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
                OnArrivalDateChanged();
            }
        }
        private global::System.String _ArrivalDate;
        partial void OnArrivalDateChanging(global::System.String value);
        partial void OnArrivalDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                OnDepartureDateChanging(value);
                ReportPropertyChanging("DepartureDate");
                _DepartureDate = StructuralObject.SetValidValue(value, false, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
                OnDepartureDateChanged();
            }
        }
        private global::System.String _DepartureDate;
        partial void OnDepartureDateChanging(global::System.String value);
        partial void OnDepartureDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, true, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.String _Status;
        partial void OnStatusChanging(global::System.String value);
        partial void OnStatusChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipType
        {
            get
            {
                return _EquipType;
            }
            set
            {
                OnEquipTypeChanging(value);
                ReportPropertyChanging("EquipType");
                _EquipType = StructuralObject.SetValidValue(value, true, "EquipType");
                ReportPropertyChanged("EquipType");
                OnEquipTypeChanged();
            }
        }
        private global::System.String _EquipType;
        partial void OnEquipTypeChanging(global::System.String value);
        partial void OnEquipTypeChanged();
        #endregion
    
    }

    #endregion
    
}
