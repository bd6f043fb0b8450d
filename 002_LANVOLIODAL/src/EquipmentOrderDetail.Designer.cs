#pragma warning disable 1591

using System;

namespace LANVOLIO.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="EquipmentOrderDetail")]
    public partial class EquipmentOrderDetail : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new EquipmentOrderDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="equipmentOrderID">Initial value of the EquipmentOrderID property.</param>
        /// <param name="billingProfileID">Initial value of the BillingProfileID property.</param>
        /// <param name="isBonusBillingProfile">Initial value of the IsBonusBillingProfile property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="operatorID">Initial value of the OperatorID property.</param>
        /// <param name="riderRewardPoint">Initial value of the RiderRewardPoint property.</param>
        /// <param name="arrivalDate">Initial value of the ArrivalDate property.</param>
        /// <param name="departureDate">Initial value of the DepartureDate property.</param>
        /// <param name="price">Initial value of the Price property.</param>
        /// <param name="extPrice">Initial value of the ExtPrice property.</param>
        /// <param name="paymentMethodID">Initial value of the PaymentMethodID property.</param>
        /// <param name="issued">Initial value of the Issued property.</param>
        /// <param name="returned">Initial value of the Returned property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        /// <param name="isShippingAddress">Initial value of the IsShippingAddress property.</param>
        public static EquipmentOrderDetail CreateEquipmentOrderDetail(global::System.Int64 id, global::System.Int64 equipmentOrderID, global::System.Int32 billingProfileID, global::System.Boolean isBonusBillingProfile, global::System.Int32 deviceTypeID, global::System.Int64 operatorID, global::System.Decimal riderRewardPoint, global::System.DateTime arrivalDate, global::System.DateTime departureDate, global::System.Decimal price, global::System.Decimal extPrice, global::System.Int32 paymentMethodID, global::System.Boolean issued, global::System.Boolean returned, global::System.DateTime createdDate, global::System.DateTime updatedDate, global::System.Boolean isDeleted, global::System.Boolean isShippingAddress)
        {
            EquipmentOrderDetail equipmentOrderDetail = new EquipmentOrderDetail();
            equipmentOrderDetail.ID = id;
            equipmentOrderDetail.EquipmentOrderID = equipmentOrderID;
            equipmentOrderDetail.BillingProfileID = billingProfileID;
            equipmentOrderDetail.IsBonusBillingProfile = isBonusBillingProfile;
            equipmentOrderDetail.DeviceTypeID = deviceTypeID;
            equipmentOrderDetail.OperatorID = operatorID;
            equipmentOrderDetail.RiderRewardPoint = riderRewardPoint;
            equipmentOrderDetail.ArrivalDate = arrivalDate;
            equipmentOrderDetail.DepartureDate = departureDate;
            equipmentOrderDetail.Price = price;
            equipmentOrderDetail.ExtPrice = extPrice;
            equipmentOrderDetail.PaymentMethodID = paymentMethodID;
            equipmentOrderDetail.Issued = issued;
            equipmentOrderDetail.Returned = returned;
            equipmentOrderDetail.CreatedDate = createdDate;
            equipmentOrderDetail.UpdatedDate = updatedDate;
            equipmentOrderDetail.IsDeleted = isDeleted;
            equipmentOrderDetail.IsShippingAddress = isShippingAddress;
            return equipmentOrderDetail;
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
        public global::System.Int64 EquipmentOrderID
        {
            get
            {
                return _EquipmentOrderID;
            }
            set
            {
                OnEquipmentOrderIDChanging(value);
                ReportPropertyChanging("EquipmentOrderID");
                _EquipmentOrderID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "EquipmentOrderID");
                ReportPropertyChanged("EquipmentOrderID");
                OnEquipmentOrderIDChanged();
            }
        }
        private global::System.Int64 _EquipmentOrderID;
        partial void OnEquipmentOrderIDChanging(global::System.Int64 value);
        partial void OnEquipmentOrderIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 BillingProfileID
        {
            get
            {
                return _BillingProfileID;
            }
            set
            {
                OnBillingProfileIDChanging(value);
                ReportPropertyChanging("BillingProfileID");
                _BillingProfileID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "BillingProfileID");
                ReportPropertyChanged("BillingProfileID");
                OnBillingProfileIDChanged();
            }
        }
        private global::System.Int32 _BillingProfileID;
        partial void OnBillingProfileIDChanging(global::System.Int32 value);
        partial void OnBillingProfileIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsBonusBillingProfile
        {
            get
            {
                return _IsBonusBillingProfile;
            }
            set
            {
                OnIsBonusBillingProfileChanging(value);
                ReportPropertyChanging("IsBonusBillingProfile");
                _IsBonusBillingProfile = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsBonusBillingProfile");
                ReportPropertyChanged("IsBonusBillingProfile");
                OnIsBonusBillingProfileChanged();
            }
        }
        private global::System.Boolean _IsBonusBillingProfile;
        partial void OnIsBonusBillingProfileChanging(global::System.Boolean value);
        partial void OnIsBonusBillingProfileChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DeviceTypeID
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
        private global::System.Int32 _DeviceTypeID;
        partial void OnDeviceTypeIDChanging(global::System.Int32 value);
        partial void OnDeviceTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> DeviceInventoryID
        {
            get
            {
                return _DeviceInventoryID;
            }
            set
            {
                OnDeviceInventoryIDChanging(value);
                ReportPropertyChanging("DeviceInventoryID");
                _DeviceInventoryID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "DeviceInventoryID");
                ReportPropertyChanged("DeviceInventoryID");
                OnDeviceInventoryIDChanged();
            }
        }
        private Nullable<global::System.Int32> _DeviceInventoryID;
        partial void OnDeviceInventoryIDChanging(Nullable<global::System.Int32> value);
        partial void OnDeviceInventoryIDChanged();
    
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
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> AccessoryInventoryID
        {
            get
            {
                return _AccessoryInventoryID;
            }
            set
            {
                OnAccessoryInventoryIDChanging(value);
                ReportPropertyChanging("AccessoryInventoryID");
                _AccessoryInventoryID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "AccessoryInventoryID");
                ReportPropertyChanged("AccessoryInventoryID");
                OnAccessoryInventoryIDChanged();
            }
        }
        private Nullable<global::System.Int32> _AccessoryInventoryID;
        partial void OnAccessoryInventoryIDChanging(Nullable<global::System.Int32> value);
        partial void OnAccessoryInventoryIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> StyleID
        {
            get
            {
                return _StyleID;
            }
            set
            {
                OnStyleIDChanging(value);
                ReportPropertyChanging("StyleID");
                _StyleID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "StyleID");
                ReportPropertyChanged("StyleID");
                OnStyleIDChanged();
            }
        }
        private Nullable<global::System.Int32> _StyleID;
        partial void OnStyleIDChanging(Nullable<global::System.Int32> value);
        partial void OnStyleIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _StyleName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "StyleName");
                ReportPropertyChanged("StyleName");
                OnStyleNameChanged();
            }
        }
        private global::System.String _StyleName;
        partial void OnStyleNameChanging(global::System.String value);
        partial void OnStyleNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Compor
        {
            get
            {
                return _Compor;
            }
            set
            {
                OnComporChanging(value);
                ReportPropertyChanging("Compor");
                _Compor = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Compor");
                ReportPropertyChanged("Compor");
                OnComporChanged();
            }
        }
        private global::System.String _Compor;
        partial void OnComporChanging(global::System.String value);
        partial void OnComporChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SlipNumber
        {
            get
            {
                return _SlipNumber;
            }
            set
            {
                OnSlipNumberChanging(value);
                ReportPropertyChanging("SlipNumber");
                _SlipNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SlipNumber");
                ReportPropertyChanged("SlipNumber");
                OnSlipNumberChanged();
            }
        }
        private global::System.String _SlipNumber;
        partial void OnSlipNumberChanging(global::System.String value);
        partial void OnSlipNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                OnCustomerIDChanging(value);
                ReportPropertyChanging("CustomerID");
                _CustomerID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
                OnCustomerIDChanged();
            }
        }
        private Nullable<global::System.Int64> _CustomerID;
        partial void OnCustomerIDChanging(Nullable<global::System.Int64> value);
        partial void OnCustomerIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 OperatorID
        {
            get
            {
                return _OperatorID;
            }
            set
            {
                OnOperatorIDChanging(value);
                ReportPropertyChanging("OperatorID");
                _OperatorID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OperatorID");
                ReportPropertyChanged("OperatorID");
                OnOperatorIDChanged();
            }
        }
        private global::System.Int64 _OperatorID;
        partial void OnOperatorIDChanging(global::System.Int64 value);
        partial void OnOperatorIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSignOnFile
        {
            get
            {
                return _IsSignOnFile;
            }
            set
            {
                OnIsSignOnFileChanging(value);
                ReportPropertyChanging("IsSignOnFile");
                _IsSignOnFile = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsSignOnFile");
                ReportPropertyChanged("IsSignOnFile");
                OnIsSignOnFileChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsSignOnFile;
        partial void OnIsSignOnFileChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSignOnFileChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal RiderRewardPoint
        {
            get
            {
                return _RiderRewardPoint;
            }
            set
            {
                OnRiderRewardPointChanging(value);
                ReportPropertyChanging("RiderRewardPoint");
                _RiderRewardPoint = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "RiderRewardPoint");
                ReportPropertyChanged("RiderRewardPoint");
                OnRiderRewardPointChanged();
            }
        }
        private global::System.Decimal _RiderRewardPoint;
        partial void OnRiderRewardPointChanging(global::System.Decimal value);
        partial void OnRiderRewardPointChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                OnArrivalDateChanging(value);
                ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
                OnArrivalDateChanged();
            }
        }
        private global::System.DateTime _ArrivalDate;
        partial void OnArrivalDateChanging(global::System.DateTime value);
        partial void OnArrivalDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                OnDepartureDateChanging(value);
                ReportPropertyChanging("DepartureDate");
                _DepartureDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
                OnDepartureDateChanged();
            }
        }
        private global::System.DateTime _DepartureDate;
        partial void OnDepartureDateChanging(global::System.DateTime value);
        partial void OnDepartureDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Price
        {
            get
            {
                return _Price;
            }
            set
            {
                OnPriceChanging(value);
                ReportPropertyChanging("Price");
                _Price = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Price");
                ReportPropertyChanged("Price");
                OnPriceChanged();
            }
        }
        private global::System.Decimal _Price;
        partial void OnPriceChanging(global::System.Decimal value);
        partial void OnPriceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> PromotionID
        {
            get
            {
                return _PromotionID;
            }
            set
            {
                OnPromotionIDChanging(value);
                ReportPropertyChanging("PromotionID");
                _PromotionID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PromotionID");
                ReportPropertyChanged("PromotionID");
                OnPromotionIDChanged();
            }
        }
        private Nullable<global::System.Int32> _PromotionID;
        partial void OnPromotionIDChanging(Nullable<global::System.Int32> value);
        partial void OnPromotionIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PromotionCode
        {
            get
            {
                return _PromotionCode;
            }
            set
            {
                OnPromotionCodeChanging(value);
                ReportPropertyChanging("PromotionCode");
                _PromotionCode = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "PromotionCode");
                ReportPropertyChanged("PromotionCode");
                OnPromotionCodeChanged();
            }
        }
        private global::System.String _PromotionCode;
        partial void OnPromotionCodeChanging(global::System.String value);
        partial void OnPromotionCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> PromotionType
        {
            get
            {
                return _PromotionType;
            }
            set
            {
                OnPromotionTypeChanging(value);
                ReportPropertyChanging("PromotionType");
                _PromotionType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PromotionType");
                ReportPropertyChanged("PromotionType");
                OnPromotionTypeChanged();
            }
        }
        private Nullable<global::System.Boolean> _PromotionType;
        partial void OnPromotionTypeChanging(Nullable<global::System.Boolean> value);
        partial void OnPromotionTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> PromotionFigure
        {
            get
            {
                return _PromotionFigure;
            }
            set
            {
                OnPromotionFigureChanging(value);
                ReportPropertyChanging("PromotionFigure");
                _PromotionFigure = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PromotionFigure");
                ReportPropertyChanged("PromotionFigure");
                OnPromotionFigureChanged();
            }
        }
        private Nullable<global::System.Int32> _PromotionFigure;
        partial void OnPromotionFigureChanging(Nullable<global::System.Int32> value);
        partial void OnPromotionFigureChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal ExtPrice
        {
            get
            {
                return _ExtPrice;
            }
            set
            {
                OnExtPriceChanging(value);
                ReportPropertyChanging("ExtPrice");
                _ExtPrice = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ExtPrice");
                ReportPropertyChanged("ExtPrice");
                OnExtPriceChanged();
            }
        }
        private global::System.Decimal _ExtPrice;
        partial void OnExtPriceChanging(global::System.Decimal value);
        partial void OnExtPriceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PaymentMethodID
        {
            get
            {
                return _PaymentMethodID;
            }
            set
            {
                OnPaymentMethodIDChanging(value);
                ReportPropertyChanging("PaymentMethodID");
                _PaymentMethodID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PaymentMethodID");
                ReportPropertyChanged("PaymentMethodID");
                OnPaymentMethodIDChanged();
            }
        }
        private global::System.Int32 _PaymentMethodID;
        partial void OnPaymentMethodIDChanging(global::System.Int32 value);
        partial void OnPaymentMethodIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                _Note = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Issued
        {
            get
            {
                return _Issued;
            }
            set
            {
                OnIssuedChanging(value);
                ReportPropertyChanging("Issued");
                _Issued = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Issued");
                ReportPropertyChanged("Issued");
                OnIssuedChanged();
            }
        }
        private global::System.Boolean _Issued;
        partial void OnIssuedChanging(global::System.Boolean value);
        partial void OnIssuedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Returned
        {
            get
            {
                return _Returned;
            }
            set
            {
                OnReturnedChanging(value);
                ReportPropertyChanging("Returned");
                _Returned = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Returned");
                ReportPropertyChanged("Returned");
                OnReturnedChanged();
            }
        }
        private global::System.Boolean _Returned;
        partial void OnReturnedChanging(global::System.Boolean value);
        partial void OnReturnedChanged();
    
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
        public Nullable<global::System.Int32> PickupLocationID
        {
            get
            {
                return _PickupLocationID;
            }
            set
            {
                OnPickupLocationIDChanging(value);
                ReportPropertyChanging("PickupLocationID");
                _PickupLocationID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PickupLocationID");
                ReportPropertyChanged("PickupLocationID");
                OnPickupLocationIDChanged();
            }
        }
        private Nullable<global::System.Int32> _PickupLocationID;
        partial void OnPickupLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnPickupLocationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> JoystickID
        {
            get
            {
                return _JoystickID;
            }
            set
            {
                OnJoystickIDChanging(value);
                ReportPropertyChanging("JoystickID");
                _JoystickID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "JoystickID");
                ReportPropertyChanged("JoystickID");
                OnJoystickIDChanged();
            }
        }
        private Nullable<global::System.Int32> _JoystickID;
        partial void OnJoystickIDChanging(Nullable<global::System.Int32> value);
        partial void OnJoystickIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> WheelchairSizeID
        {
            get
            {
                return _WheelchairSizeID;
            }
            set
            {
                OnWheelchairSizeIDChanging(value);
                ReportPropertyChanging("WheelchairSizeID");
                _WheelchairSizeID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "WheelchairSizeID");
                ReportPropertyChanged("WheelchairSizeID");
                OnWheelchairSizeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _WheelchairSizeID;
        partial void OnWheelchairSizeIDChanging(Nullable<global::System.Int32> value);
        partial void OnWheelchairSizeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ChairpadID
        {
            get
            {
                return _ChairpadID;
            }
            set
            {
                OnChairpadIDChanging(value);
                ReportPropertyChanging("ChairpadID");
                _ChairpadID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ChairpadID");
                ReportPropertyChanged("ChairpadID");
                OnChairpadIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ChairpadID;
        partial void OnChairpadIDChanging(Nullable<global::System.Int32> value);
        partial void OnChairpadIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> HandControllerID
        {
            get
            {
                return _HandControllerID;
            }
            set
            {
                OnHandControllerIDChanging(value);
                ReportPropertyChanging("HandControllerID");
                _HandControllerID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "HandControllerID");
                ReportPropertyChanged("HandControllerID");
                OnHandControllerIDChanged();
            }
        }
        private Nullable<global::System.Int32> _HandControllerID;
        partial void OnHandControllerIDChanging(Nullable<global::System.Int32> value);
        partial void OnHandControllerIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShipAddress1
        {
            get
            {
                return _ShipAddress1;
            }
            set
            {
                OnShipAddress1Changing(value);
                ReportPropertyChanging("ShipAddress1");
                _ShipAddress1 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ShipAddress1");
                ReportPropertyChanged("ShipAddress1");
                OnShipAddress1Changed();
            }
        }
        private global::System.String _ShipAddress1;
        partial void OnShipAddress1Changing(global::System.String value);
        partial void OnShipAddress1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShipAddress2
        {
            get
            {
                return _ShipAddress2;
            }
            set
            {
                OnShipAddress2Changing(value);
                ReportPropertyChanging("ShipAddress2");
                _ShipAddress2 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ShipAddress2");
                ReportPropertyChanged("ShipAddress2");
                OnShipAddress2Changed();
            }
        }
        private global::System.String _ShipAddress2;
        partial void OnShipAddress2Changing(global::System.String value);
        partial void OnShipAddress2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShipCity
        {
            get
            {
                return _ShipCity;
            }
            set
            {
                OnShipCityChanging(value);
                ReportPropertyChanging("ShipCity");
                _ShipCity = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ShipCity");
                ReportPropertyChanged("ShipCity");
                OnShipCityChanged();
            }
        }
        private global::System.String _ShipCity;
        partial void OnShipCityChanging(global::System.String value);
        partial void OnShipCityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ShipStateID
        {
            get
            {
                return _ShipStateID;
            }
            set
            {
                OnShipStateIDChanging(value);
                ReportPropertyChanging("ShipStateID");
                _ShipStateID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShipStateID");
                ReportPropertyChanged("ShipStateID");
                OnShipStateIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ShipStateID;
        partial void OnShipStateIDChanging(Nullable<global::System.Int32> value);
        partial void OnShipStateIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShipZip
        {
            get
            {
                return _ShipZip;
            }
            set
            {
                OnShipZipChanging(value);
                ReportPropertyChanging("ShipZip");
                _ShipZip = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ShipZip");
                ReportPropertyChanged("ShipZip");
                OnShipZipChanged();
            }
        }
        private global::System.String _ShipZip;
        partial void OnShipZipChanging(global::System.String value);
        partial void OnShipZipChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShipDeliveryNotes
        {
            get
            {
                return _ShipDeliveryNotes;
            }
            set
            {
                OnShipDeliveryNotesChanging(value);
                ReportPropertyChanging("ShipDeliveryNotes");
                _ShipDeliveryNotes = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ShipDeliveryNotes");
                ReportPropertyChanged("ShipDeliveryNotes");
                OnShipDeliveryNotesChanged();
            }
        }
        private global::System.String _ShipDeliveryNotes;
        partial void OnShipDeliveryNotesChanging(global::System.String value);
        partial void OnShipDeliveryNotesChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsShippingAddress
        {
            get
            {
                return _IsShippingAddress;
            }
            set
            {
                OnIsShippingAddressChanging(value);
                ReportPropertyChanging("IsShippingAddress");
                _IsShippingAddress = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsShippingAddress");
                ReportPropertyChanged("IsShippingAddress");
                OnIsShippingAddressChanged();
            }
        }
        private global::System.Boolean _IsShippingAddress;
        partial void OnIsShippingAddressChanging(global::System.Boolean value);
        partial void OnIsShippingAddressChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShippingStateName
        {
            get
            {
                return _ShippingStateName;
            }
            set
            {
                OnShippingStateNameChanging(value);
                ReportPropertyChanging("ShippingStateName");
                _ShippingStateName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ShippingStateName");
                ReportPropertyChanged("ShippingStateName");
                OnShippingStateNameChanged();
            }
        }
        private global::System.String _ShippingStateName;
        partial void OnShippingStateNameChanging(global::System.String value);
        partial void OnShippingStateNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> OriginalDepartureDate
        {
            get
            {
                return _OriginalDepartureDate;
            }
            set
            {
                OnOriginalDepartureDateChanging(value);
                ReportPropertyChanging("OriginalDepartureDate");
                _OriginalDepartureDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OriginalDepartureDate");
                ReportPropertyChanged("OriginalDepartureDate");
                OnOriginalDepartureDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _OriginalDepartureDate;
        partial void OnOriginalDepartureDateChanging(Nullable<global::System.DateTime> value);
        partial void OnOriginalDepartureDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExtensionNumber
        {
            get
            {
                return _ExtensionNumber;
            }
            set
            {
                OnExtensionNumberChanging(value);
                ReportPropertyChanging("ExtensionNumber");
                _ExtensionNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ExtensionNumber");
                ReportPropertyChanged("ExtensionNumber");
                OnExtensionNumberChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtensionNumber;
        partial void OnExtensionNumberChanging(Nullable<global::System.Int32> value);
        partial void OnExtensionNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> ComporID
        {
            get
            {
                return _ComporID;
            }
            set
            {
                OnComporIDChanging(value);
                ReportPropertyChanging("ComporID");
                _ComporID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ComporID");
                ReportPropertyChanged("ComporID");
                OnComporIDChanged();
            }
        }
        private Nullable<global::System.Int64> _ComporID;
        partial void OnComporIDChanging(Nullable<global::System.Int64> value);
        partial void OnComporIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> BonusBillingProfileID
        {
            get
            {
                return _BonusBillingProfileID;
            }
            set
            {
                OnBonusBillingProfileIDChanging(value);
                ReportPropertyChanging("BonusBillingProfileID");
                _BonusBillingProfileID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "BonusBillingProfileID");
                ReportPropertyChanged("BonusBillingProfileID");
                OnBonusBillingProfileIDChanged();
            }
        }
        private Nullable<global::System.Int32> _BonusBillingProfileID;
        partial void OnBonusBillingProfileIDChanging(Nullable<global::System.Int32> value);
        partial void OnBonusBillingProfileIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> OccupantID
        {
            get
            {
                return _OccupantID;
            }
            set
            {
                OnOccupantIDChanging(value);
                ReportPropertyChanging("OccupantID");
                _OccupantID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OccupantID");
                ReportPropertyChanged("OccupantID");
                OnOccupantIDChanged();
            }
        }
        private Nullable<global::System.Int64> _OccupantID;
        partial void OnOccupantIDChanging(Nullable<global::System.Int64> value);
        partial void OnOccupantIDChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_AccessoryType", "AccessoryType")]
        public AccessoryType AccessoryType
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccessoryType>("LANVOLIOModel.FK_EquipmentOrderDetail_AccessoryType", "AccessoryType").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccessoryType>("LANVOLIOModel.FK_EquipmentOrderDetail_AccessoryType", "AccessoryType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<AccessoryType> AccessoryTypeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccessoryType>("LANVOLIOModel.FK_EquipmentOrderDetail_AccessoryType", "AccessoryType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AccessoryType>("LANVOLIOModel.FK_EquipmentOrderDetail_AccessoryType", "AccessoryType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_BillingProfile", "BillingProfile")]
        public BillingProfile BillingProfile
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BillingProfile>("LANVOLIOModel.FK_EquipmentOrderDetail_BillingProfile", "BillingProfile").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BillingProfile>("LANVOLIOModel.FK_EquipmentOrderDetail_BillingProfile", "BillingProfile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<BillingProfile> BillingProfileReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BillingProfile>("LANVOLIOModel.FK_EquipmentOrderDetail_BillingProfile", "BillingProfile");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BillingProfile>("LANVOLIOModel.FK_EquipmentOrderDetail_BillingProfile", "BillingProfile", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_BonusBillingProfile", "BillingProfile")]
        public BillingProfile BillingProfile1
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BillingProfile>("LANVOLIOModel.FK_EquipmentOrderDetail_BonusBillingProfile", "BillingProfile").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BillingProfile>("LANVOLIOModel.FK_EquipmentOrderDetail_BonusBillingProfile", "BillingProfile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<BillingProfile> BillingProfile1Reference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BillingProfile>("LANVOLIOModel.FK_EquipmentOrderDetail_BonusBillingProfile", "BillingProfile");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BillingProfile>("LANVOLIOModel.FK_EquipmentOrderDetail_BonusBillingProfile", "BillingProfile", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Compor", "Compor")]
        public Compor Compor1
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Compor>("LANVOLIOModel.FK_EquipmentOrderDetail_Compor", "Compor").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Compor>("LANVOLIOModel.FK_EquipmentOrderDetail_Compor", "Compor").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Compor> Compor1Reference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Compor>("LANVOLIOModel.FK_EquipmentOrderDetail_Compor", "Compor");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Compor>("LANVOLIOModel.FK_EquipmentOrderDetail_Compor", "Compor", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_DeviceStyle", "DeviceStyle")]
        public DeviceStyle DeviceStyle
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceStyle>("LANVOLIOModel.FK_EquipmentOrderDetail_DeviceStyle", "DeviceStyle").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceStyle>("LANVOLIOModel.FK_EquipmentOrderDetail_DeviceStyle", "DeviceStyle").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<DeviceStyle> DeviceStyleReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceStyle>("LANVOLIOModel.FK_EquipmentOrderDetail_DeviceStyle", "DeviceStyle");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DeviceStyle>("LANVOLIOModel.FK_EquipmentOrderDetail_DeviceStyle", "DeviceStyle", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Inventory", "Inventory")]
        public Inventory Inventory
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory", "Inventory").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory", "Inventory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Inventory> InventoryReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory", "Inventory");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inventory>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory", "Inventory", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Inventory1", "Inventory")]
        public Inventory Inventory1
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory1", "Inventory").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory1", "Inventory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Inventory> Inventory1Reference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory1", "Inventory");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inventory>("LANVOLIOModel.FK_EquipmentOrderDetail_Inventory1", "Inventory", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_PaymentMethod", "PaymentMethod")]
        public PaymentMethod PaymentMethod
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentMethod>("LANVOLIOModel.FK_EquipmentOrderDetail_PaymentMethod", "PaymentMethod").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentMethod>("LANVOLIOModel.FK_EquipmentOrderDetail_PaymentMethod", "PaymentMethod").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<PaymentMethod> PaymentMethodReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentMethod>("LANVOLIOModel.FK_EquipmentOrderDetail_PaymentMethod", "PaymentMethod");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentMethod>("LANVOLIOModel.FK_EquipmentOrderDetail_PaymentMethod", "PaymentMethod", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Promotion", "Promotion")]
        public Promotion Promotion
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Promotion>("LANVOLIOModel.FK_EquipmentOrderDetail_Promotion", "Promotion").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Promotion>("LANVOLIOModel.FK_EquipmentOrderDetail_Promotion", "Promotion").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Promotion> PromotionReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Promotion>("LANVOLIOModel.FK_EquipmentOrderDetail_Promotion", "Promotion");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Promotion>("LANVOLIOModel.FK_EquipmentOrderDetail_Promotion", "Promotion", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_ShipStateID", "State")]
        public State State
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_EquipmentOrderDetail_ShipStateID", "State").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_EquipmentOrderDetail_ShipStateID", "State").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<State> StateReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_EquipmentOrderDetail_ShipStateID", "State");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<State>("LANVOLIOModel.FK_EquipmentOrderDetail_ShipStateID", "State", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_MobilityDeviceType", "DeviceType")]
        public DeviceType DeviceType
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceType>("LANVOLIOModel.FK_EquipmentOrderDetail_MobilityDeviceType", "DeviceType").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceType>("LANVOLIOModel.FK_EquipmentOrderDetail_MobilityDeviceType", "DeviceType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<DeviceType> DeviceTypeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceType>("LANVOLIOModel.FK_EquipmentOrderDetail_MobilityDeviceType", "DeviceType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DeviceType>("LANVOLIOModel.FK_EquipmentOrderDetail_MobilityDeviceType", "DeviceType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Operator", "Operator")]
        public Operator Operator
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Operator>("LANVOLIOModel.FK_EquipmentOrderDetail_Operator", "Operator").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Operator>("LANVOLIOModel.FK_EquipmentOrderDetail_Operator", "Operator").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Operator> OperatorReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Operator>("LANVOLIOModel.FK_EquipmentOrderDetail_Operator", "Operator");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Operator>("LANVOLIOModel.FK_EquipmentOrderDetail_Operator", "Operator", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Occupant", "Occupant")]
        public Occupant Occupant
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Occupant>("LANVOLIOModel.FK_EquipmentOrderDetail_Occupant", "Occupant").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Occupant>("LANVOLIOModel.FK_EquipmentOrderDetail_Occupant", "Occupant").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Occupant> OccupantReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Occupant>("LANVOLIOModel.FK_EquipmentOrderDetail_Occupant", "Occupant");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Occupant>("LANVOLIOModel.FK_EquipmentOrderDetail_Occupant", "Occupant", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_EquipmentOrder", "EquipmentOrder")]
        public EquipmentOrder EquipmentOrder
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrderDetail_EquipmentOrder", "EquipmentOrder").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrderDetail_EquipmentOrder", "EquipmentOrder").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<EquipmentOrder> EquipmentOrderReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrderDetail_EquipmentOrder", "EquipmentOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrderDetail_EquipmentOrder", "EquipmentOrder", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Customer", "Customer")]
        public Customer Customer
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_EquipmentOrderDetail_Customer", "Customer").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_EquipmentOrderDetail_Customer", "Customer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Customer> CustomerReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_EquipmentOrderDetail_Customer", "Customer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("LANVOLIOModel.FK_EquipmentOrderDetail_Customer", "Customer", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}

#pragma warning restore 1591
