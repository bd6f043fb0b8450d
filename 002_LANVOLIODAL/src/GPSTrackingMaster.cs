/*
 * Holds one GPSTrackingMaster entity from the LANVOLIOModel model: a long key, a long user ID, an
 * int inventory ID, a required GUID string and required expiration and creation timestamps. It
 * also exposes single-entity navigation pairs to User and Inventory through the
 * RelationshipManager. The factory fills all non-nullable scalars. Scalar setters report each
 * write to the EntityObject change tracker, while navigation setters change the relationship
 * rather than any scalar field.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="GPSTrackingMaster")]
    public class GPSTrackingMaster : EntityObject
    {
        /// <summary>
        /// Creates a detached instance with all six required scalars set; User and Inventory stay
        /// unset until assigned or loaded. A null gUID throws from the GUID setter after the
        /// earlier properties are already set on the discarded object.
        /// </summary>
        public static GPSTrackingMaster CreateGPSTrackingMaster(long id, long userID, int inventoryID, string gUID, global::System.DateTime expirationDateTime, global::System.DateTime createdDateTime)
        {
            GPSTrackingMaster gPSTrackingMaster = new GPSTrackingMaster();
            gPSTrackingMaster.ID = id;
            gPSTrackingMaster.UserID = userID;
            gPSTrackingMaster.InventoryID = inventoryID;
            gPSTrackingMaster.GUID = gUID;
            gPSTrackingMaster.ExpirationDateTime = expirationDateTime;
            gPSTrackingMaster.CreatedDateTime = createdDateTime;
            return gPSTrackingMaster;
        }

        #region Primitive Properties
    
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
                // Equal keys skip reporting; a different key goes through the tracker's key-change
                // handling.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// 0 until assigned or read from the store.
        /// </summary>
        private long _ID;
        private global::System.Int64 _UserID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value, "UserID");
                ReportPropertyChanged("UserID");
            }
        }
        /// <summary>
        /// InventoryID is an int while UserID is a long; the factory's parameters use the same
        /// types.
        /// </summary>
        private global::System.Int32 _InventoryID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int InventoryID
        {
            get
            {
                return _InventoryID;
            }
            set
            {
                ReportPropertyChanging("InventoryID");
                _InventoryID = StructuralObject.SetValidValue(value, "InventoryID");
                ReportPropertyChanged("InventoryID");
            }
        }
        private global::System.String _GUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string GUID
        {
            get
            {
                return _GUID;
            }
            set
            {
                ReportPropertyChanging("GUID");
                // GUID is a plain string, not System.Guid; SetValidValue only checks it for null,
                // so its format is not validated here.
                _GUID = StructuralObject.SetValidValue(value, false, "GUID");
                ReportPropertyChanged("GUID");
            }
        }
        private global::System.DateTime _ExpirationDateTime;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ExpirationDateTime
        {
            get
            {
                return _ExpirationDateTime;
            }
            set
            {
                ReportPropertyChanging("ExpirationDateTime");
                // ExpirationDateTime and CreatedDateTime are stored as given; this class never
                // compares them, so an expiration earlier than the creation time is accepted.
                _ExpirationDateTime = StructuralObject.SetValidValue(value, "ExpirationDateTime");
                ReportPropertyChanged("ExpirationDateTime");
            }
        }
        private global::System.DateTime _CreatedDateTime;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDateTime
        {
            get
            {
                return _CreatedDateTime;
            }
            set
            {
                ReportPropertyChanging("CreatedDateTime");
                _CreatedDateTime = StructuralObject.SetValidValue(value, "CreatedDateTime");
                ReportPropertyChanged("CreatedDateTime");
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept for DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_GPSTrackingMaster_Users", "User")]
        public User User
        {
            get
            {
                // Reads the User end of FK_GPSTrackingMaster_Users; null when no user is attached,
                // loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("LANVOLIOModel.FK_GPSTrackingMaster_Users", "User").Value;
            }
            // Assigning a User relinks the relationship through the same EntityReference the
            // getter reads; assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("LANVOLIOModel.FK_GPSTrackingMaster_Users", "User").Value = value;
            }
        }
        
        /// <summary>
        /// Gives callers the EntityReference itself, for Load, EntityKey or IsLoaded, and is hidden
        /// from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("LANVOLIOModel.FK_GPSTrackingMaster_Users", "User");
            }
            set
            {
                // Null is ignored; a non-null reference, such as one produced by deserialization,
                // is adopted through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("LANVOLIOModel.FK_GPSTrackingMaster_Users", "User", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_GPSTrackingMaster_Inventory", "Inventory")]
        public Inventory Inventory
        {
            get
            {
                // Reads the Inventory end of FK_GPSTrackingMaster_Inventory; null until the
                // related inventory entity is attached, loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("LANVOLIOModel.FK_GPSTrackingMaster_Inventory", "Inventory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("LANVOLIOModel.FK_GPSTrackingMaster_Inventory", "Inventory").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Inventory> InventoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("LANVOLIOModel.FK_GPSTrackingMaster_Inventory", "Inventory");
            }
            set
            {
                // Same null guard as UserReference: a null assignment leaves the current reference
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inventory>("LANVOLIOModel.FK_GPSTrackingMaster_Inventory", "Inventory", value);
                }
            }
        }

        #endregion


    }
}
