using System;

namespace LANVOLIO.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="Inventory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Inventory : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Inventory object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="itemName">Initial value of the ItemName property.</param>
        /// <param name="makeOfItem">Initial value of the MakeOfItem property.</param>
        /// <param name="modelOfItem">Initial value of the ModelOfItem property.</param>
        /// <param name="maxWeightCapacity">Initial value of the MaxWeightCapacity property.</param>
        /// <param name="equipmentType">Initial value of the EquipmentType property.</param>
        /// <param name="equipmentColorID">Initial value of the EquipmentColorID property.</param>
        /// <param name="locationID">Initial value of the LocationID property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        /// <param name="isGPSEnabled">Initial value of the IsGPSEnabled property.</param>
        public static Inventory CreateInventory(global::System.Int32 id, global::System.String itemName, global::System.String makeOfItem, global::System.String modelOfItem, global::System.Int32 maxWeightCapacity, global::System.Boolean equipmentType, global::System.Int32 equipmentColorID, global::System.Int32 locationID, global::System.Boolean isActive, global::System.DateTime createdDate, global::System.DateTime updatedDate, global::System.Boolean isDeleted, global::System.Boolean isGPSEnabled)
        {
            Inventory inventory = new Inventory();
            inventory.ID = id;
            inventory.ItemName = itemName;
            inventory.MakeOfItem = makeOfItem;
            inventory.ModelOfItem = modelOfItem;
            inventory.MaxWeightCapacity = maxWeightCapacity;
            inventory.EquipmentType = equipmentType;
            inventory.EquipmentColorID = equipmentColorID;
            inventory.LocationID = locationID;
            inventory.IsActive = isActive;
            inventory.CreatedDate = createdDate;
            inventory.UpdatedDate = updatedDate;
            inventory.IsDeleted = isDeleted;
            inventory.IsGPSEnabled = isGPSEnabled;
            return inventory;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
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
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                OnItemNameChanging(value);
                ReportPropertyChanging("ItemName");
                _ItemName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ItemName");
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        private global::System.String _ItemName;
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MakeOfItem
        {
            get
            {
                return _MakeOfItem;
            }
            set
            {
                OnMakeOfItemChanging(value);
                ReportPropertyChanging("MakeOfItem");
                _MakeOfItem = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "MakeOfItem");
                ReportPropertyChanged("MakeOfItem");
                OnMakeOfItemChanged();
            }
        }
        private global::System.String _MakeOfItem;
        partial void OnMakeOfItemChanging(global::System.String value);
        partial void OnMakeOfItemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ModelOfItem
        {
            get
            {
                return _ModelOfItem;
            }
            set
            {
                OnModelOfItemChanging(value);
                ReportPropertyChanging("ModelOfItem");
                _ModelOfItem = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ModelOfItem");
                ReportPropertyChanged("ModelOfItem");
                OnModelOfItemChanged();
            }
        }
        private global::System.String _ModelOfItem;
        partial void OnModelOfItemChanging(global::System.String value);
        partial void OnModelOfItemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 MaxWeightCapacity
        {
            get
            {
                return _MaxWeightCapacity;
            }
            set
            {
                OnMaxWeightCapacityChanging(value);
                ReportPropertyChanging("MaxWeightCapacity");
                _MaxWeightCapacity = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "MaxWeightCapacity");
                ReportPropertyChanged("MaxWeightCapacity");
                OnMaxWeightCapacityChanged();
            }
        }
        private global::System.Int32 _MaxWeightCapacity;
        partial void OnMaxWeightCapacityChanging(global::System.Int32 value);
        partial void OnMaxWeightCapacityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean EquipmentType
        {
            get
            {
                return _EquipmentType;
            }
            set
            {
                OnEquipmentTypeChanging(value);
                ReportPropertyChanging("EquipmentType");
                _EquipmentType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "EquipmentType");
                ReportPropertyChanged("EquipmentType");
                OnEquipmentTypeChanged();
            }
        }
        private global::System.Boolean _EquipmentType;
        partial void OnEquipmentTypeChanging(global::System.Boolean value);
        partial void OnEquipmentTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _DeviceTypeID;
        partial void OnDeviceTypeIDChanging(Nullable<global::System.Int32> value);
        partial void OnDeviceTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> DefaultDeviceAccessoryID
        {
            get
            {
                return _DefaultDeviceAccessoryID;
            }
            set
            {
                OnDefaultDeviceAccessoryIDChanging(value);
                ReportPropertyChanging("DefaultDeviceAccessoryID");
                _DefaultDeviceAccessoryID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "DefaultDeviceAccessoryID");
                ReportPropertyChanged("DefaultDeviceAccessoryID");
                OnDefaultDeviceAccessoryIDChanged();
            }
        }
        private Nullable<global::System.Int32> _DefaultDeviceAccessoryID;
        partial void OnDefaultDeviceAccessoryIDChanging(Nullable<global::System.Int32> value);
        partial void OnDefaultDeviceAccessoryIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> AccessoryTypeID
        {
            get
            {
                return _AccessoryTypeID;
            }
            set
            {
                OnAccessoryTypeIDChanging(value);
                ReportPropertyChanging("AccessoryTypeID");
                _AccessoryTypeID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "AccessoryTypeID");
                ReportPropertyChanged("AccessoryTypeID");
                OnAccessoryTypeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _AccessoryTypeID;
        partial void OnAccessoryTypeIDChanging(Nullable<global::System.Int32> value);
        partial void OnAccessoryTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 EquipmentColorID
        {
            get
            {
                return _EquipmentColorID;
            }
            set
            {
                OnEquipmentColorIDChanging(value);
                ReportPropertyChanging("EquipmentColorID");
                _EquipmentColorID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "EquipmentColorID");
                ReportPropertyChanged("EquipmentColorID");
                OnEquipmentColorIDChanged();
            }
        }
        private global::System.Int32 _EquipmentColorID;
        partial void OnEquipmentColorIDChanging(global::System.Int32 value);
        partial void OnEquipmentColorIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                OnLocationIDChanging(value);
                ReportPropertyChanging("LocationID");
                _LocationID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "LocationID");
                ReportPropertyChanged("LocationID");
                OnLocationIDChanged();
            }
        }
        private global::System.Int32 _LocationID;
        partial void OnLocationIDChanging(global::System.Int32 value);
        partial void OnLocationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                OnSerialNumberChanging(value);
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
                OnSerialNumberChanged();
            }
        }
        private global::System.String _SerialNumber;
        partial void OnSerialNumberChanging(global::System.String value);
        partial void OnSerialNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EMVID
        {
            get
            {
                return _EMVID;
            }
            set
            {
                OnEMVIDChanging(value);
                ReportPropertyChanging("EMVID");
                _EMVID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "EMVID");
                ReportPropertyChanged("EMVID");
                OnEMVIDChanged();
            }
        }
        private global::System.String _EMVID;
        partial void OnEMVIDChanging(global::System.String value);
        partial void OnEMVIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                OnIsActiveChanging(value);
                ReportPropertyChanging("IsActive");
                _IsActive = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsActive");
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private Nullable<global::System.Int64> _CreatedBy;
        partial void OnCreatedByChanging(Nullable<global::System.Int64> value);
        partial void OnCreatedByChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private Nullable<global::System.Int64> _UpdatedBy;
        partial void OnUpdatedByChanging(Nullable<global::System.Int64> value);
        partial void OnUpdatedByChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private global::System.DateTime _UpdatedDate;
        partial void OnUpdatedDateChanging(global::System.DateTime value);
        partial void OnUpdatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                OnIsDeletedChanging(value);
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
                OnIsDeletedChanged();
            }
        }
        private global::System.Boolean _IsDeleted;
        partial void OnIsDeletedChanging(global::System.Boolean value);
        partial void OnIsDeletedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ItemImagePath
        {
            get
            {
                return _ItemImagePath;
            }
            set
            {
                OnItemImagePathChanging(value);
                ReportPropertyChanging("ItemImagePath");
                _ItemImagePath = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ItemImagePath");
                ReportPropertyChanged("ItemImagePath");
                OnItemImagePathChanged();
            }
        }
        private global::System.String _ItemImagePath;
        partial void OnItemImagePathChanging(global::System.String value);
        partial void OnItemImagePathChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ItemShortDescription
        {
            get
            {
                return _ItemShortDescription;
            }
            set
            {
                OnItemShortDescriptionChanging(value);
                ReportPropertyChanging("ItemShortDescription");
                _ItemShortDescription = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ItemShortDescription");
                ReportPropertyChanged("ItemShortDescription");
                OnItemShortDescriptionChanged();
            }
        }
        private global::System.String _ItemShortDescription;
        partial void OnItemShortDescriptionChanging(global::System.String value);
        partial void OnItemShortDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ItemFullDescription
        {
            get
            {
                return _ItemFullDescription;
            }
            set
            {
                OnItemFullDescriptionChanging(value);
                ReportPropertyChanging("ItemFullDescription");
                _ItemFullDescription = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ItemFullDescription");
                ReportPropertyChanged("ItemFullDescription");
                OnItemFullDescriptionChanged();
            }
        }
        private global::System.String _ItemFullDescription;
        partial void OnItemFullDescriptionChanging(global::System.String value);
        partial void OnItemFullDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ItemDiscountTag
        {
            get
            {
                return _ItemDiscountTag;
            }
            set
            {
                OnItemDiscountTagChanging(value);
                ReportPropertyChanging("ItemDiscountTag");
                _ItemDiscountTag = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ItemDiscountTag");
                ReportPropertyChanged("ItemDiscountTag");
                OnItemDiscountTagChanged();
            }
        }
        private global::System.String _ItemDiscountTag;
        partial void OnItemDiscountTagChanging(global::System.String value);
        partial void OnItemDiscountTagChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsGPSEnabled
        {
            get
            {
                return _IsGPSEnabled;
            }
            set
            {
                OnIsGPSEnabledChanging(value);
                ReportPropertyChanging("IsGPSEnabled");
                _IsGPSEnabled = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsGPSEnabled");
                ReportPropertyChanged("IsGPSEnabled");
                OnIsGPSEnabledChanged();
            }
        }
        private global::System.Boolean _IsGPSEnabled;
        partial void OnIsGPSEnabledChanging(global::System.Boolean value);
        partial void OnIsGPSEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShadowPinDeviceUniqueID
        {
            get
            {
                return _ShadowPinDeviceUniqueID;
            }
            set
            {
                OnShadowPinDeviceUniqueIDChanging(value);
                ReportPropertyChanging("ShadowPinDeviceUniqueID");
                _ShadowPinDeviceUniqueID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ShadowPinDeviceUniqueID");
                ReportPropertyChanged("ShadowPinDeviceUniqueID");
                OnShadowPinDeviceUniqueIDChanged();
            }
        }
        private global::System.String _ShadowPinDeviceUniqueID;
        partial void OnShadowPinDeviceUniqueIDChanging(global::System.String value);
        partial void OnShadowPinDeviceUniqueIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Inventory_AccessoryType", "AccessoryType")]
        public global::LANVOLIO.DAL.AccessoryType AccessoryType
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.AccessoryType>("LANVOLIOModel.FK_Inventory_AccessoryType", "AccessoryType").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.AccessoryType>("LANVOLIOModel.FK_Inventory_AccessoryType", "AccessoryType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::LANVOLIO.DAL.AccessoryType> AccessoryTypeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.AccessoryType>("LANVOLIOModel.FK_Inventory_AccessoryType", "AccessoryType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::LANVOLIO.DAL.AccessoryType>("LANVOLIOModel.FK_Inventory_AccessoryType", "AccessoryType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Inventory_EquipmentColor", "EquipmentColor")]
        public global::LANVOLIO.DAL.EquipmentColor EquipmentColor
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.EquipmentColor>("LANVOLIOModel.FK_Inventory_EquipmentColor", "EquipmentColor").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.EquipmentColor>("LANVOLIOModel.FK_Inventory_EquipmentColor", "EquipmentColor").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::LANVOLIO.DAL.EquipmentColor> EquipmentColorReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.EquipmentColor>("LANVOLIOModel.FK_Inventory_EquipmentColor", "EquipmentColor");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::LANVOLIO.DAL.EquipmentColor>("LANVOLIOModel.FK_Inventory_EquipmentColor", "EquipmentColor", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_GPSTrackingMaster_Inventory", "GPSTrackingMaster")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::LANVOLIO.DAL.GPSTrackingMaster> GPSTrackingMasters
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::LANVOLIO.DAL.GPSTrackingMaster>("LANVOLIOModel.FK_GPSTrackingMaster_Inventory", "GPSTrackingMaster");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::LANVOLIO.DAL.GPSTrackingMaster>("LANVOLIOModel.FK_GPSTrackingMaster_Inventory", "GPSTrackingMaster", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Inventory_Location", "Location")]
        public global::LANVOLIO.DAL.Location Location
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.Location>("LANVOLIOModel.FK_Inventory_Location", "Location").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.Location>("LANVOLIOModel.FK_Inventory_Location", "Location").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::LANVOLIO.DAL.Location> LocationReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.Location>("LANVOLIOModel.FK_Inventory_Location", "Location");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::LANVOLIO.DAL.Location>("LANVOLIOModel.FK_Inventory_Location", "Location", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Inventory_MobilityDeviceStyle", "MobilityDeviceStyle")]
        public global::LANVOLIO.DAL.MobilityDeviceStyle MobilityDeviceStyle
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.MobilityDeviceStyle>("LANVOLIOModel.FK_Inventory_MobilityDeviceStyle", "MobilityDeviceStyle").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.MobilityDeviceStyle>("LANVOLIOModel.FK_Inventory_MobilityDeviceStyle", "MobilityDeviceStyle").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::LANVOLIO.DAL.MobilityDeviceStyle> MobilityDeviceStyleReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.MobilityDeviceStyle>("LANVOLIOModel.FK_Inventory_MobilityDeviceStyle", "MobilityDeviceStyle");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::LANVOLIO.DAL.MobilityDeviceStyle>("LANVOLIOModel.FK_Inventory_MobilityDeviceStyle", "MobilityDeviceStyle", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Inventory", "EquipmentOrderDetail")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::LANVOLIO.DAL.EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::LANVOLIO.DAL.EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory", "EquipmentOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::LANVOLIO.DAL.EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory", "EquipmentOrderDetail", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Inventory1", "EquipmentOrderDetail")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::LANVOLIO.DAL.EquipmentOrderDetail> EquipmentOrderDetails1
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::LANVOLIO.DAL.EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory1", "EquipmentOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::LANVOLIO.DAL.EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory1", "EquipmentOrderDetail", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Inventory_DeviceType", "DeviceType")]
        public global::LANVOLIO.DAL.DeviceType DeviceType
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.DeviceType>("LANVOLIOModel.FK_Inventory_DeviceType", "DeviceType").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.DeviceType>("LANVOLIOModel.FK_Inventory_DeviceType", "DeviceType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::LANVOLIO.DAL.DeviceType> DeviceTypeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.DeviceType>("LANVOLIOModel.FK_Inventory_DeviceType", "DeviceType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::LANVOLIO.DAL.DeviceType>("LANVOLIOModel.FK_Inventory_DeviceType", "DeviceType", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="InventoryNote")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class InventoryNote : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new InventoryNote object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="inventoryID">Initial value of the InventoryID property.</param>
        /// <param name="noteText">Initial value of the NoteText property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        public static InventoryNote CreateInventoryNote(global::System.Int64 id, global::System.Int32 inventoryID, global::System.String noteText, global::System.DateTime createdDate, global::System.Int64 createdBy)
        {
            InventoryNote inventoryNote = new InventoryNote();
            inventoryNote.ID = id;
            inventoryNote.InventoryID = inventoryID;
            inventoryNote.NoteText = noteText;
            inventoryNote.CreatedDate = createdDate;
            inventoryNote.CreatedBy = createdBy;
            return inventoryNote;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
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
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InventoryID
        {
            get
            {
                return _InventoryID;
            }
            set
            {
                OnInventoryIDChanging(value);
                ReportPropertyChanging("InventoryID");
                _InventoryID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "InventoryID");
                ReportPropertyChanged("InventoryID");
                OnInventoryIDChanged();
            }
        }
        private global::System.Int32 _InventoryID;
        partial void OnInventoryIDChanging(global::System.Int32 value);
        partial void OnInventoryIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NoteText
        {
            get
            {
                return _NoteText;
            }
            set
            {
                OnNoteTextChanging(value);
                ReportPropertyChanging("NoteText");
                _NoteText = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "NoteText");
                ReportPropertyChanged("NoteText");
                OnNoteTextChanged();
            }
        }
        private global::System.String _NoteText;
        partial void OnNoteTextChanging(global::System.String value);
        partial void OnNoteTextChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Int64 _CreatedBy;
        partial void OnCreatedByChanging(global::System.Int64 value);
        partial void OnCreatedByChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="InventoryWithEnventoryID")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class InventoryWithEnventoryID : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new InventoryWithEnventoryID object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="locationID">Initial value of the LocationID property.</param>
        public static InventoryWithEnventoryID CreateInventoryWithEnventoryID(global::System.Int32 id, global::System.Int32 locationID)
        {
            InventoryWithEnventoryID inventoryWithEnventoryID = new InventoryWithEnventoryID();
            inventoryWithEnventoryID.ID = id;
            inventoryWithEnventoryID.LocationID = locationID;
            return inventoryWithEnventoryID;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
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
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EquipmentID
        {
            get
            {
                return _EquipmentID;
            }
            set
            {
                OnEquipmentIDChanging(value);
                ReportPropertyChanging("EquipmentID");
                _EquipmentID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "EquipmentID");
                ReportPropertyChanged("EquipmentID");
                OnEquipmentIDChanged();
            }
        }
        private global::System.String _EquipmentID;
        partial void OnEquipmentIDChanging(global::System.String value);
        partial void OnEquipmentIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                if (_LocationID != value)
                {
                    OnLocationIDChanging(value);
                    ReportPropertyChanging("LocationID");
                    _LocationID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "LocationID");
                    ReportPropertyChanged("LocationID");
                    OnLocationIDChanged();
                }
            }
        }
        private global::System.Int32 _LocationID;
        partial void OnLocationIDChanging(global::System.Int32 value);
        partial void OnLocationIDChanged();

        #endregion

    }

    #endregion
}
