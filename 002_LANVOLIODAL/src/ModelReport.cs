/*
 * Defines result-row shapes for the LANVOLIOModel conceptual model as Entity Framework complex
 * objects, each a group of scalar properties backed by private fields with no logic beyond
 * assignment. Every setter runs the same fixed sequence: a partial Changing hook with the incoming
 * value, ReportPropertyChanging, storage through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial Changed hook. SetValidValue is the only place nullability
 * is enforced; a string property mapped as non-nullable throws when given null, while nullable and
 * value-type properties store whatever arrives. Static Create methods exist only where a class has
 * non-nullable properties, and they fill just those properties through the same setters.
 */
namespace LANVOLIO.DAL {
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="ArrivalListReport")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ArrivalListReport : ComplexObject {
        /// <summary>
        /// Create a new ArrivalListReport object.
        /// </summary>
        /// <param name="arrivalDate">Initial value of the ArrivalDate property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static ArrivalListReport CreateArrivalListReport(global::System.DateTime arrivalDate, global::System.String deviceTypeName) {
            // A fresh instance holds null for every string and nullable field and
            // DateTime.MinValue for ArrivalDate; only the two properties mapped as non-nullable
            // are filled in below, and everything else stays at its default until a caller sets
            // it.
            ArrivalListReport arrivalListReport = new ArrivalListReport();
            // Assigning through the property rather than the field means the OnArrivalDateChanging
            // and OnArrivalDateChanged hooks and both change reports run even during construction.
            arrivalListReport.ArrivalDate = arrivalDate;
            // SetValidValue is called with false for this property, so a null deviceTypeName makes
            // the setter throw a ConstraintException and the factory never returns an object whose
            // DeviceTypeName is null.
            arrivalListReport.DeviceTypeName = deviceTypeName;
            // The object was created with new and is not placed under any entity here, so the
            // caller decides whether it becomes part of a tracked entity.
            return arrivalListReport;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperatorName {
            // The getter returns the field directly: no hook, validation or notification runs on a
            // read.
            get {
                return _OperatorName;
            }
            set {
                // The hook sees the new value while the property still returns the old one; if no
                // other partial declaration implements it, the compiler drops the call and its
                // argument, and if an implementation throws, the set aborts before any
                // notification and the field keeps its old value.
                OnOperatorNameChanging(value);
                // This must run before the field is overwritten so that listeners, and any
                // containing entity that records the change, observe the state while the old value
                // is still in place.
                ReportPropertyChanging("OperatorName");
                // The true argument marks OperatorName as nullable, matching IsNullable=true on
                // the property, so null passes through and is stored as is.
                _OperatorName = StructuralObject.SetValidValue(value, true, "OperatorName");
                // Raised only once the field holds the new value; a handler reading OperatorName
                // here gets the value just assigned.
                ReportPropertyChanged("OperatorName");
                // Runs last, after both notifications, so an implementation can rely on the new
                // value being committed.
                OnOperatorNameChanged();
            }
        }
        /// <summary>
        /// Starts null; only the setter above writes it, so every change to it passes through the
        /// hooks and notifications.
        /// </summary>
        private global::System.String _OperatorName;
        /// <summary>
        /// These partial methods are declarations only; an implementation, if any, lives in another
        /// partial declaration of this class and cannot veto a change except by throwing.
        /// </summary>
        partial void OnOperatorNameChanging(global::System.String value);
        partial void OnOperatorNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSignOnFile {
            // Nullable<bool> gives three states, so null (never set) stays distinct from an
            // explicit false.
            get {
                return _IsSignOnFile;
            }
            set {
                OnIsSignOnFileChanging(value);
                ReportPropertyChanging("IsSignOnFile");
                // This SetValidValue overload takes no nullability flag; for a Nullable<bool>
                // there is no value it rejects, so null, true and false are all stored as given.
                _IsSignOnFile = StructuralObject.SetValidValue(value, "IsSignOnFile");
                ReportPropertyChanged("IsSignOnFile");
                OnIsSignOnFileChanged();
            }
        }
        /// <summary>
        /// Defaults to null, so an instance built by the factory reads neither true nor false until
        /// someone assigns it.
        /// </summary>
        private Nullable<global::System.Boolean> _IsSignOnFile;
        partial void OnIsSignOnFileChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSignOnFileChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ArrivalDate {
            // DateTime is a value type, so a caller gets a copy and cannot change the stored date
            // through the returned value.
            get {
                return _ArrivalDate;
            }
            set {
                // For example, when moving a date forward by one day, the hook receives the later
                // date while ArrivalDate still returns the earlier one.
                OnArrivalDateChanging(value);
                ReportPropertyChanging("ArrivalDate");
                // DateTime cannot be null, so no null check is possible or needed;
                // IsNullable=false on the property is satisfied by the type itself.
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
                OnArrivalDateChanged();
            }
        }
        /// <summary>
        /// Holds DateTime.MinValue on an instance created with new and never assigned, which is why
        /// the factory takes arrivalDate as a required argument.
        /// </summary>
        private global::System.DateTime _ArrivalDate;
        partial void OnArrivalDateChanging(global::System.DateTime value);
        partial void OnArrivalDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DeviceTypeName {
            // Reads never throw, even when the field still holds null on an instance that skipped
            // the factory.
            get {
                return _DeviceTypeName;
            }
            set {
                // Trace for null: OnDeviceTypeNameChanging(null) runs, then ReportPropertyChanging
                // fires, then SetValidValue throws, so listeners have seen a "changing" report
                // that is never followed by a "changed" one.
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                // The false argument is what makes this property non-nullable; a null value throws
                // ConstraintException here and the field keeps its previous value.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// Can still be null on an object built with new instead of CreateArrivalListReport,
        /// because only the setter checks for null and field initialisation does not go through it.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EMVID {
            // Plain read of the stored identifier text; nothing formats or normalises it.
            get {
                return _EMVID;
            }
            set {
                OnEMVIDChanging(value);
                ReportPropertyChanging("EMVID");
                // Stored as given, with no length or format check, since this setter only tests
                // for null and null is allowed here.
                _EMVID = StructuralObject.SetValidValue(value, true, "EMVID");
                ReportPropertyChanged("EMVID");
                OnEMVIDChanged();
            }
        }
        /// <summary>
        /// Null until assigned; an ArrivalListReport created by the factory has no EMVID.
        /// </summary>
        private global::System.String _EMVID;
        partial void OnEMVIDChanging(global::System.String value);
        partial void OnEMVIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Note {
            // Returns the same string reference the setter stored.
            get {
                return _Note;
            }
            set {
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                // Any text, including null, is accepted; this setter imposes no length limit.
                _Note = StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        /// <summary>
        /// Free text field; starts null.
        /// </summary>
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> RowNumber {
            // Nullable<long>, so a row without a number reads as null rather than 0.
            get {
                return _RowNumber;
            }
            set {
                OnRowNumberChanging(value);
                ReportPropertyChanging("RowNumber");
                // No range check: negative values and zero are stored exactly as given.
                _RowNumber = StructuralObject.SetValidValue(value, "RowNumber");
                ReportPropertyChanged("RowNumber");
                OnRowNumberChanged();
            }
        }
        /// <summary>
        /// Defaults to null; nothing in this class assigns it, so it holds only what a caller or
        /// materialiser puts there.
        /// </summary>
        private Nullable<global::System.Int64> _RowNumber;
        partial void OnRowNumberChanging(Nullable<global::System.Int64> value);
        partial void OnRowNumberChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PickupLocationName {
            // Plain read; no lookup of the location happens here.
            get {
                return _PickupLocationName;
            }
            set {
                OnPickupLocationNameChanging(value);
                ReportPropertyChanging("PickupLocationName");
                // Nullable string, stored unchanged; null means no pickup location was supplied.
                _PickupLocationName = StructuralObject.SetValidValue(value, true, "PickupLocationName");
                ReportPropertyChanged("PickupLocationName");
                OnPickupLocationNameChanged();
            }
        }
        /// <summary>
        /// Last field of ArrivalListReport; starts null.
        /// </summary>
        private global::System.String _PickupLocationName;
        partial void OnPickupLocationNameChanging(global::System.String value);
        partial void OnPickupLocationNameChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="AssociatedCompanyDataByOperator")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AssociatedCompanyDataByOperator : ComplexObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AssociatedCompany {
            // This class has no Create method: each of its properties accepts null, so an instance
            // from new already satisfies every nullability rule.
            get {
                return _AssociatedCompany;
            }
            set {
                OnAssociatedCompanyChanging(value);
                ReportPropertyChanging("AssociatedCompany");
                // The literal "AssociatedCompany" must match the property name exactly, because
                // the change notifications identify the member by this string alone.
                _AssociatedCompany = StructuralObject.SetValidValue(value, true, "AssociatedCompany");
                ReportPropertyChanged("AssociatedCompany");
                OnAssociatedCompanyChanged();
            }
        }
        /// <summary>
        /// Belongs only to this class; AssociatedCompanySignOnFileData declares its own field of
        /// the same name, and the two never share state.
        /// </summary>
        private global::System.String _AssociatedCompany;
        partial void OnAssociatedCompanyChanging(global::System.String value);
        partial void OnAssociatedCompanyChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SignDate {
            // SignDate is held as text, not as a DateTime.
            get {
                return _SignDate;
            }
            set {
                OnSignDateChanging(value);
                ReportPropertyChanging("SignDate");
                // No parsing happens, so any string, including one that is not a date, is stored
                // unchanged and comparisons on it are string comparisons.
                _SignDate = StructuralObject.SetValidValue(value, true, "SignDate");
                ReportPropertyChanged("SignDate");
                OnSignDateChanged();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _SignDate;
        partial void OnSignDateChanging(global::System.String value);
        partial void OnSignDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DeviceTypeShortNamesList {
            // One string for the whole list; nothing in this class splits or joins it.
            get {
                return _DeviceTypeShortNamesList;
            }
            set {
                OnDeviceTypeShortNamesListChanging(value);
                ReportPropertyChanging("DeviceTypeShortNamesList");
                // Note the plural "Names" here, unlike the singular DeviceTypeShortNameList
                // property of AssociatedCompanySignOnFileData; each literal must match its own
                // class's property.
                _DeviceTypeShortNamesList = StructuralObject.SetValidValue(value, true, "DeviceTypeShortNamesList");
                ReportPropertyChanged("DeviceTypeShortNamesList");
                OnDeviceTypeShortNamesListChanged();
            }
        }
        /// <summary>
        /// Starts null; the last field of this class.
        /// </summary>
        private global::System.String _DeviceTypeShortNamesList;
        partial void OnDeviceTypeShortNamesListChanging(global::System.String value);
        partial void OnDeviceTypeShortNamesListChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="AssociatedCompanySignOnFileData")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AssociatedCompanySignOnFileData : ComplexObject {
        /// <summary>
        /// Create a new AssociatedCompanySignOnFileData object.
        /// </summary>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="iD">Initial value of the ID property.</param>
        public static AssociatedCompanySignOnFileData CreateAssociatedCompanySignOnFileData(global::System.String locationName, global::System.Int32 iD) {
            // LocationName and ID are the only non-nullable properties of this class, so they are
            // the factory's only parameters.
            AssociatedCompanySignOnFileData associatedCompanySignOnFileData = new AssociatedCompanySignOnFileData();
            // A null locationName throws ConstraintException from the LocationName setter, so
            // creation fails at this line and no object is returned.
            associatedCompanySignOnFileData.LocationName = locationName;
            // An int cannot be null, so this assignment can only fail if an implemented
            // OnIDChanging hook throws.
            associatedCompanySignOnFileData.ID = iD;
            // SignDate, AssociatedCompany, OperatorID and DeviceTypeShortNameList are still null
            // on the returned object.
            return associatedCompanySignOnFileData;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SignDate {
            // Same text-typed date as in AssociatedCompanyDataByOperator, but a separate property
            // with its own field.
            get {
                return _SignDate;
            }
            set {
                OnSignDateChanging(value);
                ReportPropertyChanging("SignDate");
                // Nullable string; stored as is with no date parsing.
                _SignDate = StructuralObject.SetValidValue(value, true, "SignDate");
                ReportPropertyChanged("SignDate");
                OnSignDateChanged();
            }
        }
        private global::System.String _SignDate;
        partial void OnSignDateChanging(global::System.String value);
        partial void OnSignDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LocationName {
            // Can return null only on an instance created with new and never assigned; the factory
            // path guarantees a value.
            get {
                return _LocationName;
            }
            set {
                OnLocationNameChanging(value);
                ReportPropertyChanging("LocationName");
                // The false flag enforces IsNullable=false: assigning null throws
                // ConstraintException after ReportPropertyChanging has fired but before the field
                // or the Changed hooks are touched.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        /// <summary>
        /// Null on a bare new instance, despite the non-nullable mapping, until the setter or the
        /// factory assigns it.
        /// </summary>
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AssociatedCompany {
            // Reads this class's own field; it is unrelated to the same-named property on
            // AssociatedCompanyDataByOperator.
            get {
                return _AssociatedCompany;
            }
            set {
                OnAssociatedCompanyChanging(value);
                ReportPropertyChanging("AssociatedCompany");
                // Nullable string; null is accepted and stored.
                _AssociatedCompany = StructuralObject.SetValidValue(value, true, "AssociatedCompany");
                ReportPropertyChanged("AssociatedCompany");
                OnAssociatedCompanyChanged();
            }
        }
        private global::System.String _AssociatedCompany;
        partial void OnAssociatedCompanyChanging(global::System.String value);
        partial void OnAssociatedCompanyChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> OperatorID {
            // Nullable<long>: null means no operator is set, which stays distinct from an operator
            // ID of 0.
            get {
                return _OperatorID;
            }
            set {
                OnOperatorIDChanging(value);
                ReportPropertyChanging("OperatorID");
                // No range or existence check; any long value, or null, is stored as given.
                _OperatorID = StructuralObject.SetValidValue(value, "OperatorID");
                ReportPropertyChanged("OperatorID");
                OnOperatorIDChanged();
            }
        }
        /// <summary>
        /// Defaults to null, and the factory leaves it that way.
        /// </summary>
        private Nullable<global::System.Int64> _OperatorID;
        partial void OnOperatorIDChanging(Nullable<global::System.Int64> value);
        partial void OnOperatorIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID {
            // ID is an ordinary scalar here, not an entity key (EntityKeyProperty=false), so
            // changing it does not affect any object identity.
            get {
                return _ID;
            }
            set {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // Value-type overload; every int is accepted, including 0 and negatives.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        /// <summary>
        /// Starts at 0 when the object is created with new; the factory overwrites it with its iD
        /// argument.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DeviceTypeShortNameList {
            // Singular "Name" in this class's property, distinct from the plural form in
            // AssociatedCompanyDataByOperator.
            get {
                return _DeviceTypeShortNameList;
            }
            set {
                OnDeviceTypeShortNameListChanging(value);
                ReportPropertyChanging("DeviceTypeShortNameList");
                // One nullable string holding the whole list; it is stored without being split or
                // checked.
                _DeviceTypeShortNameList = StructuralObject.SetValidValue(value, true, "DeviceTypeShortNameList");
                ReportPropertyChanged("DeviceTypeShortNameList");
                OnDeviceTypeShortNameListChanged();
            }
        }
        /// <summary>
        /// Last field of AssociatedCompanySignOnFileData; starts null.
        /// </summary>
        private global::System.String _DeviceTypeShortNameList;
        partial void OnDeviceTypeShortNameListChanging(global::System.String value);
        partial void OnDeviceTypeShortNameListChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="AvailDevice")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AvailDevice : ComplexObject {
        /// <summary>
        /// Create a new AvailDevice object.
        /// </summary>
        /// <param name="iD">Initial value of the ID property.</param>
        public static AvailDevice CreateAvailDevice(global::System.Int32 iD) {
            // ID is the only non-nullable property of AvailDevice, so it is the factory's only
            // argument; EMVID stays null.
            AvailDevice availDevice = new AvailDevice();
            // Goes through the ID setter, so the hooks and both change reports fire during
            // creation.
            availDevice.ID = iD;
            // Returned unattached; placing it under an entity is left to the caller.
            return availDevice;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID {
            // Returns 0 for an instance made with new and never assigned.
            get {
                return _ID;
            }
            set {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // Any int is accepted; nothing here checks for duplicates across instances, since
                // each object only knows its own value.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        /// <summary>
        /// Starts at 0 until the factory or a caller sets it.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EMVID {
            // Same shape as ArrivalListReport.EMVID but a separate property and field in this
            // class.
            get {
                return _EMVID;
            }
            set {
                OnEMVIDChanging(value);
                ReportPropertyChanging("EMVID");
                // Nullable string, stored unchanged; null means no value.
                _EMVID = StructuralObject.SetValidValue(value, true, "EMVID");
                ReportPropertyChanged("EMVID");
                OnEMVIDChanged();
            }
        }
        /// <summary>
        /// Last field of AvailDevice; starts null.
        /// </summary>
        private global::System.String _EMVID;
        partial void OnEMVIDChanging(global::System.String value);
        partial void OnEMVIDChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="BillingProfileDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BillingProfileDetail : ComplexObject {
        /// <summary>
        /// Create a new BillingProfileDetail object.
        /// </summary>
        /// <param name="iD">Initial value of the ID property.</param>
        public static BillingProfileDetail CreateBillingProfileDetail(global::System.Int32 iD) {
            // Only ID is required; ItemName, Description, FromHour and ToHour remain null after
            // creation.
            BillingProfileDetail billingProfileDetail = new BillingProfileDetail();
            // Routed through the setter, so OnIDChanging sees iD before the field changes from its
            // default of 0.
            billingProfileDetail.ID = iD;
            return billingProfileDetail;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID {
            // Plain read of the stored int; no validation on read.
            get {
                return _ID;
            }
            set {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // No uniqueness or range rule: 0 and negative IDs are stored as given.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        /// <summary>
        /// Starts at 0 on an instance built with new.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ItemName {
            // Returns null until a name is assigned.
            get {
                return _ItemName;
            }
            set {
                OnItemNameChanging(value);
                ReportPropertyChanging("ItemName");
                // Nullable string, stored unchanged.
                _ItemName = StructuralObject.SetValidValue(value, true, "ItemName");
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        private global::System.String _ItemName;
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description {
            // Plain read; null when no description was set.
            get {
                return _Description;
            }
            set {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Accepts any text or null; no length limit is applied here.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FromHour {
            // Nullable<int>, so an unset start hour reads as null rather than 0.
            get {
                return _FromHour;
            }
            set {
                OnFromHourChanging(value);
                ReportPropertyChanging("FromHour");
                // No range check and no comparison with ToHour: for example FromHour 22 with
                // ToHour 6 is stored exactly as given, and any interpretation of such a pair
                // happens elsewhere.
                _FromHour = StructuralObject.SetValidValue(value, "FromHour");
                ReportPropertyChanged("FromHour");
                OnFromHourChanged();
            }
        }
        /// <summary>
        /// Defaults to null.
        /// </summary>
        private Nullable<global::System.Int32> _FromHour;
        partial void OnFromHourChanging(Nullable<global::System.Int32> value);
        partial void OnFromHourChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ToHour {
            // Independent of FromHour; reading one never consults the other.
            get {
                return _ToHour;
            }
            set {
                OnToHourChanging(value);
                ReportPropertyChanging("ToHour");
                // Stored as given, like FromHour; the setter neither clamps nor reorders the pair.
                _ToHour = StructuralObject.SetValidValue(value, "ToHour");
                ReportPropertyChanged("ToHour");
                OnToHourChanged();
            }
        }
        /// <summary>
        /// Last field of BillingProfileDetail; starts null.
        /// </summary>
        private Nullable<global::System.Int32> _ToHour;
        partial void OnToHourChanging(Nullable<global::System.Int32> value);
        partial void OnToHourChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="BillingProfileDetailByDeviceandLocation")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BillingProfileDetailByDeviceandLocation : ComplexObject {
        /// <summary>
        /// Create a new BillingProfileDetailByDeviceandLocation object.
        /// </summary>
        /// <param name="iD">Initial value of the ID property.</param>
        public static BillingProfileDetailByDeviceandLocation CreateBillingProfileDetailByDeviceandLocation(global::System.Int32 iD) {
            // The class has many properties but only ID is non-nullable, so the factory sets that
            // alone.
            BillingProfileDetailByDeviceandLocation billingProfileDetailByDeviceandLocation = new BillingProfileDetailByDeviceandLocation();
            // Assigned through the ID setter so hooks and notifications run.
            billingProfileDetailByDeviceandLocation.ID = iD;
            return billingProfileDetailByDeviceandLocation;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID {
            // Returns 0 on an instance never given an ID.
            get {
                return _ID;
            }
            set {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // Every int value is stored; ID carries no key role here.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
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
        public global::System.String ItemName {
            // Plain read; null until set.
            get {
                return _ItemName;
            }
            set {
                OnItemNameChanging(value);
                ReportPropertyChanging("ItemName");
                // Nullable string; no trimming or length check.
                _ItemName = StructuralObject.SetValidValue(value, true, "ItemName");
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        private global::System.String _ItemName;
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description {
            // Returns the stored reference unchanged.
            get {
                return _Description;
            }
            set {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Accepts null and any text.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BillingProfileDetailID {
            // A Nullable<int> separate from ID; this class does not link the two values.
            get {
                return _BillingProfileDetailID;
            }
            set {
                OnBillingProfileDetailIDChanging(value);
                ReportPropertyChanging("BillingProfileDetailID");
                // Stored as given; nothing here checks that a BillingProfileDetail with this ID
                // exists.
                _BillingProfileDetailID = StructuralObject.SetValidValue(value, "BillingProfileDetailID");
                ReportPropertyChanged("BillingProfileDetailID");
                OnBillingProfileDetailIDChanged();
            }
        }
        private Nullable<global::System.Int32> _BillingProfileDetailID;
        partial void OnBillingProfileDetailIDChanging(Nullable<global::System.Int32> value);
        partial void OnBillingProfileDetailIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> RegularPrice {
            // Nullable<decimal>: null (no price) stays distinct from a price of 0.
            get {
                return _RegularPrice;
            }
            set {
                OnRegularPriceChanging(value);
                ReportPropertyChanging("RegularPrice");
                // Stored with its full decimal precision; the setter neither rounds nor rejects
                // negative amounts.
                _RegularPrice = StructuralObject.SetValidValue(value, "RegularPrice");
                ReportPropertyChanged("RegularPrice");
                OnRegularPriceChanged();
            }
        }
        private Nullable<global::System.Decimal> _RegularPrice;
        partial void OnRegularPriceChanging(Nullable<global::System.Decimal> value);
        partial void OnRegularPriceChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CompPrice {
            // Read independently of RegularPrice; no relation between the two prices is computed
            // here.
            get {
                return _CompPrice;
            }
            set {
                OnCompPriceChanging(value);
                ReportPropertyChanging("CompPrice");
                // For example 12.345 is stored as 12.345; any rounding to currency precision is
                // not done in this setter.
                _CompPrice = StructuralObject.SetValidValue(value, "CompPrice");
                ReportPropertyChanged("CompPrice");
                OnCompPriceChanged();
            }
        }
        private Nullable<global::System.Decimal> _CompPrice;
        partial void OnCompPriceChanging(Nullable<global::System.Decimal> value);
        partial void OnCompPriceChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsEnable {
            // Three states: null, true, false.
            get {
                return _IsEnable;
            }
            set {
                OnIsEnableChanging(value);
                ReportPropertyChanging("IsEnable");
                // Value-type overload; null is accepted for this Nullable<bool>.
                _IsEnable = StructuralObject.SetValidValue(value, "IsEnable");
                ReportPropertyChanged("IsEnable");
                OnIsEnableChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsEnable;
        partial void OnIsEnableChanging(Nullable<global::System.Boolean> value);
        partial void OnIsEnableChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> RewardPoint {
            // Held as decimal, so fractional point values are kept as given.
            get {
                return _RewardPoint;
            }
            set {
                OnRewardPointChanging(value);
                ReportPropertyChanging("RewardPoint");
                // No rounding or sign check; null means no reward value was supplied.
                _RewardPoint = StructuralObject.SetValidValue(value, "RewardPoint");
                ReportPropertyChanged("RewardPoint");
                OnRewardPointChanged();
            }
        }
        private Nullable<global::System.Decimal> _RewardPoint;
        partial void OnRewardPointChanging(Nullable<global::System.Decimal> value);
        partial void OnRewardPointChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsDispalyOnReservationPortal {
            // The property name is spelled "IsDispalyOnReservationPortal", and the string literals
            // below use that same spelling, which they must keep matching.
            get {
                return _IsDispalyOnReservationPortal;
            }
            set {
                OnIsDispalyOnReservationPortalChanging(value);
                ReportPropertyChanging("IsDispalyOnReservationPortal");
                // Nullable<bool>, stored as given; null is distinct from false.
                _IsDispalyOnReservationPortal = StructuralObject.SetValidValue(value, "IsDispalyOnReservationPortal");
                ReportPropertyChanged("IsDispalyOnReservationPortal");
                OnIsDispalyOnReservationPortalChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsDispalyOnReservationPortal;
        partial void OnIsDispalyOnReservationPortalChanging(Nullable<global::System.Boolean> value);
        partial void OnIsDispalyOnReservationPortalChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DeviceTypeName {
            // Unlike ArrivalListReport.DeviceTypeName, this one is mapped nullable, so null is a
            // normal value here.
            get {
                return _DeviceTypeName;
            }
            set {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                // The true flag means null is stored without an exception, in contrast to the
                // false flag in ArrivalListReport's setter of the same name.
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
        public Nullable<global::System.Int32> DeviceTypeID {
            // Nullable<int>, read independently of DeviceTypeName; the class does not keep the two
            // consistent.
            get {
                return _DeviceTypeID;
            }
            set {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                // Stored as given, with no check against DeviceTypeName.
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _DeviceTypeID;
        partial void OnDeviceTypeIDChanging(Nullable<global::System.Int32> value);
        partial void OnDeviceTypeIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillingProfileType {
            // Plain string read; nothing here maps it to a fixed set of values.
            get {
                return _BillingProfileType;
            }
            set {
                OnBillingProfileTypeChanging(value);
                ReportPropertyChanging("BillingProfileType");
                // Any text or null is accepted; there is no list of allowed types in this setter.
                _BillingProfileType = StructuralObject.SetValidValue(value, true, "BillingProfileType");
                ReportPropertyChanged("BillingProfileType");
                OnBillingProfileTypeChanged();
            }
        }
        /// <summary>
        /// Last field of BillingProfileDetailByDeviceandLocation; starts null.
        /// </summary>
        private global::System.String _BillingProfileType;
        partial void OnBillingProfileTypeChanging(global::System.String value);
        partial void OnBillingProfileTypeChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="BillingProfileSequence")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BillingProfileSequence : ComplexObject {
        /// <summary>
        /// Create a new BillingProfileSequence object.
        /// </summary>
        /// <param name="displaySequence">Initial value of the DisplaySequence property.</param>
        /// <param name="iD">Initial value of the ID property.</param>
        public static BillingProfileSequence CreateBillingProfileSequence(global::System.Int32 displaySequence, global::System.Int32 iD) {
            // DisplaySequence and ID are both non-nullable ints, so the factory takes both;
            // ItemName stays null.
            BillingProfileSequence billingProfileSequence = new BillingProfileSequence();
            // Set first through its setter; if an OnDisplaySequenceChanging implementation throws,
            // ID is never assigned and no object is returned.
            billingProfileSequence.DisplaySequence = displaySequence;
            // Both assignments fire their own hooks and change reports, in the order written.
            billingProfileSequence.ID = iD;
            // Returned unattached; the caller places it.
            return billingProfileSequence;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ItemName {
            // Returns null until a name is set.
            get {
                return _ItemName;
            }
            set {
                OnItemNameChanging(value);
                ReportPropertyChanging("ItemName");
                // Nullable string, stored unchanged.
                _ItemName = StructuralObject.SetValidValue(value, true, "ItemName");
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        private global::System.String _ItemName;
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DisplaySequence {
            // Returns 0 on an instance made with new and never assigned.
            get {
                return _DisplaySequence;
            }
            set {
                OnDisplaySequenceChanging(value);
                ReportPropertyChanging("DisplaySequence");
                // No ordering rule is enforced here: duplicate or negative sequence numbers are
                // stored, and sorting by this value happens, if at all, outside this class.
                _DisplaySequence = StructuralObject.SetValidValue(value, "DisplaySequence");
                ReportPropertyChanged("DisplaySequence");
                OnDisplaySequenceChanged();
            }
        }
        /// <summary>
        /// Defaults to 0; the factory overwrites it with displaySequence.
        /// </summary>
        private global::System.Int32 _DisplaySequence;
        partial void OnDisplaySequenceChanging(global::System.Int32 value);
        partial void OnDisplaySequenceChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID {
            // Plain read of this object's own ID.
            get {
                return _ID;
            }
            set {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // Any int is accepted; uniqueness is not checked.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        /// <summary>
        /// Last field in the file; starts at 0 until the factory or a caller sets it.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    }
}
