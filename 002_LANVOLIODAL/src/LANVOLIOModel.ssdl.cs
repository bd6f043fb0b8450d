/*
 * Defines complex types for the LANVOLIOModel conceptual model, each a ComplexObject whose scalar
 * properties hold the named columns of one result shape, such as a sales tax report row, a device
 * mapping row or a single return value. Every setter follows the same order: a partial Changing
 * hook receives the incoming value, the change is reported to the ComplexObject base, the value is
 * checked and stored in a private backing field, the completed change is reported, and a partial
 * Changed hook runs. Where the model marks some columns non-nullable, a static Create method
 * builds an instance and assigns only those columns through their setters. Each instance keeps its
 * state in its own fields, and the classes never call one another.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LANVOLIO.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="SaleTaxReport")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class SaleTaxReport : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SaleTaxReport object.
        /// </summary>
        /// <param name="isOnlineOrdered">Initial value of the IsOnlineOrdered property.</param>
        public static SaleTaxReport CreateSaleTaxReport(global::System.Boolean isOnlineOrdered)
        {
            // Starts from the parameterless constructor, so every nullable field begins as null.
            // For example, CreateSaleTaxReport(true) yields an object whose IsOnlineOrdered is
            // true while LocationID, OrderTax, OrderDate and the other columns are null.
            SaleTaxReport saleTaxReport = new SaleTaxReport();
            // Assigns through the property rather than the field, so the partial hooks and the
            // change reports run here just as they would for a later edit.
            saleTaxReport.IsOnlineOrdered = isOnlineOrdered;
            // Returns the new instance unattached; nothing in this class links it to a parent
            // entity or context.
            return saleTaxReport;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? LocationID
        {
            // Returns the backing field directly. Reads run no hook and report nothing.
            get
            {
                return _LocationID;
            }
            // All setters in this document follow this five-step order. Changing steps come first,
            // then the store, then the Changed steps.
            set
            {
                // Runs while _LocationID still holds the old value and the incoming one is in
                // hand, so an implementation can compare the two. If it throws, none of the later
                // steps run and the old value stays.
                OnLocationIDChanging(value);
                // Comes before the assignment so the change-tracking base learns of the change
                // while the old value is still readable. Moving it after the store would let a
                // tracker capture the new value as the original.
                ReportPropertyChanging("LocationID");
                // For a nullable Int32 this check has no range limit, so null and any Int32 are
                // stored as given.
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                // Paired with the ReportPropertyChanging call above and must follow the store, so
                // anything listening for the completed change reads the new value.
                ReportPropertyChanged("LocationID");
                // Runs after the base has been told the change is complete, so an implementation
                // sees the stored value and the finished report.
                OnLocationIDChanged();
            }
        }
        /// <summary>
        /// Starts as null, and CreateSaleTaxReport leaves it that way. Only this property's setter
        /// writes it after construction.
        /// </summary>
        private Nullable<global::System.Int32> _LocationID;
        /// <summary>
        /// Partial hook declarations. If no other part of the partial class implements them, the
        /// calls in the setter disappear, argument evaluation included, so the setter costs only
        /// the reports and the store.
        /// </summary>
        partial void OnLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnLocationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LocationName
        {
            // Returns the stored reference as is; a null column value comes back as null, not as
            // an empty string.
            get
            {
                return _LocationName;
            }
            // Strings follow the same order as the numeric setters. The only difference is the
            // extra nullability flag passed to SetValidValue.
            set
            {
                // Gets the raw incoming reference, which may be null because this column is
                // declared nullable.
                OnLocationNameChanging(value);
                ReportPropertyChanging("LocationName");
                // The true argument declares the string nullable, so null is stored without
                // complaint. Passing false here, as the DeviceTypeName setters further down do,
                // makes a null assignment throw instead.
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                // Reports the change under the literal name "LocationName". Every literal passed
                // to the report calls must match its property's name, because tracking identifies
                // the member by that string.
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        /// <summary>
        /// Defaults to null, and no factory parameter covers it.
        /// </summary>
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int64? OrderId
        {
            // Returns a nullable Int64, which leaves room for order identifiers beyond the Int32
            // range used by the location columns.
            get
            {
                return _OrderId;
            }
            // Accepts null and any Int64 value. The class never checks it against other columns.
            set
            {
                // Gets the candidate identifier before the field changes, so an implementation can
                // still read the previous _OrderId.
                OnOrderIdChanging(value);
                ReportPropertyChanging("OrderId");
                // Passes nullable Int64 values through unchanged; no range is enforced by this
                // setter.
                _OrderId = StructuralObject.SetValidValue(value, "OrderId");
                ReportPropertyChanged("OrderId");
                OnOrderIdChanged();
            }
        }
        /// <summary>
        /// Starts as null; the factory does not set it.
        /// </summary>
        private Nullable<global::System.Int64> _OrderId;
        partial void OnOrderIdChanging(Nullable<global::System.Int64> value);
        partial void OnOrderIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Decimal? OrderRefunds
        {
            // Returns the stored refund amount, or null when none was set.
            get
            {
                return _OrderRefunds;
            }
            // Stores the decimal exactly as given. Negative or zero amounts are not rejected here.
            set
            {
                // Can inspect the proposed refund before it replaces the old one; this class
                // itself adds no check.
                OnOrderRefundsChanging(value);
                ReportPropertyChanging("OrderRefunds");
                // The class derives nothing from OrderAmount, OrderTax and OrderRefunds. Each is
                // stored exactly as assigned, so any relation between them, such as refunds not
                // exceeding the amount, must be kept by whoever sets them.
                _OrderRefunds = StructuralObject.SetValidValue(value, "OrderRefunds");
                ReportPropertyChanged("OrderRefunds");
                OnOrderRefundsChanged();
            }
        }
        /// <summary>
        /// Null means no value was supplied, which differs from an explicit zero.
        /// </summary>
        private Nullable<global::System.Decimal> _OrderRefunds;
        partial void OnOrderRefundsChanging(Nullable<global::System.Decimal> value);
        partial void OnOrderRefundsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Decimal? OrderTax
        {
            // Returns the stored tax, which may be null.
            get
            {
                return _OrderTax;
            }
            // Follows the same report and store order as the other decimal columns. A maintainer
            // adding rounding would place it in a Changing hook or before assignment, since the
            // base only sees what reaches the field.
            set
            {
                OnOrderTaxChanging(value);
                ReportPropertyChanging("OrderTax");
                // Keeps full decimal precision; the class applies no rounding or scale.
                _OrderTax = StructuralObject.SetValidValue(value, "OrderTax");
                ReportPropertyChanged("OrderTax");
                OnOrderTaxChanged();
            }
        }
        /// <summary>
        /// Null until set; no default tax value is assumed.
        /// </summary>
        private Nullable<global::System.Decimal> _OrderTax;
        partial void OnOrderTaxChanging(Nullable<global::System.Decimal> value);
        partial void OnOrderTaxChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.DateTime? OrderDate
        {
            // Returns the stored DateTime unchanged, or null.
            get
            {
                return _OrderDate;
            }
            // Accepts null or any DateTime. This class compares it to no other date and applies no
            // time-zone handling of its own.
            set
            {
                // The hook sees the proposed date while _OrderDate still holds the previous one.
                OnOrderDateChanging(value);
                ReportPropertyChanging("OrderDate");
                _OrderDate = StructuralObject.SetValidValue(value, "OrderDate");
                ReportPropertyChanged("OrderDate");
                OnOrderDateChanged();
            }
        }
        /// <summary>
        /// Null until set; the factory never supplies a date.
        /// </summary>
        private Nullable<global::System.DateTime> _OrderDate;
        partial void OnOrderDateChanging(Nullable<global::System.DateTime> value);
        partial void OnOrderDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Decimal? OrderAmount
        {
            // Returns the order amount exactly as stored.
            get
            {
                return _OrderAmount;
            }
            // Any decimal, including negative values and zero, is accepted here.
            set
            {
                OnOrderAmountChanging(value);
                ReportPropertyChanging("OrderAmount");
                _OrderAmount = StructuralObject.SetValidValue(value, "OrderAmount");
                ReportPropertyChanged("OrderAmount");
                OnOrderAmountChanged();
            }
        }
        /// <summary>
        /// Null distinguishes a missing amount from an amount of zero.
        /// </summary>
        private Nullable<global::System.Decimal> _OrderAmount;
        partial void OnOrderAmountChanging(Nullable<global::System.Decimal> value);
        partial void OnOrderAmountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? ParentLocationID
        {
            // Returns the stored parent location id. Nothing in this class ties it to LocationID
            // or checks that the two differ.
            get
            {
                return _ParentLocationID;
            }
            // Stores the parent id independently; setting it has no effect on ParentLocationName
            // or LocationID.
            set
            {
                OnParentLocationIDChanging(value);
                ReportPropertyChanging("ParentLocationID");
                _ParentLocationID = StructuralObject.SetValidValue(value, "ParentLocationID");
                ReportPropertyChanged("ParentLocationID");
                OnParentLocationIDChanged();
            }
        }
        /// <summary>
        /// Starts as null; ParentLocationID and ParentLocationName are separate fields and can
        /// disagree, for example an id of 5 with a null name.
        /// </summary>
        private Nullable<global::System.Int32> _ParentLocationID;
        partial void OnParentLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnParentLocationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ParentLocationName
        {
            // Returns the stored parent name or null.
            get
            {
                return _ParentLocationName;
            }
            // Declared nullable, so null passes through the check below.
            set
            {
                OnParentLocationNameChanging(value);
                ReportPropertyChanging("ParentLocationName");
                // The true flag allows null; there is no length limit in this setter.
                _ParentLocationName = StructuralObject.SetValidValue(value, true, "ParentLocationName");
                ReportPropertyChanged("ParentLocationName");
                OnParentLocationNameChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _ParentLocationName;
        partial void OnParentLocationNameChanging(global::System.String value);
        partial void OnParentLocationNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillTo
        {
            // Returns the BillTo text as a single string; the class does not split or parse it.
            get
            {
                return _BillTo;
            }
            // Nullable string column; assigning null is allowed.
            set
            {
                OnBillToChanging(value);
                ReportPropertyChanging("BillTo");
                // Stores the reference as passed; no trimming or formatting happens here.
                _BillTo = StructuralObject.SetValidValue(value, true, "BillTo");
                ReportPropertyChanged("BillTo");
                OnBillToChanged();
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.String _BillTo;
        partial void OnBillToChanging(global::System.String value);
        partial void OnBillToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsOnlineOrdered
        {
            // Returns a plain bool. Because the column is non-nullable, a fresh instance reads
            // false until a value is assigned.
            get
            {
                return _IsOnlineOrdered;
            }
            // This is the only non-nullable column in SaleTaxReport, which is why
            // CreateSaleTaxReport takes exactly one parameter.
            set
            {
                // Hook receives the new flag while the field still holds the old one.
                OnIsOnlineOrderedChanging(value);
                ReportPropertyChanging("IsOnlineOrdered");
                // A bool has no invalid values, so the check always stores what it receives.
                _IsOnlineOrdered = StructuralObject.SetValidValue(value, "IsOnlineOrdered");
                ReportPropertyChanged("IsOnlineOrdered");
                OnIsOnlineOrderedChanged();
            }
        }
        /// <summary>
        /// Defaults to false. Without the factory, an instance built with new keeps false here even
        /// if the source value was never read.
        /// </summary>
        private global::System.Boolean _IsOnlineOrdered;
        partial void OnIsOnlineOrderedChanging(global::System.Boolean value);
        partial void OnIsOnlineOrderedChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="SetBillingProfileDisplaySequence_BACKUP_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class SetBillingProfileDisplaySequence_BACKUP_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SetBillingProfileDisplaySequence_BACKUP_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static SetBillingProfileDisplaySequence_BACKUP_Result CreateSetBillingProfileDisplaySequence_BACKUP_Result(global::System.Int32 id)
        {
            // The only required value is ID, because BillingProfileSequenceList is declared
            // nullable and may be left null.
            SetBillingProfileDisplaySequence_BACKUP_Result setBillingProfileDisplaySequence_BACKUP_Result = new SetBillingProfileDisplaySequence_BACKUP_Result();
            // Uses the setter so hooks and change reports fire during construction.
            setBillingProfileDisplaySequence_BACKUP_Result.ID = id;
            // For example, the call with id 7 returns an object whose ID is 7 and whose
            // BillingProfileSequenceList is null.
            return setBillingProfileDisplaySequence_BACKUP_Result;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            // Returns a plain Int32; a new instance reads 0 until the factory or a setter assigns
            // an ID.
            get
            {
                return _ID;
            }
            // Non-nullable key-like column, though EntityKeyProperty is false, so it is not
            // treated as an entity key.
            set
            {
                // Sees the incoming ID before the field changes.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // Any Int32, including 0 and negatives, is stored unchanged.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        /// <summary>
        /// Defaults to 0, which cannot be told apart from an explicit ID of 0.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillingProfileSequenceList
        {
            // Returns the whole sequence list as one string; this class does no splitting or
            // ordering of its contents.
            get
            {
                return _BillingProfileSequenceList;
            }
            // Nullable string column; null and any text are accepted.
            set
            {
                OnBillingProfileSequenceListChanging(value);
                ReportPropertyChanging("BillingProfileSequenceList");
                // The true flag permits null.
                _BillingProfileSequenceList = StructuralObject.SetValidValue(value, true, "BillingProfileSequenceList");
                ReportPropertyChanged("BillingProfileSequenceList");
                OnBillingProfileSequenceListChanged();
            }
        }
        /// <summary>
        /// Starts as null.
        /// </summary>
        private global::System.String _BillingProfileSequenceList;
        partial void OnBillingProfileSequenceListChanging(global::System.String value);
        partial void OnBillingProfileSequenceListChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="SetupQBDataForSync_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class SetupQBDataForSync_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SetupQBDataForSync_Result object.
        /// </summary>
        /// <param name="returnVal">Initial value of the ReturnVal property.</param>
        public static SetupQBDataForSync_Result CreateSetupQBDataForSync_Result(global::System.Int32 returnVal)
        {
            // ReturnVal is the class's only column and it is non-nullable, so the factory needs
            // just that one value.
            SetupQBDataForSync_Result setupQBDataForSync_Result = new SetupQBDataForSync_Result();
            // Assigns through the setter so the hooks observe the initial value.
            setupQBDataForSync_Result.ReturnVal = returnVal;
            return setupQBDataForSync_Result;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ReturnVal
        {
            // Returns the stored Int32. A fresh instance built without the factory reads 0.
            get
            {
                return _ReturnVal;
            }
            // Any Int32 is stored as given; the class does not interpret the value.
            set
            {
                // Hook sees the new return value while the old one is still in the field.
                OnReturnValChanging(value);
                ReportPropertyChanging("ReturnVal");
                // The Int32 check has no range, so negative values are kept as they are.
                _ReturnVal = StructuralObject.SetValidValue(value, "ReturnVal");
                ReportPropertyChanged("ReturnVal");
                OnReturnValChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        private global::System.Int32 _ReturnVal;
        partial void OnReturnValChanging(global::System.Int32 value);
        partial void OnReturnValChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="SignOnFileDeviceMapping_BACKUP_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class SignOnFileDeviceMapping_BACKUP_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SignOnFileDeviceMapping_BACKUP_Result object.
        /// </summary>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        /// <param name="orderIndex">Initial value of the OrderIndex property.</param>
        public static SignOnFileDeviceMapping_BACKUP_Result CreateSignOnFileDeviceMapping_BACKUP_Result(global::System.Int32 deviceTypeID, global::System.String deviceTypeName, global::System.Int32 orderIndex)
        {
            // Three columns are non-nullable here, so all three are factory parameters while
            // LocationID, isDeviceEnable and isDeviceMapped stay null.
            SignOnFileDeviceMapping_BACKUP_Result signOnFileDeviceMapping_BACKUP_Result = new SignOnFileDeviceMapping_BACKUP_Result();
            // Assignments run in parameter order. If a later one throws, this instance is
            // discarded before it is returned.
            signOnFileDeviceMapping_BACKUP_Result.DeviceTypeID = deviceTypeID;
            // DeviceTypeName rejects null. For example, calling the factory with (3, null, 1)
            // throws on this line, so OrderIndex is never set and no object is returned.
            signOnFileDeviceMapping_BACKUP_Result.DeviceTypeName = deviceTypeName;
            // OrderIndex is a plain Int32; the factory does not check that it is unique among
            // rows.
            signOnFileDeviceMapping_BACKUP_Result.OrderIndex = orderIndex;
            // Returns the populated instance to the caller, still unattached to any parent.
            return signOnFileDeviceMapping_BACKUP_Result;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? LocationID
        {
            // Returns the nullable location id; it is the only location column in this class.
            get
            {
                return _LocationID;
            }
            // Nullable column, so null and any Int32 are accepted.
            set
            {
                OnLocationIDChanging(value);
                ReportPropertyChanging("LocationID");
                // No range check for a nullable Int32.
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                ReportPropertyChanged("LocationID");
                OnLocationIDChanged();
            }
        }
        /// <summary>
        /// Null unless set, because the factory takes no location parameter.
        /// </summary>
        private Nullable<global::System.Int32> _LocationID;
        partial void OnLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnLocationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DeviceTypeID
        {
            // Returns the non-nullable device type id; reads 0 on a new instance built without the
            // factory.
            get
            {
                return _DeviceTypeID;
            }
            // Same report and store order as every other setter here.
            set
            {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                // Stored unchanged; no lookup against a device type table happens here.
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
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
            // Returns the device type name. It is non-null after the factory runs, but a bare new
            // instance still holds null here.
            get
            {
                return _DeviceTypeName;
            }
            // Non-nullable string. A null assignment fails inside the check below, after the
            // Changing hook and the change report have already run.
            set
            {
                // Runs even for a null value that the check below will reject, so an
                // implementation must not assume the value will be kept.
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                // The false flag marks the string non-nullable, so a null value makes this call
                // throw and leaves the old name in place.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// Starts as null until the factory or setter assigns it.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? isDeviceEnable
        {
            // Returns a three-state flag: true, false or null.
            get
            {
                return _isDeviceEnable;
            }
            // Null and false are distinct values here. Code reading this must decide how to treat
            // null, since the class does not turn it into false.
            set
            {
                OnisDeviceEnableChanging(value);
                ReportPropertyChanging("isDeviceEnable");
                // Nullable bool values are stored as given.
                _isDeviceEnable = StructuralObject.SetValidValue(value, "isDeviceEnable");
                ReportPropertyChanged("isDeviceEnable");
                OnisDeviceEnableChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _isDeviceEnable;
        partial void OnisDeviceEnableChanging(Nullable<global::System.Boolean> value);
        partial void OnisDeviceEnableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? isDeviceMapped
        {
            // Returns true, false or null. The class does not relate this flag to isDeviceEnable.
            get
            {
                return _isDeviceMapped;
            }
            // Setting this flag has no effect on isDeviceEnable, and neither flag is derived from
            // the other.
            set
            {
                OnisDeviceMappedChanging(value);
                ReportPropertyChanging("isDeviceMapped");
                // Stored without change.
                _isDeviceMapped = StructuralObject.SetValidValue(value, "isDeviceMapped");
                ReportPropertyChanged("isDeviceMapped");
                OnisDeviceMappedChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _isDeviceMapped;
        partial void OnisDeviceMappedChanging(Nullable<global::System.Boolean> value);
        partial void OnisDeviceMappedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OrderIndex
        {
            // Returns a plain Int32 order index; a new instance without the factory reads 0.
            get
            {
                return _OrderIndex;
            }
            // No ordering rule is enforced; duplicate or negative indexes are accepted.
            set
            {
                OnOrderIndexChanging(value);
                ReportPropertyChanging("OrderIndex");
                // Stored unchanged.
                _OrderIndex = StructuralObject.SetValidValue(value, "OrderIndex");
                ReportPropertyChanged("OrderIndex");
                OnOrderIndexChanged();
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private global::System.Int32 _OrderIndex;
        partial void OnOrderIndexChanging(global::System.Int32 value);
        partial void OnOrderIndexChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="SignOnFileDeviceMapping_BACKUP2_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class SignOnFileDeviceMapping_BACKUP2_Result : ComplexObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? LocationID
        {
            // This class has no factory because every column is nullable, so new followed by any
            // subset of setters yields a valid object.
            get
            {
                return _LocationID;
            }
            // Accepts null or any Int32.
            set
            {
                OnLocationIDChanging(value);
                ReportPropertyChanging("LocationID");
                // Stored unchanged.
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                ReportPropertyChanged("LocationID");
                OnLocationIDChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Int32> _LocationID;
        partial void OnLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnLocationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? DeviceTypeID
        {
            // Unlike the DeviceTypeID of SignOnFileDeviceMapping_Result, this one is nullable, so
            // a row can lack a device type.
            get
            {
                return _DeviceTypeID;
            }
            // Null is accepted and kept.
            set
            {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                // Stored unchanged.
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Int32> _DeviceTypeID;
        partial void OnDeviceTypeIDChanging(Nullable<global::System.Int32> value);
        partial void OnDeviceTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DeviceTypeName
        {
            // Returns the name or null; here null is a permitted stored value.
            get
            {
                return _DeviceTypeName;
            }
            // The nullable declaration lets null through without an exception.
            set
            {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                // The true flag permits null, in contrast to the non-nullable DeviceTypeName
                // setters elsewhere in this document.
                _DeviceTypeName = StructuralObject.SetValidValue(value, true, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? isDeviceEnable
        {
            // Three-state flag, null by default.
            get
            {
                return _isDeviceEnable;
            }
            set
            {
                // Hook receives the new flag value before storage.
                OnisDeviceEnableChanging(value);
                ReportPropertyChanging("isDeviceEnable");
                // Stored as given.
                _isDeviceEnable = StructuralObject.SetValidValue(value, "isDeviceEnable");
                ReportPropertyChanged("isDeviceEnable");
                OnisDeviceEnableChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _isDeviceEnable;
        partial void OnisDeviceEnableChanging(Nullable<global::System.Boolean> value);
        partial void OnisDeviceEnableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? isDeviceMapped
        {
            // Three-state flag, null by default.
            get
            {
                return _isDeviceMapped;
            }
            set
            {
                // Hook sees the proposed value while the old one is still present.
                OnisDeviceMappedChanging(value);
                ReportPropertyChanging("isDeviceMapped");
                // Stored as given.
                _isDeviceMapped = StructuralObject.SetValidValue(value, "isDeviceMapped");
                ReportPropertyChanged("isDeviceMapped");
                OnisDeviceMappedChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _isDeviceMapped;
        partial void OnisDeviceMappedChanging(Nullable<global::System.Boolean> value);
        partial void OnisDeviceMappedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? OrderIndex
        {
            // Nullable here, so a missing index reads as null rather than 0.
            get
            {
                return _OrderIndex;
            }
            // Null and any Int32 are accepted; there is no ordering or uniqueness check.
            set
            {
                OnOrderIndexChanging(value);
                ReportPropertyChanging("OrderIndex");
                // Stored unchanged.
                _OrderIndex = StructuralObject.SetValidValue(value, "OrderIndex");
                ReportPropertyChanged("OrderIndex");
                OnOrderIndexChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Int32> _OrderIndex;
        partial void OnOrderIndexChanging(Nullable<global::System.Int32> value);
        partial void OnOrderIndexChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="SignOnFileDeviceMapping_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class SignOnFileDeviceMapping_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SignOnFileDeviceMapping_Result object.
        /// </summary>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        /// <param name="orderIndex">Initial value of the OrderIndex property.</param>
        public static SignOnFileDeviceMapping_Result CreateSignOnFileDeviceMapping_Result(global::System.Int32 deviceTypeID, global::System.String deviceTypeName, global::System.Int32 orderIndex)
        {
            // Requires the same three non-nullable columns as the factory above, but this class
            // has no LocationID column at all.
            SignOnFileDeviceMapping_Result signOnFileDeviceMapping_Result = new SignOnFileDeviceMapping_Result();
            // Set first, so a failure on the name below still leaves this value assigned on an
            // object that is never returned.
            signOnFileDeviceMapping_Result.DeviceTypeID = deviceTypeID;
            // Throws for a null name, because the column is non-nullable.
            signOnFileDeviceMapping_Result.DeviceTypeName = deviceTypeName;
            // OrderIndex is assigned last through its setter.
            signOnFileDeviceMapping_Result.OrderIndex = orderIndex;
            // Returns the instance; isDeviceEnable and isDeviceMapped remain null.
            return signOnFileDeviceMapping_Result;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DeviceTypeID
        {
            // Returns the device type id, 0 on a bare new instance.
            get
            {
                return _DeviceTypeID;
            }
            // Plain Int32 setter; every value passes the check.
            set
            {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                // Stored unchanged.
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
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
            // Non-null once the factory has run; null only on an instance created with new and
            // never assigned.
            get
            {
                return _DeviceTypeName;
            }
            // A null assignment is rejected by the check below after the Changing hook and the
            // change report have run.
            set
            {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                // The false flag makes a null value throw, which leaves the previous name stored.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? isDeviceEnable
        {
            // Returns true, false or null.
            get
            {
                return _isDeviceEnable;
            }
            // Nullable bool setter; null clears the flag back to unknown.
            set
            {
                OnisDeviceEnableChanging(value);
                ReportPropertyChanging("isDeviceEnable");
                // Stored as given.
                _isDeviceEnable = StructuralObject.SetValidValue(value, "isDeviceEnable");
                ReportPropertyChanged("isDeviceEnable");
                OnisDeviceEnableChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _isDeviceEnable;
        partial void OnisDeviceEnableChanging(Nullable<global::System.Boolean> value);
        partial void OnisDeviceEnableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? isDeviceMapped
        {
            // Returns true, false or null.
            get
            {
                return _isDeviceMapped;
            }
            // Independent of isDeviceEnable; neither setter touches the other field.
            set
            {
                OnisDeviceMappedChanging(value);
                ReportPropertyChanging("isDeviceMapped");
                // Stored as given.
                _isDeviceMapped = StructuralObject.SetValidValue(value, "isDeviceMapped");
                ReportPropertyChanged("isDeviceMapped");
                OnisDeviceMappedChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _isDeviceMapped;
        partial void OnisDeviceMappedChanging(Nullable<global::System.Boolean> value);
        partial void OnisDeviceMappedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OrderIndex
        {
            // Returns the index, 0 on a bare new instance.
            get
            {
                return _OrderIndex;
            }
            // No ordering rule is applied; any Int32 is kept.
            set
            {
                OnOrderIndexChanging(value);
                ReportPropertyChanging("OrderIndex");
                // Stored unchanged.
                _OrderIndex = StructuralObject.SetValidValue(value, "OrderIndex");
                ReportPropertyChanged("OrderIndex");
                OnOrderIndexChanged();
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private global::System.Int32 _OrderIndex;
        partial void OnOrderIndexChanging(global::System.Int32 value);
        partial void OnOrderIndexChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="SignOnFileDeviceMappingRevised")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class SignOnFileDeviceMappingRevised : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SignOnFileDeviceMappingRevised object.
        /// </summary>
        /// <param name="rentalLocationID">Initial value of the RentalLocationID property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static SignOnFileDeviceMappingRevised CreateSignOnFileDeviceMappingRevised(global::System.Int32 rentalLocationID, global::System.Int32 deviceTypeID, global::System.String deviceTypeName)
        {
            // Its three non-nullable columns are RentalLocationID, DeviceTypeID and
            // DeviceTypeName. There is no OrderIndex column, so row order is not carried by this
            // type.
            SignOnFileDeviceMappingRevised signOnFileDeviceMappingRevised = new SignOnFileDeviceMappingRevised();
            // Assigned first through its setter.
            signOnFileDeviceMappingRevised.RentalLocationID = rentalLocationID;
            // Second assignment; any Int32 is accepted.
            signOnFileDeviceMappingRevised.DeviceTypeID = deviceTypeID;
            // Throws for null, so a call like (2, 4, null) never returns an object.
            signOnFileDeviceMappingRevised.DeviceTypeName = deviceTypeName;
            // Returns the instance with both boolean flags still null.
            return signOnFileDeviceMappingRevised;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RentalLocationID
        {
            // Non-nullable, so a new instance built without the factory reads 0.
            get
            {
                return _RentalLocationID;
            }
            // Any Int32 passes; the class does not verify that the location exists.
            set
            {
                OnRentalLocationIDChanging(value);
                ReportPropertyChanging("RentalLocationID");
                // Stored unchanged.
                _RentalLocationID = StructuralObject.SetValidValue(value, "RentalLocationID");
                ReportPropertyChanged("RentalLocationID");
                OnRentalLocationIDChanged();
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private global::System.Int32 _RentalLocationID;
        partial void OnRentalLocationIDChanging(global::System.Int32 value);
        partial void OnRentalLocationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DeviceTypeID
        {
            // Returns the device type id, 0 until set.
            get
            {
                return _DeviceTypeID;
            }
            // Plain Int32 setter.
            set
            {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                // Stored unchanged.
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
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
            // Non-null after the factory runs.
            get
            {
                return _DeviceTypeName;
            }
            // A null value fails the check below once the hook and change report have already run.
            set
            {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                // The false flag enforces non-null.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// Null only before any assignment.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? isDeviceEnable
        {
            // Returns true, false or null.
            get
            {
                return _isDeviceEnable;
            }
            // Null is a legal value distinct from false.
            set
            {
                OnisDeviceEnableChanging(value);
                ReportPropertyChanging("isDeviceEnable");
                // Stored as given.
                _isDeviceEnable = StructuralObject.SetValidValue(value, "isDeviceEnable");
                ReportPropertyChanged("isDeviceEnable");
                OnisDeviceEnableChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _isDeviceEnable;
        partial void OnisDeviceEnableChanging(Nullable<global::System.Boolean> value);
        partial void OnisDeviceEnableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? isDeviceMapped
        {
            // Returns true, false or null.
            get
            {
                return _isDeviceMapped;
            }
            // Has no effect on isDeviceEnable.
            set
            {
                OnisDeviceMappedChanging(value);
                ReportPropertyChanging("isDeviceMapped");
                // Stored as given.
                _isDeviceMapped = StructuralObject.SetValidValue(value, "isDeviceMapped");
                ReportPropertyChanged("isDeviceMapped");
                OnisDeviceMappedChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _isDeviceMapped;
        partial void OnisDeviceMappedChanging(Nullable<global::System.Boolean> value);
        partial void OnisDeviceMappedChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="SignOnFileDeviceMappingRevised_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class SignOnFileDeviceMappingRevised_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SignOnFileDeviceMappingRevised_Result object.
        /// </summary>
        /// <param name="rentalLocationID">Initial value of the RentalLocationID property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static SignOnFileDeviceMappingRevised_Result CreateSignOnFileDeviceMappingRevised_Result(global::System.Int32 rentalLocationID, global::System.Int32 deviceTypeID, global::System.String deviceTypeName)
        {
            // Has the same column set and the same non-nullable rules as
            // SignOnFileDeviceMappingRevised, but it is a separate type, so instances of one
            // cannot be assigned where the other is expected.
            SignOnFileDeviceMappingRevised_Result signOnFileDeviceMappingRevised_Result = new SignOnFileDeviceMappingRevised_Result();
            // Assigned through the setter so hooks fire.
            signOnFileDeviceMappingRevised_Result.RentalLocationID = rentalLocationID;
            // Any Int32 accepted.
            signOnFileDeviceMappingRevised_Result.DeviceTypeID = deviceTypeID;
            // Throws for a null name before the instance is returned.
            signOnFileDeviceMappingRevised_Result.DeviceTypeName = deviceTypeName;
            // Returns the instance with both flags null.
            return signOnFileDeviceMappingRevised_Result;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RentalLocationID
        {
            // Returns 0 on an instance built without the factory.
            get
            {
                return _RentalLocationID;
            }
            // Plain Int32 setter with no range check.
            set
            {
                OnRentalLocationIDChanging(value);
                ReportPropertyChanging("RentalLocationID");
                // Stored unchanged.
                _RentalLocationID = StructuralObject.SetValidValue(value, "RentalLocationID");
                ReportPropertyChanged("RentalLocationID");
                OnRentalLocationIDChanged();
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private global::System.Int32 _RentalLocationID;
        partial void OnRentalLocationIDChanging(global::System.Int32 value);
        partial void OnRentalLocationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DeviceTypeID
        {
            // Returns the device type id, 0 until set.
            get
            {
                return _DeviceTypeID;
            }
            // Plain Int32 setter.
            set
            {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                // Stored unchanged.
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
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
            // Non-null after the factory runs.
            get
            {
                return _DeviceTypeName;
            }
            // Null fails the check below after the Changing hook has run.
            set
            {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                // The false flag enforces non-null.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// Null only before assignment.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? isDeviceEnable
        {
            // Returns true, false or null.
            get
            {
                return _isDeviceEnable;
            }
            // Null stays null; it is not converted to false.
            set
            {
                OnisDeviceEnableChanging(value);
                ReportPropertyChanging("isDeviceEnable");
                // Stored as given.
                _isDeviceEnable = StructuralObject.SetValidValue(value, "isDeviceEnable");
                ReportPropertyChanged("isDeviceEnable");
                OnisDeviceEnableChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _isDeviceEnable;
        partial void OnisDeviceEnableChanging(Nullable<global::System.Boolean> value);
        partial void OnisDeviceEnableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? isDeviceMapped
        {
            // Returns true, false or null.
            get
            {
                return _isDeviceMapped;
            }
            // Independent of the enable flag.
            set
            {
                OnisDeviceMappedChanging(value);
                ReportPropertyChanging("isDeviceMapped");
                // Stored as given.
                _isDeviceMapped = StructuralObject.SetValidValue(value, "isDeviceMapped");
                ReportPropertyChanged("isDeviceMapped");
                OnisDeviceMappedChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Boolean> _isDeviceMapped;
        partial void OnisDeviceMappedChanging(Nullable<global::System.Boolean> value);
        partial void OnisDeviceMappedChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="SplitByMultipleChar_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class SplitByMultipleChar_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SplitByMultipleChar_Result object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static SplitByMultipleChar_Result CreateSplitByMultipleChar_Result(global::System.Int32 id)
        {
            // Id is the only non-nullable column, so it is the only parameter; Data stays null.
            SplitByMultipleChar_Result splitByMultipleChar_Result = new SplitByMultipleChar_Result();
            // Assigned through the setter so hooks run.
            splitByMultipleChar_Result.Id = id;
            // For example, the call with id 1 returns Id 1 and Data null.
            return splitByMultipleChar_Result;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            // Returns 0 on a bare new instance.
            get
            {
                return _Id;
            }
            // Any Int32 is accepted; the class does not require Id values to be unique or
            // consecutive.
            set
            {
                OnIdChanging(value);
                ReportPropertyChanging("Id");
                // Stored unchanged.
                _Id = StructuralObject.SetValidValue(value, "Id");
                ReportPropertyChanged("Id");
                OnIdChanged();
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Data
        {
            // Returns one piece of text per instance; the class itself splits nothing.
            get
            {
                return _Data;
            }
            // Nullable string setter; null is allowed.
            set
            {
                OnDataChanging(value);
                ReportPropertyChanging("Data");
                // The true flag permits null.
                _Data = StructuralObject.SetValidValue(value, true, "Data");
                ReportPropertyChanged("Data");
                OnDataChanged();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _Data;
        partial void OnDataChanging(global::System.String value);
        partial void OnDataChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="UpdateCompOrderBalanceFromQB_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class UpdateCompOrderBalanceFromQB_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UpdateCompOrderBalanceFromQB_Result object.
        /// </summary>
        /// <param name="returnVal">Initial value of the ReturnVal property.</param>
        public static UpdateCompOrderBalanceFromQB_Result CreateUpdateCompOrderBalanceFromQB_Result(global::System.Int32 returnVal)
        {
            // As with SetupQBDataForSync_Result, the only column is a non-nullable ReturnVal, but
            // the two classes are distinct types.
            UpdateCompOrderBalanceFromQB_Result updateCompOrderBalanceFromQB_Result = new UpdateCompOrderBalanceFromQB_Result();
            // Assigns through the setter so hooks observe it.
            updateCompOrderBalanceFromQB_Result.ReturnVal = returnVal;
            // Returns the instance carrying the given value.
            return updateCompOrderBalanceFromQB_Result;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ReturnVal
        {
            // Returns the stored Int32, 0 on a bare new instance.
            get
            {
                return _ReturnVal;
            }
            // Any Int32, including negatives, is stored as given.
            set
            {
                OnReturnValChanging(value);
                ReportPropertyChanging("ReturnVal");
                // No range check for Int32.
                _ReturnVal = StructuralObject.SetValidValue(value, "ReturnVal");
                ReportPropertyChanged("ReturnVal");
                OnReturnValChanged();
            }
        }
        /// <summary>
        /// Defaults to 0, which cannot be told apart from an explicit 0.
        /// </summary>
        private global::System.Int32 _ReturnVal;
        partial void OnReturnValChanging(global::System.Int32 value);
        partial void OnReturnValChanged();

        #endregion

    }
}
