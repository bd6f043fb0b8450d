namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    #region Complex Types
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="RealTimeAvailableInventoryDetail_Result")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class RealTimeAvailableInventoryDetail_Result : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new RealTimeAvailableInventoryDetail_Result object.
        /// </summary>
        /// <param name="eMVID">Initial value of the EMVID property.</param>
        /// <param name="isCompanyOrder">Initial value of the IsCompanyOrder property.</param>
        /// <param name="rentalLocation">Initial value of the RentalLocation property.</param>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="arrivalDate">Initial value of the ArrivalDate property.</param>
        /// <param name="departureDate">Initial value of the DepartureDate property.</param>
        /// <param name="isOnlineOrdered">Initial value of the IsOnlineOrdered property.</param>
        public static RealTimeAvailableInventoryDetail_Result CreateRealTimeAvailableInventoryDetail_Result(global::System.String eMVID, global::System.String isCompanyOrder, global::System.String rentalLocation, global::System.String orderID, global::System.String arrivalDate, global::System.String departureDate, global::System.String isOnlineOrdered)
        {
            RealTimeAvailableInventoryDetail_Result realTimeAvailableInventoryDetail_Result = new RealTimeAvailableInventoryDetail_Result();
            realTimeAvailableInventoryDetail_Result.EMVID = eMVID;
            realTimeAvailableInventoryDetail_Result.IsCompanyOrder = isCompanyOrder;
            realTimeAvailableInventoryDetail_Result.RentalLocation = rentalLocation;
            realTimeAvailableInventoryDetail_Result.OrderID = orderID;
            realTimeAvailableInventoryDetail_Result.ArrivalDate = arrivalDate;
            realTimeAvailableInventoryDetail_Result.DepartureDate = departureDate;
            realTimeAvailableInventoryDetail_Result.IsOnlineOrdered = isOnlineOrdered;
            return realTimeAvailableInventoryDetail_Result;
        }
        #endregion
        #region Simple Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipType
        {
            get
            {
                return _EquipType;
            }
            set
            {
                OnEquipTypeChanging(value);
                ReportPropertyChanging("EquipType");
                _EquipType = StructuralObject.SetValidValue(value, true, "EquipType");
                ReportPropertyChanged("EquipType");
                OnEquipTypeChanged();
            }
        }
        private global::System.String _EquipType;
        partial void OnEquipTypeChanging(global::System.String value);
        partial void OnEquipTypeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _EMVID = StructuralObject.SetValidValue(value, false, "EMVID");
                ReportPropertyChanged("EMVID");
                OnEMVIDChanged();
            }
        }
        private global::System.String _EMVID;
        partial void OnEMVIDChanging(global::System.String value);
        partial void OnEMVIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String StyleName
        {
            get
            {
                return _StyleName;
            }
            set
            {
                OnStyleNameChanging(value);
                ReportPropertyChanging("StyleName");
                _StyleName = StructuralObject.SetValidValue(value, true, "StyleName");
                ReportPropertyChanged("StyleName");
                OnStyleNameChanged();
            }
        }
        private global::System.String _StyleName;
        partial void OnStyleNameChanging(global::System.String value);
        partial void OnStyleNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, true, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.String _Status;
        partial void OnStatusChanging(global::System.String value);
        partial void OnStatusChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IsCompanyOrder
        {
            get
            {
                return _IsCompanyOrder;
            }
            set
            {
                OnIsCompanyOrderChanging(value);
                ReportPropertyChanging("IsCompanyOrder");
                _IsCompanyOrder = StructuralObject.SetValidValue(value, false, "IsCompanyOrder");
                ReportPropertyChanged("IsCompanyOrder");
                OnIsCompanyOrderChanged();
            }
        }
        private global::System.String _IsCompanyOrder;
        partial void OnIsCompanyOrderChanging(global::System.String value);
        partial void OnIsCompanyOrderChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String RentalLocation
        {
            get
            {
                return _RentalLocation;
            }
            set
            {
                OnRentalLocationChanging(value);
                ReportPropertyChanging("RentalLocation");
                _RentalLocation = StructuralObject.SetValidValue(value, false, "RentalLocation");
                ReportPropertyChanged("RentalLocation");
                OnRentalLocationChanged();
            }
        }
        private global::System.String _RentalLocation;
        partial void OnRentalLocationChanging(global::System.String value);
        partial void OnRentalLocationChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                OnOrderIDChanging(value);
                ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value, false, "OrderID");
                ReportPropertyChanged("OrderID");
                OnOrderIDChanged();
            }
        }
        private global::System.String _OrderID;
        partial void OnOrderIDChanging(global::System.String value);
        partial void OnOrderIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                OnArrivalDateChanging(value);
                ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = StructuralObject.SetValidValue(value, false, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
                OnArrivalDateChanged();
            }
        }
        private global::System.String _ArrivalDate;
        partial void OnArrivalDateChanging(global::System.String value);
        partial void OnArrivalDateChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                OnDepartureDateChanging(value);
                ReportPropertyChanging("DepartureDate");
                _DepartureDate = StructuralObject.SetValidValue(value, false, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
                OnDepartureDateChanged();
            }
        }
        private global::System.String _DepartureDate;
        partial void OnDepartureDateChanging(global::System.String value);
        partial void OnDepartureDateChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IsOnlineOrdered
        {
            get
            {
                return _IsOnlineOrdered;
            }
            set
            {
                OnIsOnlineOrderedChanging(value);
                ReportPropertyChanging("IsOnlineOrdered");
                _IsOnlineOrdered = StructuralObject.SetValidValue(value, false, "IsOnlineOrdered");
                ReportPropertyChanged("IsOnlineOrdered");
                OnIsOnlineOrderedChanged();
            }
        }
        private global::System.String _IsOnlineOrdered;
        partial void OnIsOnlineOrderedChanging(global::System.String value);
        partial void OnIsOnlineOrderedChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FormatedOrderID
        {
            get
            {
                return _FormatedOrderID;
            }
            set
            {
                OnFormatedOrderIDChanging(value);
                ReportPropertyChanging("FormatedOrderID");
                _FormatedOrderID = StructuralObject.SetValidValue(value, true, "FormatedOrderID");
                ReportPropertyChanged("FormatedOrderID");
                OnFormatedOrderIDChanged();
            }
        }
        private global::System.String _FormatedOrderID;
        partial void OnFormatedOrderIDChanging(global::System.String value);
        partial void OnFormatedOrderIDChanged();
        #endregion
    
    }
    
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="RealTimeAvailableInventoryDetailCount")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class RealTimeAvailableInventoryDetailCount : ComplexObject
    {
        #region Simple Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RecordCount
        {
            get
            {
                return _RecordCount;
            }
            set
            {
                OnRecordCountChanging(value);
                ReportPropertyChanging("RecordCount");
                _RecordCount = StructuralObject.SetValidValue(value, "RecordCount");
                ReportPropertyChanged("RecordCount");
                OnRecordCountChanged();
            }
        }
        private Nullable<global::System.Int32> _RecordCount;
        partial void OnRecordCountChanging(Nullable<global::System.Int32> value);
        partial void OnRecordCountChanged();
        #endregion
    
    }
    
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="RealTimeInventoryAvailability")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class RealTimeInventoryAvailability : ComplexObject
    {
        #region Simple Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ParentLocationName
        {
            get
            {
                return _ParentLocationName;
            }
            set
            {
                OnParentLocationNameChanging(value);
                ReportPropertyChanging("ParentLocationName");
                _ParentLocationName = StructuralObject.SetValidValue(value, true, "ParentLocationName");
                ReportPropertyChanged("ParentLocationName");
                OnParentLocationNameChanged();
            }
        }
        private global::System.String _ParentLocationName;
        partial void OnParentLocationNameChanging(global::System.String value);
        partial void OnParentLocationNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TotalEquipment
        {
            get
            {
                return _TotalEquipment;
            }
            set
            {
                OnTotalEquipmentChanging(value);
                ReportPropertyChanging("TotalEquipment");
                _TotalEquipment = StructuralObject.SetValidValue(value, "TotalEquipment");
                ReportPropertyChanged("TotalEquipment");
                OnTotalEquipmentChanged();
            }
        }
        private Nullable<global::System.Int32> _TotalEquipment;
        partial void OnTotalEquipmentChanging(Nullable<global::System.Int32> value);
        partial void OnTotalEquipmentChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Rented
        {
            get
            {
                return _Rented;
            }
            set
            {
                OnRentedChanging(value);
                ReportPropertyChanging("Rented");
                _Rented = StructuralObject.SetValidValue(value, "Rented");
                ReportPropertyChanged("Rented");
                OnRentedChanged();
            }
        }
        private Nullable<global::System.Int32> _Rented;
        partial void OnRentedChanging(Nullable<global::System.Int32> value);
        partial void OnRentedChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Reserved
        {
            get
            {
                return _Reserved;
            }
            set
            {
                OnReservedChanging(value);
                ReportPropertyChanging("Reserved");
                _Reserved = StructuralObject.SetValidValue(value, "Reserved");
                ReportPropertyChanged("Reserved");
                OnReservedChanged();
            }
        }
        private Nullable<global::System.Int32> _Reserved;
        partial void OnReservedChanging(Nullable<global::System.Int32> value);
        partial void OnReservedChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> InActive
        {
            get
            {
                return _InActive;
            }
            set
            {
                OnInActiveChanging(value);
                ReportPropertyChanging("InActive");
                _InActive = StructuralObject.SetValidValue(value, "InActive");
                ReportPropertyChanged("InActive");
                OnInActiveChanged();
            }
        }
        private Nullable<global::System.Int32> _InActive;
        partial void OnInActiveChanging(Nullable<global::System.Int32> value);
        partial void OnInActiveChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Available
        {
            get
            {
                return _Available;
            }
            set
            {
                OnAvailableChanging(value);
                ReportPropertyChanging("Available");
                _Available = StructuralObject.SetValidValue(value, "Available");
                ReportPropertyChanged("Available");
                OnAvailableChanged();
            }
        }
        private Nullable<global::System.Int32> _Available;
        partial void OnAvailableChanging(Nullable<global::System.Int32> value);
        partial void OnAvailableChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String StyleName
        {
            get
            {
                return _StyleName;
            }
            set
            {
                OnStyleNameChanging(value);
                ReportPropertyChanging("StyleName");
                _StyleName = StructuralObject.SetValidValue(value, true, "StyleName");
                ReportPropertyChanged("StyleName");
                OnStyleNameChanged();
            }
        }
        private global::System.String _StyleName;
        partial void OnStyleNameChanging(global::System.String value);
        partial void OnStyleNameChanged();
        #endregion
    
    }
    
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="ReceiptPrinting")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ReceiptPrinting : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ReceiptPrinting object.
        /// </summary>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="cashTotal">Initial value of the CashTotal property.</param>
        /// <param name="creditTotal">Initial value of the CreditTotal property.</param>
        /// <param name="isComapnyOrder">Initial value of the IsComapnyOrder property.</param>
        /// <param name="isOnlineOrdered">Initial value of the IsOnlineOrdered property.</param>
        public static ReceiptPrinting CreateReceiptPrinting(global::System.Int64 orderID, global::System.Decimal cashTotal, global::System.Decimal creditTotal, global::System.Boolean isComapnyOrder, global::System.Boolean isOnlineOrdered)
        {
            ReceiptPrinting receiptPrinting = new ReceiptPrinting();
            receiptPrinting.OrderID = orderID;
            receiptPrinting.CashTotal = cashTotal;
            receiptPrinting.CreditTotal = creditTotal;
            receiptPrinting.IsComapnyOrder = isComapnyOrder;
            receiptPrinting.IsOnlineOrdered = isOnlineOrdered;
            return receiptPrinting;
        }
        #endregion
        #region Simple Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                OnOrderIDChanging(value);
                ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
                OnOrderIDChanged();
            }
        }
        private global::System.Int64 _OrderID;
        partial void OnOrderIDChanging(global::System.Int64 value);
        partial void OnOrderIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PayorOrAccountName
        {
            get
            {
                return _PayorOrAccountName;
            }
            set
            {
                OnPayorOrAccountNameChanging(value);
                ReportPropertyChanging("PayorOrAccountName");
                _PayorOrAccountName = StructuralObject.SetValidValue(value, true, "PayorOrAccountName");
                ReportPropertyChanged("PayorOrAccountName");
                OnPayorOrAccountNameChanged();
            }
        }
        private global::System.String _PayorOrAccountName;
        partial void OnPayorOrAccountNameChanging(global::System.String value);
        partial void OnPayorOrAccountNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperatorsName
        {
            get
            {
                return _OperatorsName;
            }
            set
            {
                OnOperatorsNameChanging(value);
                ReportPropertyChanging("OperatorsName");
                _OperatorsName = StructuralObject.SetValidValue(value, true, "OperatorsName");
                ReportPropertyChanged("OperatorsName");
                OnOperatorsNameChanged();
            }
        }
        private global::System.String _OperatorsName;
        partial void OnOperatorsNameChanging(global::System.String value);
        partial void OnOperatorsNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CashTotal
        {
            get
            {
                return _CashTotal;
            }
            set
            {
                OnCashTotalChanging(value);
                ReportPropertyChanging("CashTotal");
                _CashTotal = StructuralObject.SetValidValue(value, "CashTotal");
                ReportPropertyChanged("CashTotal");
                OnCashTotalChanged();
            }
        }
        private global::System.Decimal _CashTotal;
        partial void OnCashTotalChanging(global::System.Decimal value);
        partial void OnCashTotalChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CreditTotal
        {
            get
            {
                return _CreditTotal;
            }
            set
            {
                OnCreditTotalChanging(value);
                ReportPropertyChanging("CreditTotal");
                _CreditTotal = StructuralObject.SetValidValue(value, "CreditTotal");
                ReportPropertyChanged("CreditTotal");
                OnCreditTotalChanged();
            }
        }
        private global::System.Decimal _CreditTotal;
        partial void OnCreditTotalChanging(global::System.Decimal value);
        partial void OnCreditTotalChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                OnLocationNameChanging(value);
                ReportPropertyChanging("LocationName");
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SinOnFile
        {
            get
            {
                return _SinOnFile;
            }
            set
            {
                OnSinOnFileChanging(value);
                ReportPropertyChanging("SinOnFile");
                _SinOnFile = StructuralObject.SetValidValue(value, true, "SinOnFile");
                ReportPropertyChanged("SinOnFile");
                OnSinOnFileChanged();
            }
        }
        private global::System.String _SinOnFile;
        partial void OnSinOnFileChanging(global::System.String value);
        partial void OnSinOnFileChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsComapnyOrder
        {
            get
            {
                return _IsComapnyOrder;
            }
            set
            {
                OnIsComapnyOrderChanging(value);
                ReportPropertyChanging("IsComapnyOrder");
                _IsComapnyOrder = StructuralObject.SetValidValue(value, "IsComapnyOrder");
                ReportPropertyChanged("IsComapnyOrder");
                OnIsComapnyOrderChanged();
            }
        }
        private global::System.Boolean _IsComapnyOrder;
        partial void OnIsComapnyOrderChanging(global::System.Boolean value);
        partial void OnIsComapnyOrderChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsOnlineOrdered
        {
            get
            {
                return _IsOnlineOrdered;
            }
            set
            {
                OnIsOnlineOrderedChanging(value);
                ReportPropertyChanging("IsOnlineOrdered");
                _IsOnlineOrdered = StructuralObject.SetValidValue(value, "IsOnlineOrdered");
                ReportPropertyChanged("IsOnlineOrdered");
                OnIsOnlineOrderedChanged();
            }
        }
        private global::System.Boolean _IsOnlineOrdered;
        partial void OnIsOnlineOrderedChanging(global::System.Boolean value);
        partial void OnIsOnlineOrderedChanged();
        #endregion
    
    }
    
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="ReceiptWithLocationTemplateContent")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ReceiptWithLocationTemplateContent : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ReceiptWithLocationTemplateContent object.
        /// </summary>
        /// <param name="templateName">Initial value of the TemplateName property.</param>
        /// <param name="templateContent">Initial value of the TemplateContent property.</param>
        public static ReceiptWithLocationTemplateContent CreateReceiptWithLocationTemplateContent(global::System.String templateName, global::System.String templateContent)
        {
            ReceiptWithLocationTemplateContent receiptWithLocationTemplateContent = new ReceiptWithLocationTemplateContent();
            receiptWithLocationTemplateContent.TemplateName = templateName;
            receiptWithLocationTemplateContent.TemplateContent = templateContent;
            return receiptWithLocationTemplateContent;
        }
        #endregion
        #region Simple Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TemplateName
        {
            get
            {
                return _TemplateName;
            }
            set
            {
                OnTemplateNameChanging(value);
                ReportPropertyChanging("TemplateName");
                _TemplateName = StructuralObject.SetValidValue(value, false, "TemplateName");
                ReportPropertyChanged("TemplateName");
                OnTemplateNameChanged();
            }
        }
        private global::System.String _TemplateName;
        partial void OnTemplateNameChanging(global::System.String value);
        partial void OnTemplateNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TemplateContent
        {
            get
            {
                return _TemplateContent;
            }
            set
            {
                OnTemplateContentChanging(value);
                ReportPropertyChanging("TemplateContent");
                _TemplateContent = StructuralObject.SetValidValue(value, false, "TemplateContent");
                ReportPropertyChanged("TemplateContent");
                OnTemplateContentChanged();
            }
        }
        private global::System.String _TemplateContent;
        partial void OnTemplateContentChanging(global::System.String value);
        partial void OnTemplateContentChanged();
        #endregion
    
    }
    
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="RestrictedAccessoryByDeviceType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class RestrictedAccessoryByDeviceType : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new RestrictedAccessoryByDeviceType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="accessoryTypeName">Initial value of the AccessoryTypeName property.</param>
        public static RestrictedAccessoryByDeviceType CreateRestrictedAccessoryByDeviceType(global::System.Int32 id, global::System.String accessoryTypeName)
        {
            RestrictedAccessoryByDeviceType restrictedAccessoryByDeviceType = new RestrictedAccessoryByDeviceType();
            restrictedAccessoryByDeviceType.ID = id;
            restrictedAccessoryByDeviceType.AccessoryTypeName = accessoryTypeName;
            return restrictedAccessoryByDeviceType;
        }
        #endregion
        #region Simple Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AccessoryTypeName
        {
            get
            {
                return _AccessoryTypeName;
            }
            set
            {
                OnAccessoryTypeNameChanging(value);
                ReportPropertyChanging("AccessoryTypeName");
                _AccessoryTypeName = StructuralObject.SetValidValue(value, false, "AccessoryTypeName");
                ReportPropertyChanged("AccessoryTypeName");
                OnAccessoryTypeNameChanged();
            }
        }
        private global::System.String _AccessoryTypeName;
        partial void OnAccessoryTypeNameChanging(global::System.String value);
        partial void OnAccessoryTypeNameChanged();
        #endregion
    
    }
    
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="RestrictedAccessoryByLocationID")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class RestrictedAccessoryByLocationID : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new RestrictedAccessoryByLocationID object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="accessoryTypeName">Initial value of the AccessoryTypeName property.</param>
        public static RestrictedAccessoryByLocationID CreateRestrictedAccessoryByLocationID(global::System.Int32 id, global::System.String accessoryTypeName)
        {
            RestrictedAccessoryByLocationID restrictedAccessoryByLocationID = new RestrictedAccessoryByLocationID();
            restrictedAccessoryByLocationID.ID = id;
            restrictedAccessoryByLocationID.AccessoryTypeName = accessoryTypeName;
            return restrictedAccessoryByLocationID;
        }
        #endregion
        #region Simple Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AccessoryTypeName
        {
            get
            {
                return _AccessoryTypeName;
            }
            set
            {
                OnAccessoryTypeNameChanging(value);
                ReportPropertyChanging("AccessoryTypeName");
                _AccessoryTypeName = StructuralObject.SetValidValue(value, false, "AccessoryTypeName");
                ReportPropertyChanged("AccessoryTypeName");
                OnAccessoryTypeNameChanged();
            }
        }
        private global::System.String _AccessoryTypeName;
        partial void OnAccessoryTypeNameChanging(global::System.String value);
        partial void OnAccessoryTypeNameChanged();
        #endregion
    
    }
    
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="RestrictedBillingProfileByLocationID")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class RestrictedBillingProfileByLocationID : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new RestrictedBillingProfileByLocationID object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static RestrictedBillingProfileByLocationID CreateRestrictedBillingProfileByLocationID(global::System.Int32 id)
        {
            RestrictedBillingProfileByLocationID restrictedBillingProfileByLocationID = new RestrictedBillingProfileByLocationID();
            restrictedBillingProfileByLocationID.ID = id;
            return restrictedBillingProfileByLocationID;
        }
        #endregion
        #region Simple Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ItemName = StructuralObject.SetValidValue(value, true, "ItemName");
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        private global::System.String _ItemName;
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        #endregion
    
    }
    
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="RestrictedDeviceByLocationID")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class RestrictedDeviceByLocationID : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new RestrictedDeviceByLocationID object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static RestrictedDeviceByLocationID CreateRestrictedDeviceByLocationID(global::System.Int32 id, global::System.String deviceTypeName)
        {
            RestrictedDeviceByLocationID restrictedDeviceByLocationID = new RestrictedDeviceByLocationID();
            restrictedDeviceByLocationID.ID = id;
            restrictedDeviceByLocationID.DeviceTypeName = deviceTypeName;
            return restrictedDeviceByLocationID;
        }
        #endregion
        #region Simple Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DeviceTypeName
        {
            get
            {
                return _DeviceTypeName;
            }
            set
            {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        #endregion
    
    }
    
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="RestrictedDeviceDetailByLocationID")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class RestrictedDeviceDetailByLocationID : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new RestrictedDeviceDetailByLocationID object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static RestrictedDeviceDetailByLocationID CreateRestrictedDeviceDetailByLocationID(global::System.Int32 id, global::System.String deviceTypeName)
        {
            RestrictedDeviceDetailByLocationID restrictedDeviceDetailByLocationID = new RestrictedDeviceDetailByLocationID();
            restrictedDeviceDetailByLocationID.ID = id;
            restrictedDeviceDetailByLocationID.DeviceTypeName = deviceTypeName;
            return restrictedDeviceDetailByLocationID;
        }
        #endregion
        #region Simple Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DeviceTypeName
        {
            get
            {
                return _DeviceTypeName;
            }
            set
            {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        #endregion
    
    }

    #endregion

    
}
