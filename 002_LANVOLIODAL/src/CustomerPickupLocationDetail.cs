#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CustomerPickupLocationDetail")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class CustomerPickupLocationDetail : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CustomerPickupLocationDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static CustomerPickupLocationDetail CreateCustomerPickupLocationDetail(global::System.Int32 id)
        {
            // Both strings are declared nullable, so the factory takes only the ID. On a new
            // object the strings stay null until they are assigned.
            CustomerPickupLocationDetail customerPickupLocationDetail = new CustomerPickupLocationDetail();
            customerPickupLocationDetail.ID = id;
            return customerPickupLocationDetail;
        }

        #endregion
        #region Scalar Properties
    
        /// <summary>
        /// ID here is Int32, while CustomerPickupLocationByDestination uses Int64. Code that copies
        /// IDs from that type into this one must check the range, since a value above 2,147,483,647
        /// does not fit.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The hook calls do nothing unless another part of this partial class implements
                // them.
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
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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
                // Passing true lets null through, so clearing the name with null still raises both
                // notifications and stores null.
                _CustomerPickupLocationName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CustomerPickupLocationName");
                ReportPropertyChanged("CustomerPickupLocationName");
                OnCustomerPickupLocationNameChanged();
            }
        }
        private global::System.String _CustomerPickupLocationName;
        partial void OnCustomerPickupLocationNameChanging(global::System.String value);
        partial void OnCustomerPickupLocationNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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
                // Description follows the same rule: null is accepted, and an empty string is
                // stored as given, not turned into null.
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
