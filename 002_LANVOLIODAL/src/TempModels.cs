/*
 * Defines four Entity Framework complex types that carry receipt and customer data as flat groups
 * of values: item-level receipt fields, a detail result whose nullability rules are looser, an
 * order-level receipt with address and company fields, and a small customer record. Each type has
 * a static Create method that sets only its non-nullable properties and leaves the rest null or at
 * their default. Every property setter runs the same sequence: a partial Changing hook,
 * ReportPropertyChanging, validation through StructuralObject.SetValidValue, the field write,
 * ReportPropertyChanged, then a partial Changed hook. Because the factories assign through these
 * setters, a null passed for a required string fails inside Create.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CompOrderItemReciept")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CompOrderItemReciept : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CompOrderItemReciept object.
        /// </summary>
        /// <param name="operatorName">Initial value of the OperatorName property.</param>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="arrivalDate">Initial value of the ArrivalDate property.</param>
        /// <param name="departureDate">Initial value of the DepartureDate property.</param>
        /// <param name="compor">Initial value of the Compor property.</param>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="orderItemID">Initial value of the OrderItemID property.</param>
        /// <param name="isSignOnFile">Initial value of the IsSignOnFile property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static CompOrderItemReciept CreateCompOrderItemReciept(global::System.String operatorName, global::System.String locationName, global::System.DateTime arrivalDate, global::System.DateTime departureDate, global::System.String compor, global::System.Int64 orderID, global::System.Int64 orderItemID, global::System.Boolean isSignOnFile, global::System.Int32 deviceTypeID, global::System.String deviceTypeName)
        {
            // The parameterless constructor leaves every field at its default: null strings, 0 for
            // the IDs, DateTime.MinValue for the dates and false for IsSignOnFile. These defaults
            // hold until the assignments below run. RentalType is never set here and stays null,
            // which its IsNullable=true mapping permits.
            CompOrderItemReciept compOrderItemReciept = new CompOrderItemReciept();
            // Each value goes through a public property, not a field, so it passes SetValidValue.
            // OperatorName is mapped non-nullable, so a null argument throws at this line, the
            // remaining nine assignments never run, and the caller receives no object.
            compOrderItemReciept.OperatorName = operatorName;
            // LocationName follows the same rule. For example, CreateCompOrderItemReciept("op",
            // null, ...) sets OperatorName, then throws here, and the half-built instance is
            // discarded because the return is never reached.
            compOrderItemReciept.LocationName = locationName;
            // Dates are value types, so SetValidValue has no null case to reject and any DateTime,
            // including DateTime.MinValue, is stored as given. Nothing here compares ArrivalDate
            // with DepartureDate.
            compOrderItemReciept.ArrivalDate = arrivalDate;
            compOrderItemReciept.DepartureDate = departureDate;
            // Compor is the third required string. A null here throws after the two dates are set
            // but before either ID is assigned.
            compOrderItemReciept.Compor = compor;
            // The Int64 IDs cannot be null and SetValidValue does not inspect their size, so 0 or
            // a negative number is stored as given.
            compOrderItemReciept.OrderID = orderID;
            compOrderItemReciept.OrderItemID = orderItemID;
            // A plain bool in this type, so false and "not supplied" look the same.
            // CompOrderItemRecieptDetail_Result uses a nullable bool under the same name.
            compOrderItemReciept.IsSignOnFile = isSignOnFile;
            compOrderItemReciept.DeviceTypeID = deviceTypeID;
            // DeviceTypeName is the last assignment, so if every earlier argument is valid, a null
            // here is the only remaining way this factory can fail.
            compOrderItemReciept.DeviceTypeName = deviceTypeName;
            // The new object has no owning entity yet, so the change reports made during these
            // assignments reach no entity change tracker. It becomes tracked only once it is
            // attached to an entity as a complex property.
            return compOrderItemReciept;
        }
        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RentalType
        {
            // Reads return the stored field directly. Only writes go through the reporting and
            // validation sequence.
            get
            {
                return _RentalType;
            }
            // Step order matters here. The Changing hook and ReportPropertyChanging run while
            // _RentalType still holds the old value, so listeners can capture it; the Changed
            // notifications fire only after the new value is stored.
            set
            {
                // Partial hook. C# omits calls to a partial method that has no implementation, so
                // this call costs nothing unless a body is written, and a body can react to the
                // incoming value before validation.
                OnRentalTypeChanging(value);
                // The literal "RentalType" is not checked at compile time. If the property is
                // renamed, this string and the one passed to ReportPropertyChanged must change
                // with it.
                ReportPropertyChanging("RentalType");
                // The true argument marks the value as nullable, matching IsNullable=true on the
                // attribute. Null is stored as null, and a non-null string is returned unchanged.
                _RentalType = StructuralObject.SetValidValue(value, true, "RentalType");
                ReportPropertyChanged("RentalType");
                OnRentalTypeChanged();
            }
        }
        /// <summary>
        /// Backing field. It stays null unless a caller sets RentalType, because the factory never
        /// assigns it.
        /// </summary>
        private global::System.String _RentalType;
        /// <summary>
        /// Receives the proposed value while _RentalType still holds the previous one, so an
        /// implementation can compare the two.
        /// </summary>
        partial void OnRentalTypeChanging(global::System.String value);
        partial void OnRentalTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                // The hook runs before validation, so an implementation can see a null that
                // SetValidValue is about to reject.
                OnOperatorNameChanging(value);
                ReportPropertyChanging("OperatorName");
                // Passing false makes SetValidValue reject null, which enforces the
                // IsNullable=false mapping for OperatorName in this type.
                _OperatorName = StructuralObject.SetValidValue(value, false, "OperatorName");
                // This line runs only when SetValidValue did not throw. A rejected null leaves
                // _OperatorName unchanged and skips this notification and OnOperatorNameChanged,
                // although ReportPropertyChanging has already fired.
                ReportPropertyChanged("OperatorName");
                OnOperatorNameChanged();
            }
        }
        /// <summary>
        /// Null only on an instance made with new and never given an OperatorName. Once a value is
        /// assigned through the setter, this field can no longer become null.
        /// </summary>
        private global::System.String _OperatorName;
        partial void OnOperatorNameChanging(global::System.String value);
        partial void OnOperatorNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                // Same non-null rule as OperatorName. In CompOrderItemRecieptDetail_Result
                // LocationName is also required, while OperatorName there accepts null.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        /// <summary>
        /// Holds whatever string passed validation. Length and content are not checked, only that
        /// the value is not null.
        /// </summary>
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // The DateTime overload of SetValidValue takes no nullability flag, so whatever
                // value and Kind arrive are stored unchanged.
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
                OnArrivalDateChanged();
            }
        }
        /// <summary>
        /// Holds DateTime.MinValue when the object is created with new and ArrivalDate is never
        /// assigned, because DateTime cannot be null.
        /// </summary>
        private global::System.DateTime _ArrivalDate;
        partial void OnArrivalDateChanging(global::System.DateTime value);
        partial void OnArrivalDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // Validated separately from ArrivalDate. A departure one day before the arrival is
                // stored without complaint.
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
                OnDepartureDateChanged();
            }
        }
        /// <summary>
        /// Like _ArrivalDate, this field falls back to DateTime.MinValue rather than null when it
        /// is never assigned.
        /// </summary>
        private global::System.DateTime _DepartureDate;
        partial void OnDepartureDateChanging(global::System.DateTime value);
        partial void OnDepartureDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // Required here (false). The Compor of CompOrderItemRecieptDetail_Result passes
                // true and may hold null, so assigning such a null value to this property throws.
                _Compor = StructuralObject.SetValidValue(value, false, "Compor");
                ReportPropertyChanged("Compor");
                OnComporChanged();
            }
        }
        /// <summary>
        /// Backing string for Compor. It is never null after the factory succeeds, because the
        /// factory requires it.
        /// </summary>
        private global::System.String _Compor;
        partial void OnComporChanging(global::System.String value);
        partial void OnComporChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Int64 needs no validation, so SetValidValue returns the value unchanged. OrderID
                // 0 is stored exactly like any other number.
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
                OnOrderIDChanged();
            }
        }
        /// <summary>
        /// Starts at 0 and is set by the factory, so 0 here can mean either a real ID of 0 or an
        /// instance built without the factory.
        /// </summary>
        private global::System.Int64 _OrderID;
        partial void OnOrderIDChanging(global::System.Int64 value);
        partial void OnOrderIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 OrderItemID
        {
            get
            {
                return _OrderItemID;
            }
            set
            {
                OnOrderItemIDChanging(value);
                ReportPropertyChanging("OrderItemID");
                // OrderItemID is stored independently of OrderID. No check ties an item to its
                // order within this object.
                _OrderItemID = StructuralObject.SetValidValue(value, "OrderItemID");
                ReportPropertyChanged("OrderItemID");
                OnOrderItemIDChanged();
            }
        }
        private global::System.Int64 _OrderItemID;
        partial void OnOrderItemIDChanging(global::System.Int64 value);
        partial void OnOrderItemIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsSignOnFile
        {
            get
            {
                return _IsSignOnFile;
            }
            set
            {
                OnIsSignOnFileChanging(value);
                ReportPropertyChanging("IsSignOnFile");
                // The bool overload has nothing to reject, so true and false are both stored as
                // given.
                _IsSignOnFile = StructuralObject.SetValidValue(value, "IsSignOnFile");
                ReportPropertyChanged("IsSignOnFile");
                OnIsSignOnFileChanged();
            }
        }
        /// <summary>
        /// Defaults to false, so an instance made with new and never assigned reports no signature
        /// on file.
        /// </summary>
        private global::System.Boolean _IsSignOnFile;
        partial void OnIsSignOnFileChanging(global::System.Boolean value);
        partial void OnIsSignOnFileChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // Int32, not Int64 like the order IDs. A caller holding a long must narrow it
                // before it can reach this setter.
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
                // Required in both item-level types (false), yet nullable in CompOrderReciept,
                // where the factory does not set it.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// Non-null after a successful factory call. An instance made directly with new holds null
        /// until a value is assigned.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        #endregion
    
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CompOrderItemRecieptDetail_Result")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CompOrderItemRecieptDetail_Result : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CompOrderItemRecieptDetail_Result object.
        /// </summary>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="orderItemID">Initial value of the OrderItemID property.</param>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="arrivalDate">Initial value of the ArrivalDate property.</param>
        /// <param name="departureDate">Initial value of the DepartureDate property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static CompOrderItemRecieptDetail_Result CreateCompOrderItemRecieptDetail_Result(global::System.Int64 orderID, global::System.Int64 orderItemID, global::System.String locationName, global::System.DateTime arrivalDate, global::System.DateTime departureDate, global::System.Int32 deviceTypeID, global::System.String deviceTypeName)
        {
            // Sets the seven non-nullable properties. RentalType, OperatorName,
            // OperatorOccupantName, IsSignOnFile and Compor are optional in this type and stay
            // null until assigned.
            CompOrderItemRecieptDetail_Result compOrderItemRecieptDetail_Result = new CompOrderItemRecieptDetail_Result();
            // The two Int64 IDs are assigned first and cannot fail, so the first possible
            // exception comes at LocationName.
            compOrderItemRecieptDetail_Result.OrderID = orderID;
            compOrderItemRecieptDetail_Result.OrderItemID = orderItemID;
            // A null locationName throws here after OrderID and OrderItemID are already set on an
            // object that is then discarded.
            compOrderItemRecieptDetail_Result.LocationName = locationName;
            compOrderItemRecieptDetail_Result.ArrivalDate = arrivalDate;
            compOrderItemRecieptDetail_Result.DepartureDate = departureDate;
            // DeviceTypeID is an Int32 with no validation. Any int, including 0 or a negative
            // number, is stored as given.
            compOrderItemRecieptDetail_Result.DeviceTypeID = deviceTypeID;
            // The last required string. A null here throws after every other field has been
            // assigned.
            compOrderItemRecieptDetail_Result.DeviceTypeName = deviceTypeName;
            // Unlike CompOrderItemReciept, this object may carry null OperatorName and Compor, so
            // code that reads them must handle null.
            return compOrderItemRecieptDetail_Result;
        }
        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Same Int64 handling as the item-level type: stored as given with no null state.
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
                OnOrderIDChanged();
            }
        }
        private global::System.Int64 _OrderID;
        partial void OnOrderIDChanging(global::System.Int64 value);
        partial void OnOrderIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 OrderItemID
        {
            get
            {
                return _OrderItemID;
            }
            set
            {
                OnOrderItemIDChanging(value);
                ReportPropertyChanging("OrderItemID");
                // No check compares OrderItemID with OrderID. The two are independent values.
                _OrderItemID = StructuralObject.SetValidValue(value, "OrderItemID");
                ReportPropertyChanged("OrderItemID");
                OnOrderItemIDChanged();
            }
        }
        private global::System.Int64 _OrderItemID;
        partial void OnOrderItemIDChanging(global::System.Int64 value);
        partial void OnOrderItemIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RentalType
        {
            get
            {
                return _RentalType;
            }
            set
            {
                OnRentalTypeChanging(value);
                ReportPropertyChanging("RentalType");
                // Nullable here as well. Both item-level types treat RentalType as optional and
                // their factories leave it null.
                _RentalType = StructuralObject.SetValidValue(value, true, "RentalType");
                ReportPropertyChanged("RentalType");
                OnRentalTypeChanged();
            }
        }
        private global::System.String _RentalType;
        partial void OnRentalTypeChanging(global::System.String value);
        partial void OnRentalTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                OnOperatorNameChanging(value);
                ReportPropertyChanging("OperatorName");
                // Passes true, so OperatorName accepts null in this type, unlike the false used in
                // CompOrderItemReciept. Copying from this type into that one throws when this
                // value is null.
                _OperatorName = StructuralObject.SetValidValue(value, true, "OperatorName");
                ReportPropertyChanged("OperatorName");
                OnOperatorNameChanged();
            }
        }
        private global::System.String _OperatorName;
        partial void OnOperatorNameChanging(global::System.String value);
        partial void OnOperatorNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperatorOccupantName
        {
            get
            {
                return _OperatorOccupantName;
            }
            set
            {
                OnOperatorOccupantNameChanging(value);
                ReportPropertyChanging("OperatorOccupantName");
                // OperatorOccupantName is nullable and no factory in this document sets it, so it
                // is null unless assigned after creation.
                _OperatorOccupantName = StructuralObject.SetValidValue(value, true, "OperatorOccupantName");
                ReportPropertyChanged("OperatorOccupantName");
                OnOperatorOccupantNameChanged();
            }
        }
        /// <summary>
        /// Backing field for a member that exists only in this type, not in CompOrderItemReciept.
        /// </summary>
        private global::System.String _OperatorOccupantName;
        partial void OnOperatorOccupantNameChanging(global::System.String value);
        partial void OnOperatorOccupantNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                // Required (false): a null LocationName throws here just as it does in
                // CompOrderItemReciept.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSignOnFile
        {
            // Returns a Nullable<bool>, so callers must handle three states: true, false and null.
            get
            {
                return _IsSignOnFile;
            }
            set
            {
                OnIsSignOnFileChanging(value);
                ReportPropertyChanging("IsSignOnFile");
                // The Nullable<bool> overload of SetValidValue accepts null, so no value is
                // rejected here. A null means the value was never supplied, unlike the plain bool
                // of the item-level type.
                _IsSignOnFile = StructuralObject.SetValidValue(value, "IsSignOnFile");
                ReportPropertyChanged("IsSignOnFile");
                OnIsSignOnFileChanged();
            }
        }
        /// <summary>
        /// Starts with HasValue false. Reading .Value before an assignment throws
        /// InvalidOperationException, so callers should check HasValue or use GetValueOrDefault.
        /// </summary>
        private Nullable<global::System.Boolean> _IsSignOnFile;
        partial void OnIsSignOnFileChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSignOnFileChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // Required DateTime, stored as given. No check ties it to DepartureDate.
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // Stored as given, so nothing here requires the departure to fall on or after the
                // arrival.
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // True makes Compor optional here. This is the one required-versus-optional
                // difference with CompOrderItemReciept for this name.
                _Compor = StructuralObject.SetValidValue(value, true, "Compor");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // Int32, no null state, stored as given.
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
                // Required in this type (false). A null DeviceTypeName throws, just as it does in
                // CompOrderItemReciept.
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

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CompOrderReciept")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CompOrderReciept : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CompOrderReciept object.
        /// </summary>
        /// <param name="refundedText">Initial value of the RefundedText property.</param>
        public static CompOrderReciept CreateCompOrderReciept(global::System.String refundedText)
        {
            // Only RefundedText is mapped non-nullable, so the factory takes one argument. Every
            // other property, including OrderID, is nullable and starts null.
            CompOrderReciept compOrderReciept = new CompOrderReciept();
            // A null refundedText throws here, and no CompOrderReciept is returned.
            compOrderReciept.RefundedText = refundedText;
            return compOrderReciept;
        }
        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> OrderID
        {
            get
            {
                // Returns a long? and may be null. Callers that need a number must test HasValue
                // first.
                return _OrderID;
            }
            set
            {
                OnOrderIDChanging(value);
                ReportPropertyChanging("OrderID");
                // In this type OrderID is Nullable<long>, unlike the Int64 OrderID of the
                // item-level types, so a receipt can exist with no order number. Null is accepted
                // here.
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
                OnOrderIDChanged();
            }
        }
        private Nullable<global::System.Int64> _OrderID;
        partial void OnOrderIDChanging(Nullable<global::System.Int64> value);
        partial void OnOrderIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                OnAddress1Changing(value);
                ReportPropertyChanging("Address1");
                // All address lines pass true, so each may be null on its own. A receipt may have
                // Address1 set while Address2 stays null.
                _Address1 = StructuralObject.SetValidValue(value, true, "Address1");
                ReportPropertyChanged("Address1");
                OnAddress1Changed();
            }
        }
        private global::System.String _Address1;
        partial void OnAddress1Changing(global::System.String value);
        partial void OnAddress1Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address2
        {
            get
            {
                return _Address2;
            }
            set
            {
                OnAddress2Changing(value);
                ReportPropertyChanging("Address2");
                // Validated independently of Address1. Nothing requires Address2 to be null when
                // Address1 is.
                _Address2 = StructuralObject.SetValidValue(value, true, "Address2");
                ReportPropertyChanged("Address2");
                OnAddress2Changed();
            }
        }
        private global::System.String _Address2;
        partial void OnAddress2Changing(global::System.String value);
        partial void OnAddress2Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CityStateZip
        {
            get
            {
                return _CityStateZip;
            }
            set
            {
                OnCityStateZipChanging(value);
                ReportPropertyChanging("CityStateZip");
                // City, state and zip are held in one string. This type neither splits nor checks
                // its parts.
                _CityStateZip = StructuralObject.SetValidValue(value, true, "CityStateZip");
                ReportPropertyChanged("CityStateZip");
                OnCityStateZipChanged();
            }
        }
        private global::System.String _CityStateZip;
        partial void OnCityStateZipChanging(global::System.String value);
        partial void OnCityStateZipChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PhoneNumber
        {
            get
            {
                return _PhoneNumber;
            }
            set
            {
                OnPhoneNumberChanging(value);
                ReportPropertyChanging("PhoneNumber");
                // Stored as given with no format check. Null is allowed.
                _PhoneNumber = StructuralObject.SetValidValue(value, true, "PhoneNumber");
                ReportPropertyChanged("PhoneNumber");
                OnPhoneNumberChanged();
            }
        }
        private global::System.String _PhoneNumber;
        partial void OnPhoneNumberChanging(global::System.String value);
        partial void OnPhoneNumberChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> TaxPercent
        {
            get
            {
                return _TaxPercent;
            }
            set
            {
                OnTaxPercentChanging(value);
                ReportPropertyChanging("TaxPercent");
                // The Nullable<decimal> overload does not bound the value, so 150 or -5 is stored
                // exactly like 8.25. Null means no tax percent was supplied.
                _TaxPercent = StructuralObject.SetValidValue(value, "TaxPercent");
                ReportPropertyChanged("TaxPercent");
                OnTaxPercentChanged();
            }
        }
        /// <summary>
        /// Starts null, so any arithmetic on TaxPercent must first handle the missing case or it
        /// propagates null through lifted operators.
        /// </summary>
        private Nullable<global::System.Decimal> _TaxPercent;
        partial void OnTaxPercentChanging(Nullable<global::System.Decimal> value);
        partial void OnTaxPercentChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                OnCompanyNameChanging(value);
                ReportPropertyChanging("CompanyName");
                // Nullable string with no length or content check.
                _CompanyName = StructuralObject.SetValidValue(value, true, "CompanyName");
                ReportPropertyChanged("CompanyName");
                OnCompanyNameChanged();
            }
        }
        private global::System.String _CompanyName;
        partial void OnCompanyNameChanging(global::System.String value);
        partial void OnCompanyNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Provided
        {
            get
            {
                return _Provided;
            }
            set
            {
                OnProvidedChanging(value);
                ReportPropertyChanging("Provided");
                // Nullable and stored as given. This object applies no rules to its text.
                _Provided = StructuralObject.SetValidValue(value, true, "Provided");
                ReportPropertyChanged("Provided");
                OnProvidedChanged();
            }
        }
        private global::System.String _Provided;
        partial void OnProvidedChanging(global::System.String value);
        partial void OnProvidedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Complaints
        {
            get
            {
                return _Complaints;
            }
            set
            {
                OnComplaintsChanging(value);
                ReportPropertyChanging("Complaints");
                // Nullable; Complaints is stored verbatim.
                _Complaints = StructuralObject.SetValidValue(value, true, "Complaints");
                ReportPropertyChanged("Complaints");
                OnComplaintsChanged();
            }
        }
        private global::System.String _Complaints;
        partial void OnComplaintsChanging(global::System.String value);
        partial void OnComplaintsChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PercentageOff
        {
            get
            {
                return _PercentageOff;
            }
            set
            {
                OnPercentageOffChanging(value);
                ReportPropertyChanging("PercentageOff");
                // The Nullable<int> overload does not range-check, so 0, 100 and 250 are all
                // stored. Null means no percentage was supplied.
                _PercentageOff = StructuralObject.SetValidValue(value, "PercentageOff");
                ReportPropertyChanged("PercentageOff");
                OnPercentageOffChanged();
            }
        }
        /// <summary>
        /// Null by default. Arithmetic through lifted operators yields null until a value is
        /// assigned.
        /// </summary>
        private Nullable<global::System.Int32> _PercentageOff;
        partial void OnPercentageOffChanging(Nullable<global::System.Int32> value);
        partial void OnPercentageOffChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomerFullName
        {
            get
            {
                return _CustomerFullName;
            }
            set
            {
                OnCustomerFullNameChanging(value);
                ReportPropertyChanging("CustomerFullName");
                // Nullable; nothing in this type builds CustomerFullName from other fields.
                _CustomerFullName = StructuralObject.SetValidValue(value, true, "CustomerFullName");
                ReportPropertyChanged("CustomerFullName");
                OnCustomerFullNameChanged();
            }
        }
        private global::System.String _CustomerFullName;
        partial void OnCustomerFullNameChanging(global::System.String value);
        partial void OnCustomerFullNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipmentThrough
        {
            get
            {
                return _EquipmentThrough;
            }
            set
            {
                OnEquipmentThroughChanging(value);
                ReportPropertyChanging("EquipmentThrough");
                // Nullable string, stored verbatim.
                _EquipmentThrough = StructuralObject.SetValidValue(value, true, "EquipmentThrough");
                ReportPropertyChanged("EquipmentThrough");
                OnEquipmentThroughChanged();
            }
        }
        private global::System.String _EquipmentThrough;
        partial void OnEquipmentThroughChanging(global::System.String value);
        partial void OnEquipmentThroughChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AndItsAffiliates
        {
            get
            {
                return _AndItsAffiliates;
            }
            set
            {
                OnAndItsAffiliatesChanging(value);
                ReportPropertyChanging("AndItsAffiliates");
                // Nullable string, stored verbatim like the other optional text fields.
                _AndItsAffiliates = StructuralObject.SetValidValue(value, true, "AndItsAffiliates");
                ReportPropertyChanged("AndItsAffiliates");
                OnAndItsAffiliatesChanged();
            }
        }
        private global::System.String _AndItsAffiliates;
        partial void OnAndItsAffiliatesChanging(global::System.String value);
        partial void OnAndItsAffiliatesChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CompFullName
        {
            get
            {
                return _CompFullName;
            }
            set
            {
                OnCompFullNameChanging(value);
                ReportPropertyChanging("CompFullName");
                // The Comp-prefixed fields parallel CompanyName and Address1, Address2,
                // CityStateZip and PhoneNumber above. Each is validated separately, and nothing
                // copies one set into the other.
                _CompFullName = StructuralObject.SetValidValue(value, true, "CompFullName");
                ReportPropertyChanged("CompFullName");
                OnCompFullNameChanged();
            }
        }
        private global::System.String _CompFullName;
        partial void OnCompFullNameChanging(global::System.String value);
        partial void OnCompFullNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CompAddress1
        {
            get
            {
                return _CompAddress1;
            }
            set
            {
                OnCompAddress1Changing(value);
                ReportPropertyChanging("CompAddress1");
                // Optional (true). CompAddress1 may be null while Address1 is set, or the other
                // way round.
                _CompAddress1 = StructuralObject.SetValidValue(value, true, "CompAddress1");
                ReportPropertyChanged("CompAddress1");
                OnCompAddress1Changed();
            }
        }
        private global::System.String _CompAddress1;
        partial void OnCompAddress1Changing(global::System.String value);
        partial void OnCompAddress1Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CompAddress2
        {
            get
            {
                return _CompAddress2;
            }
            set
            {
                OnCompAddress2Changing(value);
                ReportPropertyChanging("CompAddress2");
                // Nullable, validated separately from CompAddress1.
                _CompAddress2 = StructuralObject.SetValidValue(value, true, "CompAddress2");
                ReportPropertyChanged("CompAddress2");
                OnCompAddress2Changed();
            }
        }
        private global::System.String _CompAddress2;
        partial void OnCompAddress2Changing(global::System.String value);
        partial void OnCompAddress2Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CompCityStateZip
        {
            get
            {
                return _CompCityStateZip;
            }
            set
            {
                OnCompCityStateZipChanging(value);
                ReportPropertyChanging("CompCityStateZip");
                // Nullable; like CityStateZip, it holds all three parts in a single string.
                _CompCityStateZip = StructuralObject.SetValidValue(value, true, "CompCityStateZip");
                ReportPropertyChanged("CompCityStateZip");
                OnCompCityStateZipChanged();
            }
        }
        private global::System.String _CompCityStateZip;
        partial void OnCompCityStateZipChanging(global::System.String value);
        partial void OnCompCityStateZipChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CompPhoneNumber
        {
            get
            {
                return _CompPhoneNumber;
            }
            set
            {
                OnCompPhoneNumberChanging(value);
                ReportPropertyChanging("CompPhoneNumber");
                // Nullable, with no format check.
                _CompPhoneNumber = StructuralObject.SetValidValue(value, true, "CompPhoneNumber");
                ReportPropertyChanged("CompPhoneNumber");
                OnCompPhoneNumberChanged();
            }
        }
        private global::System.String _CompPhoneNumber;
        partial void OnCompPhoneNumberChanging(global::System.String value);
        partial void OnCompPhoneNumberChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String RefundedText
        {
            get
            {
                // After a successful CreateCompOrderReciept this getter never returns null,
                // because the factory requires a value.
                return _RefundedText;
            }
            set
            {
                OnRefundedTextChanging(value);
                ReportPropertyChanging("RefundedText");
                // The only false in this type: assigning null to RefundedText throws, while every
                // other property accepts null.
                _RefundedText = StructuralObject.SetValidValue(value, false, "RefundedText");
                ReportPropertyChanged("RefundedText");
                OnRefundedTextChanged();
            }
        }
        /// <summary>
        /// Null only on an instance made with new and never given a RefundedText.
        /// </summary>
        private global::System.String _RefundedText;
        partial void OnRefundedTextChanging(global::System.String value);
        partial void OnRefundedTextChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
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
                // Nullable here (true), unlike the required DeviceTypeName of both item-level
                // types.
                _DeviceTypeName = StructuralObject.SetValidValue(value, true, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsOnlineOrdered
        {
            get
            {
                return _IsOnlineOrdered;
            }
            set
            {
                OnIsOnlineOrderedChanging(value);
                ReportPropertyChanging("IsOnlineOrdered");
                // Nullable<bool> has three states: true, false and null for "not recorded". No
                // value is rejected.
                _IsOnlineOrdered = StructuralObject.SetValidValue(value, "IsOnlineOrdered");
                ReportPropertyChanged("IsOnlineOrdered");
                OnIsOnlineOrderedChanged();
            }
        }
        /// <summary>
        /// HasValue is false until assigned; reading .Value before then throws
        /// InvalidOperationException.
        /// </summary>
        private Nullable<global::System.Boolean> _IsOnlineOrdered;
        partial void OnIsOnlineOrderedChanging(Nullable<global::System.Boolean> value);
        partial void OnIsOnlineOrderedChanged();
        #endregion
    
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CustomerDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CustomerDetail : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CustomerDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static CustomerDetail CreateCustomerDetail(global::System.Int64 id)
        {
            // ID is the only required member and is an Int64, so this factory has nothing to
            // reject. The four string members start null.
            CustomerDetail customerDetail = new CustomerDetail();
            // Assigning through the property reports the change, but the new object has no parent
            // entity yet, so no tracker is notified.
            customerDetail.ID = id;
            return customerDetail;
        }
        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
        {
            // Reads return the field with no tracking call. Only writes are reported.
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // EntityKeyProperty=false means ID is a plain value inside this complex type, not
                // an identity key. Two CustomerDetail objects that both hold ID 7 remain separate
                // objects.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 when built with new, and is set whenever the factory is used.
        /// </summary>
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PayorName
        {
            get
            {
                return _PayorName;
            }
            set
            {
                OnPayorNameChanging(value);
                ReportPropertyChanging("PayorName");
                // Nullable and stored verbatim. PayorName and AlternateName are independent, and
                // neither falls back to the other.
                _PayorName = StructuralObject.SetValidValue(value, true, "PayorName");
                ReportPropertyChanged("PayorName");
                OnPayorNameChanged();
            }
        }
        private global::System.String _PayorName;
        partial void OnPayorNameChanging(global::System.String value);
        partial void OnPayorNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AlternateName
        {
            get
            {
                return _AlternateName;
            }
            set
            {
                OnAlternateNameChanging(value);
                ReportPropertyChanging("AlternateName");
                // Nullable; it is null unless assigned, because the factory sets only ID.
                _AlternateName = StructuralObject.SetValidValue(value, true, "AlternateName");
                ReportPropertyChanged("AlternateName");
                OnAlternateNameChanged();
            }
        }
        private global::System.String _AlternateName;
        partial void OnAlternateNameChanging(global::System.String value);
        partial void OnAlternateNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                OnAddressChanging(value);
                ReportPropertyChanging("Address");
                // A single nullable string, unlike CompOrderReciept, which splits its address into
                // Address1, Address2 and CityStateZip.
                _Address = StructuralObject.SetValidValue(value, true, "Address");
                ReportPropertyChanged("Address");
                OnAddressChanged();
            }
        }
        private global::System.String _Address;
        partial void OnAddressChanging(global::System.String value);
        partial void OnAddressChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                OnPhoneChanging(value);
                ReportPropertyChanging("Phone");
                // Nullable with no format check. It is the last member of this type to go through
                // the same report-and-validate sequence.
                _Phone = StructuralObject.SetValidValue(value, true, "Phone");
                ReportPropertyChanged("Phone");
                OnPhoneChanged();
            }
        }
        private global::System.String _Phone;
        partial void OnPhoneChanging(global::System.String value);
        partial void OnPhoneChanged();
        #endregion
    
    }

    #endregion

}
