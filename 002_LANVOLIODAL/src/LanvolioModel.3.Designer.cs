namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetPayorBillingData_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class GetPayorBillingData_Result : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new GetPayorBillingData_Result object.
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
        public static GetPayorBillingData_Result CreateGetPayorBillingData_Result(global::System.Int64 orderID, global::System.Decimal cashTotal, global::System.Boolean isCashBilled, global::System.Decimal creditTotal, global::System.Decimal refundCash, global::System.Boolean isRefundCash, global::System.Boolean isCreditBilled, global::System.Decimal refundCredit, global::System.Boolean isRefundCredit, global::System.Boolean isComapnyOrder, global::System.Boolean isPoCharged, global::System.Boolean isOnlineOrdered)
        {
            GetPayorBillingData_Result getPayorBillingData_Result = new GetPayorBillingData_Result();
            getPayorBillingData_Result.OrderID = orderID;
            getPayorBillingData_Result.CashTotal = cashTotal;
            getPayorBillingData_Result.IsCashBilled = isCashBilled;
            getPayorBillingData_Result.CreditTotal = creditTotal;
            getPayorBillingData_Result.RefundCash = refundCash;
            getPayorBillingData_Result.IsRefundCash = isRefundCash;
            getPayorBillingData_Result.IsCreditBilled = isCreditBilled;
            getPayorBillingData_Result.RefundCredit = refundCredit;
            getPayorBillingData_Result.IsRefundCredit = isRefundCredit;
            getPayorBillingData_Result.IsComapnyOrder = isComapnyOrder;
            getPayorBillingData_Result.IsPoCharged = isPoCharged;
            getPayorBillingData_Result.IsOnlineOrdered = isOnlineOrdered;
            return getPayorBillingData_Result;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RowNumber
        {
            get
            {
                return _RowNumber;
            }
            set
            {
                OnRowNumberChanging(value);
                ReportPropertyChanging("RowNumber");
                _RowNumber = StructuralObject.SetValidValue(value, "RowNumber");
                ReportPropertyChanged("RowNumber");
                OnRowNumberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _RowNumber;
        partial void OnRowNumberChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRowNumberChanged();
        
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
                _FormatedOrderID = StructuralObject.SetValidValue(value, true, "FormatedOrderID");
                ReportPropertyChanged("FormatedOrderID");
                OnFormatedOrderIDChanged();
            }
        }
        private global::System.String _FormatedOrderID;
        partial void OnFormatedOrderIDChanging(global::System.String value);
        partial void OnFormatedOrderIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PayorName
        {
            get
            {
                return _PayorName;
            }
            set
            {
                OnPayorNameChanging(value);
                ReportPropertyChanging("PayorName");
                _PayorName = StructuralObject.SetValidValue(value, true, "PayorName");
                ReportPropertyChanged("PayorName");
                OnPayorNameChanged();
            }
        }
        private global::System.String _PayorName;
        partial void OnPayorNameChanging(global::System.String value);
        partial void OnPayorNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AccountName
        {
            get
            {
                return _AccountName;
            }
            set
            {
                OnAccountNameChanging(value);
                ReportPropertyChanging("AccountName");
                _AccountName = StructuralObject.SetValidValue(value, true, "AccountName");
                ReportPropertyChanged("AccountName");
                OnAccountNameChanged();
            }
        }
        private global::System.String _AccountName;
        partial void OnAccountNameChanging(global::System.String value);
        partial void OnAccountNameChanged();
        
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
        public global::System.String OccupantName
        {
            get
            {
                return _OccupantName;
            }
            set
            {
                OnOccupantNameChanging(value);
                ReportPropertyChanging("OccupantName");
                _OccupantName = StructuralObject.SetValidValue(value, true, "OccupantName");
                ReportPropertyChanged("OccupantName");
                OnOccupantNameChanged();
            }
        }
        private global::System.String _OccupantName;
        partial void OnOccupantNameChanging(global::System.String value);
        partial void OnOccupantNameChanged();
        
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
                _IsDeclined = StructuralObject.SetValidValue(value, "IsDeclined");
                ReportPropertyChanged("IsDeclined");
                OnIsDeclinedChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsDeclined;
        partial void OnIsDeclinedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsDeclinedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _CapturePaymentTransactionDate = StructuralObject.SetValidValue(value, "CapturePaymentTransactionDate");
                ReportPropertyChanged("CapturePaymentTransactionDate");
                OnCapturePaymentTransactionDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CapturePaymentTransactionDate;
        partial void OnCapturePaymentTransactionDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnCapturePaymentTransactionDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _PrimaryOrderId = StructuralObject.SetValidValue(value, "PrimaryOrderId");
                ReportPropertyChanged("PrimaryOrderId");
                OnPrimaryOrderIdChanged();
            }
        }
        private Nullable<global::System.Int64> _PrimaryOrderId;
        partial void OnPrimaryOrderIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnPrimaryOrderIdChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetOrderNotificationData_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class GetOrderNotificationData_Result : ComplexObject
    {
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> OrderID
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
        private global::System.Nullable<global::System.Int64> _OrderID;
        partial void OnOrderIDChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnOrderIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IsPrimaryOrder = StructuralObject.SetValidValue(value, "IsPrimaryOrder");
                ReportPropertyChanged("IsPrimaryOrder");
                OnIsPrimaryOrderChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsPrimaryOrder;
        partial void OnIsPrimaryOrderChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsPrimaryOrderChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
                OnArrivalDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ArrivalDate;
        partial void OnArrivalDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnArrivalDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
                OnDepartureDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _DepartureDate;
        partial void OnDepartureDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDepartureDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                OnCustomerNameChanging(value);
                ReportPropertyChanging("CustomerName");
                _CustomerName = StructuralObject.SetValidValue(value, true, "CustomerName");
                ReportPropertyChanged("CustomerName");
                OnCustomerNameChanged();
            }
        }
        private global::System.String _CustomerName;
        partial void OnCustomerNameChanging(global::System.String value);
        partial void OnCustomerNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsCompanyOrder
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
        private global::System.Nullable<global::System.Boolean> _IsCompanyOrder;
        partial void OnIsCompanyOrderChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsCompanyOrderChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsOnlineOrdered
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
        private global::System.Nullable<global::System.Boolean> _IsOnlineOrdered;
        partial void OnIsOnlineOrderedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsOnlineOrderedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomerCellNumber
        {
            get
            {
                return _CustomerCellNumber;
            }
            set
            {
                OnCustomerCellNumberChanging(value);
                ReportPropertyChanging("CustomerCellNumber");
                _CustomerCellNumber = StructuralObject.SetValidValue(value, true, "CustomerCellNumber");
                ReportPropertyChanged("CustomerCellNumber");
                OnCustomerCellNumberChanged();
            }
        }
        private global::System.String _CustomerCellNumber;
        partial void OnCustomerCellNumberChanging(global::System.String value);
        partial void OnCustomerCellNumberChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> PayorId
        {
            get
            {
                return _PayorId;
            }
            set
            {
                OnPayorIdChanging(value);
                ReportPropertyChanging("PayorId");
                _PayorId = StructuralObject.SetValidValue(value, "PayorId");
                ReportPropertyChanged("PayorId");
                OnPayorIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _PayorId;
        partial void OnPayorIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnPayorIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> OperatorId
        {
            get
            {
                return _OperatorId;
            }
            set
            {
                OnOperatorIdChanging(value);
                ReportPropertyChanging("OperatorId");
                _OperatorId = StructuralObject.SetValidValue(value, "OperatorId");
                ReportPropertyChanged("OperatorId");
                OnOperatorIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _OperatorId;
        partial void OnOperatorIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnOperatorIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperatorCellNumber
        {
            get
            {
                return _OperatorCellNumber;
            }
            set
            {
                OnOperatorCellNumberChanging(value);
                ReportPropertyChanging("OperatorCellNumber");
                _OperatorCellNumber = StructuralObject.SetValidValue(value, true, "OperatorCellNumber");
                ReportPropertyChanged("OperatorCellNumber");
                OnOperatorCellNumberChanged();
            }
        }
        private global::System.String _OperatorCellNumber;
        partial void OnOperatorCellNumberChanging(global::System.String value);
        partial void OnOperatorCellNumberChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PayorEmail
        {
            get
            {
                return _PayorEmail;
            }
            set
            {
                OnPayorEmailChanging(value);
                ReportPropertyChanging("PayorEmail");
                _PayorEmail = StructuralObject.SetValidValue(value, true, "PayorEmail");
                ReportPropertyChanged("PayorEmail");
                OnPayorEmailChanged();
            }
        }
        private global::System.String _PayorEmail;
        partial void OnPayorEmailChanging(global::System.String value);
        partial void OnPayorEmailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperatorEmail
        {
            get
            {
                return _OperatorEmail;
            }
            set
            {
                OnOperatorEmailChanging(value);
                ReportPropertyChanging("OperatorEmail");
                _OperatorEmail = StructuralObject.SetValidValue(value, true, "OperatorEmail");
                ReportPropertyChanged("OperatorEmail");
                OnOperatorEmailChanged();
            }
        }
        private global::System.String _OperatorEmail;
        partial void OnOperatorEmailChanging(global::System.String value);
        partial void OnOperatorEmailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> DeviceTypeID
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
        private global::System.Nullable<global::System.Int64> _DeviceTypeID;
        partial void OnDeviceTypeIDChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnDeviceTypeIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsDefaultOperator
        {
            get
            {
                return _IsDefaultOperator;
            }
            set
            {
                OnIsDefaultOperatorChanging(value);
                ReportPropertyChanging("IsDefaultOperator");
                _IsDefaultOperator = StructuralObject.SetValidValue(value, "IsDefaultOperator");
                ReportPropertyChanged("IsDefaultOperator");
                OnIsDefaultOperatorChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsDefaultOperator;
        partial void OnIsDefaultOperatorChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsDefaultOperatorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DeviceToken
        {
            get
            {
                return _DeviceToken;
            }
            set
            {
                OnDeviceTokenChanging(value);
                ReportPropertyChanging("DeviceToken");
                _DeviceToken = StructuralObject.SetValidValue(value, true, "DeviceToken");
                ReportPropertyChanged("DeviceToken");
                OnDeviceTokenChanged();
            }
        }
        private global::System.String _DeviceToken;
        partial void OnDeviceTokenChanging(global::System.String value);
        partial void OnDeviceTokenChanged();
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetOrderIdInFormat_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class GetOrderIdInFormat_Result : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new GetOrderIdInFormat_Result object.
        /// </summary>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="orderPrefixID">Initial value of the OrderPrefixID property.</param>
        public static GetOrderIdInFormat_Result CreateGetOrderIdInFormat_Result(global::System.Int64 orderID, global::System.Int64 orderPrefixID)
        {
            GetOrderIdInFormat_Result getOrderIdInFormat_Result = new GetOrderIdInFormat_Result();
            getOrderIdInFormat_Result.OrderID = orderID;
            getOrderIdInFormat_Result.OrderPrefixID = orderPrefixID;
            return getOrderIdInFormat_Result;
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
        public global::System.Nullable<global::System.Boolean> IsOnlineOrdered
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
        partial void OnIsOnlineOrderedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsOnlineOrderedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ExtensionNumber
        {
            get
            {
                return _ExtensionNumber;
            }
            set
            {
                OnExtensionNumberChanging(value);
                ReportPropertyChanging("ExtensionNumber");
                _ExtensionNumber = StructuralObject.SetValidValue(value, "ExtensionNumber");
                ReportPropertyChanged("ExtensionNumber");
                OnExtensionNumberChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtensionNumber;
        partial void OnExtensionNumberChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExtensionNumberChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IsOrderHaveExtension
        {
            get
            {
                return _IsOrderHaveExtension;
            }
            set
            {
                OnIsOrderHaveExtensionChanging(value);
                ReportPropertyChanging("IsOrderHaveExtension");
                _IsOrderHaveExtension = StructuralObject.SetValidValue(value, "IsOrderHaveExtension");
                ReportPropertyChanged("IsOrderHaveExtension");
                OnIsOrderHaveExtensionChanged();
            }
        }
        private Nullable<global::System.Int32> _IsOrderHaveExtension;
        partial void OnIsOrderHaveExtensionChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnIsOrderHaveExtensionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _IsPrimaryOrder = StructuralObject.SetValidValue(value, "IsPrimaryOrder");
                ReportPropertyChanged("IsPrimaryOrder");
                OnIsPrimaryOrderChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsPrimaryOrder;
        partial void OnIsPrimaryOrderChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsPrimaryOrderChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
    
    }
}
