/*
 * Defines an Entity Framework entity for a State: an int key, two nullable strings, and five
 * collection navigations. The scalar setters follow the same tracked pattern: notify before the
 * write, validate through StructuralObject.SetValidValue, then notify after. The key setter skips
 * values that have not changed. Each navigation returns the EntityCollection that the
 * RelationshipManager keeps for one named association, and each setter installs only a non-null
 * collection. Customers and Customers1 both hold Customer entities but belong to different
 * associations, FK_Customer_State and FK_Customer_State1, and membership in one does not depend on
 * the other.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable()]
    [EdmEntityType(NamespaceName="LANVOLIOModel", Name="State")]
    [DataContract(IsReference=true)]
    public class State : EntityObject
    {
        // Backing fields for scalar properties
        private int _ID;
        /// <summary>
        /// Both strings are nullable in the model, so a State can have neither a name nor an
        /// abbreviation.
        /// </summary>
        private string _StateName;
        private string _Abbreviation;

        #region Factory Method
		
        /// <summary>
        /// Create a new State object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static State CreateState(int id)
        {
            // Only the key is set here; the strings stay null and each collection is empty until
            // related entities are added or loaded.
            return new State { ID = id };
        }

        #endregion

        #region A Model-Defined Scalar Property

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Uses the same guard as the other key setters: an equal value leaves the entity
                // untouched and raises no notifications.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string StateName
        {
            get
            {
                return _StateName;
            }
            set
            {
                ReportPropertyChanging("StateName");
                // Passing true as isNullable stores null as given instead of raising a constraint
                // exception.
                _StateName = StructuralObject.SetValidValue(value, true, "StateName");
                ReportPropertyChanged("StateName");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Abbreviation
        {
            get
            {
                return _Abbreviation;
            }
            set
            {
                ReportPropertyChanging("Abbreviation");
                // Follows the same nullable rule as StateName; SetValidValue does no length or
                // format check here.
                _Abbreviation = StructuralObject.SetValidValue(value, true, "Abbreviation");
                ReportPropertyChanged("Abbreviation");
            }
        }

        #endregion
				
        #region Navigation Properties

        /// <summary>
        /// Gets the Companies that are associated with this State.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_Company_State", "Company")]
        public EntityCollection<Company> Companies
        {
            get
            {
                // The association name is qualified with the model namespace, and the second
                // argument names the Company end; both must match the model's association exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Company>("LANVOLIOModel.FK_Company_State", "Company");
            }
            set
            {
                // A null assignment is ignored, so the existing collection stays. A non-null
                // collection is adopted through InitializeRelatedCollection, which is how the data
                // contract serializer restores this member.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Company>("LANVOLIOModel.FK_Company_State", "Company", value);
                }
            }
        }

        /// <summary>
        /// Gets the AuthorizedPaymentProfiles that are associated with this State.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_AuthorizedPaymentProfile_State", "AuthorizedPaymentProfile")]
        public EntityCollection<AuthorizedPaymentProfile> AuthorizedPaymentProfiles
        {
            get
            {
                // This collection belongs to the entity, so adding a profile to it relates that
                // profile to this State through FK_AuthorizedPaymentProfile_State.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AuthorizedPaymentProfile>("LANVOLIOModel.FK_AuthorizedPaymentProfile_State", "AuthorizedPaymentProfile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AuthorizedPaymentProfile>("LANVOLIOModel.FK_AuthorizedPaymentProfile_State", "AuthorizedPaymentProfile", value);
                }
            }
        }

        /// <summary>
        /// Gets the EquipmentOrderDetails that are associated with this State.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_EquipmentOrderDetail_ShipStateID", "EquipmentOrderDetail")]
        public EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                // This association is FK_EquipmentOrderDetail_ShipStateID, which differs from the
                // FK_Type_State form of the others, and the string here must match it exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_ShipStateID", "EquipmentOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_ShipStateID", "EquipmentOrderDetail", value);
                }
            }
        }

        /// <summary>
        /// Gets the Customers that are associated with this State.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_Customer_State", "Customer")]
        public EntityCollection<Customer> Customers
        {
            get
            {
                // This is the first of two Customer associations; Customers1 uses the second.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Customer>("LANVOLIOModel.FK_Customer_State", "Customer");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Customer>("LANVOLIOModel.FK_Customer_State", "Customer", value);
                }
            }
        }

        /// <summary>
        /// Gets the Customers that are associated with this State through the second relationship.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_Customer_State1", "Customer")]
        public EntityCollection<Customer> Customers1
        {
            get
            {
                // Uses FK_Customer_State1, so a customer added here is linked through the second
                // association and Customers does not change.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Customer>("LANVOLIOModel.FK_Customer_State1", "Customer");
            }
            set
            {
                // As with the other collections, a null assignment does nothing.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Customer>("LANVOLIOModel.FK_Customer_State1", "Customer", value);
                }
            }
        }

        #endregion
    }
}
