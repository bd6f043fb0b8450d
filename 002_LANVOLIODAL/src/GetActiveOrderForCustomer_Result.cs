/*
 * Holds one row of order details as an Entity Framework complex type, mixing order identifiers,
 * device and location text, a date range, pricing and a count. Every property is nullable and no
 * factory is defined, so an instance from the default constructor starts with all values null, and
 * callers must test each one before use. Each setter runs the same five steps, a Changing hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged and a Changed hook, so writes are
 * visible to change tracking and to PropertyChanged listeners.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetActiveOrderForCustomer_Result")]
    public partial class GetActiveOrderForCustomer_Result : ComplexObject
    {
        #region Primitive Properties
        /// <summary>
        /// OrderID is a nullable Int64 holding the order number, and FormatedOrderID holds a string
        /// form. Nothing here derives one from the other, so both must be set separately.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                // The hook sees the incoming value before change tracking is told, while the old
                // _OrderID is still readable.
                OnOrderIDChanging(value);
                ReportPropertyChanging("OrderID");
                // For a nullable long, SetValidValue has nothing to reject, so null clears the
                // order ID.
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
                OnOrderIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _OrderID;
        partial void OnOrderIDChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnOrderIDChanged();
    
        /// <summary>
        /// Device type text is optional in this row type, whereas
        /// GetAssociatedDeviceTypeOnAccessory requires it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // True permits null; the string is stored as given, without trimming or checks.
                _DeviceTypeName = StructuralObject.SetValidValue(value, true, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
    
        /// <summary>
        /// The image path is stored as a plain string; this type does not check that the path
        /// exists or is well formed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DeviceImagePath
        {
            get
            {
                return _DeviceImagePath;
            }
            set
            {
                OnDeviceImagePathChanging(value);
                ReportPropertyChanging("DeviceImagePath");
                // A null path passes validation, so code that displays images must handle a
                // missing path.
                _DeviceImagePath = StructuralObject.SetValidValue(value, true, "DeviceImagePath");
                ReportPropertyChanged("DeviceImagePath");
                OnDeviceImagePathChanged();
            }
        }
        private global::System.String _DeviceImagePath;
        partial void OnDeviceImagePathChanging(global::System.String value);
        partial void OnDeviceImagePathChanged();
    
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
                // Location text is optional here, unlike the required LocationName in the
                // destination types of this namespace.
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
    
        /// <summary>
        /// ArrivalDate and DepartureDate are set independently; nothing here enforces that
        /// departure comes after arrival.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                // The hook is called with the incoming date before _ArrivalDate changes, so a body
                // for it can compare the old and new dates.
                OnArrivalDateChanging(value);
                ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
                OnArrivalDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ArrivalDate;
        partial void OnArrivalDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnArrivalDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                OnDepartureDateChanging(value);
                ReportPropertyChanging("DepartureDate");
                // Null means no departure date, and an arrival with a null departure is a valid
                // state for this type.
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
                OnDepartureDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _DepartureDate;
        partial void OnDepartureDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDepartureDateChanged();
    
        /// <summary>
        /// The rate is kept as text, apart from the numeric ProfilePrice; no parsing of it and no
        /// link between the two is done here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RateSelected
        {
            get
            {
                return _RateSelected;
            }
            set
            {
                OnRateSelectedChanging(value);
                ReportPropertyChanging("RateSelected");
                // Null passes, and any text, including an empty string, is stored as is.
                _RateSelected = StructuralObject.SetValidValue(value, true, "RateSelected");
                ReportPropertyChanged("RateSelected");
                OnRateSelectedChanged();
            }
        }
        private global::System.String _RateSelected;
        partial void OnRateSelectedChanging(global::System.String value);
        partial void OnRateSelectedChanged();
    
        /// <summary>
        /// ProfilePrice is a Decimal?, so a missing price is null rather than 0m; sums over many
        /// rows need a rule for null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ProfilePrice
        {
            get
            {
                return _ProfilePrice;
            }
            set
            {
                OnProfilePriceChanging(value);
                ReportPropertyChanging("ProfilePrice");
                // There is no range check, so negative or zero prices are stored unchanged.
                _ProfilePrice = StructuralObject.SetValidValue(value, "ProfilePrice");
                ReportPropertyChanged("ProfilePrice");
                OnProfilePriceChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _ProfilePrice;
        partial void OnProfilePriceChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnProfilePriceChanged();
    
        /// <summary>
        /// IsGPSEnabled is a three-state flag (true, false or null), and this type does not treat
        /// null as false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsGPSEnabled
        {
            get
            {
                return _IsGPSEnabled;
            }
            set
            {
                OnIsGPSEnabledChanging(value);
                ReportPropertyChanging("IsGPSEnabled");
                // Null is stored as null, not coerced to false.
                _IsGPSEnabled = StructuralObject.SetValidValue(value, "IsGPSEnabled");
                ReportPropertyChanged("IsGPSEnabled");
                OnIsGPSEnabledChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsGPSEnabled;
        partial void OnIsGPSEnabledChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsGPSEnabledChanged();
    
        /// <summary>
        /// EMVID is an optional identifier string; null passes SetValidValue because of the true
        /// argument below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // The true argument is what makes EMVID optional; with false, null assignments
                // would throw.
                _EMVID = StructuralObject.SetValidValue(value, true, "EMVID");
                ReportPropertyChanged("EMVID");
                OnEMVIDChanged();
            }
        }
        private global::System.String _EMVID;
        partial void OnEMVIDChanging(global::System.String value);
        partial void OnEMVIDChanged();
    
        /// <summary>
        /// ShadowPinDeviceUniqueID is another optional device identifier, independent of EMVID, and
        /// both may be null at once.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // This setter accepts null, matching IsNullable=true on the attribute above the
                // property.
                _ShadowPinDeviceUniqueID = StructuralObject.SetValidValue(value, true, "ShadowPinDeviceUniqueID");
                ReportPropertyChanged("ShadowPinDeviceUniqueID");
                OnShadowPinDeviceUniqueIDChanged();
            }
        }
        private global::System.String _ShadowPinDeviceUniqueID;
        partial void OnShadowPinDeviceUniqueIDChanging(global::System.String value);
        partial void OnShadowPinDeviceUniqueIDChanged();
    
        /// <summary>
        /// FormatedOrderID is the string form of an order identifier that sits beside the numeric
        /// OrderID; the setter stores whatever text it receives.
        /// </summary>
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
    
        /// <summary>
        /// TotalCount is a nullable Int64 count, so code reading it must treat null apart from 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TotalCount
        {
            get
            {
                return _TotalCount;
            }
            set
            {
                OnTotalCountChanging(value);
                ReportPropertyChanging("TotalCount");
                // The Changing notice above and this Changed notice bracket the write; if
                // SetValidValue had thrown, only the first would have gone out.
                _TotalCount = StructuralObject.SetValidValue(value, "TotalCount");
                ReportPropertyChanged("TotalCount");
                // This is the last step, run only after the value is stored and reported.
                OnTotalCountChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _TotalCount;
        partial void OnTotalCountChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnTotalCountChanged();
        #endregion
    }
}
