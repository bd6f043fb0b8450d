/*
 * Declares five Entity Framework entity classes for location data, each deriving from EntityObject
 * so that an object context can track, save and serialize them. Every scalar property keeps its
 * value in a private field. Its setter runs a fixed sequence: a partial hook, a change report to
 * the tracker, a validated assignment, a changed report, and a second hook. Navigation properties
 * hold no fields. They fetch related Location objects on demand from the entity's
 * RelationshipManager, using a qualified relationship name string. Each static Create method
 * builds an entity with exactly its non-nullable scalar properties set, and leaves every nullable
 * one null.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LANVOLIO.DAL
{
    [EdmEntityTypeAttribute(NamespaceName = "LANVOLIOModel", Name = "LocationCategory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LocationCategory: EntityObject
    {
        /// <summary>
        /// Builds a category with every non-nullable column filled in. Description, CreatedBy and
        /// UpdatedBy stay null until assigned separately. Each assignment goes through the normal
        /// property setter, so the same validation and change notifications apply as for later
        /// edits.
        /// </summary>
        public static LocationCategory CreateLocationCategory(int id, string categoryName, DateTime createdDate, DateTime updatedDate, bool isDeleted)
        {
            LocationCategory locationCategory = new LocationCategory();
            // A new instance starts with _ID at 0, so passing id 0 hits the equality guard in the
            // setter and raises no notifications. Passing id 7 runs the full change sequence.
            locationCategory.ID = id;
            // The CategoryName setter rejects null, so calling the factory with a null
            // categoryName throws here and returns no entity.
            locationCategory.CategoryName = categoryName;
            locationCategory.CreatedDate = createdDate;
            locationCategory.UpdatedDate = updatedDate;
            locationCategory.IsDeleted = isDeleted;
            return locationCategory;
        }

        #region Primitive Properties
    
        /// <summary>
        /// Marks ID as the entity key. The change tracker uses it to identify the row, which is why
        /// its setter alone is guarded against no-op assignments.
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
                // Only the key setters compare before writing. Assigning the current ID therefore
                // produces no Changing/Changed reports and leaves the tracker's view of the key
                // untouched.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    // Must run before the field is overwritten, because the tracker records the
                    // original value at this point. Assigning first would make the old value
                    // unrecoverable for update generation.
                    ReportPropertyChanging("ID");
                    // For a non-nullable value type there is nothing to reject, and the call
                    // returns the value it is given.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    // Reported only after the field holds the new value, so listeners and the
                    // tracker read the updated property when they react.
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        /// <summary>
        /// Partial hooks around each change. Without an implementing declaration the calls vanish,
        /// so they cost nothing unless something implements them.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                // Unlike ID, there is no equality check here. Assigning the same name again still
                // reports a change to the tracker and raises both hooks.
                OnCategoryNameChanging(value);
                ReportPropertyChanging("CategoryName");
                // The false argument marks the column as non-nullable. A null value makes
                // SetValidValue throw before the field changes, but ReportPropertyChanging has
                // already run by then.
                _CategoryName = StructuralObject.SetValidValue(value, false, "CategoryName");
                ReportPropertyChanged("CategoryName");
                OnCategoryNameChanged();
            }
        }
        private string _CategoryName;
        partial void OnCategoryNameChanging(string value);
        partial void OnCategoryNameChanged();
    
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
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // The true argument lets null through, so Description can be cleared by assigning
                // null.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
    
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
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private Nullable<long> _CreatedBy;
        partial void OnCreatedByChanging(Nullable<long> value);
        partial void OnCreatedByChanged();
    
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
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
    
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
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private Nullable<long> _UpdatedBy;
        partial void OnUpdatedByChanging(Nullable<long> value);
        partial void OnUpdatedByChanged();
    
        /// <summary>
        /// Filled in only by the factory or explicit assignment. Nothing in this class updates it
        /// automatically when other properties change.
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
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private global::System.DateTime _UpdatedDate;
        partial void OnUpdatedDateChanging(global::System.DateTime value);
        partial void OnUpdatedDateChanged();
    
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
                OnIsDeletedChanging(value);
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
                OnIsDeletedChanged();
            }
        }
        private bool _IsDeleted;
        partial void OnIsDeletedChanging(bool value);
        partial void OnIsDeletedChanged();

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// XmlSerializer and SOAP formatting skip this collection, while DataContract serialization
        /// includes it. IsReference on the class keeps shared objects as references rather than
        /// duplicating them when the graph loops back.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Location_LocationCategory", "Location")]
        public EntityCollection<Location> Locations
        {
            get
            {
                // Looks up the collection each time by the model-qualified relationship name and
                // the target role. Both strings must match the model, including the namespace
                // prefix of the attribute above, or the lookup fails at runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Location>("LANVOLIOModel.FK_Location_LocationCategory", "Location");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays in place. Only a
                // non-null collection is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Location>("LANVOLIOModel.FK_Location_LocationCategory", "Location", value);
                }
            }
        }

        #endregion
    
    }
    
    [EdmEntityTypeAttribute(NamespaceName = "LANVOLIOModel", Name = "LocationConfiguration")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LocationConfiguration: EntityObject
    {
        /// <summary>
        /// The key here is a long, unlike the int keys of the other entities in this namespace.
        /// Both location id columns must be supplied.
        /// </summary>
        public static LocationConfiguration CreateLocationConfiguration(long id, int parentLocationID, int rentalSiteLocationID)
        {
            LocationConfiguration locationConfiguration = new LocationConfiguration();
            locationConfiguration.ID = id;
            locationConfiguration.ParentLocationID = parentLocationID;
            locationConfiguration.RentalSiteLocationID = rentalSiteLocationID;
            return locationConfiguration;
        }

        #region Primitive Properties
    
        /// <summary>
        /// Same guarded key setter as the other entities, but with a long field, so ids beyond the
        /// int range fit.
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
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private long _ID;
        partial void OnIDChanging(long value);
        partial void OnIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ParentLocationID
        {
            get
            {
                return _ParentLocationID;
            }
            set
            {
                OnParentLocationIDChanging(value);
                ReportPropertyChanging("ParentLocationID");
                _ParentLocationID = StructuralObject.SetValidValue(value, "ParentLocationID");
                ReportPropertyChanged("ParentLocationID");
                OnParentLocationIDChanged();
            }
        }
        private int _ParentLocationID;
        partial void OnParentLocationIDChanging(int value);
        partial void OnParentLocationIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int RentalSiteLocationID
        {
            get
            {
                return _RentalSiteLocationID;
            }
            set
            {
                OnRentalSiteLocationIDChanging(value);
                ReportPropertyChanging("RentalSiteLocationID");
                _RentalSiteLocationID = StructuralObject.SetValidValue(value, "RentalSiteLocationID");
                ReportPropertyChanged("RentalSiteLocationID");
                OnRentalSiteLocationIDChanged();
            }
        }
        private int _RentalSiteLocationID;
        partial void OnRentalSiteLocationIDChanging(int value);
        partial void OnRentalSiteLocationIDChanged();

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// Navigation to the Location at the far end of the FK_LocationConfiguration_Location
        /// relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_LocationConfiguration_Location", "Location")]
        public Location Location
        {
            get
            {
                // Returns the Value of the reference, which is null when no Location is related or
                // none has been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_LocationConfiguration_Location", "Location").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_LocationConfiguration_Location", "Location").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself, for operations such as loading or reading the
        /// related key. It is hidden from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Location> LocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_LocationConfiguration_Location", "Location");
            }
            set
            {
                // Null is ignored here, so this setter cannot detach the reference. Use the
                // Location setter with null for that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("LANVOLIOModel.FK_LocationConfiguration_Location", "Location", value);
                }
            }
        }
    
        /// <summary>
        /// A second, independent relationship to Location. Changing Location never changes
        /// Location1, and the reverse holds too.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_LocationConfiguration_Location1", "Location")]
        public Location Location1
        {
            get
            {
                // Uses the relationship name ending in Location1. Swapping the two name strings
                // between these properties would silently cross the relationships.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_LocationConfiguration_Location1", "Location").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_LocationConfiguration_Location1", "Location").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Location> Location1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_LocationConfiguration_Location1", "Location");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("LANVOLIOModel.FK_LocationConfiguration_Location1", "Location", value);
                }
            }
        }

        #endregion
    
    }
    
    [EdmEntityTypeAttribute(NamespaceName = "LANVOLIOModel", Name = "LocationReceiptTemplate")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LocationReceiptTemplate: EntityObject
    {
        /// <summary>
        /// Requires template content and both dates. LocationID, TemplateCode, TemplateName,
        /// IsDeleted and the user ids start as null.
        /// </summary>
        public static LocationReceiptTemplate CreateLocationReceiptTemplate(int id, string templateContent, DateTime createdDate, DateTime updatedDate)
        {
            LocationReceiptTemplate locationReceiptTemplate = new LocationReceiptTemplate();
            locationReceiptTemplate.ID = id;
            locationReceiptTemplate.TemplateContent = templateContent;
            locationReceiptTemplate.CreatedDate = createdDate;
            locationReceiptTemplate.UpdatedDate = updatedDate;
            return locationReceiptTemplate;
        }

        #region Primitive Properties
    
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
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// Nullable scalar, so a template can exist with no location id. The Location navigation
        /// below is a separate access path to the related row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                OnLocationIDChanging(value);
                ReportPropertyChanging("LocationID");
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                ReportPropertyChanged("LocationID");
                OnLocationIDChanged();
            }
        }
        private Nullable<int> _LocationID;
        partial void OnLocationIDChanging(Nullable<int> value);
        partial void OnLocationIDChanged();
    
        /// <summary>
        /// Nullable int, stored and reported exactly as given. No range or uniqueness check happens
        /// here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> TemplateCode
        {
            get
            {
                return _TemplateCode;
            }
            set
            {
                OnTemplateCodeChanging(value);
                ReportPropertyChanging("TemplateCode");
                _TemplateCode = StructuralObject.SetValidValue(value, "TemplateCode");
                ReportPropertyChanged("TemplateCode");
                OnTemplateCodeChanged();
            }
        }
        private Nullable<int> _TemplateCode;
        partial void OnTemplateCodeChanging(Nullable<int> value);
        partial void OnTemplateCodeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string TemplateContent
        {
            get
            {
                return _TemplateContent;
            }
            set
            {
                OnTemplateContentChanging(value);
                ReportPropertyChanging("TemplateContent");
                // Non-nullable string, so a null value throws. The factory enforces this at
                // creation time.
                _TemplateContent = StructuralObject.SetValidValue(value, false, "TemplateContent");
                ReportPropertyChanged("TemplateContent");
                OnTemplateContentChanged();
            }
        }
        private string _TemplateContent;
        partial void OnTemplateContentChanging(string value);
        partial void OnTemplateContentChanged();
    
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
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private Nullable<long> _CreatedBy;
        partial void OnCreatedByChanging(Nullable<long> value);
        partial void OnCreatedByChanged();
    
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
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
    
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
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private global::System.DateTime _UpdatedDate;
        partial void OnUpdatedDateChanging(global::System.DateTime value);
        partial void OnUpdatedDateChanged();
    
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
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private Nullable<long> _UpdatedBy;
        partial void OnUpdatedByChanging(Nullable<long> value);
        partial void OnUpdatedByChanged();
    
        /// <summary>
        /// Nullable flag with three states, so readers must treat null separately from false. The
        /// factory leaves it null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                OnIsDeletedChanging(value);
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
                OnIsDeletedChanged();
            }
        }
        private Nullable<bool> _IsDeleted;
        partial void OnIsDeletedChanging(Nullable<bool> value);
        partial void OnIsDeletedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TemplateName
        {
            get
            {
                return _TemplateName;
            }
            set
            {
                OnTemplateNameChanging(value);
                ReportPropertyChanging("TemplateName");
                // Null allowed, so a template may be unnamed.
                _TemplateName = StructuralObject.SetValidValue(value, true, "TemplateName");
                ReportPropertyChanged("TemplateName");
                OnTemplateNameChanged();
            }
        }
        private string _TemplateName;
        partial void OnTemplateNameChanging(string value);
        partial void OnTemplateNameChanged();

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// Navigation to the template's Location via FK_LocationReceiptTemplate_Location. It is
        /// excluded from XML and SOAP output but kept for data contracts.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_LocationReceiptTemplate_Location", "Location")]
        public Location Location
        {
            get
            {
                // Null when the template has no related or loaded Location.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_LocationReceiptTemplate_Location", "Location").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_LocationReceiptTemplate_Location", "Location").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Location> LocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_LocationReceiptTemplate_Location", "Location");
            }
            set
            {
                // A null reference object is ignored, and the current reference is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("LANVOLIOModel.FK_LocationReceiptTemplate_Location", "Location", value);
                }
            }
        }

        #endregion
    
    }
    
    [EdmEntityTypeAttribute(NamespaceName = "LANVOLIOModel", Name = "LocationRestriction")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LocationRestriction: EntityObject
    {
        /// <summary>
        /// Fills the five non-nullable columns. LocationPriceDescription and both cancel flags
        /// remain null.
        /// </summary>
        public static LocationRestriction CreateLocationRestriction(int id, int restrictedFor, int locationID, string restrictedType, int displaySequence)
        {
            LocationRestriction locationRestriction = new LocationRestriction();
            locationRestriction.ID = id;
            locationRestriction.RestrictedFor = restrictedFor;
            locationRestriction.LocationID = locationID;
            locationRestriction.RestrictedType = restrictedType;
            locationRestriction.DisplaySequence = displaySequence;
            return locationRestriction;
        }

        #region Primitive Properties
    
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
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int RestrictedFor
        {
            get
            {
                return _RestrictedFor;
            }
            set
            {
                OnRestrictedForChanging(value);
                ReportPropertyChanging("RestrictedFor");
                _RestrictedFor = StructuralObject.SetValidValue(value, "RestrictedFor");
                ReportPropertyChanged("RestrictedFor");
                OnRestrictedForChanged();
            }
        }
        private int _RestrictedFor;
        partial void OnRestrictedForChanging(int value);
        partial void OnRestrictedForChanged();
    
        /// <summary>
        /// Plain int with no navigation property in this class, so changing it updates only the
        /// scalar value.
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
                OnLocationIDChanging(value);
                ReportPropertyChanging("LocationID");
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                ReportPropertyChanged("LocationID");
                OnLocationIDChanged();
            }
        }
        private int _LocationID;
        partial void OnLocationIDChanging(int value);
        partial void OnLocationIDChanged();
    
        /// <summary>
        /// Non-nullable string. Null throws, which makes the factory fail when restrictedType is
        /// null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string RestrictedType
        {
            get
            {
                return _RestrictedType;
            }
            set
            {
                OnRestrictedTypeChanging(value);
                ReportPropertyChanging("RestrictedType");
                _RestrictedType = StructuralObject.SetValidValue(value, false, "RestrictedType");
                ReportPropertyChanged("RestrictedType");
                OnRestrictedTypeChanged();
            }
        }
        private string _RestrictedType;
        partial void OnRestrictedTypeChanging(string value);
        partial void OnRestrictedTypeChanged();
    
        /// <summary>
        /// Nullable description text that the factory never sets.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string LocationPriceDescription
        {
            get
            {
                return _LocationPriceDescription;
            }
            set
            {
                OnLocationPriceDescriptionChanging(value);
                ReportPropertyChanging("LocationPriceDescription");
                _LocationPriceDescription = StructuralObject.SetValidValue(value, true, "LocationPriceDescription");
                ReportPropertyChanged("LocationPriceDescription");
                OnLocationPriceDescriptionChanged();
            }
        }
        private string _LocationPriceDescription;
        partial void OnLocationPriceDescriptionChanging(string value);
        partial void OnLocationPriceDescriptionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int DisplaySequence
        {
            get
            {
                return _DisplaySequence;
            }
            set
            {
                OnDisplaySequenceChanging(value);
                ReportPropertyChanging("DisplaySequence");
                _DisplaySequence = StructuralObject.SetValidValue(value, "DisplaySequence");
                ReportPropertyChanged("DisplaySequence");
                OnDisplaySequenceChanged();
            }
        }
        private int _DisplaySequence;
        partial void OnDisplaySequenceChanging(int value);
        partial void OnDisplaySequenceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsSameDayCancelAllow
        {
            get
            {
                return _IsSameDayCancelAllow;
            }
            set
            {
                OnIsSameDayCancelAllowChanging(value);
                ReportPropertyChanging("IsSameDayCancelAllow");
                _IsSameDayCancelAllow = StructuralObject.SetValidValue(value, "IsSameDayCancelAllow");
                ReportPropertyChanged("IsSameDayCancelAllow");
                OnIsSameDayCancelAllowChanged();
            }
        }
        private Nullable<bool> _IsSameDayCancelAllow;
        partial void OnIsSameDayCancelAllowChanging(Nullable<bool> value);
        partial void OnIsSameDayCancelAllowChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsCancelAllow
        {
            get
            {
                return _IsCancelAllow;
            }
            set
            {
                OnIsCancelAllowChanging(value);
                ReportPropertyChanging("IsCancelAllow");
                _IsCancelAllow = StructuralObject.SetValidValue(value, "IsCancelAllow");
                ReportPropertyChanged("IsCancelAllow");
                OnIsCancelAllowChanged();
            }
        }
        private Nullable<bool> _IsCancelAllow;
        partial void OnIsCancelAllowChanging(Nullable<bool> value);
        partial void OnIsCancelAllowChanged();

        #endregion
    
    }
    
    [EdmEntityTypeAttribute(NamespaceName = "LANVOLIOModel", Name = "LocationType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LocationType: EntityObject
    {
        /// <summary>
        /// Only ID is required. CreateLocationType(5) returns an entity with ID 5 and
        /// LocationTypeName null.
        /// </summary>
        public static LocationType CreateLocationType(int id)
        {
            LocationType locationType = new LocationType();
            locationType.ID = id;
            return locationType;
        }

        #region Primitive Properties
    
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
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string LocationTypeName
        {
            get
            {
                return _LocationTypeName;
            }
            set
            {
                OnLocationTypeNameChanging(value);
                ReportPropertyChanging("LocationTypeName");
                _LocationTypeName = StructuralObject.SetValidValue(value, true, "LocationTypeName");
                ReportPropertyChanged("LocationTypeName");
                OnLocationTypeNameChanged();
            }
        }
        private string _LocationTypeName;
        partial void OnLocationTypeNameChanging(string value);
        partial void OnLocationTypeNameChanged();

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// Collection of the Location entities linked through FK_Location_LocationType. Like the
        /// Locations collection on LocationCategory, it is fetched on demand rather than stored.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Location_LocationType", "Location")]
        public EntityCollection<Location> Locations
        {
            get
            {
                // The relationship name must carry the LANVOLIOModel prefix to match the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Location>("LANVOLIOModel.FK_Location_LocationType", "Location");
            }
            set
            {
                // Assigning null leaves the current collection unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Location>("LANVOLIOModel.FK_Location_LocationType", "Location", value);
                }
            }
        }

        #endregion
    
    }
}
