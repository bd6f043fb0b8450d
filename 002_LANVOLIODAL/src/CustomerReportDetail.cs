/*
 * Defines CustomerReportDetail, a LANVOLIOModel complex type that holds flat values: a 64-bit ID,
 * several optional strings for names, addresses and phone numbers, and a required creation
 * timestamp. As an Entity Framework ComplexObject it has no key. ID and CreatedDate are the only
 * non-nullable members, and the factory sets exactly those two. Every setter keeps one order:
 * partial Changing hook, ReportPropertyChanging, assignment through
 * StructuralObject.SetValidValue, ReportPropertyChanged, partial Changed hook. With
 * DataContract(IsReference=true) and Serializable, DataContractSerializer or binary serialization
 * can carry instances.
 */
#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CustomerReportDetail")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class CustomerReportDetail : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CustomerReportDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static CustomerReportDetail CreateCustomerReportDetail(global::System.Int64 id, global::System.DateTime createdDate)
        {
            // The factory sets both non-nullable values. An object built with new that never gets
            // a CreatedDate keeps DateTime.MinValue, because a DateTime cannot be null.
            CustomerReportDetail customerReportDetail = new CustomerReportDetail();
            customerReportDetail.ID = id;
            customerReportDetail.CreatedDate = createdDate;
            return customerReportDetail;
        }

        #endregion
        #region Scalar Properties
    
        /// <summary>
        /// ID is not an entity key (EntityKeyProperty = false), so two report details may carry the
        /// same ID without conflict in this type.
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
                // The Changing hook gets the incoming value before anything is reported. If no
                // other part of the partial class implements it, the call does nothing.
                OnIDChanging(value);
                // Changing is reported before the field changes and Changed after it, so an owning
                // object's change tracking records the old value first. Swapping these steps would
                // report the change around the wrong state.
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
                // Passing true makes null acceptable: setting CustomerName to null passes
                // validation and stores null. No trimming or length check happens here.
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
                // BillAddress and ShipAddress are separate strings, and nothing here copies one
                // into the other when one is null.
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
                // Phone numbers are kept as free text, so this setter checks neither format nor
                // digits; any string, empty or null, is stored.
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
        public global::System.String HomeNumber
        {
            get
            {
                return _HomeNumber;
            }
            set
            {
                OnHomeNumberChanging(value);
                ReportPropertyChanging("HomeNumber");
                _HomeNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "HomeNumber");
                ReportPropertyChanged("HomeNumber");
                OnHomeNumberChanged();
            }
        }
        private global::System.String _HomeNumber;
        partial void OnHomeNumberChanging(global::System.String value);
        partial void OnHomeNumberChanged();
    
        /// <summary>
        /// CreatedDate is a DateTime, not Nullable&lt;DateTime&gt;, which matches IsNullable =
        /// false. It holds either an assigned value or the default.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // SetValidValue returns the DateTime unchanged, so its Kind and time of day are
                // kept; a caller that passes local time stores local time.
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // Like the other strings, OperatorsName accepts null, and writing null raises both
                // notifications just as writing text does.
                _OperatorsName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OperatorsName");
                ReportPropertyChanged("OperatorsName");
                OnOperatorsNameChanged();
            }
        }
        private global::System.String _OperatorsName;
        partial void OnOperatorsNameChanging(global::System.String value);
        partial void OnOperatorsNameChanged();

        #endregion
    
    }
    
    #endregion
    
}
