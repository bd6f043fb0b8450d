/*
 * Defines the User entity of an Entity Framework ObjectContext model. It has nineteen scalar
 * properties backed by private fields, plus navigation properties that reach related entities
 * through the RelationshipManager inherited from EntityObject. CreateUser builds a detached
 * instance with every required property set, and the optional properties stay null until assigned.
 * Each scalar setter brackets its field write with ReportPropertyChanging and
 * ReportPropertyChanged. Each navigation property finds its association by a model relationship
 * name that the entity on the other end repeats, as UserAccessLevel.Users does for
 * FK_Users_UserAccessLevel.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LANVOLIO.DAL
{
    /// <summary>
    /// Entity mapped to the LANVOLIOModel User type. Every scalar setter raises change notifications so
    /// the ObjectContext change tracker records the edit; writing a field directly would bypass
    /// tracking and the change would not be saved.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "LANVOLIOModel", Name = "User")]
    [DataContract(IsReference = true)]
    public class User : EntityObject
    {
        /// <summary>
        /// Nullable&lt;&gt; and string fields start as null. The bool, int, long and DateTime
        /// fields start at their defaults (false, 0, DateTime.MinValue) until a setter or
        /// CreateUser assigns them.
        /// </summary>
        private long _ID;
        private string _FirstName;
        private string _LastName;
        private string _EmailAddress;
        private string _Password;
        private int _UserAccessLevelID;
        private int _ParentLocationID;
        private Nullable<int> _SecurityQuestionID;
        private string _SecurityQuestionAnswer;
        private bool _IsFirstLogin;
        private bool _IsDefault;
        private DateTime _CreatedDate;
        private DateTime _UpdatedDate;
        private bool _IsDeleted;
        private int _DashboardRefreshSeconds;
        private bool _AutoRefreshDashboard;
        private Nullable<bool> _IsCustomerAdmin;
        private bool _IsGPSEnabled;
        private string _LocationRestrictionTimeStamp;

        /// <summary>
        /// The parameters are exactly the twelve properties the model marks IsNullable = false, so
        /// a fresh User has a value for each of them. The seven nullable ones stay null: FirstName,
        /// LastName, Password, SecurityQuestionID, SecurityQuestionAnswer, IsCustomerAdmin and
        /// LocationRestrictionTimeStamp. Values go through the property setters, so the same
        /// validation runs here and a null emailAddress is rejected. The returned object is not
        /// added to any context.
        /// </summary>
        public static User CreateUser(long id, string emailAddress, int userAccessLevelID, int parentLocationID, bool isFirstLogin, bool isDefault, DateTime createdDate, DateTime updatedDate, bool isDeleted, int dashboardRefreshSeconds, bool autoRefreshDashboard, bool isGPSEnabled)
        {
            User user = new User();
            user.ID = id;
            user.EmailAddress = emailAddress;
            user.UserAccessLevelID = userAccessLevelID;
            user.ParentLocationID = parentLocationID;
            user.IsFirstLogin = isFirstLogin;
            user.IsDefault = isDefault;
            user.CreatedDate = createdDate;
            user.UpdatedDate = updatedDate;
            user.IsDeleted = isDeleted;
            user.DashboardRefreshSeconds = dashboardRefreshSeconds;
            user.AutoRefreshDashboard = autoRefreshDashboard;
            user.IsGPSEnabled = isGPSEnabled;
            return user;
        }

        /// <summary>
        /// Entity key of the User. EntityKeyProperty = true is what makes the context identify and
        /// match rows by this value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public long ID
        {
            get { return _ID; }
            set
            {
                // Equality guard: assigning the same key again raises no notifications. Every
                // other setter in these entities reports on each assignment, even when the new
                // value equals the old one.
                if (_ID != value)
                {
                    // Changing has to run before the field write and Changed after it, so the
                    // tracker sees the old value before it is overwritten.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                ReportPropertyChanging("FirstName");
                // The true argument tells SetValidValue that null is allowed, matching IsNullable
                // = true on the attribute, so FirstName can be cleared to null.
                _FirstName = StructuralObject.SetValidValue(value, true, "FirstName");
                ReportPropertyChanged("FirstName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string LastName
        {
            get { return _LastName; }
            set
            {
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, true, "LastName");
                ReportPropertyChanged("LastName");
            }
        }

        /// <summary>
        /// Required string: the attribute says IsNullable = false and CreateUser always sets it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string EmailAddress
        {
            get { return _EmailAddress; }
            set
            {
                ReportPropertyChanging("EmailAddress");
                // The false argument makes SetValidValue reject null with a ConstraintException,
                // so EmailAddress cannot be set to null here or through CreateUser. An empty
                // string still passes.
                _EmailAddress = StructuralObject.SetValidValue(value, false, "EmailAddress");
                ReportPropertyChanged("EmailAddress");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Password
        {
            get { return _Password; }
            set
            {
                ReportPropertyChanging("Password");
                // The string is stored exactly as received, with no transformation in this setter,
                // and null is accepted.
                _Password = StructuralObject.SetValidValue(value, true, "Password");
                ReportPropertyChanged("Password");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int UserAccessLevelID
        {
            get { return _UserAccessLevelID; }
            set
            {
                ReportPropertyChanging("UserAccessLevelID");
                // No range check is made here, so any int, including 0 or a negative number, is
                // stored.
                _UserAccessLevelID = StructuralObject.SetValidValue(value, "UserAccessLevelID");
                ReportPropertyChanged("UserAccessLevelID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int ParentLocationID
        {
            get { return _ParentLocationID; }
            set
            {
                ReportPropertyChanging("ParentLocationID");
                _ParentLocationID = StructuralObject.SetValidValue(value, "ParentLocationID");
                ReportPropertyChanged("ParentLocationID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> SecurityQuestionID
        {
            get { return _SecurityQuestionID; }
            set
            {
                ReportPropertyChanging("SecurityQuestionID");
                // Nullable overload: null is stored as is and clears the ID.
                _SecurityQuestionID = StructuralObject.SetValidValue(value, "SecurityQuestionID");
                ReportPropertyChanged("SecurityQuestionID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string SecurityQuestionAnswer
        {
            get { return _SecurityQuestionAnswer; }
            set
            {
                ReportPropertyChanging("SecurityQuestionAnswer");
                // Nullable string like FirstName; null clears the stored answer.
                _SecurityQuestionAnswer = StructuralObject.SetValidValue(value, true, "SecurityQuestionAnswer");
                ReportPropertyChanged("SecurityQuestionAnswer");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool IsFirstLogin
        {
            get { return _IsFirstLogin; }
            set
            {
                ReportPropertyChanging("IsFirstLogin");
                _IsFirstLogin = StructuralObject.SetValidValue(value, "IsFirstLogin");
                ReportPropertyChanged("IsFirstLogin");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool IsDefault
        {
            get { return _IsDefault; }
            set
            {
                ReportPropertyChanging("IsDefault");
                _IsDefault = StructuralObject.SetValidValue(value, "IsDefault");
                ReportPropertyChanged("IsDefault");
            }
        }

        /// <summary>
        /// CreatedDate and UpdatedDate are both required, but nothing in this class stamps the
        /// current time. CreateUser takes both from its caller.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime UpdatedDate
        {
            get { return _UpdatedDate; }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set
            {
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int DashboardRefreshSeconds
        {
            get { return _DashboardRefreshSeconds; }
            set
            {
                // Stored as given with no lower bound, so 0 or a negative count is kept unchanged.
                ReportPropertyChanging("DashboardRefreshSeconds");
                _DashboardRefreshSeconds = StructuralObject.SetValidValue(value, "DashboardRefreshSeconds");
                ReportPropertyChanged("DashboardRefreshSeconds");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool AutoRefreshDashboard
        {
            get { return _AutoRefreshDashboard; }
            set
            {
                ReportPropertyChanging("AutoRefreshDashboard");
                _AutoRefreshDashboard = StructuralObject.SetValidValue(value, "AutoRefreshDashboard");
                ReportPropertyChanged("AutoRefreshDashboard");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<bool> IsCustomerAdmin
        {
            get { return _IsCustomerAdmin; }
            set
            {
                ReportPropertyChanging("IsCustomerAdmin");
                // Three states are possible: null, true or false. CreateUser leaves it null.
                _IsCustomerAdmin = StructuralObject.SetValidValue(value, "IsCustomerAdmin");
                ReportPropertyChanged("IsCustomerAdmin");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool IsGPSEnabled
        {
            get { return _IsGPSEnabled; }
            set
            {
                ReportPropertyChanging("IsGPSEnabled");
                _IsGPSEnabled = StructuralObject.SetValidValue(value, "IsGPSEnabled");
                ReportPropertyChanged("IsGPSEnabled");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string LocationRestrictionTimeStamp
        {
            get { return _LocationRestrictionTimeStamp; }
            set
            {
                ReportPropertyChanging("LocationRestrictionTimeStamp");
                // Held as a nullable string rather than a DateTime, so no date parsing or checking
                // happens in this setter.
                _LocationRestrictionTimeStamp = StructuralObject.SetValidValue(value, true, "LocationRestrictionTimeStamp");
                ReportPropertyChanged("LocationRestrictionTimeStamp");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep navigation properties out of XML and SOAP serialization,
        /// while DataMember keeps them for DataContractSerializer. IsReference = true on the class
        /// lets cycles such as User to UserAccessLevel to Users serialize as references instead of
        /// recursing.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK__DriverPar__Drive__3E48226A", "DriverParentalLocationMapping")]
        public EntityCollection<DriverParentalLocationMapping> DriverParentalLocationMappings
        {
            get
            {
                // The first string is the namespace-qualified relationship name and the second is
                // the target role. Both must match the model exactly, or the RelationshipManager
                // cannot resolve the association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DriverParentalLocationMapping>("LANVOLIOModel.FK__DriverPar__Drive__3E48226A", "DriverParentalLocationMapping");
            }
            set
            {
                // A null assignment is ignored and the current collection stays in place. A
                // non-null collection is handed to InitializeRelatedCollection, which is the path
                // a deserializer uses to restore the related items.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DriverParentalLocationMapping>("LANVOLIOModel.FK__DriverPar__Drive__3E48226A", "DriverParentalLocationMapping", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_GPSTrackingMaster_Users", "GPSTrackingMaster")]
        public EntityCollection<GPSTrackingMaster> GPSTrackingMasters
        {
            get
            {
                // Same pattern as DriverParentalLocationMappings, for the
                // FK_GPSTrackingMaster_Users association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GPSTrackingMaster>("LANVOLIOModel.FK_GPSTrackingMaster_Users", "GPSTrackingMaster");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GPSTrackingMaster>("LANVOLIOModel.FK_GPSTrackingMaster_Users", "GPSTrackingMaster", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_Users_Location", "Location")]
        public Location Location
        {
            get
            {
                // Reads Value from the same EntityReference that LocationReference exposes. The
                // result is null when that reference holds no Location.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_Users_Location", "Location").Value;
            }
            // Unlike the LocationReference setter there is no null guard, so assigning null
            // removes this User's link to its Location.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_Users_Location", "Location").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, for callers that need Load or EntityKey rather than
        /// the entity. Browsable(false) keeps it out of designer property grids.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<Location> LocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_Users_Location", "Location");
            }
            set
            {
                // Null is ignored here as well; only a non-null reference replaces the one held by
                // the RelationshipManager.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("LANVOLIOModel.FK_Users_Location", "Location", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_Users_SecurityQuestion", "SecurityQuestion")]
        public SecurityQuestion SecurityQuestion
        {
            get
            {
                // Same pattern as Location, for FK_Users_SecurityQuestion. Assigning null in the
                // setter below clears the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityQuestion>("LANVOLIOModel.FK_Users_SecurityQuestion", "SecurityQuestion").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityQuestion>("LANVOLIOModel.FK_Users_SecurityQuestion", "SecurityQuestion").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<SecurityQuestion> SecurityQuestionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityQuestion>("LANVOLIOModel.FK_Users_SecurityQuestion", "SecurityQuestion");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SecurityQuestion>("LANVOLIOModel.FK_Users_SecurityQuestion", "SecurityQuestion", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_Users_UserAccessLevel", "UserAccessLevel")]
        public UserAccessLevel UserAccessLevel
        {
            get
            {
                // FK_Users_UserAccessLevel is the same relationship name that
                // UserAccessLevel.Users uses. Setting this property and adding to that collection
                // edit one association from its two ends.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_Users_UserAccessLevel", "UserAccessLevel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_Users_UserAccessLevel", "UserAccessLevel").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<UserAccessLevel> UserAccessLevelReference
        {
            get
            {
                // Returns the EntityReference behind UserAccessLevel, so both properties read and
                // write the same underlying link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_Users_UserAccessLevel", "UserAccessLevel");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_Users_UserAccessLevel", "UserAccessLevel", value);
                }
            }
        }

        /// <summary>
        /// Collection end of FK_UserRentalSiteAssignment_Users; it follows the same null-ignoring
        /// setter pattern as the other collections.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_UserRentalSiteAssignment_Users", "UserRentalSiteAssignment")]
        public EntityCollection<UserRentalSiteAssignment> UserRentalSiteAssignments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserRentalSiteAssignment>("LANVOLIOModel.FK_UserRentalSiteAssignment_Users", "UserRentalSiteAssignment");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserRentalSiteAssignment>("LANVOLIOModel.FK_UserRentalSiteAssignment_Users", "UserRentalSiteAssignment", value);
                }
            }
        }

        /// <summary>
        /// Last collection navigation. It uses the same lookup and null guard, with
        /// FK_MaintenanceForm_Users as the relationship name.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_MaintenanceForm_Users", "MaintenanceForm")]
        public EntityCollection<MaintenanceForm> MaintenanceForms
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MaintenanceForm>("LANVOLIOModel.FK_MaintenanceForm_Users", "MaintenanceForm");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MaintenanceForm>("LANVOLIOModel.FK_MaintenanceForm_Users", "MaintenanceForm", value);
                }
            }
        }
    }
}
