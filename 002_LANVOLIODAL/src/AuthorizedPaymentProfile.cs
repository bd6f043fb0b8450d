/*
 * Defines an Entity Framework entity class for the `AuthorizedPaymentProfile` type in the
 * `LANVOLIOModel` model. It holds a saved card profile for a customer: the card type, expiry and
 * last four digits, billing name and address, and active, deleted and timestamp flags. Each scalar
 * property setter goes through the `EntityObject` change-reporting pattern: report changing,
 * validate and store, report changed. This lets the object context track edits. Navigation
 * properties do not store anything themselves. They read and write related `CardType`, `State` and
 * `EquipmentOrder` entities through the `RelationshipManager`, looked up by association name and
 * role. The class is partial and carries `DataContract(IsReference=true)`, so serialized graphs
 * keep shared references and cycles.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LANVOLIO.DAL
{
    #region Entities

    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="AuthorizedPaymentProfile")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AuthorizedPaymentProfile : EntityObject
    {

        /// <summary>
        /// Builds a detached instance with only the non-nullable columns filled in.
        /// `CardLastFourDigit`, the name, email, address, phone, `StateID`, `OtherCountry`,
        /// `OtherState` and `Zip` are left at their defaults, which are null. The object is not
        /// added to any context here, so the caller must attach or add it before saving. A null
        /// `paymentProfileID` makes the `PaymentProfileID` setter throw, because that property is
        /// validated as non-nullable.
        /// </summary>
        public static AuthorizedPaymentProfile CreateAuthorizedPaymentProfile(global::System.Int64 id, global::System.Int64 customerID, global::System.String paymentProfileID, global::System.Int32 cardTypeID, global::System.DateTime cardExpDate, global::System.Boolean isActive, global::System.DateTime createdDate, global::System.DateTime updatedDate, global::System.Boolean isDeleted)
        {
            AuthorizedPaymentProfile authorizedPaymentProfile = new AuthorizedPaymentProfile();
            authorizedPaymentProfile.ID = id;
            authorizedPaymentProfile.CustomerID = customerID;
            authorizedPaymentProfile.PaymentProfileID = paymentProfileID;
            authorizedPaymentProfile.CardTypeID = cardTypeID;
            authorizedPaymentProfile.CardExpDate = cardExpDate;
            authorizedPaymentProfile.IsActive = isActive;
            authorizedPaymentProfile.CreatedDate = createdDate;
            authorizedPaymentProfile.UpdatedDate = updatedDate;
            authorizedPaymentProfile.IsDeleted = isDeleted;
            return authorizedPaymentProfile;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Entity key of the profile. `EntityKeyProperty=true` makes this the value Entity
        /// Framework uses to identify the row. Changing it on an entity the context already tracks
        /// is rejected by the change tracker, so assign it before attaching or leave it to the
        /// store.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter skips assigning an equal value. Setting `ID` to its current
                // value raises no change events, while every other scalar setter here reports a
                // change even when the value is unchanged.
                if (_ID != value)
                {
                    // Must run before the field is overwritten so the change tracker can capture
                    // the original value. `ReportPropertyChanged` after the store then marks the
                    // property modified and raises `PropertyChanged`.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int64 _ID;
        /// <summary>
        /// Backing field for `CustomerID`. Like the other `long`, `int`, `bool` and `DateTime`
        /// fields, it starts at the type default (0, false, `DateTime.MinValue`) until set.
        /// </summary>
        private global::System.Int64 _CustomerID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // No equality check here, so assigning the same customer id still notifies
                // listeners and goes through the change-reporting path.
                ReportPropertyChanging("CustomerID");
                _CustomerID = StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PaymentProfileID
        {
            get
            {
                return _PaymentProfileID;
            }
            set
            {
                ReportPropertyChanging("PaymentProfileID");
                // The `false` argument marks the string as not nullable.
                // `StructuralObject.SetValidValue` throws for a null value instead of storing it.
                // An empty string is accepted.
                _PaymentProfileID = StructuralObject.SetValidValue(value, false, "PaymentProfileID");
                ReportPropertyChanged("PaymentProfileID");
            }
        }
        private global::System.String _PaymentProfileID;
        private global::System.Int32 _CardTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CardTypeID
        {
            get
            {
                return _CardTypeID;
            }
            set
            {
                ReportPropertyChanging("CardTypeID");
                _CardTypeID = StructuralObject.SetValidValue(value, "CardTypeID");
                ReportPropertyChanged("CardTypeID");
            }
        }
        /// <summary>
        /// Backing field for the optional `CardLastFourDigit` string. It remains null unless
        /// assigned, because the factory does not set it.
        /// </summary>
        private global::System.String _CardLastFourDigit;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CardLastFourDigit
        {
            get
            {
                return _CardLastFourDigit;
            }
            set
            {
                ReportPropertyChanging("CardLastFourDigit");
                // The `true` argument allows null. Clearing the value by assigning null is valid
                // and is stored as-is. The same applies to every string property below that passes
                // `true`.
                _CardLastFourDigit = StructuralObject.SetValidValue(value, true, "CardLastFourDigit");
                ReportPropertyChanged("CardLastFourDigit");
            }
        }
        private global::System.DateTime _CardExpDate;

        /// <summary>
        /// Non-nullable `DateTime`. An instance made with `new` and never assigned holds
        /// `DateTime.MinValue` here, because no default is applied in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CardExpDate
        {
            get
            {
                return _CardExpDate;
            }
            set
            {
                ReportPropertyChanging("CardExpDate");
                _CardExpDate = StructuralObject.SetValidValue(value, "CardExpDate");
                ReportPropertyChanged("CardExpDate");
            }
        }
        private global::System.String _FirstName;

        /// <summary>
        /// `FirstName`, `MiddleName` and `LastName` are each optional, and no setter combines or
        /// checks them against one another.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, true, "FirstName");
                ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _MiddleName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                ReportPropertyChanging("MiddleName");
                _MiddleName = StructuralObject.SetValidValue(value, true, "MiddleName");
                ReportPropertyChanged("MiddleName");
            }
        }
        private global::System.String _LastName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, true, "LastName");
                ReportPropertyChanged("LastName");
            }
        }
        private global::System.String _EmailAddress;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
            set
            {
                ReportPropertyChanging("EmailAddress");
                _EmailAddress = StructuralObject.SetValidValue(value, true, "EmailAddress");
                ReportPropertyChanged("EmailAddress");
            }
        }
        /// <summary>
        /// `Address1`, `Address2`, `Phone`, `City` and `Zip` are stored as free-form nullable
        /// strings, with no format or length checks in this class.
        /// </summary>
        private global::System.String _Address1;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                ReportPropertyChanging("Address1");
                _Address1 = StructuralObject.SetValidValue(value, true, "Address1");
                ReportPropertyChanged("Address1");
            }
        }
        private global::System.String _Address2;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address2
        {
            get
            {
                return _Address2;
            }
            set
            {
                ReportPropertyChanging("Address2");
                _Address2 = StructuralObject.SetValidValue(value, true, "Address2");
                ReportPropertyChanged("Address2");
            }
        }
        private global::System.String _Phone;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                ReportPropertyChanging("Phone");
                _Phone = StructuralObject.SetValidValue(value, true, "Phone");
                ReportPropertyChanged("Phone");
            }
        }
        private global::System.String _City;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String City
        {
            get
            {
                return _City;
            }
            set
            {
                ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, true, "City");
                ReportPropertyChanged("City");
            }
        }
        private Nullable<global::System.Int32> _StateID;

        /// <summary>
        /// Nullable `int`, so null means no state id is recorded, as opposed to 0. `OtherState` and
        /// `OtherCountry` are separate optional strings. Nothing in this class requires exactly one
        /// of `StateID` or `OtherState` to be filled.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> StateID
        {
            get
            {
                return _StateID;
            }
            set
            {
                ReportPropertyChanging("StateID");
                _StateID = StructuralObject.SetValidValue(value, "StateID");
                ReportPropertyChanged("StateID");
            }
        }
        private global::System.String _OtherCountry;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OtherCountry
        {
            get
            {
                return _OtherCountry;
            }
            set
            {
                ReportPropertyChanging("OtherCountry");
                _OtherCountry = StructuralObject.SetValidValue(value, true, "OtherCountry");
                ReportPropertyChanged("OtherCountry");
            }
        }
        private global::System.String _OtherState;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OtherState
        {
            get
            {
                return _OtherState;
            }
            set
            {
                ReportPropertyChanging("OtherState");
                _OtherState = StructuralObject.SetValidValue(value, true, "OtherState");
                ReportPropertyChanged("OtherState");
            }
        }
        private global::System.String _Zip;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Zip
        {
            get
            {
                return _Zip;
            }
            set
            {
                ReportPropertyChanging("Zip");
                _Zip = StructuralObject.SetValidValue(value, true, "Zip");
                ReportPropertyChanged("Zip");
            }
        }
        private global::System.Boolean _IsActive;

        /// <summary>
        /// `IsActive` and `IsDeleted` are independent flags. Setting one does not change the other,
        /// and neither setter removes the row or touches related orders.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                ReportPropertyChanging("IsActive");
                _IsActive = StructuralObject.SetValidValue(value, "IsActive");
                ReportPropertyChanged("IsActive");
            }
        }
        private global::System.DateTime _CreatedDate;

        /// <summary>
        /// Set only by explicit assignment, including through the factory. No setter in this class
        /// stamps the current time.
        /// </summary>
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
                // Assigning another property does not refresh `UpdatedDate`. Callers must set it
                // themselves when they want it to reflect a change.
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private global::System.Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsDeleted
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
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// `XmlIgnore` and `SoapIgnore` keep the related `CardType` out of XML and SOAP
        /// serialization. `DataMember` still includes it in data-contract serialization, where
        /// `IsReference=true` on the class preserves object identity.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_AuthorizedPaymentProfile_CardType", "CardType")]
        public CardType CardType
        {
            get
            {
                // Returns the entity currently loaded or attached for this association, or null if
                // none is present. The association name and role strings must match the model
                // exactly, or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CardType>("LANVOLIOModel.FK_AuthorizedPaymentProfile_CardType", "CardType").Value;
            }
            // Assigning an entity makes it the related `CardType` through the `EntityReference`.
            // Assigning null removes the current relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CardType>("LANVOLIOModel.FK_AuthorizedPaymentProfile_CardType", "CardType").Value = value;
            }
        }
        /// <summary>
        /// Exposes the raw `EntityReference`, which supports explicit loading and state inspection.
        /// `Browsable(false)` hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CardType> CardTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CardType>("LANVOLIOModel.FK_AuthorizedPaymentProfile_CardType", "CardType");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference untouched. A
                // non-null reference is handed to `InitializeRelatedReference`, which serializers
                // use to restore the reference on a deserialized object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CardType>("LANVOLIOModel.FK_AuthorizedPaymentProfile_CardType", "CardType", value);
                }
            }
        }
    
        /// <summary>
        /// Same pattern as `CardType`, but for the `FK_AuthorizedPaymentProfile_State` association.
        /// The getter yields null when no related `State` is loaded or attached.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_AuthorizedPaymentProfile_State", "State")]
        public State State
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_AuthorizedPaymentProfile_State", "State").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_AuthorizedPaymentProfile_State", "State").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for the `State` association. It can be used to load the related state
        /// explicitly when the navigation property returns null.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<State> StateReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_AuthorizedPaymentProfile_State", "State");
            }
            set
            {
                // As with `CardTypeReference`, null is silently ignored. Only a non-null reference
                // is passed on for initialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<State>("LANVOLIOModel.FK_AuthorizedPaymentProfile_State", "State", value);
                }
            }
        }
    
        /// <summary>
        /// One-to-many side of `FK_EquipmentOrder_AuthorizedPaymentProfile`. It lists the equipment
        /// orders that point to this profile. It is marked like the single-valued navigations, so
        /// it is serialized by data contract but skipped by XML and SOAP.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrder_AuthorizedPaymentProfile", "EquipmentOrder")]
        public EntityCollection<EquipmentOrder> EquipmentOrders
        {
            get
            {
                // The getter goes through `GetRelatedCollection`, which returns the tracked
                // `EntityCollection` for this association. That collection holds only orders that
                // are loaded or attached, not every matching row in the store.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_AuthorizedPaymentProfile", "EquipmentOrder");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is passed to
                // `InitializeRelatedCollection`, which serializers use to restore the collection
                // instead of replacing the tracked one item by item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_AuthorizedPaymentProfile", "EquipmentOrder", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
