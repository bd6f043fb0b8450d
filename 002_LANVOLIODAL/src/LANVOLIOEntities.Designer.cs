using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
namespace LANVOLIO.DAL
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="PickupLocationConfiguration")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class PickupLocationConfiguration : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new PickupLocationConfiguration object.
        /// </summary>
        public static PickupLocationConfiguration CreatePickupLocationConfiguration(global::System.Int64 id, global::System.Int32 deviceTypeID, global::System.Int32 destinationLocationID, global::System.Int64 customerPickupLocationID)
        {
            PickupLocationConfiguration pickupLocationConfiguration = new PickupLocationConfiguration();
            pickupLocationConfiguration.ID = id;
            pickupLocationConfiguration.DeviceTypeID = deviceTypeID;
            pickupLocationConfiguration.DestinationLocationID = destinationLocationID;
            pickupLocationConfiguration.CustomerPickupLocationID = customerPickupLocationID;
            return pickupLocationConfiguration;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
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
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        private global::System.Int32 _DeviceTypeID;
        partial void OnDeviceTypeIDChanging(global::System.Int32 value);
        partial void OnDeviceTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int DestinationLocationID
        {
            get
            {
                return _DestinationLocationID;
            }
            set
            {
                OnDestinationLocationIDChanging(value);
                ReportPropertyChanging("DestinationLocationID");
                _DestinationLocationID = StructuralObject.SetValidValue(value, "DestinationLocationID");
                ReportPropertyChanged("DestinationLocationID");
                OnDestinationLocationIDChanged();
            }
        }
        private global::System.Int32 _DestinationLocationID;
        partial void OnDestinationLocationIDChanging(global::System.Int32 value);
        partial void OnDestinationLocationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long CustomerPickupLocationID
        {
            get
            {
                return _CustomerPickupLocationID;
            }
            set
            {
                OnCustomerPickupLocationIDChanging(value);
                ReportPropertyChanging("CustomerPickupLocationID");
                _CustomerPickupLocationID = StructuralObject.SetValidValue(value, "CustomerPickupLocationID");
                ReportPropertyChanged("CustomerPickupLocationID");
                OnCustomerPickupLocationIDChanged();
            }
        }
        private global::System.Int64 _CustomerPickupLocationID;
        partial void OnCustomerPickupLocationIDChanging(global::System.Int64 value);
        partial void OnCustomerPickupLocationIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_PickupLocationConfiguration_CustomerPickupLocation", "CustomerPickupLocation")]
        public CustomerPickupLocation CustomerPickupLocation
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomerPickupLocation>("LANVOLIOModel.FK_PickupLocationConfiguration_CustomerPickupLocation", "CustomerPickupLocation").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomerPickupLocation>("LANVOLIOModel.FK_PickupLocationConfiguration_CustomerPickupLocation", "CustomerPickupLocation").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CustomerPickupLocation> CustomerPickupLocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomerPickupLocation>("LANVOLIOModel.FK_PickupLocationConfiguration_CustomerPickupLocation", "CustomerPickupLocation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CustomerPickupLocation>("LANVOLIOModel.FK_PickupLocationConfiguration_CustomerPickupLocation", "CustomerPickupLocation", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_PickupLocationConfiguration_Location", "Location")]
        public Location Location
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_PickupLocationConfiguration_Location", "Location").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_PickupLocationConfiguration_Location", "Location").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Location> LocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_PickupLocationConfiguration_Location", "Location");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("LANVOLIOModel.FK_PickupLocationConfiguration_Location", "Location", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_PickupLocationConfiguration_DeviceType", "DeviceType")]
        public DeviceType DeviceType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceType>("LANVOLIOModel.FK_PickupLocationConfiguration_DeviceType", "DeviceType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceType>("LANVOLIOModel.FK_PickupLocationConfiguration_DeviceType", "DeviceType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DeviceType> DeviceTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceType>("LANVOLIOModel.FK_PickupLocationConfiguration_DeviceType", "DeviceType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DeviceType>("LANVOLIOModel.FK_PickupLocationConfiguration_DeviceType", "DeviceType", value);
                }
            }
        }

        #endregion
    }
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="Promotion")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class Promotion : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Promotion object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Promotion CreatePromotion(global::System.Int32 id, global::System.Boolean promotionType, global::System.Int32 promotionFigure, global::System.Boolean enable, global::System.Boolean isDeleted)
        {
            Promotion promotion = new Promotion();
            promotion.ID = id;
            promotion.PromotionType = promotionType;
            promotion.PromotionFigure = promotionFigure;
            promotion.Enable = enable;
            promotion.IsDeleted = isDeleted;
            return promotion;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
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
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PromotionName
        {
            get
            {
                return _PromotionName;
            }
            set
            {
                OnPromotionNameChanging(value);
                ReportPropertyChanging("PromotionName");
                _PromotionName = StructuralObject.SetValidValue(value, true, "PromotionName");
                ReportPropertyChanged("PromotionName");
                OnPromotionNameChanged();
            }
        }
        private string _PromotionName;
        partial void OnPromotionNameChanging(string value);
        partial void OnPromotionNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PromotionCode
        {
            get
            {
                return _PromotionCode;
            }
            set
            {
                OnPromotionCodeChanging(value);
                ReportPropertyChanging("PromotionCode");
                _PromotionCode = StructuralObject.SetValidValue(value, true, "PromotionCode");
                ReportPropertyChanged("PromotionCode");
                OnPromotionCodeChanged();
            }
        }
        private string _PromotionCode;
        partial void OnPromotionCodeChanging(string value);
        partial void OnPromotionCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool PromotionType
        {
            get
            {
                return _PromotionType;
            }
            set
            {
                OnPromotionTypeChanging(value);
                ReportPropertyChanging("PromotionType");
                _PromotionType = StructuralObject.SetValidValue(value, "PromotionType");
                ReportPropertyChanged("PromotionType");
                OnPromotionTypeChanged();
            }
        }
        private global::System.Boolean _PromotionType;
        partial void OnPromotionTypeChanging(global::System.Boolean value);
        partial void OnPromotionTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int PromotionFigure
        {
            get
            {
                return _PromotionFigure;
            }
            set
            {
                OnPromotionFigureChanging(value);
                ReportPropertyChanging("PromotionFigure");
                _PromotionFigure = StructuralObject.SetValidValue(value, "PromotionFigure");
                ReportPropertyChanged("PromotionFigure");
                OnPromotionFigureChanged();
            }
        }
        private global::System.Int32 _PromotionFigure;
        partial void OnPromotionFigureChanging(global::System.Int32 value);
        partial void OnPromotionFigureChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Enable
        {
            get
            {
                return _Enable;
            }
            set
            {
                OnEnableChanging(value);
                ReportPropertyChanging("Enable");
                _Enable = StructuralObject.SetValidValue(value, "Enable");
                ReportPropertyChanged("Enable");
                OnEnableChanged();
            }
        }
        private global::System.Boolean _Enable;
        partial void OnEnableChanging(global::System.Boolean value);
        partial void OnEnableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ActivationDate
        {
            get
            {
                return _ActivationDate;
            }
            set
            {
                OnActivationDateChanging(value);
                ReportPropertyChanging("ActivationDate");
                _ActivationDate = StructuralObject.SetValidValue(value, "ActivationDate");
                ReportPropertyChanged("ActivationDate");
                OnActivationDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ActivationDate;
        partial void OnActivationDateChanging(Nullable<global::System.DateTime> value);
        partial void OnActivationDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ExpirationDate
        {
            get
            {
                return _ExpirationDate;
            }
            set
            {
                OnExpirationDateChanging(value);
                ReportPropertyChanging("ExpirationDate");
                _ExpirationDate = StructuralObject.SetValidValue(value, "ExpirationDate");
                ReportPropertyChanged("ExpirationDate");
                OnExpirationDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ExpirationDate;
        partial void OnExpirationDateChanging(Nullable<global::System.DateTime> value);
        partial void OnExpirationDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LocationID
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
        private Nullable<global::System.Int32> _LocationID;
        partial void OnLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnLocationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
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
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CreatedDate;
        partial void OnCreatedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnCreatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedDate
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
        private Nullable<global::System.DateTime> _UpdatedDate;
        partial void OnUpdatedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnUpdatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                OnIsDeletedChanging(value);
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
                OnIsDeletedChanged();
            }
        }
        private global::System.Boolean _IsDeleted;
        partial void OnIsDeletedChanging(global::System.Boolean value);
        partial void OnIsDeletedChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Promotion", "EquipmentOrderDetail")]
        public EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Promotion", "EquipmentOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Promotion", "EquipmentOrderDetail", value);
                }
            }
        }

        #endregion
    }
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="PushNotificationLog")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class PushNotificationLog : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new PushNotificationLog object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static PushNotificationLog CreatePushNotificationLog(global::System.Int64 id, global::System.Int64 customerID, global::System.String body, global::System.Boolean isRead, global::System.DateTime createdDate)
        {
            PushNotificationLog pushNotificationLog = new PushNotificationLog();
            pushNotificationLog.ID = id;
            pushNotificationLog.CustomerID = customerID;
            pushNotificationLog.Body = body;
            pushNotificationLog.IsRead = isRead;
            pushNotificationLog.CreatedDate = createdDate;
            return pushNotificationLog;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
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
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                OnCustomerIDChanging(value);
                ReportPropertyChanging("CustomerID");
                _CustomerID = StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
                OnCustomerIDChanged();
            }
        }
        private global::System.Int64 _CustomerID;
        partial void OnCustomerIDChanging(global::System.Int64 value);
        partial void OnCustomerIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true, "Title");
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private string _Title;
        partial void OnTitleChanging(string value);
        partial void OnTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Body
        {
            get
            {
                return _Body;
            }
            set
            {
                OnBodyChanging(value);
                ReportPropertyChanging("Body");
                _Body = StructuralObject.SetValidValue(value, false, "Body");
                ReportPropertyChanged("Body");
                OnBodyChanged();
            }
        }
        private string _Body;
        partial void OnBodyChanging(string value);
        partial void OnBodyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsRead
        {
            get
            {
                return _IsRead;
            }
            set
            {
                OnIsReadChanging(value);
                ReportPropertyChanging("IsRead");
                _IsRead = StructuralObject.SetValidValue(value, "IsRead");
                ReportPropertyChanged("IsRead");
                OnIsReadChanged();
            }
        }
        private global::System.Boolean _IsRead;
        partial void OnIsReadChanging(global::System.Boolean value);
        partial void OnIsReadChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ReadDate
        {
            get
            {
                return _ReadDate;
            }
            set
            {
                OnReadDateChanging(value);
                ReportPropertyChanging("ReadDate");
                _ReadDate = StructuralObject.SetValidValue(value, "ReadDate");
                ReportPropertyChanged("ReadDate");
                OnReadDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ReadDate;
        partial void OnReadDateChanging(Nullable<global::System.DateTime> value);
        partial void OnReadDateChanged();

        #endregion
    }
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="QBBatchSyncData")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class QBBatchSyncData : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new QBBatchSyncData object.
        /// </summary>
        /// <param name="indexID">Initial value of the IndexID property.</param>
        /// <param name="entityID">Initial value of the EntityID property.</param>
        /// <param name="entityTypeID">Initial value of the EntityTypeID property.</param>
        /// <param name="operationType">Initial value of the OperationType property.</param>
        public static QBBatchSyncData CreateQBBatchSyncData(global::System.Int64 indexID, global::System.Int64 entityID, global::System.Int32 entityTypeID, global::System.Int32 operationType)
        {
            QBBatchSyncData qBBatchSyncData = new QBBatchSyncData();
            qBBatchSyncData.IndexID = indexID;
            qBBatchSyncData.EntityID = entityID;
            qBBatchSyncData.EntityTypeID = entityTypeID;
            qBBatchSyncData.OperationType = operationType;
            return qBBatchSyncData;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long IndexID
        {
            get
            {
                return _IndexID;
            }
            set
            {
                if (_IndexID != value)
                {
                    OnIndexIDChanging(value);
                    ReportPropertyChanging("IndexID");
                    _IndexID = StructuralObject.SetValidValue(value, "IndexID");
                    ReportPropertyChanged("IndexID");
                    OnIndexIDChanged();
                }
            }
        }
        private global::System.Int64 _IndexID;
        partial void OnIndexIDChanging(global::System.Int64 value);
        partial void OnIndexIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> QBExchangeHistoryID
        {
            get
            {
                return _QBExchangeHistoryID;
            }
            set
            {
                OnQBExchangeHistoryIDChanging(value);
                ReportPropertyChanging("QBExchangeHistoryID");
                _QBExchangeHistoryID = StructuralObject.SetValidValue(value, "QBExchangeHistoryID");
                ReportPropertyChanged("QBExchangeHistoryID");
                OnQBExchangeHistoryIDChanged();
            }
        }
        private Nullable<global::System.Int64> _QBExchangeHistoryID;
        partial void OnQBExchangeHistoryIDChanging(Nullable<global::System.Int64> value);
        partial void OnQBExchangeHistoryIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long EntityID
        {
            get
            {
                return _EntityID;
            }
            set
            {
                if (_EntityID != value)
                {
                    OnEntityIDChanging(value);
                    ReportPropertyChanging("EntityID");
                    _EntityID = StructuralObject.SetValidValue(value, "EntityID");
                    ReportPropertyChanged("EntityID");
                    OnEntityIDChanged();
                }
            }
        }
        private global::System.Int64 _EntityID;
        partial void OnEntityIDChanging(global::System.Int64 value);
        partial void OnEntityIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int EntityTypeID
        {
            get
            {
                return _EntityTypeID;
            }
            set
            {
                if (_EntityTypeID != value)
                {
                    OnEntityTypeIDChanging(value);
                    ReportPropertyChanging("EntityTypeID");
                    _EntityTypeID = StructuralObject.SetValidValue(value, "EntityTypeID");
                    ReportPropertyChanged("EntityTypeID");
                    OnEntityTypeIDChanged();
                }
            }
        }
        private global::System.Int32 _EntityTypeID;
        partial void OnEntityTypeIDChanging(global::System.Int32 value);
        partial void OnEntityTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string QBListID
        {
            get
            {
                return _QBListID;
            }
            set
            {
                OnQBListIDChanging(value);
                ReportPropertyChanging("QBListID");
                _QBListID = StructuralObject.SetValidValue(value, true, "QBListID");
                ReportPropertyChanged("QBListID");
                OnQBListIDChanged();
            }
        }
        private string _QBListID;
        partial void OnQBListIDChanging(string value);
        partial void OnQBListIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string QBEditSequence
        {
            get
            {
                return _QBEditSequence;
            }
            set
            {
                OnQBEditSequenceChanging(value);
                ReportPropertyChanging("QBEditSequence");
                _QBEditSequence = StructuralObject.SetValidValue(value, true, "QBEditSequence");
                ReportPropertyChanged("QBEditSequence");
                OnQBEditSequenceChanged();
            }
        }
        private string _QBEditSequence;
        partial void OnQBEditSequenceChanging(string value);
        partial void OnQBEditSequenceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int OperationType
        {
            get
            {
                return _OperationType;
            }
            set
            {
                if (_OperationType != value)
                {
                    OnOperationTypeChanging(value);
                    ReportPropertyChanging("OperationType");
                    _OperationType = StructuralObject.SetValidValue(value, "OperationType");
                    ReportPropertyChanged("OperationType");
                    OnOperationTypeChanged();
                }
            }
        }
        private global::System.Int32 _OperationType;
        partial void OnOperationTypeChanging(global::System.Int32 value);
        partial void OnOperationTypeChanged();

        #endregion
    }
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="QBErrorLog")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class QBErrorLog : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new QBErrorLog object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static QBErrorLog CreateQBErrorLog(global::System.Int64 id)
        {
            QBErrorLog qBErrorLog = new QBErrorLog();
            qBErrorLog.ID = id;
            return qBErrorLog;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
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
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ErrorCode
        {
            get
            {
                return _ErrorCode;
            }
            set
            {
                OnErrorCodeChanging(value);
                ReportPropertyChanging("ErrorCode");
                _ErrorCode = StructuralObject.SetValidValue(value, true, "ErrorCode");
                ReportPropertyChanged("ErrorCode");
                OnErrorCodeChanged();
            }
        }
        private string _ErrorCode;
        partial void OnErrorCodeChanging(string value);
        partial void OnErrorCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ErrorDescription
        {
            get
            {
                return _ErrorDescription;
            }
            set
            {
                OnErrorDescriptionChanging(value);
                ReportPropertyChanging("ErrorDescription");
                _ErrorDescription = StructuralObject.SetValidValue(value, true, "ErrorDescription");
                ReportPropertyChanged("ErrorDescription");
                OnErrorDescriptionChanged();
            }
        }
        private string _ErrorDescription;
        partial void OnErrorDescriptionChanging(string value);
        partial void OnErrorDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> EntityTypeId
        {
            get
            {
                return _EntityTypeId;
            }
            set
            {
                OnEntityTypeIdChanging(value);
                ReportPropertyChanging("EntityTypeId");
                _EntityTypeId = StructuralObject.SetValidValue(value, "EntityTypeId");
                ReportPropertyChanged("EntityTypeId");
                OnEntityTypeIdChanged();
            }
        }
        private Nullable<global::System.Int64> _EntityTypeId;
        partial void OnEntityTypeIdChanging(Nullable<global::System.Int64> value);
        partial void OnEntityTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> EntityID
        {
            get
            {
                return _EntityID;
            }
            set
            {
                OnEntityIDChanging(value);
                ReportPropertyChanging("EntityID");
                _EntityID = StructuralObject.SetValidValue(value, "EntityID");
                ReportPropertyChanged("EntityID");
                OnEntityIDChanged();
            }
        }
        private Nullable<global::System.Int64> _EntityID;
        partial void OnEntityIDChanging(Nullable<global::System.Int64> value);
        partial void OnEntityIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CreatedDate;
        partial void OnCreatedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnCreatedDateChanged();

        #endregion
    }

    #endregion

    
}
