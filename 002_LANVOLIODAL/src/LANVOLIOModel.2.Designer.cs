namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetCustomerOrderItemHistory_Result")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GetCustomerOrderItemHistory_Result : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetCustomerOrderItemHistory_Result object.
        /// </summary>
        /// <param name="isCompanyOrder">Initial value of the IsCompanyOrder property.</param>
        /// <param name="isOnlineOrdered">Initial value of the IsOnlineOrdered property.</param>
        public static GetCustomerOrderItemHistory_Result CreateGetCustomerOrderItemHistory_Result(global::System.Boolean isCompanyOrder, global::System.Boolean isOnlineOrdered)
        {
            GetCustomerOrderItemHistory_Result getCustomerOrderItemHistory_Result = new GetCustomerOrderItemHistory_Result();
            getCustomerOrderItemHistory_Result.IsCompanyOrder = isCompanyOrder;
            getCustomerOrderItemHistory_Result.IsOnlineOrdered = isOnlineOrdered;
            return getCustomerOrderItemHistory_Result;
        }
        #endregion

        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ID;
        partial void OnIDChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> EquipmentOrderID
        {
            get
            {
                return _EquipmentOrderID;
            }
            set
            {
                OnEquipmentOrderIDChanging(value);
                ReportPropertyChanging("EquipmentOrderID");
                _EquipmentOrderID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "EquipmentOrderID");
                ReportPropertyChanged("EquipmentOrderID");
                OnEquipmentOrderIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _EquipmentOrderID;
        partial void OnEquipmentOrderIDChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnEquipmentOrderIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FormatedOrderID
        {
            get
            {
                return _FormatedOrderID;
            }
            set
            {
                OnFormatedOrderIDChanging(value);
                ReportPropertyChanging("FormatedOrderID");
                _FormatedOrderID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "FormatedOrderID");
                ReportPropertyChanged("FormatedOrderID");
                OnFormatedOrderIDChanged();
            }
        }
        private global::System.String _FormatedOrderID;
        partial void OnFormatedOrderIDChanging(global::System.String value);
        partial void OnFormatedOrderIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _DeviceTypeName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                OnOperatorNameChanging(value);
                ReportPropertyChanging("OperatorName");
                _OperatorName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OperatorName");
                ReportPropertyChanged("OperatorName");
                OnOperatorNameChanged();
            }
        }
        private global::System.String _OperatorName;
        partial void OnOperatorNameChanging(global::System.String value);
        partial void OnOperatorNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OperatorOccupantName
        {
            get
            {
                return _OperatorOccupantName;
            }
            set
            {
                OnOperatorOccupantNameChanging(value);
                ReportPropertyChanging("OperatorOccupantName");
                _OperatorOccupantName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OperatorOccupantName");
                ReportPropertyChanged("OperatorOccupantName");
                OnOperatorOccupantNameChanged();
            }
        }
        private global::System.String _OperatorOccupantName;
        partial void OnOperatorOccupantNameChanging(global::System.String value);
        partial void OnOperatorOccupantNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RecepientName
        {
            get
            {
                return _RecepientName;
            }
            set
            {
                OnRecepientNameChanging(value);
                ReportPropertyChanging("RecepientName");
                _RecepientName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "RecepientName");
                ReportPropertyChanged("RecepientName");
                OnRecepientNameChanged();
            }
        }
        private global::System.String _RecepientName;
        partial void OnRecepientNameChanging(global::System.String value);
        partial void OnRecepientNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                OnArrivalDateChanging(value);
                ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
                OnArrivalDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ArrivalDate;
        partial void OnArrivalDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnArrivalDateChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                OnDepartureDateChanging(value);
                ReportPropertyChanging("DepartureDate");
                _DepartureDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
                OnDepartureDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _DepartureDate;
        partial void OnDepartureDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDepartureDateChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _LocationName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _CreatedDate;
        partial void OnCreatedDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnCreatedDateChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsCompanyOrder
        {
            get
            {
                return _IsCompanyOrder;
            }
            set
            {
                OnIsCompanyOrderChanging(value);
                ReportPropertyChanging("IsCompanyOrder");
                _IsCompanyOrder = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsCompanyOrder");
                ReportPropertyChanged("IsCompanyOrder");
                OnIsCompanyOrderChanged();
            }
        }
        private global::System.Boolean _IsCompanyOrder;
        partial void OnIsCompanyOrderChanging(global::System.Boolean value);
        partial void OnIsCompanyOrderChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CardLastFourDigit
        {
            get
            {
                return _CardLastFourDigit;
            }
            set
            {
                OnCardLastFourDigitChanging(value);
                ReportPropertyChanging("CardLastFourDigit");
                _CardLastFourDigit = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CardLastFourDigit");
                ReportPropertyChanged("CardLastFourDigit");
                OnCardLastFourDigitChanged();
            }
        }
        private global::System.String _CardLastFourDigit;
        partial void OnCardLastFourDigitChanging(global::System.String value);
        partial void OnCardLastFourDigitChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CardExpDate
        {
            get
            {
                return _CardExpDate;
            }
            set
            {
                OnCardExpDateChanging(value);
                ReportPropertyChanging("CardExpDate");
                _CardExpDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CardExpDate");
                ReportPropertyChanged("CardExpDate");
                OnCardExpDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _CardExpDate;
        partial void OnCardExpDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnCardExpDateChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CardTypeName
        {
            get
            {
                return _CardTypeName;
            }
            set
            {
                OnCardTypeNameChanging(value);
                ReportPropertyChanging("CardTypeName");
                _CardTypeName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CardTypeName");
                ReportPropertyChanged("CardTypeName");
                OnCardTypeNameChanged();
            }
        }
        private global::System.String _CardTypeName;
        partial void OnCardTypeNameChanging(global::System.String value);
        partial void OnCardTypeNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> PayorStatus
        {
            get
            {
                return _PayorStatus;
            }
            set
            {
                OnPayorStatusChanging(value);
                ReportPropertyChanging("PayorStatus");
                _PayorStatus = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PayorStatus");
                ReportPropertyChanged("PayorStatus");
                OnPayorStatusChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _PayorStatus;
        partial void OnPayorStatusChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnPayorStatusChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> OperatorStatus
        {
            get
            {
                return _OperatorStatus;
            }
            set
            {
                OnOperatorStatusChanging(value);
                ReportPropertyChanging("OperatorStatus");
                _OperatorStatus = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OperatorStatus");
                ReportPropertyChanged("OperatorStatus");
                OnOperatorStatusChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _OperatorStatus;
        partial void OnOperatorStatusChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnOperatorStatusChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ComporId
        {
            get
            {
                return _ComporId;
            }
            set
            {
                OnComporIdChanging(value);
                ReportPropertyChanging("ComporId");
                _ComporId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ComporId");
                ReportPropertyChanged("ComporId");
                OnComporIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ComporId;
        partial void OnComporIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnComporIdChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SlipNumber
        {
            get
            {
                return _SlipNumber;
            }
            set
            {
                OnSlipNumberChanging(value);
                ReportPropertyChanging("SlipNumber");
                _SlipNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SlipNumber");
                ReportPropertyChanged("SlipNumber");
                OnSlipNumberChanged();
            }
        }
        private global::System.String _SlipNumber;
        partial void OnSlipNumberChanging(global::System.String value);
        partial void OnSlipNumberChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> OriginalDepartureDate
        {
            get
            {
                return _OriginalDepartureDate;
            }
            set
            {
                OnOriginalDepartureDateChanging(value);
                ReportPropertyChanging("OriginalDepartureDate");
                _OriginalDepartureDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OriginalDepartureDate");
                ReportPropertyChanged("OriginalDepartureDate");
                OnOriginalDepartureDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _OriginalDepartureDate;
        partial void OnOriginalDepartureDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnOriginalDepartureDateChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsPrimaryOrder
        {
            get
            {
                return _IsPrimaryOrder;
            }
            set
            {
                OnIsPrimaryOrderChanging(value);
                ReportPropertyChanging("IsPrimaryOrder");
                _IsPrimaryOrder = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsPrimaryOrder");
                ReportPropertyChanged("IsPrimaryOrder");
                OnIsPrimaryOrderChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsPrimaryOrder;
        partial void OnIsPrimaryOrderChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsPrimaryOrderChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsDelete
        {
            get
            {
                return _IsDelete;
            }
            set
            {
                OnIsDeleteChanging(value);
                ReportPropertyChanging("IsDelete");
                _IsDelete = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDelete");
                ReportPropertyChanged("IsDelete");
                OnIsDeleteChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsDelete;
        partial void OnIsDeleteChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsDeleteChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsRefundCredit
        {
            get
            {
                return _IsRefundCredit;
            }
            set
            {
                OnIsRefundCreditChanging(value);
                ReportPropertyChanging("IsRefundCredit");
                _IsRefundCredit = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsRefundCredit");
                ReportPropertyChanged("IsRefundCredit");
                OnIsRefundCreditChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsRefundCredit;
        partial void OnIsRefundCreditChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsRefundCreditChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CapturePaymentTransactionDate
        {
            get
            {
                return _CapturePaymentTransactionDate;
            }
            set
            {
                OnCapturePaymentTransactionDateChanging(value);
                ReportPropertyChanging("CapturePaymentTransactionDate");
                _CapturePaymentTransactionDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CapturePaymentTransactionDate");
                ReportPropertyChanged("CapturePaymentTransactionDate");
                OnCapturePaymentTransactionDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _CapturePaymentTransactionDate;
        partial void OnCapturePaymentTransactionDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnCapturePaymentTransactionDateChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsCreditBilled
        {
            get
            {
                return _IsCreditBilled;
            }
            set
            {
                OnIsCreditBilledChanging(value);
                ReportPropertyChanging("IsCreditBilled");
                _IsCreditBilled = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsCreditBilled");
                ReportPropertyChanged("IsCreditBilled");
                OnIsCreditBilledChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsCreditBilled;
        partial void OnIsCreditBilledChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsCreditBilledChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> CreditTotal
        {
            get
            {
                return _CreditTotal;
            }
            set
            {
                OnCreditTotalChanging(value);
                ReportPropertyChanging("CreditTotal");
                _CreditTotal = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreditTotal");
                ReportPropertyChanged("CreditTotal");
                OnCreditTotalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _CreditTotal;
        partial void OnCreditTotalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnCreditTotalChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RequestPortal
        {
            get
            {
                return _RequestPortal;
            }
            set
            {
                OnRequestPortalChanging(value);
                ReportPropertyChanging("RequestPortal");
                _RequestPortal = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "RequestPortal");
                ReportPropertyChanged("RequestPortal");
                OnRequestPortalChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _RequestPortal;
        partial void OnRequestPortalChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRequestPortalChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> PrimaryOrderId
        {
            get
            {
                return _PrimaryOrderId;
            }
            set
            {
                OnPrimaryOrderIdChanging(value);
                ReportPropertyChanging("PrimaryOrderId");
                _PrimaryOrderId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PrimaryOrderId");
                ReportPropertyChanged("PrimaryOrderId");
                OnPrimaryOrderIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _PrimaryOrderId;
        partial void OnPrimaryOrderIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnPrimaryOrderIdChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsRefundCash
        {
            get
            {
                return _IsRefundCash;
            }
            set
            {
                OnIsRefundCashChanging(value);
                ReportPropertyChanging("IsRefundCash");
                _IsRefundCash = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsRefundCash");
                ReportPropertyChanged("IsRefundCash");
                OnIsRefundCashChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsRefundCash;
        partial void OnIsRefundCashChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsRefundCashChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> CashTotal
        {
            get
            {
                return _CashTotal;
            }
            set
            {
                OnCashTotalChanging(value);
                ReportPropertyChanging("CashTotal");
                _CashTotal = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CashTotal");
                ReportPropertyChanged("CashTotal");
                OnCashTotalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _CashTotal;
        partial void OnCashTotalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnCashTotalChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsPOCharged
        {
            get
            {
                return _IsPOCharged;
            }
            set
            {
                OnIsPOChargedChanging(value);
                ReportPropertyChanging("IsPOCharged");
                _IsPOCharged = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsPOCharged");
                ReportPropertyChanged("IsPOCharged");
                OnIsPOChargedChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsPOCharged;
        partial void OnIsPOChargedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsPOChargedChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsDeclined
        {
            get
            {
                return _IsDeclined;
            }
            set
            {
                OnIsDeclinedChanging(value);
                ReportPropertyChanging("IsDeclined");
                _IsDeclined = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDeclined");
                ReportPropertyChanged("IsDeclined");
                OnIsDeclinedChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsDeclined;
        partial void OnIsDeclinedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsDeclinedChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsReturned
        {
            get
            {
                return _IsReturned;
            }
            set
            {
                OnIsReturnedChanging(value);
                ReportPropertyChanging("IsReturned");
                _IsReturned = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsReturned");
                ReportPropertyChanged("IsReturned");
                OnIsReturnedChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsReturned;
        partial void OnIsReturnedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsReturnedChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsReturnImageUploaded
        {
            get
            {
                return _IsReturnImageUploaded;
            }
            set
            {
                OnIsReturnImageUploadedChanging(value);
                ReportPropertyChanging("IsReturnImageUploaded");
                _IsReturnImageUploaded = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsReturnImageUploaded");
                ReportPropertyChanged("IsReturnImageUploaded");
                OnIsReturnImageUploadedChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsReturnImageUploaded;
        partial void OnIsReturnImageUploadedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsReturnImageUploadedChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> EAID
        {
            get
            {
                return _EAID;
            }
            set
            {
                OnEAIDChanging(value);
                ReportPropertyChanging("EAID");
                _EAID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "EAID");
                ReportPropertyChanged("EAID");
                OnEAIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _EAID;
        partial void OnEAIDChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnEAIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _IsOnlineOrdered = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsOnlineOrdered");
                ReportPropertyChanged("IsOnlineOrdered");
                OnIsOnlineOrderedChanged();
            }
        }
        private global::System.Boolean _IsOnlineOrdered;
        partial void OnIsOnlineOrderedChanging(global::System.Boolean value);
        partial void OnIsOnlineOrderedChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetCustomerPickupLocationByDestination")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GetCustomerPickupLocationByDestination : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetCustomerPickupLocationByDestination object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="customerPickupLocationName">Initial value of the CustomerPickupLocationName property.</param>
        public static GetCustomerPickupLocationByDestination CreateGetCustomerPickupLocationByDestination(global::System.Int64 id, global::System.String customerPickupLocationName)
        {
            GetCustomerPickupLocationByDestination getCustomerPickupLocationByDestination = new GetCustomerPickupLocationByDestination();
            getCustomerPickupLocationByDestination.ID = id;
            getCustomerPickupLocationByDestination.CustomerPickupLocationName = customerPickupLocationName;
            return getCustomerPickupLocationByDestination;
        }
        #endregion

        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomerPickupLocationName
        {
            get
            {
                return _CustomerPickupLocationName;
            }
            set
            {
                OnCustomerPickupLocationNameChanging(value);
                ReportPropertyChanging("CustomerPickupLocationName");
                _CustomerPickupLocationName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "CustomerPickupLocationName");
                ReportPropertyChanged("CustomerPickupLocationName");
                OnCustomerPickupLocationNameChanged();
            }
        }
        private global::System.String _CustomerPickupLocationName;
        partial void OnCustomerPickupLocationNameChanging(global::System.String value);
        partial void OnCustomerPickupLocationNameChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetCustomerPickupLocationByDestination_Result")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GetCustomerPickupLocationByDestination_Result : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetCustomerPickupLocationByDestination_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="customerPickupLocationName">Initial value of the CustomerPickupLocationName property.</param>
        public static GetCustomerPickupLocationByDestination_Result CreateGetCustomerPickupLocationByDestination_Result(global::System.Int64 id, global::System.String customerPickupLocationName)
        {
            GetCustomerPickupLocationByDestination_Result getCustomerPickupLocationByDestination_Result = new GetCustomerPickupLocationByDestination_Result();
            getCustomerPickupLocationByDestination_Result.ID = id;
            getCustomerPickupLocationByDestination_Result.CustomerPickupLocationName = customerPickupLocationName;
            return getCustomerPickupLocationByDestination_Result;
        }
        #endregion

        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomerPickupLocationName
        {
            get
            {
                return _CustomerPickupLocationName;
            }
            set
            {
                OnCustomerPickupLocationNameChanging(value);
                ReportPropertyChanging("CustomerPickupLocationName");
                _CustomerPickupLocationName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "CustomerPickupLocationName");
                ReportPropertyChanged("CustomerPickupLocationName");
                OnCustomerPickupLocationNameChanged();
            }
        }
        private global::System.String _CustomerPickupLocationName;
        partial void OnCustomerPickupLocationNameChanging(global::System.String value);
        partial void OnCustomerPickupLocationNameChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetCustomerPickupLocationDetail_Result")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GetCustomerPickupLocationDetail_Result : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetCustomerPickupLocationDetail_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static GetCustomerPickupLocationDetail_Result CreateGetCustomerPickupLocationDetail_Result(global::System.Int32 id)
        {
            GetCustomerPickupLocationDetail_Result getCustomerPickupLocationDetail_Result = new GetCustomerPickupLocationDetail_Result();
            getCustomerPickupLocationDetail_Result.ID = id;
            return getCustomerPickupLocationDetail_Result;
        }
        #endregion

        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomerPickupLocationName
        {
            get
            {
                return _CustomerPickupLocationName;
            }
            set
            {
                OnCustomerPickupLocationNameChanging(value);
                ReportPropertyChanging("CustomerPickupLocationName");
                _CustomerPickupLocationName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CustomerPickupLocationName");
                ReportPropertyChanged("CustomerPickupLocationName");
                OnCustomerPickupLocationNameChanged();
            }
        }
        private global::System.String _CustomerPickupLocationName;
        partial void OnCustomerPickupLocationNameChanging(global::System.String value);
        partial void OnCustomerPickupLocationNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        #endregion

    }

    #endregion

}
