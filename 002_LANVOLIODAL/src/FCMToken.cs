/*
 * Holds one FCMToken entity from the LANVOLIOModel model: a long key, a user ID, integer role and
 * logged-on values, a required device token string and an optional hardware number. It also
 * exposes two single-entity navigation pairs, Customer and UserAccessLevel. Each pair is a
 * plain-value property and an EntityReference property that address the RelationshipManager with
 * the same relationship and role names. Scalar setters report their writes to the EntityObject
 * tracker; navigation setters change the relationship instead of any scalar field.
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
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="FCMToken")]
    public class FCMToken : EntityObject
    {
        /// <summary>
        /// Requires ID plus the four non-nullable scalars; HardwareNo and both navigation ends are
        /// left unset. A null deviceToken throws from the DeviceToken setter after the earlier
        /// properties are already set on the discarded object.
        /// </summary>
        public static FCMToken CreateFCMToken(long id, long userID, int userRole, int loggedOn, string deviceToken)
        {
            FCMToken fCMToken = new FCMToken();
            fCMToken.ID = id;
            fCMToken.UserID = userID;
            fCMToken.UserRole = userRole;
            fCMToken.LoggedOn = loggedOn;
            fCMToken.DeviceToken = deviceToken;
            return fCMToken;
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
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; 0 until assigned or read from the store.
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
        private global::System.Int32 _UserRole;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int UserRole
        {
            get
            {
                return _UserRole;
            }
            set
            {
                ReportPropertyChanging("UserRole");
                _UserRole = StructuralObject.SetValidValue(value, "UserRole");
                ReportPropertyChanged("UserRole");
            }
        }
        private global::System.Int32 _LoggedOn;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LoggedOn
        {
            get
            {
                return _LoggedOn;
            }
            set
            {
                ReportPropertyChanging("LoggedOn");
                _LoggedOn = StructuralObject.SetValidValue(value, "LoggedOn");
                ReportPropertyChanged("LoggedOn");
            }
        }
        private global::System.String _DeviceToken;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string DeviceToken
        {
            get
            {
                return _DeviceToken;
            }
            set
            {
                ReportPropertyChanging("DeviceToken");
                // With false, SetValidValue rejects null with a ConstraintException before the
                // field changes, although ReportPropertyChanging has already been raised.
                _DeviceToken = StructuralObject.SetValidValue(value, false, "DeviceToken");
                ReportPropertyChanged("DeviceToken");
            }
        }
        /// <summary>
        /// Optional hardware number; null until assigned.
        /// </summary>
        private global::System.String _HardwareNo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HardwareNo
        {
            get
            {
                return _HardwareNo;
            }
            set
            {
                ReportPropertyChanging("HardwareNo");
                // With true, null is accepted here, unlike DeviceToken.
                _HardwareNo = StructuralObject.SetValidValue(value, true, "HardwareNo");
                ReportPropertyChanged("HardwareNo");
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XML and SOAP serializers skip this property while the DataContract serializer still
        /// includes it; IsReference=true on the class keeps shared or circular references from
        /// being written repeatedly.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_FCMToken_Customer", "Customer")]
        public Customer Customer
        {
            get
            {
                // GetRelatedReference finds or creates the EntityReference for the Customer role
                // of FK_FCMToken_Customer; Value is null when no customer is attached, loaded or
                // assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_FCMToken_Customer", "Customer").Value;
            }
            // Assigning Value relinks the relationship through the same EntityReference the getter
            // reads; assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_FCMToken_Customer", "Customer").Value = value;
            }
        }
        
        /// <summary>
        /// Hidden from designers and property grids; returns the reference object itself, so
        /// callers can Load it or read its EntityKey without going through Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Customer> CustomerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_FCMToken_Customer", "Customer");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays in place; a
                // non-null one, such as a deserialized reference, is adopted through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("LANVOLIOModel.FK_FCMToken_Customer", "Customer", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_FCMToken_UserAccessLevel", "UserAccessLevel")]
        public UserAccessLevel UserAccessLevel
        {
            get
            {
                // Same pattern as Customer, on FK_FCMToken_UserAccessLevel; the getter and setter
                // must use identical relationship and role names to address the same end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_FCMToken_UserAccessLevel", "UserAccessLevel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_FCMToken_UserAccessLevel", "UserAccessLevel").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UserAccessLevel> UserAccessLevelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_FCMToken_UserAccessLevel", "UserAccessLevel");
            }
            set
            {
                // Null is ignored here as well, leaving the current reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_FCMToken_UserAccessLevel", "UserAccessLevel", value);
                }
            }
        }

        #endregion


    }
}
