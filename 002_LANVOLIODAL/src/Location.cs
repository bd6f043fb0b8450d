/*
 * Represents one Location record of the LANVOLIOModel conceptual model as a change-tracked object.
 * Values come in through CreateLocation or the individual setters. Each setter reports the change
 * as pending, passes the value through StructuralObject.SetValidValue, stores it in its private
 * field and then reports the change as done, so a context tracking the object records the edit.
 * The navigation properties hold no fields of their own. They route every read and write to the
 * RelationshipManager inherited from EntityObject, keyed by a relationship name and a target role.
 * The attributes decide which members appear in data-contract, XML and SOAP serialization.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// EdmEntityTypeAttribute binds this class to the entity type Location in the LANVOLIOModel
    /// namespace, so renaming the class alone does not break the mapping, but changing these two
    /// strings does. DataContract with IsReference=true makes the serializer write shared objects
    /// once and refer back to them. That matters because navigation collections such as Users can
    /// point back to this same Location and form cycles.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="Location")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Location : EntityObject
    {
        /// <summary>
        /// Fills in exactly the scalars whose mapping says IsNullable=false and leaves every
        /// nullable column null. The string and reference fields start as null, and the nullable
        /// value types start with no value. For example, CreateLocation(7, "North", 2, d, d, false,
        /// false, true, 15.00m, true) gives ID 7, DeliveryFee 15.00, TaxRate null and StateID null.
        /// </summary>
        public static Location CreateLocation(int id, string locationName, int locationTypeID, System.DateTime createdDate, System.DateTime updatedDate, bool isGenerateAcceptBonusDay, bool isDeleted, bool isTwentyFourBySevenAvailability, decimal deliveryFee, bool isDisplayOnReservationPortal)
        {
            // The parameterless constructor creates no related collections. Each one is created
            // lazily by the RelationshipManager the first time its navigation property is read.
            Location location = new Location();
            // The ID setter skips its notifications when the value is unchanged. Because _ID
            // starts at 0, passing id 0 stores nothing new and raises no events, while passing 7
            // raises both the changing and the changed notification for "ID".
            location.ID = id;
            // LocationName is validated with isNullable false, so a null locationName makes
            // SetValidValue throw a ConstraintException here and no Location is returned.
            location.LocationName = locationName;
            location.LocationTypeID = locationTypeID;
            location.CreatedDate = createdDate;
            location.UpdatedDate = updatedDate;
            location.IsGenerateAcceptBonusDay = isGenerateAcceptBonusDay;
            location.IsDeleted = isDeleted;
            location.IsTwentyFourBySevenAvailability = isTwentyFourBySevenAvailability;
            location.DeliveryFee = deliveryFee;
            location.IsDisplayOnReservationPortal = isDisplayOnReservationPortal;
            // The returned object belongs to no context yet. Its changes are only tracked after
            // something attaches or adds it to an ObjectContext.
            return location;
        }
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes ID the identity the context uses to tell Location instances
        /// apart. Two objects with the same ID cannot both be attached to one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // This is the only setter with an equality guard. Assigning the current ID again
                // never reaches ReportPropertyChanging, where the change tracker refuses edits to
                // key members of an entity it already tracks in any state other than Added.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    // For int, SetValidValue has nothing to check and returns the value unchanged.
                    // The call keeps the same shape as the other setters.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
    
        /// <summary>
        /// LocationName is required both in the model (IsNullable=false) and at run time through
        /// the false argument below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                // The changing notification must come before the field is written, so listeners
                // and the tracker still see the old value. The changed notification comes after
                // the write. Reordering these calls breaks original-value tracking.
                this.ReportPropertyChanging("LocationName");
                // The false argument makes SetValidValue reject null with a ConstraintException,
                // so _LocationName keeps its previous value when null is assigned. An empty string
                // is accepted.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                this.ReportPropertyChanged("LocationName");
            }
        }
        private string _LocationName;
    
        /// <summary>
        /// Every optional string column in this class passes true to SetValidValue, which lets null
        /// through unchanged instead of throwing.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AssociatedCompany
        {
            get
            {
                return _AssociatedCompany;
            }
            set
            {
                // Unlike ID, this setter has no equality check, so assigning the same text again
                // still raises both notifications.
                this.ReportPropertyChanging("AssociatedCompany");
                _AssociatedCompany = StructuralObject.SetValidValue(value, true, "AssociatedCompany");
                this.ReportPropertyChanged("AssociatedCompany");
            }
        }
        private string _AssociatedCompany;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                this.ReportPropertyChanging("Address1");
                _Address1 = StructuralObject.SetValidValue(value, true, "Address1");
                this.ReportPropertyChanged("Address1");
            }
        }
        private string _Address1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Address2
        {
            get
            {
                return _Address2;
            }
            set
            {
                this.ReportPropertyChanging("Address2");
                _Address2 = StructuralObject.SetValidValue(value, true, "Address2");
                this.ReportPropertyChanged("Address2");
            }
        }
        private string _Address2;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, true, "City");
                this.ReportPropertyChanged("City");
            }
        }
        private string _City;
    
        /// <summary>
        /// StateID is a nullable int. Assigning null clears the value and is accepted, and no
        /// lookup or range check happens in this setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> StateID
        {
            get
            {
                return _StateID;
            }
            set
            {
                this.ReportPropertyChanging("StateID");
                _StateID = StructuralObject.SetValidValue(value, "StateID");
                this.ReportPropertyChanged("StateID");
            }
        }
        private Nullable<int> _StateID;
    
        /// <summary>
        /// OtherCountry and OtherState are free-text columns. This class does not relate them to
        /// StateID in any way.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OtherCountry
        {
            get
            {
                return _OtherCountry;
            }
            set
            {
                this.ReportPropertyChanging("OtherCountry");
                _OtherCountry = StructuralObject.SetValidValue(value, true, "OtherCountry");
                this.ReportPropertyChanged("OtherCountry");
            }
        }
        private string _OtherCountry;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OtherState
        {
            get
            {
                return _OtherState;
            }
            set
            {
                this.ReportPropertyChanging("OtherState");
                _OtherState = StructuralObject.SetValidValue(value, true, "OtherState");
                this.ReportPropertyChanged("OtherState");
            }
        }
        private string _OtherState;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Zip
        {
            get
            {
                return _Zip;
            }
            set
            {
                this.ReportPropertyChanging("Zip");
                _Zip = StructuralObject.SetValidValue(value, true, "Zip");
                this.ReportPropertyChanged("Zip");
            }
        }
        private string _Zip;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                this.ReportPropertyChanging("Phone");
                _Phone = StructuralObject.SetValidValue(value, true, "Phone");
                this.ReportPropertyChanged("Phone");
            }
        }
        private string _Phone;
    
        /// <summary>
        /// TaxRate may be null, which is distinct from 0. Any decimal, including a negative one, is
        /// stored exactly as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> TaxRate
        {
            get
            {
                return _TaxRate;
            }
            set
            {
                this.ReportPropertyChanging("TaxRate");
                _TaxRate = StructuralObject.SetValidValue(value, "TaxRate");
                this.ReportPropertyChanged("TaxRate");
            }
        }
        private Nullable<decimal> _TaxRate;
    
        /// <summary>
        /// LocationTypeID is a required int column that refers to the same row the LocationType
        /// navigation property reaches. This class does not copy one into the other, so keeping
        /// them consistent is left to the context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LocationTypeID
        {
            get
            {
                return _LocationTypeID;
            }
            set
            {
                // Even 0 is stored as is. The only required-value check is the CLR type itself,
                // because an int can never be null.
                this.ReportPropertyChanging("LocationTypeID");
                _LocationTypeID = StructuralObject.SetValidValue(value, "LocationTypeID");
                this.ReportPropertyChanged("LocationTypeID");
            }
        }
        private int _LocationTypeID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ProvidedBy
        {
            get
            {
                return _ProvidedBy;
            }
            set
            {
                this.ReportPropertyChanging("ProvidedBy");
                _ProvidedBy = StructuralObject.SetValidValue(value, true, "ProvidedBy");
                this.ReportPropertyChanged("ProvidedBy");
            }
        }
        private string _ProvidedBy;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AndItsAffiliates
        {
            get
            {
                return _AndItsAffiliates;
            }
            set
            {
                this.ReportPropertyChanging("AndItsAffiliates");
                _AndItsAffiliates = StructuralObject.SetValidValue(value, true, "AndItsAffiliates");
                this.ReportPropertyChanged("AndItsAffiliates");
            }
        }
        private string _AndItsAffiliates;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                this.ReportPropertyChanging("CompanyName");
                _CompanyName = StructuralObject.SetValidValue(value, true, "CompanyName");
                this.ReportPropertyChanged("CompanyName");
            }
        }
        private string _CompanyName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Complaints
        {
            get
            {
                return _Complaints;
            }
            set
            {
                this.ReportPropertyChanging("Complaints");
                _Complaints = StructuralObject.SetValidValue(value, true, "Complaints");
                this.ReportPropertyChanged("Complaints");
            }
        }
        private string _Complaints;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string EquipmentThrough
        {
            get
            {
                return _EquipmentThrough;
            }
            set
            {
                this.ReportPropertyChanging("EquipmentThrough");
                _EquipmentThrough = StructuralObject.SetValidValue(value, true, "EquipmentThrough");
                this.ReportPropertyChanged("EquipmentThrough");
            }
        }
        private string _EquipmentThrough;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OfficeFax
        {
            get
            {
                return _OfficeFax;
            }
            set
            {
                this.ReportPropertyChanging("OfficeFax");
                _OfficeFax = StructuralObject.SetValidValue(value, true, "OfficeFax");
                this.ReportPropertyChanged("OfficeFax");
            }
        }
        private string _OfficeFax;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                this.ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true, "Email");
                this.ReportPropertyChanged("Email");
            }
        }
        private string _Email;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                this.ReportPropertyChanging("ContactName");
                _ContactName = StructuralObject.SetValidValue(value, true, "ContactName");
                this.ReportPropertyChanged("ContactName");
            }
        }
        private string _ContactName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ContactEmail
        {
            get
            {
                return _ContactEmail;
            }
            set
            {
                this.ReportPropertyChanging("ContactEmail");
                _ContactEmail = StructuralObject.SetValidValue(value, true, "ContactEmail");
                this.ReportPropertyChanged("ContactEmail");
            }
        }
        private string _ContactEmail;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ContactCellPhone
        {
            get
            {
                return _ContactCellPhone;
            }
            set
            {
                this.ReportPropertyChanging("ContactCellPhone");
                _ContactCellPhone = StructuralObject.SetValidValue(value, true, "ContactCellPhone");
                this.ReportPropertyChanged("ContactCellPhone");
            }
        }
        private string _ContactCellPhone;
    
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
                this.ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        /// <summary>
        /// CreatedBy and UpdatedBy are nullable long values. They are independent of the
        /// CreatedDate and UpdatedDate columns, which are required.
        /// </summary>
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
                this.ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private Nullable<long> _CreatedBy;
    
        /// <summary>
        /// CreatedDate is required in the model, but an object built with new Location() rather
        /// than CreateLocation holds DateTime.MinValue until it is assigned.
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
                this.ReportPropertyChanging("CreatedDate");
                // SetValidValue returns the DateTime unchanged. Its Kind and time zone are neither
                // checked nor converted.
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
    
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
                this.ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
                this.ReportPropertyChanged("UpdatedBy");
            }
        }
        private Nullable<long> _UpdatedBy;
    
        /// <summary>
        /// Nothing in this class refreshes UpdatedDate when other properties change. It holds
        /// whatever was last assigned.
        /// </summary>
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
                this.ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
        private global::System.DateTime _UpdatedDate;
    
        /// <summary>
        /// This Nullable&lt;bool&gt; has three states: true, false and null. Code reading it has to
        /// decide what null means. The property name is spelled as it is in the model.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> UseInformationOnReciepts
        {
            get
            {
                return _UseInformationOnReciepts;
            }
            set
            {
                this.ReportPropertyChanging("UseInformationOnReciepts");
                _UseInformationOnReciepts = StructuralObject.SetValidValue(value, "UseInformationOnReciepts");
                this.ReportPropertyChanged("UseInformationOnReciepts");
            }
        }
        private Nullable<bool> _UseInformationOnReciepts;
    
        /// <summary>
        /// A required flag with no default beyond false. CreateLocation always supplies it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsGenerateAcceptBonusDay
        {
            get
            {
                return _IsGenerateAcceptBonusDay;
            }
            set
            {
                this.ReportPropertyChanging("IsGenerateAcceptBonusDay");
                _IsGenerateAcceptBonusDay = StructuralObject.SetValidValue(value, "IsGenerateAcceptBonusDay");
                this.ReportPropertyChanged("IsGenerateAcceptBonusDay");
            }
        }
        private bool _IsGenerateAcceptBonusDay;
    
        /// <summary>
        /// IsDeleted is an ordinary required column. Setting it to true only changes this value.
        /// The row and all its relationships remain, and no delete is issued by this setter.
        /// </summary>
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
                this.ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                this.ReportPropertyChanged("IsDeleted");
            }
        }
        private bool _IsDeleted;
    
        /// <summary>
        /// LocationCategoryID may be null, in which case the LocationCategory navigation property
        /// has no row to reach.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> LocationCategoryID
        {
            get
            {
                return _LocationCategoryID;
            }
            set
            {
                this.ReportPropertyChanging("LocationCategoryID");
                _LocationCategoryID = StructuralObject.SetValidValue(value, "LocationCategoryID");
                this.ReportPropertyChanged("LocationCategoryID");
            }
        }
        private Nullable<int> _LocationCategoryID;
    
        /// <summary>
        /// A required flag that CreateLocation always supplies. Assigning it raises both
        /// notifications even when the value is unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsTwentyFourBySevenAvailability
        {
            get
            {
                return _IsTwentyFourBySevenAvailability;
            }
            set
            {
                this.ReportPropertyChanging("IsTwentyFourBySevenAvailability");
                _IsTwentyFourBySevenAvailability = StructuralObject.SetValidValue(value, "IsTwentyFourBySevenAvailability");
                this.ReportPropertyChanged("IsTwentyFourBySevenAvailability");
            }
        }
        private bool _IsTwentyFourBySevenAvailability;
    
        /// <summary>
        /// DeliveryFee is a required decimal, unlike the nullable TaxRate, so it can never be null.
        /// A missing fee has to be expressed as 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal DeliveryFee
        {
            get
            {
                return _DeliveryFee;
            }
            set
            {
                this.ReportPropertyChanging("DeliveryFee");
                _DeliveryFee = StructuralObject.SetValidValue(value, "DeliveryFee");
                this.ReportPropertyChanged("DeliveryFee");
            }
        }
        private decimal _DeliveryFee;
    
        /// <summary>
        /// The last of the scalars that CreateLocation fills in. Like the others, it is written
        /// with no equality guard.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsDisplayOnReservationPortal
        {
            get
            {
                return _IsDisplayOnReservationPortal;
            }
            set
            {
                this.ReportPropertyChanging("IsDisplayOnReservationPortal");
                _IsDisplayOnReservationPortal = StructuralObject.SetValidValue(value, "IsDisplayOnReservationPortal");
                this.ReportPropertyChanged("IsDisplayOnReservationPortal");
            }
        }
        private bool _IsDisplayOnReservationPortal;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Navigation properties are excluded from XML and SOAP serialization by the ignore
        /// attributes but are included as data members. Only the data-contract serializer, which
        /// honors IsReference, carries related entities and their back-references.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Company_Location", "Company")]
        public EntityCollection<Company> Companies
        {
            get
            {
                // The getter returns the collection the RelationshipManager keeps for this
                // relationship name and target role. The collection is created on first access, so
                // the getter does not return null. The relationship name must match the model
                // exactly, or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Company>("LANVOLIOModel.FK_Company_Location", "Company");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is handed to
                // InitializeRelatedCollection, which attaches a collection the serializer created
                // on its own. The setter does not replace the collection's contents the way an
                // ordinary assignment would.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Company>("LANVOLIOModel.FK_Company_Location", "Company", value);
                }
            }
        }
    
        /// <summary>
        /// Location takes part in two separate relationships with LocationConfiguration. This
        /// collection follows FK_LocationConfiguration_Location only.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_LocationConfiguration_Location", "LocationConfiguration")]
        public EntityCollection<LocationConfiguration> LocationConfigurations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LocationConfiguration>("LANVOLIOModel.FK_LocationConfiguration_Location", "LocationConfiguration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LocationConfiguration>("LANVOLIOModel.FK_LocationConfiguration_Location", "LocationConfiguration", value);
                }
            }
        }
    
        /// <summary>
        /// This second LocationConfiguration collection follows FK_LocationConfiguration_Location1,
        /// so its items are distinct from those in LocationConfigurations. Adding to the wrong
        /// collection sets the other foreign key.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_LocationConfiguration_Location1", "LocationConfiguration")]
        public EntityCollection<LocationConfiguration> LocationConfigurations1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LocationConfiguration>("LANVOLIOModel.FK_LocationConfiguration_Location1", "LocationConfiguration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LocationConfiguration>("LANVOLIOModel.FK_LocationConfiguration_Location1", "LocationConfiguration", value);
                }
            }
        }
    
        /// <summary>
        /// Follows the same getter and setter pattern as Companies, for the LocationReceiptTemplate
        /// role.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_LocationReceiptTemplate_Location", "LocationReceiptTemplate")]
        public EntityCollection<LocationReceiptTemplate> LocationReceiptTemplates
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LocationReceiptTemplate>("LANVOLIOModel.FK_LocationReceiptTemplate_Location", "LocationReceiptTemplate");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LocationReceiptTemplate>("LANVOLIOModel.FK_LocationReceiptTemplate_Location", "LocationReceiptTemplate", value);
                }
            }
        }
    
        /// <summary>
        /// Follows the same pattern, for UserRentalSiteAssignment rows linked to this Location.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_UserRentalSiteAssignment_Location", "UserRentalSiteAssignment")]
        public EntityCollection<UserRentalSiteAssignment> UserRentalSiteAssignments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserRentalSiteAssignment>("LANVOLIOModel.FK_UserRentalSiteAssignment_Location", "UserRentalSiteAssignment");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserRentalSiteAssignment>("LANVOLIOModel.FK_UserRentalSiteAssignment_Location", "UserRentalSiteAssignment", value);
                }
            }
        }
    
        /// <summary>
        /// A single-valued navigation property. Its getter and setter go through the
        /// EntityReference of the FK_Location_LocationType relationship instead of a collection.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Location_LocationType", "LocationType")]
        public LocationType LocationType
        {
            get
            {
                // Reading .Value gives the related LocationType, or null when that row is neither
                // loaded nor attached to this object. Getting null therefore does not prove that
                // LocationTypeID is unset.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocationType>("LANVOLIOModel.FK_Location_LocationType", "LocationType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocationType>("LANVOLIOModel.FK_Location_LocationType", "LocationType").Value = value;
            }
        }
        /// <summary>
        /// Exposes the reference object itself, so callers can use members such as Load or
        /// IsLoaded. BrowsableAttribute(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LocationType> LocationTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocationType>("LANVOLIOModel.FK_Location_LocationType", "LocationType");
            }
            set
            {
                // A null value is skipped. A non-null value goes to InitializeRelatedReference,
                // which attaches a reference created during deserialization to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LocationType>("LANVOLIOModel.FK_Location_LocationType", "LocationType", value);
                }
            }
        }
    
        /// <summary>
        /// Optional counterpart of LocationType, linked through the nullable LocationCategoryID
        /// column. It can legitimately stay null.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Location_LocationCategory", "LocationCategory")]
        public LocationCategory LocationCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocationCategory>("LANVOLIOModel.FK_Location_LocationCategory", "LocationCategory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocationCategory>("LANVOLIOModel.FK_Location_LocationCategory", "LocationCategory").Value = value;
            }
        }
        /// <summary>
        /// Same role as LocationTypeReference, for the FK_Location_LocationCategory relationship.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LocationCategory> LocationCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocationCategory>("LANVOLIOModel.FK_Location_LocationCategory", "LocationCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LocationCategory>("LANVOLIOModel.FK_Location_LocationCategory", "LocationCategory", value);
                }
            }
        }
    
        /// <summary>
        /// Follows the same collection pattern, for PickupInstruction rows.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_PickupInstruction_Location", "PickupInstruction")]
        public EntityCollection<PickupInstruction> PickupInstructions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PickupInstruction>("LANVOLIOModel.FK_PickupInstruction_Location", "PickupInstruction");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PickupInstruction>("LANVOLIOModel.FK_PickupInstruction_Location", "PickupInstruction", value);
                }
            }
        }
    
        /// <summary>
        /// Follows the same collection pattern, for PickupLocationConfiguration rows.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_PickupLocationConfiguration_Location", "PickupLocationConfiguration")]
        public EntityCollection<PickupLocationConfiguration> PickupLocationConfigurations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PickupLocationConfiguration>("LANVOLIOModel.FK_PickupLocationConfiguration_Location", "PickupLocationConfiguration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PickupLocationConfiguration>("LANVOLIOModel.FK_PickupLocationConfiguration_Location", "PickupLocationConfiguration", value);
                }
            }
        }
    
        /// <summary>
        /// The relationship name string here is used verbatim in the attribute, the getter and the
        /// setter. All three must stay identical to the model's association name, or the
        /// RelationshipManager cannot find the relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK__DriverPar__Paren__3F3C46A3", "DriverParentalLocationMapping")]
        public EntityCollection<DriverParentalLocationMapping> DriverParentalLocationMappings
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DriverParentalLocationMapping>("LANVOLIOModel.FK__DriverPar__Paren__3F3C46A3", "DriverParentalLocationMapping");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DriverParentalLocationMapping>("LANVOLIOModel.FK__DriverPar__Paren__3F3C46A3", "DriverParentalLocationMapping", value);
                }
            }
        }
    
        /// <summary>
        /// Users linked to this Location through FK_Users_Location. With IsReference set,
        /// serializing this collection can loop back to this same Location without repeating it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Users_Location", "User")]
        public EntityCollection<User> Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User>("LANVOLIOModel.FK_Users_Location", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User>("LANVOLIOModel.FK_Users_Location", "User", value);
                }
            }
        }
    
        /// <summary>
        /// Follows the same collection pattern, for Inventory rows that reference this Location.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Inventory_Location", "Inventory")]
        public EntityCollection<Inventory> Inventories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory>("LANVOLIOModel.FK_Inventory_Location", "Inventory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory>("LANVOLIOModel.FK_Inventory_Location", "Inventory", value);
                }
            }
        }
    
        /// <summary>
        /// The last navigation collection, for EquipmentOrder rows. Like the others, reading it
        /// never yields null.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrder_Location", "EquipmentOrder")]
        public EntityCollection<EquipmentOrder> EquipmentOrders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_Location", "EquipmentOrder");
            }
            set
            {
                // As with every collection setter here, only a non-null collection reaches
                // InitializeRelatedCollection. Null is silently dropped.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_Location", "EquipmentOrder", value);
                }
            }
        }

        #endregion
    }
}
