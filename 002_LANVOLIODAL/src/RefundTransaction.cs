/*
 * Represents one LANVOLIOModel RefundTransaction row as an Entity Framework EntityObject. The row
 * holds an order reference, two decimal amounts, a date, a refund type, two optional payment
 * strings and a void flag. CreateRefundTransaction assigns every non-nullable column through its
 * property setter, so construction fires the same partial hooks and change notifications as later
 * edits. Each setter calls its Changing hook and ReportPropertyChanging before SetValidValue
 * writes the field, then ReportPropertyChanged and its Changed hook afterwards. The two payment
 * strings are the only properties that accept null, and the factory leaves them null.
 */
#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="RefundTransaction")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class RefundTransaction : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new RefundTransaction object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="equipmentOrderID">Initial value of the EquipmentOrderID property.</param>
        /// <param name="refundAmount">Initial value of the RefundAmount property.</param>
        /// <param name="refundAmountWithoutTax">Initial value of the RefundAmountWithoutTax property.</param>
        /// <param name="refundDate">Initial value of the RefundDate property.</param>
        /// <param name="refundTypeID">Initial value of the RefundTypeID property.</param>
        /// <param name="isVoid">Initial value of the IsVoid property.</param>
        public static RefundTransaction CreateRefundTransaction(global::System.Int64 id, global::System.Int64 equipmentOrderID, global::System.Decimal refundAmount, global::System.Decimal refundAmountWithoutTax, global::System.DateTime refundDate, global::System.Int32 refundTypeID, global::System.Boolean isVoid)
        {
            // The parameterless constructor starts both amounts at 0m and IsVoid at false before
            // the assignments below.
            RefundTransaction refundTransaction = new RefundTransaction();
            refundTransaction.ID = id;
            refundTransaction.EquipmentOrderID = equipmentOrderID;
            // RefundAmount and RefundAmountWithoutTax come from two separate arguments, and
            // neither is derived from the other. Passing 50.00 and 45.00 stores exactly those two
            // values, whatever the tax rate.
            refundTransaction.RefundAmount = refundAmount;
            refundTransaction.RefundAmountWithoutTax = refundAmountWithoutTax;
            refundTransaction.RefundDate = refundDate;
            // RefundTypeID is stored as any int; this class does no lookup of the type value.
            refundTransaction.RefundTypeID = refundTypeID;
            refundTransaction.IsVoid = isVoid;
            // RefundPaymentTransactionID and RefundPaymentAuthCode are not parameters, so the
            // returned refund carries null for both until they are assigned.
            return refundTransaction;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Equal key values are ignored, so only a real key change reaches the hooks and
                // the tracker.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 EquipmentOrderID
        {
            get
            {
                return _EquipmentOrderID;
            }
            set
            {
                // EquipmentOrderID is stored as a plain Int64. The setter accepts any long,
                // including 0 or a negative number.
                OnEquipmentOrderIDChanging(value);
                ReportPropertyChanging("EquipmentOrderID");
                _EquipmentOrderID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "EquipmentOrderID");
                ReportPropertyChanged("EquipmentOrderID");
                OnEquipmentOrderIDChanged();
            }
        }
        private global::System.Int64 _EquipmentOrderID;
        partial void OnEquipmentOrderIDChanging(global::System.Int64 value);
        partial void OnEquipmentOrderIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal RefundAmount
        {
            get
            {
                return _RefundAmount;
            }
            set
            {
                OnRefundAmountChanging(value);
                ReportPropertyChanging("RefundAmount");
                // SetValidValue passes a decimal through unchanged, so negative amounts are stored
                // as given. This setter checks neither sign nor scale.
                _RefundAmount = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "RefundAmount");
                ReportPropertyChanged("RefundAmount");
                OnRefundAmountChanged();
            }
        }
        private global::System.Decimal _RefundAmount;
        partial void OnRefundAmountChanging(global::System.Decimal value);
        partial void OnRefundAmountChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal RefundAmountWithoutTax
        {
            get
            {
                return _RefundAmountWithoutTax;
            }
            set
            {
                OnRefundAmountWithoutTaxChanging(value);
                ReportPropertyChanging("RefundAmountWithoutTax");
                // This amount is independent of RefundAmount. Changing one leaves the other
                // untouched and reports only its own property as modified.
                _RefundAmountWithoutTax = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "RefundAmountWithoutTax");
                ReportPropertyChanged("RefundAmountWithoutTax");
                OnRefundAmountWithoutTaxChanged();
            }
        }
        private global::System.Decimal _RefundAmountWithoutTax;
        partial void OnRefundAmountWithoutTaxChanging(global::System.Decimal value);
        partial void OnRefundAmountWithoutTaxChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime RefundDate
        {
            get
            {
                return _RefundDate;
            }
            set
            {
                OnRefundDateChanging(value);
                ReportPropertyChanging("RefundDate");
                // RefundDate is stored exactly as given. It is not compared with the current time
                // or with any order date.
                _RefundDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "RefundDate");
                ReportPropertyChanged("RefundDate");
                OnRefundDateChanged();
            }
        }
        private global::System.DateTime _RefundDate;
        partial void OnRefundDateChanging(global::System.DateTime value);
        partial void OnRefundDateChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 RefundTypeID
        {
            get
            {
                return _RefundTypeID;
            }
            set
            {
                OnRefundTypeIDChanging(value);
                ReportPropertyChanging("RefundTypeID");
                _RefundTypeID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "RefundTypeID");
                ReportPropertyChanged("RefundTypeID");
                OnRefundTypeIDChanged();
            }
        }
        private global::System.Int32 _RefundTypeID;
        partial void OnRefundTypeIDChanging(global::System.Int32 value);
        partial void OnRefundTypeIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RefundPaymentTransactionID
        {
            get
            {
                return _RefundPaymentTransactionID;
            }
            set
            {
                OnRefundPaymentTransactionIDChanging(value);
                ReportPropertyChanging("RefundPaymentTransactionID");
                // The true flag makes this column nullable, so null clears it without an
                // exception. Any non-null string is stored as is.
                _RefundPaymentTransactionID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "RefundPaymentTransactionID");
                ReportPropertyChanged("RefundPaymentTransactionID");
                OnRefundPaymentTransactionIDChanged();
            }
        }
        private global::System.String _RefundPaymentTransactionID;
        partial void OnRefundPaymentTransactionIDChanging(global::System.String value);
        partial void OnRefundPaymentTransactionIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RefundPaymentAuthCode
        {
            get
            {
                return _RefundPaymentAuthCode;
            }
            set
            {
                OnRefundPaymentAuthCodeChanging(value);
                ReportPropertyChanging("RefundPaymentAuthCode");
                // Also nullable. It can be set or cleared independently of
                // RefundPaymentTransactionID, so nothing here keeps the two payment strings
                // paired.
                _RefundPaymentAuthCode = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "RefundPaymentAuthCode");
                ReportPropertyChanged("RefundPaymentAuthCode");
                OnRefundPaymentAuthCodeChanged();
            }
        }
        private global::System.String _RefundPaymentAuthCode;
        partial void OnRefundPaymentAuthCodeChanging(global::System.String value);
        partial void OnRefundPaymentAuthCodeChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsVoid
        {
            get
            {
                return _IsVoid;
            }
            set
            {
                // IsVoid is a non-nullable Boolean. Setting it only stores the flag and reports
                // the change; it has no effect on the amounts or the date.
                OnIsVoidChanging(value);
                ReportPropertyChanging("IsVoid");
                _IsVoid = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsVoid");
                ReportPropertyChanged("IsVoid");
                OnIsVoidChanged();
            }
        }
        private global::System.Boolean _IsVoid;
        partial void OnIsVoidChanging(global::System.Boolean value);
        partial void OnIsVoidChanged();

        #endregion
    
    }
}

#pragma warning restore 1591
