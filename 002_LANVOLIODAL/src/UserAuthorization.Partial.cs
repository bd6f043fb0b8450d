/*
 * Defines the UserAuthorization entity: a long key plus six optional scalar values (user id, role,
 * token, token creation time, LoggenOnType and OTP) and a single navigation to UserAccessLevel.
 * CreateUserAuthorization sets only the key, because it is the only property the model requires.
 * Each setter reports changes to the change tracker around its write. The UserAccessLevel
 * navigation and its EntityReference share FK_UserAuthorization_UserAccessLevel with
 * UserAccessLevel.UserAuthorizations, so either side edits the same association.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [EdmEntityType(NamespaceName = "LANVOLIOModel", Name = "UserAuthorization")]
    [DataContract(IsReference = true)]
    public class UserAuthorization : EntityObject
    {
        /// <summary>
        /// Every field except _ID is nullable and starts as null.
        /// </summary>
        private long _ID;
        private Nullable<long> _UserID;
        private Nullable<int> _UserRole;
        private string _Token;
        private Nullable<DateTime> _TokenCreatedOn;
        private Nullable<int> _LoggenOnType;
        private string _OTP;

        /// <summary>
        /// Only the key is set; all other properties stay null until assigned.
        /// </summary>
        public static UserAuthorization CreateUserAuthorization(long id)
        {
            UserAuthorization userAuthorization = new UserAuthorization();
            userAuthorization.ID = id;
            return userAuthorization;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public long ID
        {
            get { return _ID; }
            set
            {
                // Key guard: reassigning the same ID raises no change notifications.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UserID
        {
            // A nullable long with no navigation property in this class, so nothing here ties it
            // to a User entity.
            get { return _UserID; }
            set
            {
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value, "UserID");
                ReportPropertyChanged("UserID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UserRole
        {
            get { return _UserRole; }
            set
            {
                ReportPropertyChanging("UserRole");
                _UserRole = StructuralObject.SetValidValue(value, "UserRole");
                ReportPropertyChanged("UserRole");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Token
        {
            get { return _Token; }
            set
            {
                ReportPropertyChanging("Token");
                // The true argument allows null, so the token can be cleared; any string,
                // including an empty one, is stored unchanged.
                _Token = StructuralObject.SetValidValue(value, true, "Token");
                ReportPropertyChanged("Token");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> TokenCreatedOn
        {
            get { return _TokenCreatedOn; }
            set
            {
                ReportPropertyChanging("TokenCreatedOn");
                // Nullable DateTime: null means no creation time is recorded. Nothing in this
                // setter links it to Token, so the two are set independently.
                _TokenCreatedOn = StructuralObject.SetValidValue(value, "TokenCreatedOn");
                ReportPropertyChanged("TokenCreatedOn");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> LoggenOnType
        {
            get { return _LoggenOnType; }
            set
            {
                ReportPropertyChanging("LoggenOnType");
                // Nullable int stored as given, with no range check.
                _LoggenOnType = StructuralObject.SetValidValue(value, "LoggenOnType");
                ReportPropertyChanged("LoggenOnType");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string OTP
        {
            get { return _OTP; }
            set
            {
                ReportPropertyChanging("OTP");
                // Stored as given and nullable like Token; nothing here checks its format or
                // length.
                _OTP = StructuralObject.SetValidValue(value, true, "OTP");
                ReportPropertyChanged("OTP");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_UserAuthorization_UserAccessLevel", "UserAccessLevel")]
        public UserAccessLevel UserAccessLevel
        {
            get
            {
                // Returns the Value of the same EntityReference exposed by
                // UserAccessLevelReference; it is null when that reference holds no
                // UserAccessLevel.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_UserAuthorization_UserAccessLevel", "UserAccessLevel").Value;
            }
            // No null guard: assigning null removes the link to the access level.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_UserAuthorization_UserAccessLevel", "UserAccessLevel").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<UserAccessLevel> UserAccessLevelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_UserAuthorization_UserAccessLevel", "UserAccessLevel");
            }
            set
            {
                // A null reference is ignored; a non-null one replaces the reference held for this
                // relationship.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserAccessLevel>("LANVOLIOModel.FK_UserAuthorization_UserAccessLevel", "UserAccessLevel", value);
                }
            }
        }
    }
}
