/*
 * Holds one cash order item receipt detail as an Entity Framework complex type. Its setters follow
 * the same steps as CashOrderItemReciept: the Changing hook, ReportPropertyChanging, a checked
 * store through StructuralObject.SetValidValue, ReportPropertyChanged, and the Changed hook.
 * CreateCashOrderItemRecieptDetail_Result fills the nine required values through those setters and
 * leaves the seven nullable ones unset. Compared with CashOrderItemReciept, it adds
 * OperatorOccupantName and makes OperatorName and IsSignOnFile nullable, so it can hold a value
 * without an operator name or a sign-on-file flag. The private fields are the only state, and the
 * attributes map the class to the LANVOLIOModel type of the same name.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;

namespace LANVOLIO.DAL {
    [
    EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CashOrderItemRecieptDetail_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class CashOrderItemRecieptDetail_Result : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new CashOrderItemRecieptDetail_Result object.
        /// </summary>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="orderItemID">Initial value of the OrderItemID property.</param>
        /// <param name="arrivalDate">Initial value of the ArrivalDate property.</param>
        /// <param name="departureDate">Initial value of the DepartureDate property.</param>
        /// <param name="price">Initial value of the Price property.</param>
        /// <param name="extPrice">Initial value of the ExtPrice property.</param>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static CashOrderItemRecieptDetail_Result CreateCashOrderItemRecieptDetail_Result(global::System.Int64 orderID, global::System.Int64 orderItemID, global::System.DateTime arrivalDate, global::System.DateTime departureDate, global::System.Decimal price, global::System.Decimal extPrice, global::System.String locationName, global::System.Int32 deviceTypeID, global::System.String deviceTypeName)
        {
            // The new instance starts with defaults. The factory never touches the seven nullable
            // properties, so they remain null. These include OperatorName and IsSignOnFile, which
            // the CashOrderItemReciept factory does require.
            CashOrderItemRecieptDetail_Result cashOrderItemRecieptDetail_Result = new CashOrderItemRecieptDetail_Result();
            // Each value passes through its setter, so a null locationName or deviceTypeName
            // throws from SetValidValue and the partly filled object is dropped. For example, with
            // locationName null, OrderID through ExtPrice are set, and the LocationName line
            // throws before DeviceTypeID is reached.
            cashOrderItemRecieptDetail_Result.OrderID = orderID;
            cashOrderItemRecieptDetail_Result.OrderItemID = orderItemID;
            cashOrderItemRecieptDetail_Result.ArrivalDate = arrivalDate;
            cashOrderItemRecieptDetail_Result.DepartureDate = departureDate;
            cashOrderItemRecieptDetail_Result.Price = price;
            cashOrderItemRecieptDetail_Result.ExtPrice = extPrice;
            // LocationName is the first string the factory sets. Only this value and
            // DeviceTypeName can make the factory throw.
            cashOrderItemRecieptDetail_Result.LocationName = locationName;
            cashOrderItemRecieptDetail_Result.DeviceTypeID = deviceTypeID;
            cashOrderItemRecieptDetail_Result.DeviceTypeName = deviceTypeName;
            // Optional values can be set afterwards through their properties. Each such assignment
            // runs the same hooks and change reports as the factory's.
            return cashOrderItemRecieptDetail_Result;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// OrderID is required and is not a key. This type keeps the same two Int64 identifiers as
        /// CashOrderItemReciept but places OrderItemID directly after OrderID.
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
                // The Changing hook runs before anything else. An implementation still sees the
                // old _OrderID and can veto the new value by throwing before any notification is
                // sent.
                OnOrderIDChanging(value);
                // ReportPropertyChanging and ReportPropertyChanged bracket the store. Both take
                // the model property name, which must match exactly.
                ReportPropertyChanging("OrderID");
                // An Int64 cannot be null, so this overload has no isNullable flag.
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
                // The Changed hook runs only after a successful store. If SetValidValue throws,
                // this hook and ReportPropertyChanged are skipped and the old value stays.
                OnOrderIDChanged();
            }
        }
        /// <summary>
        /// This is a backing field. Binary serialization under [Serializable] writes it directly,
        /// while data-contract serialization reads the public property.
        /// </summary>
        private global::System.Int64 _OrderID;
        /// <summary>
        /// Partial hook: if no body is declared for it, C# removes the call.
        /// </summary>
        partial void OnOrderIDChanging(global::System.Int64 value);
        partial void OnOrderIDChanged();
        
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
        /// RentalType is optional, is not set by the factory, and may hold null.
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
                // The true flag lets SetValidValue accept null. A false flag would make it throw.
                _RentalType = StructuralObject.SetValidValue(value, true, "RentalType");
                ReportPropertyChanged("RentalType");
                OnRentalTypeChanged();
            }
        }
        private global::System.String _RentalType;
        partial void OnRentalTypeChanging(global::System.String value);
        partial void OnRentalTypeChanged();
        
        /// <summary>
        /// OperatorName is nullable here (IsNullable=true). In CashOrderItemReciept, a null
        /// operator name throws.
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
                // Because the flag is true, setting OperatorName to null is accepted and stored
                // rather than rejected.
                _OperatorName = StructuralObject.SetValidValue(value, true, "OperatorName");
                ReportPropertyChanged("OperatorName");
                OnOperatorNameChanged();
            }
        }
        private global::System.String _OperatorName;
        partial void OnOperatorNameChanging(global::System.String value);
        partial void OnOperatorNameChanged();
        
        /// <summary>
        /// OperatorOccupantName appears only in this type. It is optional and not set by the
        /// factory.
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
                // The nullable flag is true, so a null occupant name is stored as given.
                _OperatorOccupantName = StructuralObject.SetValidValue(value, true, "OperatorOccupantName");
                ReportPropertyChanged("OperatorOccupantName");
                OnOperatorOccupantNameChanged();
            }
        }
        private global::System.String _OperatorOccupantName;
        partial void OnOperatorOccupantNameChanging(global::System.String value);
        partial void OnOperatorOccupantNameChanged();
        
        /// <summary>
        /// Note is optional and starts as null, as in the receipt type.
        /// </summary>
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
                // ArrivalDate is never compared with DepartureDate. Any pair of dates is stored,
                // including a departure before the arrival.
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
        
        /// <summary>
        /// PromotionFigure is held as text with no format check. It is nullable and not set by the
        /// factory.
        /// </summary>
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
                _PromotionFigure = StructuralObject.SetValidValue(value, true, "PromotionFigure");
                ReportPropertyChanged("PromotionFigure");
                OnPromotionFigureChanged();
            }
        }
        private global::System.String _PromotionFigure;
        partial void OnPromotionFigureChanging(global::System.String value);
        partial void OnPromotionFigureChanged();
        
        /// <summary>
        /// PromotionType is a nullable Boolean with three states: true, false, or null when nothing
        /// was set.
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
        /// Price and ExtPrice are separate decimals. Neither setter computes or checks one from the
        /// other.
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
        
        /// <summary>
        /// LocationName stays required here, as in the receipt type.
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
                // The false flag means a null LocationName throws and leaves the stored name
                // unchanged.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        
        /// <summary>
        /// IsSignOnFile is a nullable Boolean here, while the receipt type uses a plain bool. The
        /// factory does not take it, so it reads null until it is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsSignOnFile
        {
            get
            {
                return _IsSignOnFile;
            }
            set
            {
                OnIsSignOnFileChanging(value);
                ReportPropertyChanging("IsSignOnFile");
                // Nullable<bool> is passed straight to SetValidValue, so null is a legal stored
                // value for this property.
                _IsSignOnFile = StructuralObject.SetValidValue(value, "IsSignOnFile");
                ReportPropertyChanged("IsSignOnFile");
                OnIsSignOnFileChanged();
            }
        }
        /// <summary>
        /// This backing field starts as null rather than false.
        /// </summary>
        private Nullable<global::System.Boolean> _IsSignOnFile;
        partial void OnIsSignOnFileChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSignOnFileChanged();
        
        /// <summary>
        /// DeviceTypeID is a required Int32 that the factory sets from deviceTypeID.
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
                // The false flag makes DeviceTypeName required, so a null throws here, in the
                // factory or in any later assignment.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// This is the last backing field. It holds null only on an instance created without the
        /// factory.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();

        #endregion

    
    }
}
