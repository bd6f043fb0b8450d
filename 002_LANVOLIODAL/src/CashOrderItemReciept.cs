/*
 * Holds one cash order item receipt line as an Entity Framework complex type, a value with no key
 * of its own. CreateCashOrderItemReciept builds an instance by passing each required value through
 * the public setters, so the same checks and notifications run as for any later change. Every
 * setter runs the same steps in the same order: the Changing hook, ReportPropertyChanging, a
 * checked store through StructuralObject.SetValidValue, ReportPropertyChanged, and then the
 * Changed hook. The private fields are the only state. The attributes tie the class to the
 * LANVOLIOModel complex type of the same name and expose it to data-contract and binary
 * serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;

namespace LANVOLIO.DAL {
    [
    EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CashOrderItemReciept")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class CashOrderItemReciept : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new CashOrderItemReciept object.
        /// </summary>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="operatorName">Initial value of the OperatorName property.</param>
        /// <param name="arrivalDate">Initial value of the ArrivalDate property.</param>
        /// <param name="departureDate">Initial value of the DepartureDate property.</param>
        /// <param name="price">Initial value of the Price property.</param>
        /// <param name="extPrice">Initial value of the ExtPrice property.</param>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="orderItemID">Initial value of the OrderItemID property.</param>
        /// <param name="isSignOnFile">Initial value of the IsSignOnFile property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static CashOrderItemReciept CreateCashOrderItemReciept(global::System.Int64 orderID, global::System.String operatorName, global::System.DateTime arrivalDate, global::System.DateTime departureDate, global::System.Decimal price, global::System.Decimal extPrice, global::System.String locationName, global::System.Int64 orderItemID, global::System.Boolean isSignOnFile, global::System.Int32 deviceTypeID, global::System.String deviceTypeName)
        {
            // The parameterless constructor leaves every field at its default (0, false,
            // DateTime.MinValue, null) until the setters below run. The factory takes no value for
            // RentalType, Note, PromotionFigure or PromotionType, so those four stay null.
            CashOrderItemReciept cashOrderItemReciept = new CashOrderItemReciept();
            // Each assignment goes through a setter rather than a field. A null operatorName,
            // locationName or deviceTypeName therefore makes SetValidValue throw, and the
            // half-filled object is never returned. For example, with locationName null, the six
            // values from OrderID through ExtPrice are already set when the LocationName line
            // throws.
            cashOrderItemReciept.OrderID = orderID;
            // OperatorName is required in this type. A null here fails the factory at its second
            // step.
            cashOrderItemReciept.OperatorName = operatorName;
            cashOrderItemReciept.ArrivalDate = arrivalDate;
            cashOrderItemReciept.DepartureDate = departureDate;
            cashOrderItemReciept.Price = price;
            cashOrderItemReciept.ExtPrice = extPrice;
            cashOrderItemReciept.LocationName = locationName;
            cashOrderItemReciept.OrderItemID = orderItemID;
            cashOrderItemReciept.IsSignOnFile = isSignOnFile;
            cashOrderItemReciept.DeviceTypeID = deviceTypeID;
            cashOrderItemReciept.DeviceTypeName = deviceTypeName;
            // The caller receives an instance with the eleven required values set and the four
            // optional ones still null.
            return cashOrderItemReciept;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// IsNullable=false mirrors the model. EntityKeyProperty is false on every property because
        /// a complex type carries no key. DataMember includes the property in data-contract
        /// serialization.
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
                // The Changing hook runs first, so an implementation still sees the old _OrderID
                // and can reject the value by throwing before any notification goes out.
                OnOrderIDChanging(value);
                // ReportPropertyChanging must come before the store and ReportPropertyChanged
                // after it. The string passed to both must match the model property name exactly.
                ReportPropertyChanging("OrderID");
                // An Int64 has no null case, so this SetValidValue overload takes no isNullable
                // flag.
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
                // The Changed hook runs last, after the new value is stored and reported. If
                // SetValidValue throws, neither this hook nor ReportPropertyChanged runs, and the
                // field keeps its old value.
                OnOrderIDChanged();
            }
        }
        /// <summary>
        /// This is a backing field. [Serializable] binary serialization writes the field directly,
        /// while data-contract serialization goes through the public property.
        /// </summary>
        private global::System.Int64 _OrderID;
        /// <summary>
        /// Partial hook: if no body is declared for it, C# drops the call, so the setter does no
        /// extra work.
        /// </summary>
        partial void OnOrderIDChanging(global::System.Int64 value);
        partial void OnOrderIDChanged();
        
        /// <summary>
        /// RentalType is optional. The factory does not set it, and it may hold null.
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
                // The true flag lets null through. With a false flag, as on OperatorName,
                // SetValidValue throws on null.
                _RentalType = StructuralObject.SetValidValue(value, true, "RentalType");
                ReportPropertyChanged("RentalType");
                OnRentalTypeChanged();
            }
        }
        private global::System.String _RentalType;
        partial void OnRentalTypeChanging(global::System.String value);
        partial void OnRentalTypeChanged();
        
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
                OnOperatorNameChanging(value);
                ReportPropertyChanging("OperatorName");
                // The false flag forbids null. Setting OperatorName to null throws and leaves the
                // previous name in place.
                _OperatorName = StructuralObject.SetValidValue(value, false, "OperatorName");
                ReportPropertyChanged("OperatorName");
                OnOperatorNameChanged();
            }
        }
        private global::System.String _OperatorName;
        partial void OnOperatorNameChanging(global::System.String value);
        partial void OnOperatorNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Note follows the same nullable pattern as RentalType and starts as null.
                _Note = StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
        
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
                // No check relates ArrivalDate to DepartureDate. Either may be set first, and both
                // are stored exactly as given.
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
                OnArrivalDateChanged();
            }
        }
        private global::System.DateTime _ArrivalDate;
        partial void OnArrivalDateChanging(global::System.DateTime value);
        partial void OnArrivalDateChanged();
        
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
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
                OnDepartureDateChanged();
            }
        }
        private global::System.DateTime _DepartureDate;
        partial void OnDepartureDateChanging(global::System.DateTime value);
        partial void OnDepartureDateChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PromotionFigure
        {
            get
            {
                return _PromotionFigure;
            }
            set
            {
                OnPromotionFigureChanging(value);
                ReportPropertyChanging("PromotionFigure");
                // PromotionFigure is held as text. It is nullable and gets no format check.
                _PromotionFigure = StructuralObject.SetValidValue(value, true, "PromotionFigure");
                ReportPropertyChanged("PromotionFigure");
                OnPromotionFigureChanged();
            }
        }
        private global::System.String _PromotionFigure;
        partial void OnPromotionFigureChanging(global::System.String value);
        partial void OnPromotionFigureChanged();
        
        /// <summary>
        /// PromotionType is a nullable Boolean, so it has three states: true, false, or null when
        /// nothing was set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> PromotionType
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
        private Nullable<global::System.Boolean> _PromotionType;
        partial void OnPromotionTypeChanging(Nullable<global::System.Boolean> value);
        partial void OnPromotionTypeChanged();
        
        /// <summary>
        /// Price and ExtPrice are independent decimals. Neither setter derives or checks one from
        /// the other, so any relation between them is up to the caller.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Price = StructuralObject.SetValidValue(value, "Price");
                ReportPropertyChanged("Price");
                OnPriceChanged();
            }
        }
        private global::System.Decimal _Price;
        partial void OnPriceChanging(global::System.Decimal value);
        partial void OnPriceChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _ExtPrice = StructuralObject.SetValidValue(value, "ExtPrice");
                ReportPropertyChanged("ExtPrice");
                OnExtPriceChanged();
            }
        }
        private global::System.Decimal _ExtPrice;
        partial void OnExtPriceChanging(global::System.Decimal value);
        partial void OnExtPriceChanged();
        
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
                // LocationName is required. A null throws here, both in the factory and in any
                // later assignment.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        
        /// <summary>
        /// OrderItemID is an Int64 like OrderID. Both are plain values rather than keys, as
        /// EntityKeyProperty=false shows.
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
                _OrderItemID = StructuralObject.SetValidValue(value, "OrderItemID");
                ReportPropertyChanged("OrderItemID");
                OnOrderItemIDChanged();
            }
        }
        private global::System.Int64 _OrderItemID;
        partial void OnOrderItemIDChanging(global::System.Int64 value);
        partial void OnOrderItemIDChanged();
        
        /// <summary>
        /// IsSignOnFile is a plain bool here, so it is never null and reads false until the factory
        /// sets it. The detail result type declares the same property nullable.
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
                // The Boolean overload takes no isNullable flag because a bool cannot be null.
                _IsSignOnFile = StructuralObject.SetValidValue(value, "IsSignOnFile");
                ReportPropertyChanged("IsSignOnFile");
                OnIsSignOnFileChanged();
            }
        }
        private global::System.Boolean _IsSignOnFile;
        partial void OnIsSignOnFileChanging(global::System.Boolean value);
        partial void OnIsSignOnFileChanged();
        
        /// <summary>
        /// DeviceTypeID is an Int32, narrower than the Int64 order identifiers. It is required and
        /// set by the factory.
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
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        private global::System.Int32 _DeviceTypeID;
        partial void OnDeviceTypeIDChanging(global::System.Int32 value);
        partial void OnDeviceTypeIDChanged();
        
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
                // DeviceTypeName, like OperatorName and LocationName, uses the false flag, so it
                // can never be stored as null.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// This is the last backing field. It holds null only on an instance built without the
        /// factory.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();

        #endregion

    
    }
}
