/*
 * Defines an Entity Framework entity, keyed by ID, that links a User through DriverId to a
 * Location through ParentalLocationId. Besides the three change-tracked scalar columns, it exposes
 * each side of the link twice: as the related object and as its EntityReference. Both are resolved
 * on every access through the RelationshipManager, using the model association name and the target
 * role.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="LANVOLIOModel", Name="DriverParentalLocationMapping")]
    public class DriverParentalLocationMapping : EntityObject
    {
        /// <summary>
        /// Sets only the key and the two foreign-key values; Location and User stay unset until the
        /// context fills them or the caller assigns them.
        /// </summary>
        public static DriverParentalLocationMapping CreateDriverParentalLocationMapping(long id, long driverId, int parentalLocationId)
        {
            return new DriverParentalLocationMapping()
            {
                ID = id,
                DriverId = driverId,
                ParentalLocationId = parentalLocationId,
            };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Reports the key only when it actually differs, because a tracked entity may not
                // have its key reported as changed.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private long _ID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long DriverId
        {
            get
            {
                return _DriverId;
            }
            set
            {
                ReportPropertyChanging("DriverId");
                _DriverId = StructuralObject.SetValidValue(value, "DriverId");
                ReportPropertyChanged("DriverId");
            }
        }
        private long _DriverId;

        /// <summary>
        /// Stored as int, while ID and DriverId are long.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int ParentalLocationId
        {
            get
            {
                return _ParentalLocationId;
            }
            set
            {
                ReportPropertyChanging("ParentalLocationId");
                _ParentalLocationId = StructuralObject.SetValidValue(value, "ParentalLocationId");
                ReportPropertyChanged("ParentalLocationId");
            }
        }
        private int _ParentalLocationId;

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related object out of XML and SOAP output. DataMember
        /// keeps it in data-contract output, where IsReference on the class lets cycles back to
        /// this mapping serialize as references.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK__DriverPar__Paren__3F3C46A3", "Location")]
        public Location Location
        {
            get
            {
                // Value is the object currently attached to the reference; it is null when the
                // related Location has not been loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK__DriverPar__Paren__3F3C46A3", "Location").Value;
            }
            // Assigning Value, including null, changes this end of the relationship through the
            // RelationshipManager.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK__DriverPar__Paren__3F3C46A3", "Location").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<Location> LocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK__DriverPar__Paren__3F3C46A3", "Location");
            }
            set
            {
                // A null assignment is ignored. A non-null one is passed to
                // InitializeRelatedReference, which wires that EntityReference in as this entity's
                // end of the association.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("LANVOLIOModel.FK__DriverPar__Paren__3F3C46A3", "Location", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK__DriverPar__Drive__3E48226A", "User")]
        public User User
        {
            get
            {
                // Same pattern as Location, for the FK__DriverPar__Drive__3E48226A association to
                // User.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("LANVOLIOModel.FK__DriverPar__Drive__3E48226A", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("LANVOLIOModel.FK__DriverPar__Drive__3E48226A", "User").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<User> UserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("LANVOLIOModel.FK__DriverPar__Drive__3E48226A", "User");
            }
            set
            {
                // As with LocationReference, null is ignored and a non-null reference is wired in
                // through InitializeRelatedReference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("LANVOLIOModel.FK__DriverPar__Drive__3E48226A", "User", value);
                }
            }
        }
    }
}
