#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CustomerPickupLocationByDestination")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class CustomerPickupLocationByDestination : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CustomerPickupLocationByDestination object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="customerPickupLocationName">Initial value of the CustomerPickupLocationName property.</param>
        public static CustomerPickupLocationByDestination CreateCustomerPickupLocationByDestination(global::System.Int64 id, global::System.String customerPickupLocationName)
        {
            // The factory assigns through the properties, not the fields, so a null name fails
            // here. For example, CreateCustomerPickupLocationByDestination(7, null) sets ID to 7,
            // then SetValidValue(null, false, ...) in the name setter throws a ConstraintException
            // and no object is returned. Both flags stay null until set.
            CustomerPickupLocationByDestination customerPickupLocationByDestination = new CustomerPickupLocationByDestination();
            customerPickupLocationByDestination.ID = id;
            customerPickupLocationByDestination.CustomerPickupLocationName = customerPickupLocationName;
            return customerPickupLocationByDestination;
        }

        #endregion
        #region Scalar Properties
    
        /// <summary>
        /// EntityKeyProperty = false means ID is not a key; a complex type has none.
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
                // The hook receives the new value before any notification or assignment. It does
                // nothing unless another part of this partial class implements OnIDChanging.
                OnIDChanging(value);
                // Changing is reported before the field is written and Changed after it, so
                // listeners and an owning object's change tracking see the old value first and the
                // new value second.
                ReportPropertyChanging("ID");
                _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
                // Passing false makes the name required. A null value throws here, after
                // ReportPropertyChanging has already run, so the field keeps its old value and
                // both ReportPropertyChanged and OnCustomerPickupLocationNameChanged are skipped.
                _CustomerPickupLocationName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "CustomerPickupLocationName");
                ReportPropertyChanged("CustomerPickupLocationName");
                OnCustomerPickupLocationNameChanged();
            }
        }
        private global::System.String _CustomerPickupLocationName;
        partial void OnCustomerPickupLocationNameChanging(global::System.String value);
        partial void OnCustomerPickupLocationNameChanged();
    
        /// <summary>
        /// IsNullable = true and the Nullable&lt;bool&gt; type give this flag three states, and a
        /// new instance starts at null, not false.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsShippingAddress
        {
            get
            {
                return _IsShippingAddress;
            }
            set
            {
                OnIsShippingAddressChanging(value);
                ReportPropertyChanging("IsShippingAddress");
                _IsShippingAddress = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsShippingAddress");
                ReportPropertyChanged("IsShippingAddress");
                OnIsShippingAddressChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsShippingAddress;
        partial void OnIsShippingAddressChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsShippingAddressChanged();
    
        /// <summary>
        /// This flag uses the same three-state pattern. Callers must handle null apart from true
        /// and false, since reading .Value on null throws.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsAvailableOrNot
        {
            get
            {
                return _IsAvailableOrNot;
            }
            set
            {
                OnIsAvailableOrNotChanging(value);
                ReportPropertyChanging("IsAvailableOrNot");
                _IsAvailableOrNot = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsAvailableOrNot");
                ReportPropertyChanged("IsAvailableOrNot");
                OnIsAvailableOrNotChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsAvailableOrNot;
        partial void OnIsAvailableOrNotChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsAvailableOrNotChanged();

        #endregion
    
    }
    
    #endregion
    
}
