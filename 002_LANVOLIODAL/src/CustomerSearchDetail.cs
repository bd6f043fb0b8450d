/*
 * Defines CustomerSearchDetail, a LANVOLIOModel complex type with a required 64-bit ID and
 * optional strings for names, addresses, a cell number and operators. It derives from Entity
 * Framework's ComplexObject, so it has no key and reports each change through
 * ReportPropertyChanging and ReportPropertyChanged. Each setter places the assignment between
 * partial Changing and Changed hooks and passes strings through StructuralObject.SetValidValue
 * with null allowed. Compared with CustomerReportDetail, it has no HomeNumber, CreatedDate or
 * OperatorsName, and it adds AlternateName and OperatorList.
 */
#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CustomerSearchDetail")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class CustomerSearchDetail : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CustomerSearchDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static CustomerSearchDetail CreateCustomerSearchDetail(global::System.Int64 id)
        {
            // Only ID is non-nullable, so the factory takes only that. Every string property of
            // the result stays null until assigned.
            CustomerSearchDetail customerSearchDetail = new CustomerSearchDetail();
            customerSearchDetail.ID = id;
            return customerSearchDetail;
        }

        #endregion
        #region Scalar Properties
    
        /// <summary>
        /// ID is a value type, so IsNullable = false cannot be broken. An object built with new and
        /// never assigned has ID 0.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // If another part of this partial class implements OnIDChanging, it can inspect
                // the value, or throw, before any notification. Otherwise the call does nothing.
                OnIDChanging(value);
                // Reporting before the write and again after it lets listeners and an owner's
                // change tracking compare the old and new values.
                ReportPropertyChanging("ID");
                _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // The true argument permits null, so SetValidValue only returns the value. No
                // trimming, length or format check happens here.
                _CustomerName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CustomerName");
                ReportPropertyChanged("CustomerName");
                OnCustomerNameChanged();
            }
        }
        private global::System.String _CustomerName;
        partial void OnCustomerNameChanging(global::System.String value);
        partial void OnCustomerNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BillAddress
        {
            get
            {
                return _BillAddress;
            }
            set
            {
                OnBillAddressChanging(value);
                ReportPropertyChanging("BillAddress");
                _BillAddress = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "BillAddress");
                ReportPropertyChanged("BillAddress");
                OnBillAddressChanged();
            }
        }
        private global::System.String _BillAddress;
        partial void OnBillAddressChanging(global::System.String value);
        partial void OnBillAddressChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShipAddress
        {
            get
            {
                return _ShipAddress;
            }
            set
            {
                OnShipAddressChanging(value);
                ReportPropertyChanging("ShipAddress");
                // ShipAddress is separate from BillAddress. Setting one leaves the other
                // untouched, and a null value stays null.
                _ShipAddress = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ShipAddress");
                ReportPropertyChanged("ShipAddress");
                OnShipAddressChanged();
            }
        }
        private global::System.String _ShipAddress;
        partial void OnShipAddressChanging(global::System.String value);
        partial void OnShipAddressChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CellNumber
        {
            get
            {
                return _CellNumber;
            }
            set
            {
                OnCellNumberChanging(value);
                ReportPropertyChanging("CellNumber");
                // Cell numbers are stored as plain strings, so any text, empty or null, is
                // accepted.
                _CellNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CellNumber");
                ReportPropertyChanged("CellNumber");
                OnCellNumberChanged();
            }
        }
        private global::System.String _CellNumber;
        partial void OnCellNumberChanging(global::System.String value);
        partial void OnCellNumberChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AlternateName
        {
            get
            {
                return _AlternateName;
            }
            set
            {
                OnAlternateNameChanging(value);
                ReportPropertyChanging("AlternateName");
                // AlternateName is optional like the other strings, and the notifications for a
                // null value work the same as for text.
                _AlternateName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "AlternateName");
                ReportPropertyChanged("AlternateName");
                OnAlternateNameChanged();
            }
        }
        private global::System.String _AlternateName;
        partial void OnAlternateNameChanging(global::System.String value);
        partial void OnAlternateNameChanged();
    
        /// <summary>
        /// OperatorList is a single string that this type never splits into items, so the caller
        /// must handle any separator inside it.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OperatorList
        {
            get
            {
                return _OperatorList;
            }
            set
            {
                // If an OnOperatorListChanging implementation throws, ReportPropertyChanging never
                // runs and the old value is kept.
                OnOperatorListChanging(value);
                ReportPropertyChanging("OperatorList");
                _OperatorList = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OperatorList");
                ReportPropertyChanged("OperatorList");
                // OnOperatorListChanged runs last, after the new value is stored and the Changed
                // notification has been raised.
                OnOperatorListChanged();
            }
        }
        private global::System.String _OperatorList;
        partial void OnOperatorListChanging(global::System.String value);
        partial void OnOperatorListChanged();

        #endregion
    
    }
    
    #endregion
    
}
