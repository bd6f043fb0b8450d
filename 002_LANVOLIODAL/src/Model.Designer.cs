namespace LANVOLIO.DAL
{
    /// <summary>
    /// There are no comments for OrderNotificationLog in the schema.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="OrderNotificationLog")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class OrderNotificationLog : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new OrderNotificationLog object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="notificationType">Initial value of the NotificationType property.</param>
        /// <param name="payorId">Initial value of the PayorId property.</param>
        /// <param name="operatorId">Initial value of the OperatorId property.</param>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="createdDateTime">Initial value of the CreatedDateTime property.</param>
        public static OrderNotificationLog CreateOrderNotificationLog(long id, int notificationType, long payorId, long operatorId, long orderID, global::System.DateTime createdDateTime)
        {
            OrderNotificationLog orderNotificationLog = new OrderNotificationLog();
            orderNotificationLog.ID = id;
            orderNotificationLog.NotificationType = notificationType;
            orderNotificationLog.PayorId = payorId;
            orderNotificationLog.OperatorId = operatorId;
            orderNotificationLog.OrderID = orderID;
            orderNotificationLog.CreatedDateTime = createdDateTime;
            return orderNotificationLog;
        }

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private long _ID;

        /// <summary>
        /// There are no comments for Property NotificationType in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NotificationType
        {
            get
            {
                return _NotificationType;
            }
            set
            {
                this.ReportPropertyChanging("NotificationType");
                _NotificationType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "NotificationType");
                this.ReportPropertyChanged("NotificationType");
            }
        }
        private int _NotificationType;

        /// <summary>
        /// There are no comments for Property PayorId in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long PayorId
        {
            get
            {
                return _PayorId;
            }
            set
            {
                this.ReportPropertyChanging("PayorId");
                _PayorId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PayorId");
                this.ReportPropertyChanged("PayorId");
            }
        }
        private long _PayorId;

        /// <summary>
        /// There are no comments for Property OperatorId in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long OperatorId
        {
            get
            {
                return _OperatorId;
            }
            set
            {
                this.ReportPropertyChanging("OperatorId");
                _OperatorId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OperatorId");
                this.ReportPropertyChanged("OperatorId");
            }
        }
        private long _OperatorId;

        /// <summary>
        /// There are no comments for Property OrderID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                this.ReportPropertyChanging("OrderID");
                _OrderID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OrderID");
                this.ReportPropertyChanged("OrderID");
            }
        }
        private long _OrderID;

        /// <summary>
        /// There are no comments for Property NotificationContent in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NotificationContent
        {
            get
            {
                return _NotificationContent;
            }
            set
            {
                this.ReportPropertyChanging("NotificationContent");
                _NotificationContent = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "NotificationContent");
                this.ReportPropertyChanged("NotificationContent");
            }
        }
        private string _NotificationContent;

        /// <summary>
        /// There are no comments for Property CreatedDateTime in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedDateTime
        {
            get
            {
                return _CreatedDateTime;
            }
            set
            {
                this.ReportPropertyChanging("CreatedDateTime");
                _CreatedDateTime = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedDateTime");
                this.ReportPropertyChanged("CreatedDateTime");
            }
        }
        private global::System.DateTime _CreatedDateTime;

        /// <summary>
        /// There are no comments for Property ComporID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ComporID
        {
            get
            {
                return _ComporID;
            }
            set
            {
                this.ReportPropertyChanging("ComporID");
                _ComporID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ComporID");
                this.ReportPropertyChanged("ComporID");
            }
        }
        private global::System.Nullable<long> _ComporID;

        /// <summary>
        /// There are no comments for Property URLToken in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string URLToken
        {
            get
            {
                return _URLToken;
            }
            set
            {
                this.ReportPropertyChanging("URLToken");
                _URLToken = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "URLToken");
                this.ReportPropertyChanged("URLToken");
            }
        }
        private string _URLToken;

        /// <summary>
        /// There are no comments for Property ExtendOrderURL in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtendOrderURL
        {
            get
            {
                return _ExtendOrderURL;
            }
            set
            {
                this.ReportPropertyChanging("ExtendOrderURL");
                _ExtendOrderURL = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ExtendOrderURL");
                this.ReportPropertyChanged("ExtendOrderURL");
            }
        }
        private string _ExtendOrderURL;

        /// <summary>
        /// There are no comments for Property ReturnRentalURL in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnRentalURL
        {
            get
            {
                return _ReturnRentalURL;
            }
            set
            {
                this.ReportPropertyChanging("ReturnRentalURL");
                _ReturnRentalURL = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ReturnRentalURL");
                this.ReportPropertyChanged("ReturnRentalURL");
            }
        }
        private string _ReturnRentalURL;

        #endregion

    }
    
    /// <summary>
    /// There are no comments for OrderPrefix in the schema.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="OrderPrefix")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class OrderPrefix : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new OrderPrefix object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="prefixType">Initial value of the PrefixType property.</param>
        /// <param name="prefix">Initial value of the Prefix property.</param>
        public static OrderPrefix CreateOrderPrefix(long id, string prefixType, string prefix)
        {
            OrderPrefix orderPrefix = new OrderPrefix();
            orderPrefix.ID = id;
            orderPrefix.PrefixType = prefixType;
            orderPrefix.Prefix = prefix;
            return orderPrefix;
        }

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private long _ID;

        /// <summary>
        /// There are no comments for Property PrefixType in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PrefixType
        {
            get
            {
                return _PrefixType;
            }
            set
            {
                this.ReportPropertyChanging("PrefixType");
                _PrefixType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "PrefixType");
                this.ReportPropertyChanged("PrefixType");
            }
        }
        private string _PrefixType;

        /// <summary>
        /// There are no comments for Property Prefix in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Prefix
        {
            get
            {
                return _Prefix;
            }
            set
            {
                this.ReportPropertyChanging("Prefix");
                _Prefix = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Prefix");
                this.ReportPropertyChanged("Prefix");
            }
        }
        private string _Prefix;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// There are no comments for EquipmentOrder in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrder_OrderPrefix", "EquipmentOrder")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentOrder> EquipmentOrders
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_OrderPrefix", "EquipmentOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_OrderPrefix", "EquipmentOrder", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// There are no comments for OrderReceiptLog in the schema.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="OrderReceiptLog")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class OrderReceiptLog : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new OrderReceiptLog object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="equipmentOrderID">Initial value of the EquipmentOrderID property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static OrderReceiptLog CreateOrderReceiptLog(long id, long equipmentOrderID, int createdBy, global::System.DateTime createdDate)
        {
            OrderReceiptLog orderReceiptLog = new OrderReceiptLog();
            orderReceiptLog.ID = id;
            orderReceiptLog.EquipmentOrderID = equipmentOrderID;
            orderReceiptLog.CreatedBy = createdBy;
            orderReceiptLog.CreatedDate = createdDate;
            return orderReceiptLog;
        }

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private long _ID;

        /// <summary>
        /// There are no comments for Property EquipmentOrderID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long EquipmentOrderID
        {
            get
            {
                return _EquipmentOrderID;
            }
            set
            {
                this.ReportPropertyChanging("EquipmentOrderID");
                _EquipmentOrderID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "EquipmentOrderID");
                this.ReportPropertyChanged("EquipmentOrderID");
            }
        }
        private long _EquipmentOrderID;

        /// <summary>
        /// There are no comments for Property ReceiptContent in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ReceiptContent
        {
            get
            {
                return global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(_ReceiptContent);
            }
            set
            {
                this.ReportPropertyChanging("ReceiptContent");
                _ReceiptContent = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ReceiptContent");
                this.ReportPropertyChanged("ReceiptContent");
            }
        }
        private byte[] _ReceiptContent;

        /// <summary>
        /// There are no comments for Property CreatedBy in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                this.ReportPropertyChanging("CreatedBy");
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedBy");
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private int _CreatedBy;

        /// <summary>
        /// There are no comments for Property CreatedDate in the schema.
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
                this.ReportPropertyChanging("CreatedDate");
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedDate");
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;

        #endregion

    }
    
    /// <summary>
    /// There are no comments for PaymentMethod in the schema.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="PaymentMethod")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class PaymentMethod : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new PaymentMethod object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="paymentMethodName">Initial value of the PaymentMethodName property.</param>
        /// <param name="isForCustomer">Initial value of the IsForCustomer property.</param>
        public static PaymentMethod CreatePaymentMethod(int id, string paymentMethodName, bool isForCustomer)
        {
            PaymentMethod paymentMethod = new PaymentMethod();
            paymentMethod.ID = id;
            paymentMethod.PaymentMethodName = paymentMethodName;
            paymentMethod.IsForCustomer = isForCustomer;
            return paymentMethod;
        }

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        /// <summary>
        /// There are no comments for Property PaymentMethodName in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PaymentMethodName
        {
            get
            {
                return _PaymentMethodName;
            }
            set
            {
                this.ReportPropertyChanging("PaymentMethodName");
                _PaymentMethodName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "PaymentMethodName");
                this.ReportPropertyChanged("PaymentMethodName");
            }
        }
        private string _PaymentMethodName;

        /// <summary>
        /// There are no comments for Property IsForCustomer in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsForCustomer
        {
            get
            {
                return _IsForCustomer;
            }
            set
            {
                this.ReportPropertyChanging("IsForCustomer");
                _IsForCustomer = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsForCustomer");
                this.ReportPropertyChanged("IsForCustomer");
            }
        }
        private bool _IsForCustomer;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// There are no comments for EquipmentOrderDetail in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_PaymentMethod", "EquipmentOrderDetail")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_PaymentMethod", "EquipmentOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_PaymentMethod", "EquipmentOrderDetail", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// There are no comments for PickupInstruction in the schema.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="PickupInstruction")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class PickupInstruction : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new PickupInstruction object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="locationID">Initial value of the LocationID property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="pickupInstructionContent">Initial value of the PickupInstructionContent property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        public static PickupInstruction CreatePickupInstruction(int id, int locationID, int deviceTypeID, string pickupInstructionContent, global::System.DateTime createdDate, global::System.DateTime updatedDate)
        {
            PickupInstruction pickupInstruction = new PickupInstruction();
            pickupInstruction.ID = id;
            pickupInstruction.LocationID = locationID;
            pickupInstruction.DeviceTypeID = deviceTypeID;
            pickupInstruction.PickupInstructionContent = pickupInstructionContent;
            pickupInstruction.CreatedDate = createdDate;
            pickupInstruction.UpdatedDate = updatedDate;
            return pickupInstruction;
        }

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        /// <summary>
        /// There are no comments for Property LocationID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                this.ReportPropertyChanging("LocationID");
                _LocationID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "LocationID");
                this.ReportPropertyChanged("LocationID");
            }
        }
        private int _LocationID;

        /// <summary>
        /// There are no comments for Property DeviceTypeID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                this.ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "DeviceTypeID");
                this.ReportPropertyChanged("DeviceTypeID");
            }
        }
        private int _DeviceTypeID;

        /// <summary>
        /// There are no comments for Property PickupInstructionContent in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PickupInstructionContent
        {
            get
            {
                return _PickupInstructionContent;
            }
            set
            {
                this.ReportPropertyChanging("PickupInstructionContent");
                _PickupInstructionContent = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "PickupInstructionContent");
                this.ReportPropertyChanged("PickupInstructionContent");
            }
        }
        private string _PickupInstructionContent;

        /// <summary>
        /// There are no comments for Property CreatedBy in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                this.ReportPropertyChanging("CreatedBy");
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedBy");
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Nullable<long> _CreatedBy;

        /// <summary>
        /// There are no comments for Property CreatedDate in the schema.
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
                this.ReportPropertyChanging("CreatedDate");
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedDate");
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;

        /// <summary>
        /// There are no comments for Property UpdatedDate in the schema.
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
                this.ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedDate");
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
        private global::System.DateTime _UpdatedDate;

        /// <summary>
        /// There are no comments for Property UpdatedBy in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                this.ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedBy");
                this.ReportPropertyChanged("UpdatedBy");
            }
        }
        private global::System.Nullable<long> _UpdatedBy;

        /// <summary>
        /// There are no comments for Property IsDeleted in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                this.ReportPropertyChanging("IsDeleted");
                _IsDeleted = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDeleted");
                this.ReportPropertyChanged("IsDeleted");
            }
        }
        private global::System.Nullable<bool> _IsDeleted;

        /// <summary>
        /// There are no comments for Property PickuplocationID in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> PickuplocationID
        {
            get
            {
                return _PickuplocationID;
            }
            set
            {
                this.ReportPropertyChanging("PickuplocationID");
                _PickuplocationID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PickuplocationID");
                this.ReportPropertyChanged("PickuplocationID");
            }
        }
        private global::System.Nullable<int> _PickuplocationID;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// There are no comments for Location in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_PickupInstruction_Location", "Location")]
        public Location Location
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_PickupInstruction_Location", "Location").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_PickupInstruction_Location", "Location").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Location in the schema.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Location> LocationReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("LANVOLIOModel.FK_PickupInstruction_Location", "Location");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("LANVOLIOModel.FK_PickupInstruction_Location", "Location", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for DeviceType in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_PickupInstruction_DeviceType", "DeviceType")]
        public global::LANVOLIO.DAL.DeviceType DeviceType
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.DeviceType>("LANVOLIOModel.FK_PickupInstruction_DeviceType", "DeviceType").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.DeviceType>("LANVOLIOModel.FK_PickupInstruction_DeviceType", "DeviceType").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for DeviceType in the schema.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::LANVOLIO.DAL.DeviceType> DeviceTypeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::LANVOLIO.DAL.DeviceType>("LANVOLIOModel.FK_PickupInstruction_DeviceType", "DeviceType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::LANVOLIO.DAL.DeviceType>("LANVOLIOModel.FK_PickupInstruction_DeviceType", "DeviceType", value);
                }
            }
        }

        #endregion

    }
}
