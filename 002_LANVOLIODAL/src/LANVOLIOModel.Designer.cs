namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="DeviceStyle")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DeviceStyle : EntityObject
    {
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
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string StyleName
        {
            get
            {
                return _StyleName;
            }
            set
            {
                ReportPropertyChanging("StyleName");
                _StyleName = StructuralObject.SetValidValue(value, false, "StyleName");
                ReportPropertyChanged("StyleName");
            }
        }
        private string _StyleName;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_DeviceStyle", "EquipmentOrderDetail")]
        public EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_DeviceStyle", "EquipmentOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_DeviceStyle", "EquipmentOrderDetail", value);
                }
            }
        }

        /// <summary>
        /// Create a new DeviceStyle object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="styleName">Initial value of the StyleName property.</param>
        public static DeviceStyle CreateDeviceStyle(int id, string styleName)
        {
            DeviceStyle deviceStyle = new DeviceStyle();
            deviceStyle.ID = id;
            deviceStyle.StyleName = styleName;
            return deviceStyle;
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="DeviceType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DeviceType : EntityObject
    {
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
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string DeviceTypeName
        {
            get
            {
                return _DeviceTypeName;
            }
            set
            {
                ReportPropertyChanging("DeviceTypeName");
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
            }
        }
        private string _DeviceTypeName;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string DeviceTypeShortName
        {
            get
            {
                return _DeviceTypeShortName;
            }
            set
            {
                ReportPropertyChanging("DeviceTypeShortName");
                _DeviceTypeShortName = StructuralObject.SetValidValue(value, false, "DeviceTypeShortName");
                ReportPropertyChanged("DeviceTypeShortName");
            }
        }
        private string _DeviceTypeShortName;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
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
        private global::System.DateTime _CreatedDate;
    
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
        private global::System.DateTime _UpdatedDate;
    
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
        private bool _IsDeleted;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ItemImagePath
        {
            get
            {
                return _ItemImagePath;
            }
            set
            {
                ReportPropertyChanging("ItemImagePath");
                _ItemImagePath = StructuralObject.SetValidValue(value, true, "ItemImagePath");
                ReportPropertyChanged("ItemImagePath");
            }
        }
        private string _ItemImagePath;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ItemShortDescription
        {
            get
            {
                return _ItemShortDescription;
            }
            set
            {
                ReportPropertyChanging("ItemShortDescription");
                _ItemShortDescription = StructuralObject.SetValidValue(value, true, "ItemShortDescription");
                ReportPropertyChanged("ItemShortDescription");
            }
        }
        private string _ItemShortDescription;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ItemFullDescription
        {
            get
            {
                return _ItemFullDescription;
            }
            set
            {
                ReportPropertyChanging("ItemFullDescription");
                _ItemFullDescription = StructuralObject.SetValidValue(value, true, "ItemFullDescription");
                ReportPropertyChanged("ItemFullDescription");
            }
        }
        private string _ItemFullDescription;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DevicePropertyIDs
        {
            get
            {
                return _DevicePropertyIDs;
            }
            set
            {
                ReportPropertyChanging("DevicePropertyIDs");
                _DevicePropertyIDs = StructuralObject.SetValidValue(value, true, "DevicePropertyIDs");
                ReportPropertyChanged("DevicePropertyIDs");
            }
        }
        private string _DevicePropertyIDs;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ChairPadPrice
        {
            get
            {
                return _ChairPadPrice;
            }
            set
            {
                ReportPropertyChanging("ChairPadPrice");
                _ChairPadPrice = StructuralObject.SetValidValue(value, "ChairPadPrice");
                ReportPropertyChanged("ChairPadPrice");
            }
        }
        private decimal _ChairPadPrice;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string VideoText
        {
            get
            {
                return _VideoText;
            }
            set
            {
                ReportPropertyChanging("VideoText");
                _VideoText = StructuralObject.SetValidValue(value, true, "VideoText");
                ReportPropertyChanged("VideoText");
            }
        }
        private string _VideoText;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string RentalAgreementText
        {
            get
            {
                return _RentalAgreementText;
            }
            set
            {
                ReportPropertyChanging("RentalAgreementText");
                _RentalAgreementText = StructuralObject.SetValidValue(value, true, "RentalAgreementText");
                ReportPropertyChanged("RentalAgreementText");
            }
        }
        private string _RentalAgreementText;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TermsAndConditionText
        {
            get
            {
                return _TermsAndConditionText;
            }
            set
            {
                ReportPropertyChanging("TermsAndConditionText");
                _TermsAndConditionText = StructuralObject.SetValidValue(value, true, "TermsAndConditionText");
                ReportPropertyChanged("TermsAndConditionText");
            }
        }
        private string _TermsAndConditionText;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> OperatorOccupantSame
        {
            get
            {
                return _OperatorOccupantSame;
            }
            set
            {
                ReportPropertyChanging("OperatorOccupantSame");
                _OperatorOccupantSame = StructuralObject.SetValidValue(value, "OperatorOccupantSame");
                ReportPropertyChanged("OperatorOccupantSame");
            }
        }
        private Nullable<global::System.Boolean> _OperatorOccupantSame;
        #endregion

        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_MobilityDeviceType", "EquipmentOrderDetail")]
        public EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_MobilityDeviceType", "EquipmentOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_MobilityDeviceType", "EquipmentOrderDetail", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Inventory_DeviceType", "Inventory")]
        public EntityCollection<Inventory> Inventories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory>("LANVOLIOModel.FK_Inventory_DeviceType", "Inventory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory>("LANVOLIOModel.FK_Inventory_DeviceType", "Inventory", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_PickupInstruction_DeviceType", "PickupInstruction")]
        public EntityCollection<PickupInstruction> PickupInstructions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PickupInstruction>("LANVOLIOModel.FK_PickupInstruction_DeviceType", "PickupInstruction");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PickupInstruction>("LANVOLIOModel.FK_PickupInstruction_DeviceType", "PickupInstruction", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_PickupLocationConfiguration_DeviceType", "PickupLocationConfiguration")]
        public EntityCollection<PickupLocationConfiguration> PickupLocationConfigurations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PickupLocationConfiguration>("LANVOLIOModel.FK_PickupLocationConfiguration_DeviceType", "PickupLocationConfiguration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PickupLocationConfiguration>("LANVOLIOModel.FK_PickupLocationConfiguration_DeviceType", "PickupLocationConfiguration", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Create a new DeviceType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        /// <param name="deviceTypeShortName">Initial value of the DeviceTypeShortName property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        /// <param name="chairPadPrice">Initial value of the ChairPadPrice property.</param>
        public static DeviceType CreateDeviceType(int id, string deviceTypeName, string deviceTypeShortName, string description, global::System.DateTime createdDate, global::System.DateTime updatedDate, bool isDeleted, decimal chairPadPrice)
        {
            DeviceType deviceType = new DeviceType();
            deviceType.ID = id;
            deviceType.DeviceTypeName = deviceTypeName;
            deviceType.DeviceTypeShortName = deviceTypeShortName;
            deviceType.Description = description;
            deviceType.CreatedDate = createdDate;
            deviceType.UpdatedDate = updatedDate;
            deviceType.IsDeleted = isDeleted;
            deviceType.ChairPadPrice = chairPadPrice;
            return deviceType;
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="DeviceTypeTermCondition")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DeviceTypeTermCondition : EntityObject
    {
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
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
            }
        }
        private int _DeviceTypeID;
    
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
        private int _LocationID;
    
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
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> CreatedBy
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
        private Nullable<int> _CreatedBy;
    
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreatedDate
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
        private Nullable<global::System.DateTime> _CreatedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsActive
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
        private Nullable<global::System.Boolean> _IsActive;
        #endregion


        /// <summary>
        /// Create a new DeviceTypeTermCondition object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="locationID">Initial value of the LocationID property.</param>
        public static DeviceTypeTermCondition CreateDeviceTypeTermCondition(int id, int deviceTypeID, int locationID)
        {
            DeviceTypeTermCondition deviceTypeTermCondition = new DeviceTypeTermCondition();
            deviceTypeTermCondition.ID = id;
            deviceTypeTermCondition.DeviceTypeID = deviceTypeID;
            deviceTypeTermCondition.LocationID = locationID;
            return deviceTypeTermCondition;
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="DeviceVideoMapping")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DeviceVideoMapping : EntityObject
    {
        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long DeviceID
        {
            get
            {
                return _DeviceID;
            }
            set
            {
                ReportPropertyChanging("DeviceID");
                _DeviceID = StructuralObject.SetValidValue(value, "DeviceID");
                ReportPropertyChanged("DeviceID");
            }
        }
        private long _DeviceID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long VideoID
        {
            get
            {
                return _VideoID;
            }
            set
            {
                ReportPropertyChanging("VideoID");
                _VideoID = StructuralObject.SetValidValue(value, "VideoID");
                ReportPropertyChanged("VideoID");
            }
        }
        private long _VideoID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long LocationID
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
        private long _LocationID;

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
        private global::System.DateTime _CreatedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long CreatedBy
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
        private long _CreatedBy;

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
        private global::System.DateTime _UpdatedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long UpdatedBy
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
        private long _UpdatedBy;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long DMID
        {
            get
            {
                return _DMID;
            }
            set
            {
                if (_DMID != value)
                {
                    ReportPropertyChanging("DMID");
                    _DMID = StructuralObject.SetValidValue(value, "DMID");
                    ReportPropertyChanged("DMID");
                }
            }
        }
        private long _DMID;
        #endregion

        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_DeviceVideoMapping_VideoMaster", "VideoMaster")]
        public VideoMaster VideoMaster
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VideoMaster>("LANVOLIOModel.FK_DeviceVideoMapping_VideoMaster", "VideoMaster").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VideoMaster>("LANVOLIOModel.FK_DeviceVideoMapping_VideoMaster", "VideoMaster").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<VideoMaster> VideoMasterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VideoMaster>("LANVOLIOModel.FK_DeviceVideoMapping_VideoMaster", "VideoMaster");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VideoMaster>("LANVOLIOModel.FK_DeviceVideoMapping_VideoMaster", "VideoMaster", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Create a new DeviceVideoMapping object.
        /// </summary>
        /// <param name="deviceID">Initial value of the DeviceID property.</param>
        /// <param name="videoID">Initial value of the VideoID property.</param>
        /// <param name="locationID">Initial value of the LocationID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        /// <param name="updatedBy">Initial value of the UpdatedBy property.</param>
        /// <param name="dMID">Initial value of the DMID property.</param>
        public static DeviceVideoMapping CreateDeviceVideoMapping(long deviceID, long videoID, long locationID, global::System.DateTime createdDate, long createdBy, global::System.DateTime updatedDate, long updatedBy, long dMID)
        {
            DeviceVideoMapping deviceVideoMapping = new DeviceVideoMapping();
            deviceVideoMapping.DeviceID = deviceID;
            deviceVideoMapping.VideoID = videoID;
            deviceVideoMapping.LocationID = locationID;
            deviceVideoMapping.CreatedDate = createdDate;
            deviceVideoMapping.CreatedBy = createdBy;
            deviceVideoMapping.UpdatedDate = updatedDate;
            deviceVideoMapping.UpdatedBy = updatedBy;
            deviceVideoMapping.DMID = dMID;
            return deviceVideoMapping;
        }
    }
}
