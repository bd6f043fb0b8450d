/*
 * Two Entity Framework complex types are defined here, each holding one row of a report result,
 * and both derive from ComplexObject so that they take part in ObjectContext change notification.
 * Every public property has a private backing field, and every setter runs the same three steps:
 * it reports the change as starting, passes the value through StructuralObject.SetValidValue, and
 * then reports the change as done. A static factory in each class builds an instance with its
 * non-nullable properties already set. Those factories are the only code here that sets more than
 * one property at a time, and they set them through the setters, so each assignment notifies on
 * its own. The Serializable and DataContract attributes (the latter with IsReference set to true)
 * let rows travel through binary or data-contract serialization, with shared references kept as
 * one object.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    #region Complex Types
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="rptCompanySaleTaxReport_Result")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class rptCompanySaleTaxReport_Result: System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new rptCompanySaleTaxReport_Result object.
        /// </summary>
        public static rptCompanySaleTaxReport_Result CreaterptCompanySaleTaxReport_Result(bool isOnlineOrdered)
        {
            // Takes only isOnlineOrdered, because that is the single property in this class marked
            // IsNullable=false. Every other property is left at null until a caller sets it.
            rptCompanySaleTaxReport_Result rptCompanySaleTaxReport_Result = new rptCompanySaleTaxReport_Result();
            // Assigns through the property setter rather than the field, so the change
            // notifications run even on this new instance. The instance has no owning entity yet,
            // so the notifications do not reach any tracked entity.
            rptCompanySaleTaxReport_Result.IsOnlineOrdered = isOnlineOrdered;
            // The row is returned detached. The caller owns it and fills in the remaining nullable
            // values.
            return rptCompanySaleTaxReport_Result;
        }

        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> RowIndex
        {
            // Returns the backing field as stored. A null here means the property was never set or
            // was set to null.
            get
            {
                return _RowIndex;
            }
            // Each setter in both classes follows this sequence. The changing notice is raised
            // before the field is written, so a listener can still read the old value. The changed
            // notice is raised after the write.
            set
            {
                // The name string must match the property name, because the notifications carry
                // this text and not a compiler-checked reference. Renaming the property without
                // changing the string would make them report a member that does not exist.
                ReportPropertyChanging("RowIndex");
                // The Nullable<int> overload of SetValidValue hands back the value it was given,
                // null included. The call keeps this setter in the same form as the ones that do
                // validate.
                _RowIndex = StructuralObject.SetValidValue(value, "RowIndex");
                // Raised only after the assignment. If SetValidValue throws, the field stays
                // unchanged and this notice never fires.
                ReportPropertyChanged("RowIndex");
            }
        }
        /// <summary>
        /// Defaults to null, so a row built by the factory has no index until one is assigned.
        /// </summary>
        private Nullable<int> _RowIndex;
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("FormatedOrderID");
                // The true argument marks the string as nullable, so null is stored as given. With
                // false, SetValidValue would raise a ConstraintException on null instead of
                // assigning it.
                _FormatedOrderID = StructuralObject.SetValidValue(value, true, "FormatedOrderID");
                ReportPropertyChanged("FormatedOrderID");
            }
        }
        private global::System.String _FormatedOrderID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                ReportPropertyChanging("CompanyID");
                // A long? is used here, while RentalLocationID below is an int?. Code that copies
                // one identifier into the other must allow for the narrower range.
                _CompanyID = StructuralObject.SetValidValue(value, "CompanyID");
                ReportPropertyChanged("CompanyID");
            }
        }
        private Nullable<long> _CompanyID;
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
                ReportPropertyChanging("CompanyName");
                // Same nullable string rule as FormatedOrderID: null and empty strings are both
                // stored unchanged.
                _CompanyName = StructuralObject.SetValidValue(value, true, "CompanyName");
                ReportPropertyChanged("CompanyName");
            }
        }
        private global::System.String _CompanyName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsAccount
        {
            get
            {
                return _IsAccount;
            }
            set
            {
                ReportPropertyChanging("IsAccount");
                // A three-state flag, so true, false and null must all be handled. A test such as
                // IsAccount == true treats null as false, while IsAccount.Value throws on null.
                _IsAccount = StructuralObject.SetValidValue(value, "IsAccount");
                ReportPropertyChanged("IsAccount");
            }
        }
        private Nullable<bool> _IsAccount;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PONumber
        {
            get
            {
                return _PONumber;
            }
            set
            {
                ReportPropertyChanging("PONumber");
                // A nullable string, so code that shows or compares it must allow for null.
                _PONumber = StructuralObject.SetValidValue(value, true, "PONumber");
                ReportPropertyChanged("PONumber");
            }
        }
        private global::System.String _PONumber;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> RentalLocationID
        {
            get
            {
                return _RentalLocationID;
            }
            set
            {
                ReportPropertyChanging("RentalLocationID");
                // A null value passes through untouched, just as for the other nullable numbers.
                _RentalLocationID = StructuralObject.SetValidValue(value, "RentalLocationID");
                ReportPropertyChanged("RentalLocationID");
            }
        }
        private Nullable<int> _RentalLocationID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("LocationName");
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                ReportPropertyChanged("LocationName");
            }
        }
        private global::System.String _LocationName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> EquipmentOrderID
        {
            get
            {
                return _EquipmentOrderID;
            }
            set
            {
                ReportPropertyChanging("EquipmentOrderID");
                // A long? identifier, the same width as CompanyID.
                _EquipmentOrderID = StructuralObject.SetValidValue(value, "EquipmentOrderID");
                ReportPropertyChanged("EquipmentOrderID");
            }
        }
        private Nullable<long> _EquipmentOrderID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> CompOrderAmount
        {
            get
            {
                return _CompOrderAmount;
            }
            set
            {
                ReportPropertyChanging("CompOrderAmount");
                // A nullable decimal. Arithmetic on it is lifted: CompOrderAmount 100.00 minus
                // CompOrderRefunds null gives null, not 100.00. Sums therefore need
                // GetValueOrDefault or ?? 0 to keep a single missing column from blanking the
                // total.
                _CompOrderAmount = StructuralObject.SetValidValue(value, "CompOrderAmount");
                ReportPropertyChanged("CompOrderAmount");
            }
        }
        private Nullable<decimal> _CompOrderAmount;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> CompOrderRefunds
        {
            get
            {
                return _CompOrderRefunds;
            }
            set
            {
                ReportPropertyChanging("CompOrderRefunds");
                // Nullable like the amount beside it, so a missing refund is null rather than
                // zero.
                _CompOrderRefunds = StructuralObject.SetValidValue(value, "CompOrderRefunds");
                ReportPropertyChanged("CompOrderRefunds");
            }
        }
        private Nullable<decimal> _CompOrderRefunds;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> CompOrderTax
        {
            get
            {
                return _CompOrderTax;
            }
            set
            {
                ReportPropertyChanging("CompOrderTax");
                // Also decimal?. Adding 8.25 to a null CashOrderTax gives null, so totals across
                // the company and cash columns need the same null handling.
                _CompOrderTax = StructuralObject.SetValidValue(value, "CompOrderTax");
                ReportPropertyChanged("CompOrderTax");
            }
        }
        private Nullable<decimal> _CompOrderTax;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> CashOrderAmount
        {
            get
            {
                return _CashOrderAmount;
            }
            set
            {
                ReportPropertyChanging("CashOrderAmount");
                // Follows the same pattern as CompOrderAmount. Null means the column had no value,
                // not that it held zero.
                _CashOrderAmount = StructuralObject.SetValidValue(value, "CashOrderAmount");
                ReportPropertyChanged("CashOrderAmount");
            }
        }
        private Nullable<decimal> _CashOrderAmount;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> CashOrderRefunds
        {
            get
            {
                return _CashOrderRefunds;
            }
            set
            {
                ReportPropertyChanging("CashOrderRefunds");
                // A decimal? like the other refund column, so subtraction from the amount follows
                // the lifted-null rule.
                _CashOrderRefunds = StructuralObject.SetValidValue(value, "CashOrderRefunds");
                ReportPropertyChanged("CashOrderRefunds");
            }
        }
        private Nullable<decimal> _CashOrderRefunds;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> CashOrderTax
        {
            get
            {
                return _CashOrderTax;
            }
            set
            {
                ReportPropertyChanging("CashOrderTax");
                // The last of the nullable money columns in this row.
                _CashOrderTax = StructuralObject.SetValidValue(value, "CashOrderTax");
                ReportPropertyChanged("CashOrderTax");
            }
        }
        private Nullable<decimal> _CashOrderTax;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsCompanyOrder
        {
            get
            {
                return _IsCompanyOrder;
            }
            set
            {
                ReportPropertyChanging("IsCompanyOrder");
                // Here this flag is a bool? marked IsNullable=true. The same-named property in the
                // order-history class is a plain bool, so a value copied from this class into that
                // one needs a rule for null.
                _IsCompanyOrder = StructuralObject.SetValidValue(value, "IsCompanyOrder");
                ReportPropertyChanged("IsCompanyOrder");
            }
        }
        private Nullable<bool> _IsCompanyOrder;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> OrderDate
        {
            get
            {
                return _OrderDate;
            }
            set
            {
                ReportPropertyChanging("OrderDate");
                // Nullable<DateTime>, so a row may carry no order date. Date filters or sorts over
                // these rows must decide where null falls.
                _OrderDate = StructuralObject.SetValidValue(value, "OrderDate");
                ReportPropertyChanged("OrderDate");
            }
        }
        private Nullable<global::System.DateTime> _OrderDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsOnlineOrdered
        {
            // The only non-nullable property in this class, and so the only one set by the
            // factory.
            get
            {
                return _IsOnlineOrdered;
            }
            set
            {
                ReportPropertyChanging("IsOnlineOrdered");
                // The bool overload of SetValidValue returns the value as given, since a bool
                // cannot be null.
                _IsOnlineOrdered = StructuralObject.SetValidValue(value, "IsOnlineOrdered");
                ReportPropertyChanged("IsOnlineOrdered");
            }
        }
        /// <summary>
        /// Defaults to false if an instance is made with new instead of through the factory.
        /// </summary>
        private bool _IsOnlineOrdered;
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="rptCustomerOrderHistoryReportDetail_Result")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class rptCustomerOrderHistoryReportDetail_Result: System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new rptCustomerOrderHistoryReportDetail_Result object.
        /// </summary>
        public static rptCustomerOrderHistoryReportDetail_Result CreaterptCustomerOrderHistoryReportDetail_Result(int orderID, bool isCompanyOrder, global::System.DateTime createdDate, bool isOnlineOrdered)
        {
            // The four parameters match the four properties in this class marked IsNullable=false:
            // OrderID, IsCompanyOrder, CreatedDate and IsOnlineOrdered.
            rptCustomerOrderHistoryReportDetail_Result rptCustomerOrderHistoryReportDetail_Result = new rptCustomerOrderHistoryReportDetail_Result();
            // Each assignment goes through a setter, so four changing/changed pairs are raised on
            // the new, detached object.
            rptCustomerOrderHistoryReportDetail_Result.OrderID = orderID;
            rptCustomerOrderHistoryReportDetail_Result.IsCompanyOrder = isCompanyOrder;
            // Without this line the field would hold default(DateTime), because DateTime is a
            // value type with no null state here.
            rptCustomerOrderHistoryReportDetail_Result.CreatedDate = createdDate;
            rptCustomerOrderHistoryReportDetail_Result.IsOnlineOrdered = isOnlineOrdered;
            // The other nine properties are left at null.
            return rptCustomerOrderHistoryReportDetail_Result;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int OrderID
        {
            get
            {
                // A plain int, so it always holds a value, and it is 0 when unset.
                return _OrderID;
            }
            set
            {
                ReportPropertyChanging("OrderID");
                // OrderID is an int here, while PrimaryOrderId below is a long?. Comparing the two
                // widens the int, and any value above int.MaxValue cannot be stored back into
                // OrderID.
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
            }
        }
        private int _OrderID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                ReportPropertyChanging("CustomerName");
                // Each name column in this class is a nullable string stored without trimming or
                // other changes.
                _CustomerName = StructuralObject.SetValidValue(value, true, "CustomerName");
                ReportPropertyChanged("CustomerName");
            }
        }
        private global::System.String _CustomerName;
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
                ReportPropertyChanging("OperatorName");
                // Null is stored as given, the same as the other strings.
                _OperatorName = StructuralObject.SetValidValue(value, true, "OperatorName");
                ReportPropertyChanged("OperatorName");
            }
        }
        private global::System.String _OperatorName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OccupantName
        {
            get
            {
                return _OccupantName;
            }
            set
            {
                ReportPropertyChanging("OccupantName");
                _OccupantName = StructuralObject.SetValidValue(value, true, "OccupantName");
                ReportPropertyChanged("OccupantName");
            }
        }
        private global::System.String _OccupantName;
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
                ReportPropertyChanging("DeviceTypeName");
                // The true flag lets null through with no exception.
                _DeviceTypeName = StructuralObject.SetValidValue(value, true, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
            }
        }
        private global::System.String _DeviceTypeName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AccessoryTypeName
        {
            get
            {
                return _AccessoryTypeName;
            }
            set
            {
                ReportPropertyChanging("AccessoryTypeName");
                _AccessoryTypeName = StructuralObject.SetValidValue(value, true, "AccessoryTypeName");
                ReportPropertyChanged("AccessoryTypeName");
            }
        }
        private global::System.String _AccessoryTypeName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                ReportPropertyChanging("ArrivalDate");
                // ArrivalDate and DepartureDate are set on their own, and nothing here keeps one
                // before the other. A null in either one is stored as given.
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
            }
        }
        private Nullable<global::System.DateTime> _ArrivalDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                ReportPropertyChanging("DepartureDate");
                // Code that subtracts the dates must check both HasValue flags. With lifted
                // operators, a null on either side gives a null TimeSpan.
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
            }
        }
        private Nullable<global::System.DateTime> _DepartureDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("LocationName");
                // This class has its own LocationName with the same name string as the one in the
                // company report class. The notifications are scoped to each instance, so the two
                // do not clash.
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                ReportPropertyChanged("LocationName");
            }
        }
        private global::System.String _LocationName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsCompanyOrder
        {
            get
            {
                return _IsCompanyOrder;
            }
            set
            {
                ReportPropertyChanging("IsCompanyOrder");
                // A required bool in this class, set by the factory, unlike the bool? of the same
                // name in the company report class.
                _IsCompanyOrder = StructuralObject.SetValidValue(value, "IsCompanyOrder");
                ReportPropertyChanged("IsCompanyOrder");
            }
        }
        private bool _IsCompanyOrder;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsPrimaryOrder
        {
            get
            {
                return _IsPrimaryOrder;
            }
            set
            {
                ReportPropertyChanging("IsPrimaryOrder");
                // A three-state flag. null, false and true are all stored and passed through as
                // they are.
                _IsPrimaryOrder = StructuralObject.SetValidValue(value, "IsPrimaryOrder");
                ReportPropertyChanged("IsPrimaryOrder");
            }
        }
        private Nullable<bool> _IsPrimaryOrder;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> PrimaryOrderId
        {
            get
            {
                return _PrimaryOrderId;
            }
            set
            {
                ReportPropertyChanging("PrimaryOrderId");
                // A long? that can refer to another order, while OrderID is an int. A null here
                // means no value was given.
                _PrimaryOrderId = StructuralObject.SetValidValue(value, "PrimaryOrderId");
                ReportPropertyChanged("PrimaryOrderId");
            }
        }
        private Nullable<long> _PrimaryOrderId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ExtensionNumber
        {
            get
            {
                return _ExtensionNumber;
            }
            set
            {
                ReportPropertyChanging("ExtensionNumber");
                // A null stays null, as in the other nullable numbers.
                _ExtensionNumber = StructuralObject.SetValidValue(value, "ExtensionNumber");
                ReportPropertyChanged("ExtensionNumber");
            }
        }
        private Nullable<int> _ExtensionNumber;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OrderStatus
        {
            get
            {
                return _OrderStatus;
            }
            set
            {
                ReportPropertyChanging("OrderStatus");
                // Kept as free text with no set of allowed values checked here, and null is
                // accepted.
                _OrderStatus = StructuralObject.SetValidValue(value, true, "OrderStatus");
                ReportPropertyChanged("OrderStatus");
            }
        }
        private global::System.String _OrderStatus;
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
                ReportPropertyChanging("CreatedDate");
                // The DateTime overload of SetValidValue returns the value as given. No range
                // check happens here, so default(DateTime) is accepted if a caller passes it.
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsOnlineOrdered
        {
            get
            {
                return _IsOnlineOrdered;
            }
            set
            {
                ReportPropertyChanging("IsOnlineOrdered");
                // Required like IsCompanyOrder, and false unless the factory or a caller sets it.
                _IsOnlineOrdered = StructuralObject.SetValidValue(value, "IsOnlineOrdered");
                ReportPropertyChanged("IsOnlineOrdered");
            }
        }
        private bool _IsOnlineOrdered;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FormatedOrderId
        {
            get
            {
                return _FormatedOrderId;
            }
            set
            {
                ReportPropertyChanging("FormatedOrderId");
                // The property and its name string end in "Id" here but "ID" in the company report
                // class. Code that binds to these rows by name, such as reflection or data
                // binding, must use the spelling of each class.
                _FormatedOrderId = StructuralObject.SetValidValue(value, true, "FormatedOrderId");
                ReportPropertyChanged("FormatedOrderId");
            }
        }
        /// <summary>
        /// Defaults to null, because the factory does not set it.
        /// </summary>
        private global::System.String _FormatedOrderId;
        #endregion
    
    }

    #endregion
	
}
