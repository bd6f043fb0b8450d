/*
 * Maps a CustomerPickupLocation row to an Entity Framework ObjectContext entity: a named location
 * with optional description, audit columns, a deletion flag and a three-state shipping-address
 * flag, plus the collection of PickupLocationConfiguration rows linked to it through the
 * FK_PickupLocationConfiguration_CustomerPickupLocation association. Scalar setters report each
 * change to the inherited EntityObject tracking around a value checked by
 * StructuralObject.SetValidValue. The navigation property does not hold a field; it asks the
 * entity's RelationshipManager for the related end each time, using the association and role names
 * as keys. The factory fills the five non-nullable columns only.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="CustomerPickupLocation")]
    [Serializable()]
    public class CustomerPickupLocation : EntityObject
    {
        /// <summary>
        /// Both CreatedDate and UpdatedDate are required here, unlike CreatedBy and UpdatedBy which
        /// stay null; CreateCustomerPickupLocation(3, "Main gate", d, d, false) gives a live
        /// location with no description and IsShippingAddress null.
        /// </summary>
        public static CustomerPickupLocation CreateCustomerPickupLocation(long id, string customerPickupLocationName, System.DateTime createdDate, System.DateTime updatedDate, bool isDeleted)
        {
            CustomerPickupLocation customerPickupLocation = new CustomerPickupLocation();
            customerPickupLocation.ID = id;
            customerPickupLocation.CustomerPickupLocationName = customerPickupLocationName;
            customerPickupLocation.CreatedDate = createdDate;
            customerPickupLocation.UpdatedDate = updatedDate;
            customerPickupLocation.IsDeleted = isDeleted;
            return customerPickupLocation;
        }
        private long _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Equal keys are ignored, so reassigning ID 3 over 3 raises no change events; a
                // different key on a tracked entity is refused by Entity Framework.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private string _CustomerPickupLocationName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CustomerPickupLocationName
        {
            get
            {
                return _CustomerPickupLocationName;
            }
            set
            {
                ReportPropertyChanging("CustomerPickupLocationName");
                // With false, SetValidValue throws a ConstraintException on null, so every
                // location must have a name, though an empty string passes.
                _CustomerPickupLocationName = StructuralObject.SetValidValue(value, false, "CustomerPickupLocationName");
                ReportPropertyChanged("CustomerPickupLocationName");
            }
        }
        private string _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private Nullable<long> _CreatedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.DateTime _CreatedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }
        private Nullable<long> _UpdatedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
            }
        }
        /// <summary>
        /// Non-nullable, so a fresh object made with new holds DateTime.MinValue until assigned;
        /// the factory asks for it for that reason.
        /// </summary>
        private global::System.DateTime _UpdatedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private bool _IsDeleted;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
            }
        }
        /// <summary>
        /// Three states: true, false, or null when not recorded; callers testing it must handle
        /// null separately from false.
        /// </summary>
        private Nullable<bool> _IsShippingAddress;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsShippingAddress
        {
            get
            {
                return _IsShippingAddress;
            }
            set
            {
                ReportPropertyChanging("IsShippingAddress");
                _IsShippingAddress = StructuralObject.SetValidValue(value, "IsShippingAddress");
                ReportPropertyChanged("IsShippingAddress");
            }
        }
        /// <summary>
        /// DataMember keeps the collection in data contract serialization, while XmlIgnore and
        /// SoapIgnore leave it out of XML and SOAP serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_PickupLocationConfiguration_CustomerPickupLocation", "PickupLocationConfiguration")]
        public EntityCollection<PickupLocationConfiguration> PickupLocationConfigurations
        {
            get
            {
                // The collection is looked up by the qualified association name and the target
                // role, so both strings must match the model exactly or the lookup fails at
                // runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PickupLocationConfiguration>("LANVOLIOModel.FK_PickupLocationConfiguration_CustomerPickupLocation", "PickupLocationConfiguration");
            }
            set
            {
                // A null assignment is ignored rather than clearing the related rows; only a
                // non-null collection is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PickupLocationConfiguration>("LANVOLIOModel.FK_PickupLocationConfiguration_CustomerPickupLocation", "PickupLocationConfiguration", value);
                }
            }
        }
    }
}
