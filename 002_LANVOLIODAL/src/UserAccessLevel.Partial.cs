/*
 * Defines the UserAccessLevel entity: an int key and a required text value, plus four collections
 * reaching User, Compor, UserAuthorization and FCMToken through the RelationshipManager. Where the
 * other side is shown, as with User.UserAccessLevel and UserAuthorization.UserAccessLevel, each
 * collection names the same relationship as that single-valued property. CreateUserAccessLevel
 * sets both scalar properties, which are the only required ones.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [EdmEntityType(NamespaceName = "LANVOLIOModel", Name = "UserAccessLevel")]
    [DataContract(IsReference = true)]
    public class UserAccessLevel : EntityObject
    {
        /// <summary>
        /// Only the setters below write these fields, so assignments go through change tracking.
        /// </summary>
        private int _ID;
        private string _UserAccessLevelText;

        /// <summary>
        /// Both arguments are required by the model. A null userAccessLevelText is rejected by the
        /// property setter during construction.
        /// </summary>
        public static UserAccessLevel CreateUserAccessLevel(int id, string userAccessLevelText)
        {
            UserAccessLevel userAccessLevel = new UserAccessLevel();
            userAccessLevel.ID = id;
            userAccessLevel.UserAccessLevelText = userAccessLevelText;
            return userAccessLevel;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Key guard: an unchanged ID raises no notifications, unlike UserAccessLevelText,
                // which reports on every assignment.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string UserAccessLevelText
        {
            get { return _UserAccessLevelText; }
            set
            {
                ReportPropertyChanging("UserAccessLevelText");
                // The false argument makes SetValidValue reject null, matching IsNullable = false,
                // so the text is always present once set.
                _UserAccessLevelText = StructuralObject.SetValidValue(value, false, "UserAccessLevelText");
                ReportPropertyChanged("UserAccessLevelText");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_Users_UserAccessLevel", "User")]
        public EntityCollection<User> Users
        {
            get
            {
                // This is the many end of FK_Users_UserAccessLevel, paired with
                // User.UserAccessLevel. A User linked from either side appears in this collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User>("LANVOLIOModel.FK_Users_UserAccessLevel", "User");
            }
            set
            {
                // A null assignment leaves the existing collection untouched; a non-null one
                // initializes the relationship, as during deserialization.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User>("LANVOLIOModel.FK_Users_UserAccessLevel", "User", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_Compor_UserAccessLevel", "Compor")]
        public EntityCollection<Compor> Compors
        {
            get
            {
                // Same pattern for FK_Compor_UserAccessLevel; the relationship and role strings
                // must match the model exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Compor>("LANVOLIOModel.FK_Compor_UserAccessLevel", "Compor");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Compor>("LANVOLIOModel.FK_Compor_UserAccessLevel", "Compor", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_UserAuthorization_UserAccessLevel", "UserAuthorization")]
        public EntityCollection<UserAuthorization> UserAuthorizations
        {
            get
            {
                // Paired with UserAuthorization.UserAccessLevel through
                // FK_UserAuthorization_UserAccessLevel.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserAuthorization>("LANVOLIOModel.FK_UserAuthorization_UserAccessLevel", "UserAuthorization");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserAuthorization>("LANVOLIOModel.FK_UserAuthorization_UserAccessLevel", "UserAuthorization", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_FCMToken_UserAccessLevel", "FCMToken")]
        public EntityCollection<FCMToken> FCMTokens
        {
            get
            {
                // Same pattern for FK_FCMToken_UserAccessLevel.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FCMToken>("LANVOLIOModel.FK_FCMToken_UserAccessLevel", "FCMToken");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FCMToken>("LANVOLIOModel.FK_FCMToken_UserAccessLevel", "FCMToken", value);
                }
            }
        }
    }
}
