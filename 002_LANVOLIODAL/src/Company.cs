/*
 * Defines a change-tracked company record that an Entity Framework ObjectContext loads, tracks and
 * saves, and that DataContract, binary and XML serializers can also carry. Every scalar setter
 * writes its backing field between ReportPropertyChanging and ReportPropertyChanged, so the
 * context the object is attached to can record the old and new values. Each value passes through
 * StructuralObject.SetValidValue, which, for strings, enforces the nullability declared in that
 * property's attribute. The factory method fills exactly the properties the model marks as not
 * nullable. The navigation properties keep no fields of their own; they read and write through the
 * RelationshipManager by relationship name and role, linking a company to one State, one Location,
 * and many ComporAccountDetail and EquipmentOrder rows.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LANVOLIO.DAL
{
    /// <summary>
    /// Entity mapped to the Company type of the LANVOLIOModel conceptual model. IsReference=true
    /// lets DataContract serialization keep object identity, so the cycle from Company to its
    /// EquipmentOrders and back is written once rather than followed forever.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="Company")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Company : EntityObject
    {
        /// <summary>
        /// Builds a Company with the eight values the model declares non-nullable; every other
        /// property keeps its default, which is null for strings and nullable numbers. Each
        /// assignment goes through the property setter, so a null accountName or pONumber throws
        /// here rather than when changes are saved. The returned object belongs to no context; the
        /// caller must add it to or attach it to a context before any change is tracked.
        /// </summary>
        public static Company CreateCompany(long id, string accountName, int locationID, string pONumber, global::System.DateTime createdDate, global::System.DateTime updatedDate, decimal qBPaidBalance, bool isDeleted)
        {
            Company company = new Company();
            company.ID = id;
            company.AccountName = accountName;
            company.LocationID = locationID;
            company.PONumber = pONumber;
            // Both timestamps come only from the caller; nothing in this class sets or refreshes
            // them, so code that edits a company must update UpdatedDate itself.
            company.CreatedDate = createdDate;
            company.UpdatedDate = updatedDate;
            company.QBPaidBalance = qBPaidBalance;
            company.IsDeleted = isDeleted;
            return company;
        }

        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes ID the only key property of the entity; as a non-nullable
        /// long, it reads 0 on a new instance until something assigns it.
        /// </summary>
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
                // The equality check means that assigning the current key again raises no
                // notifications. Changing the key of an entity that is already tracked is rejected
                // by the state manager, so a new ID must be set before the object is attached.
                if (_ID != value)
                {
                    // The change must be reported before the field is overwritten, so that the
                    // tracker can capture the value being replaced; if the order were reversed,
                    // the new value would be recorded as the original.
                    ReportPropertyChanging("ID");
                    // A long has no null to reject, so this call returns the value it is given.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// These fields hold the scalar values. Because the class is [Serializable], binary
        /// serialization copies these fields directly and skips the setters and their change
        /// notifications.
        /// </summary>
        private long _ID;
        private string _AccountName;
        private string _AssociatedCompany;
        private string _Address1;
        private string _Address2;
        private string _City;
        private Nullable<int> _StateID;
        private string _OtherCountry;
        private string _OtherState;
        private string _Zip;
        private string _OfficePhoneNumber;
        private string _OfficeFax;
        private int _LocationID;
        private Nullable<decimal> _TaxRate;
        
        /// <summary>
        /// AccountName is required. IsNullable=false agrees with the false passed to SetValidValue
        /// in the setter, so assigning null throws instead of being stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string AccountName
        {
            get
            {
                return _AccountName;
            }
            set
            {
                // Unlike ID, this setter has no equality check, so assigning the same string again
                // still raises both notifications.
                ReportPropertyChanging("AccountName");
                _AccountName = StructuralObject.SetValidValue(value, false, "AccountName");
                ReportPropertyChanged("AccountName");
            }
        }
        
        /// <summary>
        /// Optional text: the true passed to SetValidValue lets null through, and an empty string
        /// is stored as it is given, not turned into null. The other string properties that pass
        /// true behave the same way.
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
                ReportPropertyChanging("AssociatedCompany");
                _AssociatedCompany = StructuralObject.SetValidValue(value, true, "AssociatedCompany");
                ReportPropertyChanged("AssociatedCompany");
            }
        }
        
        /// <summary>
        /// Address1 and Address2 are independent optional columns; nothing here requires Address1
        /// to be filled before Address2.
        /// </summary>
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
                ReportPropertyChanging("Address1");
                _Address1 = StructuralObject.SetValidValue(value, true, "Address1");
                ReportPropertyChanged("Address1");
            }
        }
        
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
                ReportPropertyChanging("Address2");
                _Address2 = StructuralObject.SetValidValue(value, true, "Address2");
                ReportPropertyChanged("Address2");
            }
        }
        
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
                ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, true, "City");
                ReportPropertyChanged("City");
            }
        }
        
        /// <summary>
        /// StateID is a nullable int, so a company can be saved with no state id at all. Null and 0
        /// are different stored values.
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
                ReportPropertyChanging("StateID");
                _StateID = StructuralObject.SetValidValue(value, "StateID");
                ReportPropertyChanged("StateID");
            }
        }
        
        /// <summary>
        /// OtherCountry and OtherState are free-text optional columns kept next to StateID; the
        /// setters do not check them against each other.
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
                ReportPropertyChanging("OtherCountry");
                _OtherCountry = StructuralObject.SetValidValue(value, true, "OtherCountry");
                ReportPropertyChanged("OtherCountry");
            }
        }
        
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
                ReportPropertyChanging("OtherState");
                _OtherState = StructuralObject.SetValidValue(value, true, "OtherState");
                ReportPropertyChanged("OtherState");
            }
        }
        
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
                ReportPropertyChanging("Zip");
                _Zip = StructuralObject.SetValidValue(value, true, "Zip");
                ReportPropertyChanged("Zip");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OfficePhoneNumber
        {
            get
            {
                return _OfficePhoneNumber;
            }
            set
            {
                ReportPropertyChanging("OfficePhoneNumber");
                _OfficePhoneNumber = StructuralObject.SetValidValue(value, true, "OfficePhoneNumber");
                ReportPropertyChanged("OfficePhoneNumber");
            }
        }
        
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
                ReportPropertyChanging("OfficeFax");
                _OfficeFax = StructuralObject.SetValidValue(value, true, "OfficeFax");
                ReportPropertyChanged("OfficeFax");
            }
        }
        
        /// <summary>
        /// LocationID is a required int. A Company built without the factory holds 0 here until it
        /// is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                ReportPropertyChanging("LocationID");
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                ReportPropertyChanged("LocationID");
            }
        }
        
        /// <summary>
        /// As a nullable decimal, TaxRate can hold null, which stays distinct from a rate of 0.
        /// SetValidValue applies no range check to it.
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
                ReportPropertyChanging("TaxRate");
                _TaxRate = StructuralObject.SetValidValue(value, "TaxRate");
                ReportPropertyChanged("TaxRate");
            }
        }
        /// <summary>
        /// From here on, each backing field is declared just above its property rather than in the
        /// group above; the effect is the same.
        /// </summary>
        private string _PONumber;
        
        /// <summary>
        /// PONumber is one of only two required strings, with AccountName. The factory demands it,
        /// and setting it to null later throws.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string PONumber
        {
            get
            {
                return _PONumber;
            }
            set
            {
                ReportPropertyChanging("PONumber");
                _PONumber = StructuralObject.SetValidValue(value, false, "PONumber");
                ReportPropertyChanged("PONumber");
            }
        }
        private string _CompanyEmail;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CompanyEmail
        {
            get
            {
                return _CompanyEmail;
            }
            set
            {
                ReportPropertyChanging("CompanyEmail");
                _CompanyEmail = StructuralObject.SetValidValue(value, true, "CompanyEmail");
                ReportPropertyChanged("CompanyEmail");
            }
        }
        private string _ContactName;
        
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
                ReportPropertyChanging("ContactName");
                _ContactName = StructuralObject.SetValidValue(value, true, "ContactName");
                ReportPropertyChanged("ContactName");
            }
        }
        private string _ContactEmail;
        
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
                ReportPropertyChanging("ContactEmail");
                _ContactEmail = StructuralObject.SetValidValue(value, true, "ContactEmail");
                ReportPropertyChanged("ContactEmail");
            }
        }
        private string _ContactCellPhone;
        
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
                ReportPropertyChanging("ContactCellPhone");
                _ContactCellPhone = StructuralObject.SetValidValue(value, true, "ContactCellPhone");
                ReportPropertyChanged("ContactCellPhone");
            }
        }
        private string _ProvidedBy;
        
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
                ReportPropertyChanging("ProvidedBy");
                _ProvidedBy = StructuralObject.SetValidValue(value, true, "ProvidedBy");
                ReportPropertyChanged("ProvidedBy");
            }
        }
        private string _AndItsAffiliates;
        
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
                ReportPropertyChanging("AndItsAffiliates");
                _AndItsAffiliates = StructuralObject.SetValidValue(value, true, "AndItsAffiliates");
                ReportPropertyChanged("AndItsAffiliates");
            }
        }
        private string _CompanyName;
        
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
                ReportPropertyChanging("CompanyName");
                _CompanyName = StructuralObject.SetValidValue(value, true, "CompanyName");
                ReportPropertyChanged("CompanyName");
            }
        }
        private string _Complaints;
        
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
                ReportPropertyChanging("Complaints");
                _Complaints = StructuralObject.SetValidValue(value, true, "Complaints");
                ReportPropertyChanged("Complaints");
            }
        }
        private string _EquipmentThrough;
        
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
                ReportPropertyChanging("EquipmentThrough");
                _EquipmentThrough = StructuralObject.SetValidValue(value, true, "EquipmentThrough");
                ReportPropertyChanged("EquipmentThrough");
            }
        }
        /// <summary>
        /// CreatedBy and UpdatedBy are nullable longs, while the two dates are required, so a row
        /// can carry timestamps without any user id.
        /// </summary>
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
            // A DateTime is never null, so the setter accepts any value, including
            // default(DateTime), when a caller leaves it unset.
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
        /// <summary>
        /// QBPaidBalance is a required decimal that starts at 0. The class stores whatever decimal
        /// it is given, with no range check.
        /// </summary>
        private decimal _QBPaidBalance;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal QBPaidBalance
        {
            get
            {
                return _QBPaidBalance;
            }
            set
            {
                ReportPropertyChanging("QBPaidBalance");
                _QBPaidBalance = StructuralObject.SetValidValue(value, "QBPaidBalance");
                ReportPropertyChanged("QBPaidBalance");
            }
        }
        /// <summary>
        /// IsDeleted is a plain required flag. Setting it changes only this value: the class
        /// removes no rows, and it leaves the navigation properties alone.
        /// </summary>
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
        private string _Password;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, true, "Password");
                ReportPropertyChanged("Password");
            }
        }
        
        #endregion
        
        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore stop the XML and SOAP serializers from following this object
        /// link. DataMember still includes it in DataContract serialization, where IsReference on
        /// the class handles repeated objects.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Company_State", "State")]
        public State State
        {
            get
            {
                // The relationship name is namespace-qualified here, while the attribute above
                // splits it into namespace and name. Both forms, and the role "State", must match
                // the model, or the lookup fails at runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_Company_State", "State").Value;
            }
            // Assigning null to Value removes the link to the current State. Assigning a State
            // sets this single-valued end of the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_Company_State", "State").Value = value;
            }
        }
        /// <summary>
        /// Returns the EntityReference itself, so callers can call Load or check IsLoaded.
        /// Browsable(false) hides it from property grids and designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<State> StateReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_Company_State", "State");
            }
            set
            {
                // Only a non-null reference is installed, so assigning null is silently ignored.
                // Because the property is a DataMember, DataContract deserialization calls this
                // setter to restore a reference that was built elsewhere.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<State>("LANVOLIOModel.FK_Company_State", "State", value);
                }
            }
        }
        
        /// <summary>
        /// Same pattern as State, through FK_Company_Location. It stores nothing locally and always
        /// reads through the RelationshipManager.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Company_Location", "Location")]
        public Location Location
        {
            get
            {
                // Returns the Location object at the far end of the reference, not the LocationID
                // scalar; the two are separate properties of this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_Company_Location", "Location").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_Company_Location", "Location").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Location> LocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_Company_Location", "Location");
            }
            // As with StateReference, null is ignored and only a non-null reference is installed.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("LANVOLIOModel.FK_Company_Location", "Location", value);
                }
            }
        }
        
        /// <summary>
        /// Many-side collection for FK_ComporAccountDetail_Company. The getter returns the
        /// collection object held by the RelationshipManager, so adding or removing items creates
        /// or breaks relationships instead of editing a copy.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_ComporAccountDetail_Company", "ComporAccountDetail")]
        public EntityCollection<ComporAccountDetail> ComporAccountDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ComporAccountDetail>("LANVOLIOModel.FK_ComporAccountDetail_Company", "ComporAccountDetail");
            }
            set
            {
                // A null value leaves the existing collection in place. A non-null value is
                // installed through InitializeRelatedCollection, which is how DataContract
                // deserialization restores it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ComporAccountDetail>("LANVOLIOModel.FK_ComporAccountDetail_Company", "ComporAccountDetail", value);
                }
            }
        }
        
        /// <summary>
        /// Same collection pattern for equipment orders. XmlIgnore keeps XML serializers from
        /// walking into the orders, while DataMember includes them in DataContract output.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrder_Company", "EquipmentOrder")]
        public EntityCollection<EquipmentOrder> EquipmentOrders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_Company", "EquipmentOrder");
            }
            set
            {
                // As with the other navigation setters, assigning null does nothing; only a
                // non-null collection is handed to the RelationshipManager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_Company", "EquipmentOrder", value);
                }
            }
        }
        
        #endregion
    }
}
