/*
 * Holds one row of the LANVOLIOModel complex type GetReceiptPrintingData_Result. The row has a
 * 64-bit order ID, an optional second 64-bit order ID, several optional text fields, Decimal cash
 * and credit totals, and the IsComapnyOrder flag. The factory fills only the four non-nullable
 * values through their setters, and every string property here is nullable and starts null. Each
 * setter calls its partial Changing hook, reports the change as coming, validates and stores the
 * value, reports it as done, then calls its partial Changed hook.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetReceiptPrintingData_Result")]
    public partial class GetReceiptPrintingData_Result : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetReceiptPrintingData_Result Object.
        /// </summary>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="cashTotal">Initial value of the CashTotal property.</param>
        /// <param name="creditTotal">Initial value of the CreditTotal property.</param>
        /// <param name="isComapnyOrder">Initial value of the IsComapnyOrder property.</param>
        public static GetReceiptPrintingData_Result CreateGetReceiptPrintingData_Result(global::System.Int64 orderID, global::System.Decimal cashTotal, global::System.Decimal creditTotal, global::System.Boolean isComapnyOrder)
        {
            // This path leaves all seven string properties and PrimaryOrderId null. A caller that
            // needs them must assign them after the factory returns.
            GetReceiptPrintingData_Result getReceiptPrintingData_Result = new GetReceiptPrintingData_Result();
            getReceiptPrintingData_Result.OrderID = orderID;
            getReceiptPrintingData_Result.CashTotal = cashTotal;
            getReceiptPrintingData_Result.CreditTotal = creditTotal;
            getReceiptPrintingData_Result.IsComapnyOrder = isComapnyOrder;
            return getReceiptPrintingData_Result;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// OrderID is Int64, unlike the Int32 IDs of the sibling types, so values above
        /// 2,147,483,647 are held without overflow.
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
                // Runs before any notification, so a partial implementation can reject the value
                // before change tracking sees it.
                OnOrderIDChanging(value);
                ReportPropertyChanging("OrderID");
                // Int64 values pass through unchanged.
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
                OnOrderIDChanged();
            }
        }
        private global::System.Int64 _OrderID;
        partial void OnOrderIDChanging(global::System.Int64 value);
        partial void OnOrderIDChanged();
    
        /// <summary>
        /// FormatedOrderID is a string separate from OrderID. Nothing in this class derives one
        /// from the other, so each must be set on its own.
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
                // The true argument accepts null, which is also what a new instance holds.
                _FormatedOrderID = StructuralObject.SetValidValue(value, true, "FormatedOrderID");
                ReportPropertyChanged("FormatedOrderID");
                OnFormatedOrderIDChanged();
            }
        }
        private global::System.String _FormatedOrderID;
        partial void OnFormatedOrderIDChanging(global::System.String value);
        partial void OnFormatedOrderIDChanged();
    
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
                // Nullable string: null and empty text are both stored as given.
                _PayorName = StructuralObject.SetValidValue(value, true, "PayorName");
                ReportPropertyChanged("PayorName");
                OnPayorNameChanged();
            }
        }
        private global::System.String _PayorName;
        partial void OnPayorNameChanging(global::System.String value);
        partial void OnPayorNameChanged();
    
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
                // Same nullable path as the other text fields: no check on content or length.
                _OperatorsName = StructuralObject.SetValidValue(value, true, "OperatorsName");
                ReportPropertyChanged("OperatorsName");
                OnOperatorsNameChanged();
            }
        }
        private global::System.String _OperatorsName;
        partial void OnOperatorsNameChanging(global::System.String value);
        partial void OnOperatorsNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SinOnFile
        {
            get
            {
                return _SinOnFile;
            }
            set
            {
                OnSinOnFileChanging(value);
                ReportPropertyChanging("SinOnFile");
                // Stored as a plain nullable string, so any text the query returns is kept exactly
                // as returned.
                _SinOnFile = StructuralObject.SetValidValue(value, true, "SinOnFile");
                ReportPropertyChanged("SinOnFile");
                OnSinOnFileChanged();
            }
        }
        private global::System.String _SinOnFile;
        partial void OnSinOnFileChanging(global::System.String value);
        partial void OnSinOnFileChanged();
    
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
                // Nullable: assigning null clears the value and still raises both notifications.
                _OccupantName = StructuralObject.SetValidValue(value, true, "OccupantName");
                ReportPropertyChanged("OccupantName");
                OnOccupantNameChanged();
            }
        }
        private global::System.String _OccupantName;
        partial void OnOccupantNameChanging(global::System.String value);
        partial void OnOccupantNameChanged();
    
        /// <summary>
        /// CashTotal and CreditTotal are independent fields, and no sum is computed here. A receipt
        /// that needs the total must add them itself, for example 10.50m + 4.25m = 14.75m.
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
                // Decimal passes through unchanged, including zero and negative amounts.
                _CashTotal = StructuralObject.SetValidValue(value, "CashTotal");
                ReportPropertyChanged("CashTotal");
                OnCashTotalChanged();
            }
        }
        private global::System.Decimal _CashTotal;
        partial void OnCashTotalChanging(global::System.Decimal value);
        partial void OnCashTotalChanged();
    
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
                // Same Decimal path as CashTotal; the value is not checked against CashTotal or
                // OrderID.
                _CreditTotal = StructuralObject.SetValidValue(value, "CreditTotal");
                ReportPropertyChanged("CreditTotal");
                OnCreditTotalChanged();
            }
        }
        private global::System.Decimal _CreditTotal;
        partial void OnCreditTotalChanging(global::System.Decimal value);
        partial void OnCreditTotalChanged();
    
        /// <summary>
        /// Non-nullable Boolean. It defaults to false until set, and the factory always assigns it.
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
        /// LocationName is nullable in this type (true below), unlike the required LocationName in
        /// the pickup and location types. Code shared across these types cannot assume a non-null
        /// name here.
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
        /// Nullable Int64, so it can hold the same range as OrderID or be null. Nothing in this
        /// class links it to OrderID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // The Nullable<Int64> overload stores null as null and numbers unchanged.
                _PrimaryOrderId = StructuralObject.SetValidValue(value, "PrimaryOrderId");
                ReportPropertyChanged("PrimaryOrderId");
                OnPrimaryOrderIdChanged();
            }
        }
        /// <summary>
        /// Backing store; null on every new instance, including factory-built ones.
        /// </summary>
        private Nullable<global::System.Int64> _PrimaryOrderId;
        partial void OnPrimaryOrderIdChanging(Nullable<global::System.Int64> value);
        partial void OnPrimaryOrderIdChanged();
        #endregion
    
    
    }
}
