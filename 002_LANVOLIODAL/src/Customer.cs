/*
 * Defines a change-tracked Entity Framework entity for one customer row. Each scalar property
 * keeps a private backing field and wraps every write in ReportPropertyChanging and
 * ReportPropertyChanged, so an attached object context can record the old and new values.
 * StructuralObject.SetValidValue applies the model's nullability to string columns. Relationship
 * properties keep no fields of their own; they read and write through the RelationshipManager,
 * naming each association by its model-qualified name and target role. CreateCustomer fills only
 * the columns marked non-nullable, and every optional column starts out null.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Entity mapped to the LANVOLIOModel Customer type. IsReference=true lets the data-contract
    /// serializer keep shared references, so the cycles formed by the navigation properties (a
    /// customer, its orders, and each order pointing back to the customer) are written once rather
    /// than looping.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="Customer")]
    public class Customer : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Customer object.
        /// </summary>
        /// <param name="id">Initial value of ID.</param>
        /// <param name="firstName">Initial value of FirstName.</param>
        /// <param name="lastName">Initial value of LastName.</param>
        /// <param name="isSendEmail">Initial value of IsSendEmail.</param>
        /// <param name="createdDate">Initial value of CreatedDate.</param>
        /// <param name="updatedDate">Initial value of UpdatedDate.</param>
        /// <param name="isCompleted">Initial value of IsCompleted.</param>
        /// <param name="rewardTurn">Initial value of RewardTurn.</param>
        /// <param name="rewardsPoint">Initial value of RewardsPoint.</param>
        /// <param name="isDeleted">Initial value of IsDeleted.</param>
        public static Customer CreateCustomer(global::System.Int64 id, global::System.String firstName, global::System.String lastName, global::System.Boolean isSendEmail, global::System.DateTime createdDate, global::System.DateTime updatedDate, global::System.Boolean isCompleted, global::System.Boolean rewardTurn, global::System.Decimal rewardsPoint, global::System.Boolean isDeleted)
        {
            // Builds a detached instance and fills it through the public setters, so the same
            // checks run as for later edits. If firstName or lastName is null, the SetValidValue
            // call in that setter throws and no customer is returned.
            Customer customer = new Customer();
            // ID is the entity key, so it is set first. For a brand-new object the backing field
            // starts at 0, so this assignment only raises notifications when id is not 0.
            customer.ID = id;
            // Non-nullable string: for example, CreateCustomer(5, "Ann", null, …) gets past this
            // line, then throws on the LastName line below, because SetValidValue is called there
            // with isNullable false.
            customer.FirstName = firstName;
            customer.LastName = lastName;
            customer.IsSendEmail = isSendEmail;
            customer.CreatedDate = createdDate;
            // CreatedDate and UpdatedDate are plain DateTime values with no null option, so
            // whatever the caller passes is stored as given; no clock value is filled in here.
            customer.UpdatedDate = updatedDate;
            customer.IsCompleted = isCompleted;
            customer.RewardTurn = rewardTurn;
            // RewardsPoint is a decimal, so there is no floating-point rounding when values like
            // 0.1 are added up.
            customer.RewardsPoint = rewardsPoint;
            // IsDeleted is required like the other flags. Every column not passed to this method,
            // such as MiddleName, DOB and the address fields, keeps its default of null until a
            // caller sets it.
            customer.IsDeleted = isDeleted;
            // The object is returned unattached. Before any of these values can be persisted, the
            // caller has to add it to a context.
            return customer;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Marked as the entity key, so the object context uses this value to identify the row and
        /// to match instances during attach and refresh.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // This is the only setter that compares before reporting. Assigning the current
                // key again raises no notifications, so reloaded or copied entities can have their
                // ID re-set to the same value without the change tracker seeing a key change.
                if (_ID != value)
                {
                    // Changing is reported before the field is written, so the tracker can still
                    // read the original value. Changed comes after the write so listeners see the
                    // new one.
                    ReportPropertyChanging("ID");
                    // This is the value-type overload with no nullability flag. A long cannot be
                    // null, so it passes through unchanged.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the key. An instance made with new Customer() instead of the factory
        /// keeps 0 here until it is set.
        /// </summary>
        private global::System.Int64 _ID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                ReportPropertyChanging("FirstName");
                // The false argument makes SetValidValue reject null for this required column.
                // Note that an empty string is still accepted, because only null is checked.
                _FirstName = StructuralObject.SetValidValue(value, false, "FirstName");
                ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _FirstName;
        
        /// <summary>
        /// Required like FirstName. Both name setters report changes on every assignment, even when
        /// the value is the same, unlike ID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, false, "LastName");
                ReportPropertyChanged("LastName");
            }
        }
        private global::System.String _LastName;
        
        /// <summary>
        /// This and most of the string columns below are nullable in the model. They pass true to
        /// SetValidValue, so null is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                ReportPropertyChanging("MiddleName");
                // The true argument allows null here. A null MiddleName reaches the store as a
                // null value, not as an empty string.
                _MiddleName = StructuralObject.SetValidValue(value, true, "MiddleName");
                ReportPropertyChanged("MiddleName");
            }
        }
        private global::System.String _MiddleName;
        
        /// <summary>
        /// This is a Nullable&lt;DateTime&gt;. Null means no date was given, which is different
        /// from DateTime.MinValue, the default of the non-nullable date columns further down.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DOB
        {
            get
            {
                return _DOB;
            }
            set
            {
                ReportPropertyChanging("DOB");
                // The nullable-value overload stores null as it is, with no conversion.
                _DOB = StructuralObject.SetValidValue(value, "DOB");
                ReportPropertyChanged("DOB");
            }
        }
        private Nullable<global::System.DateTime> _DOB;
        
        /// <summary>
        /// Stored as free text with no format check in this class; any string, including null, is
        /// accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LicenceNo
        {
            get
            {
                return _LicenceNo;
            }
            set
            {
                ReportPropertyChanging("LicenceNo");
                _LicenceNo = StructuralObject.SetValidValue(value, true, "LicenceNo");
                ReportPropertyChanged("LicenceNo");
            }
        }
        private global::System.String _LicenceNo;
        
        /// <summary>
        /// This is a separate nullable date. Nothing here relates it to DOB or to LicenceNo, so
        /// either may be set without the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ExpiryDate
        {
            get
            {
                return _ExpiryDate;
            }
            set
            {
                ReportPropertyChanging("ExpiryDate");
                _ExpiryDate = StructuralObject.SetValidValue(value, "ExpiryDate");
                ReportPropertyChanged("ExpiryDate");
            }
        }
        private Nullable<global::System.DateTime> _ExpiryDate;
        
        /// <summary>
        /// The phone and email fields are unvalidated strings. Any format rules must be applied by
        /// callers before assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CellNumber
        {
            get
            {
                return _CellNumber;
            }
            set
            {
                ReportPropertyChanging("CellNumber");
                _CellNumber = StructuralObject.SetValidValue(value, true, "CellNumber");
                ReportPropertyChanged("CellNumber");
            }
        }
        private global::System.String _CellNumber;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HomeNumber
        {
            get
            {
                return _HomeNumber;
            }
            set
            {
                ReportPropertyChanging("HomeNumber");
                _HomeNumber = StructuralObject.SetValidValue(value, true, "HomeNumber");
                ReportPropertyChanged("HomeNumber");
            }
        }
        private global::System.String _HomeNumber;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
            set
            {
                ReportPropertyChanging("EmailAddress");
                _EmailAddress = StructuralObject.SetValidValue(value, true, "EmailAddress");
                ReportPropertyChanged("EmailAddress");
            }
        }
        private global::System.String _EmailAddress;
        
        /// <summary>
        /// IsSendEmail is a required bool, so it always reads as true or false. The setter does no
        /// check against EmailAddress, so it can be true while EmailAddress is null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsSendEmail
        {
            get
            {
                return _IsSendEmail;
            }
            set
            {
                ReportPropertyChanging("IsSendEmail");
                _IsSendEmail = StructuralObject.SetValidValue(value, "IsSendEmail");
                ReportPropertyChanged("IsSendEmail");
            }
        }
        private global::System.Boolean _IsSendEmail;
        
        /// <summary>
        /// The billing address is split into optional parts. Each part can be null on its own, and
        /// no rule here requires them to be filled together.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillAddress1
        {
            get
            {
                return _BillAddress1;
            }
            set
            {
                ReportPropertyChanging("BillAddress1");
                _BillAddress1 = StructuralObject.SetValidValue(value, true, "BillAddress1");
                ReportPropertyChanged("BillAddress1");
            }
        }
        private global::System.String _BillAddress1;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillAddress2
        {
            get
            {
                return _BillAddress2;
            }
            set
            {
                ReportPropertyChanging("BillAddress2");
                _BillAddress2 = StructuralObject.SetValidValue(value, true, "BillAddress2");
                ReportPropertyChanged("BillAddress2");
            }
        }
        private global::System.String _BillAddress2;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillCity
        {
            get
            {
                return _BillCity;
            }
            set
            {
                ReportPropertyChanging("BillCity");
                _BillCity = StructuralObject.SetValidValue(value, true, "BillCity");
                ReportPropertyChanged("BillCity");
            }
        }
        private global::System.String _BillCity;
        
        /// <summary>
        /// The billing state is held both as this nullable integer column and, through a State
        /// navigation property below, as an entity. This setter touches only the integer, not any
        /// navigation property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BillStateID
        {
            get
            {
                return _BillStateID;
            }
            set
            {
                ReportPropertyChanging("BillStateID");
                _BillStateID = StructuralObject.SetValidValue(value, "BillStateID");
                ReportPropertyChanged("BillStateID");
            }
        }
        private Nullable<global::System.Int32> _BillStateID;
        
        /// <summary>
        /// This and OtherBillState are free-text strings stored alongside BillStateID. The class
        /// does not force one choice over the other, so both may be set, or neither.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OtherBillCountry
        {
            get
            {
                return _OtherBillCountry;
            }
            set
            {
                ReportPropertyChanging("OtherBillCountry");
                _OtherBillCountry = StructuralObject.SetValidValue(value, true, "OtherBillCountry");
                ReportPropertyChanged("OtherBillCountry");
            }
        }
        private global::System.String _OtherBillCountry;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OtherBillState
        {
            get
            {
                return _OtherBillState;
            }
            set
            {
                ReportPropertyChanging("OtherBillState");
                _OtherBillState = StructuralObject.SetValidValue(value, true, "OtherBillState");
                ReportPropertyChanged("OtherBillState");
            }
        }
        private global::System.String _OtherBillState;
        
        /// <summary>
        /// The postal code is kept as a string, so leading zeros and letters are kept.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillZip
        {
            get
            {
                return _BillZip;
            }
            set
            {
                ReportPropertyChanging("BillZip");
                _BillZip = StructuralObject.SetValidValue(value, true, "BillZip");
                ReportPropertyChanged("BillZip");
            }
        }
        private global::System.String _BillZip;
        
        /// <summary>
        /// The shipping address mirrors the billing fields one for one. The two sets are
        /// independent, and nothing copies one to the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShipAddress1
        {
            get
            {
                return _ShipAddress1;
            }
            set
            {
                ReportPropertyChanging("ShipAddress1");
                _ShipAddress1 = StructuralObject.SetValidValue(value, true, "ShipAddress1");
                ReportPropertyChanged("ShipAddress1");
            }
        }
        private global::System.String _ShipAddress1;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShipAddress2
        {
            get
            {
                return _ShipAddress2;
            }
            set
            {
                ReportPropertyChanging("ShipAddress2");
                _ShipAddress2 = StructuralObject.SetValidValue(value, true, "ShipAddress2");
                ReportPropertyChanged("ShipAddress2");
            }
        }
        private global::System.String _ShipAddress2;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShipCity
        {
            get
            {
                return _ShipCity;
            }
            set
            {
                ReportPropertyChanging("ShipCity");
                _ShipCity = StructuralObject.SetValidValue(value, true, "ShipCity");
                ReportPropertyChanged("ShipCity");
            }
        }
        private global::System.String _ShipCity;
        
        /// <summary>
        /// This is the shipping counterpart of BillStateID, with the same nullable integer handling
        /// and no link to the State or State1 navigation properties in this setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ShipStateID
        {
            get
            {
                return _ShipStateID;
            }
            set
            {
                ReportPropertyChanging("ShipStateID");
                _ShipStateID = StructuralObject.SetValidValue(value, "ShipStateID");
                ReportPropertyChanged("ShipStateID");
            }
        }
        private Nullable<global::System.Int32> _ShipStateID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OtherShipCountry
        {
            get
            {
                return _OtherShipCountry;
            }
            set
            {
                ReportPropertyChanging("OtherShipCountry");
                _OtherShipCountry = StructuralObject.SetValidValue(value, true, "OtherShipCountry");
                ReportPropertyChanged("OtherShipCountry");
            }
        }
        private global::System.String _OtherShipCountry;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OtherShipState
        {
            get
            {
                return _OtherShipState;
            }
            set
            {
                ReportPropertyChanging("OtherShipState");
                _OtherShipState = StructuralObject.SetValidValue(value, true, "OtherShipState");
                ReportPropertyChanged("OtherShipState");
            }
        }
        private global::System.String _OtherShipState;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShipZip
        {
            get
            {
                return _ShipZip;
            }
            set
            {
                ReportPropertyChanging("ShipZip");
                _ShipZip = StructuralObject.SetValidValue(value, true, "ShipZip");
                ReportPropertyChanged("ShipZip");
            }
        }
        private global::System.String _ShipZip;
        
        /// <summary>
        /// Free-text note column. It is nullable, so a cleared note can be stored as null.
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
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
        
        /// <summary>
        /// The Alter… fields are a second set of optional name and phone columns, each accepting
        /// null on its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AlterFirstName
        {
            get
            {
                return _AlterFirstName;
            }
            set
            {
                ReportPropertyChanging("AlterFirstName");
                _AlterFirstName = StructuralObject.SetValidValue(value, true, "AlterFirstName");
                ReportPropertyChanged("AlterFirstName");
            }
        }
        private global::System.String _AlterFirstName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AlterLastName
        {
            get
            {
                return _AlterLastName;
            }
            set
            {
                ReportPropertyChanging("AlterLastName");
                _AlterLastName = StructuralObject.SetValidValue(value, true, "AlterLastName");
                ReportPropertyChanged("AlterLastName");
            }
        }
        private global::System.String _AlterLastName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AlterCellNumber
        {
            get
            {
                return _AlterCellNumber;
            }
            set
            {
                ReportPropertyChanging("AlterCellNumber");
                _AlterCellNumber = StructuralObject.SetValidValue(value, true, "AlterCellNumber");
                ReportPropertyChanged("AlterCellNumber");
            }
        }
        private global::System.String _AlterCellNumber;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AlterHomeNumber
        {
            get
            {
                return _AlterHomeNumber;
            }
            set
            {
                ReportPropertyChanging("AlterHomeNumber");
                _AlterHomeNumber = StructuralObject.SetValidValue(value, true, "AlterHomeNumber");
                ReportPropertyChanged("AlterHomeNumber");
            }
        }
        private global::System.String _AlterHomeNumber;
        
        /// <summary>
        /// CreatedBy and UpdatedBy are nullable longs. Null means no value is recorded, and a 0
        /// would be stored as a real value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
            }
        }
        private Nullable<global::System.Int64> _CreatedBy;
        
        /// <summary>
        /// This is a non-nullable DateTime. On an instance made without the factory it reads as
        /// DateTime.MinValue until it is assigned.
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
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
        
        /// <summary>
        /// UpdatedBy, like UpdatedDate, is not refreshed automatically when other properties
        /// change. Callers set them explicitly.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
            }
        }
        private Nullable<global::System.Int64> _UpdatedBy;
        
        /// <summary>
        /// Required like CreatedDate. Neither setter checks that UpdatedDate is not earlier than
        /// CreatedDate.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private global::System.DateTime _UpdatedDate;
        
        /// <summary>
        /// A required flag, so it is always true or false, with no unknown state.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsCompleted
        {
            get
            {
                return _IsCompleted;
            }
            set
            {
                ReportPropertyChanging("IsCompleted");
                _IsCompleted = StructuralObject.SetValidValue(value, "IsCompleted");
                ReportPropertyChanged("IsCompleted");
            }
        }
        private global::System.Boolean _IsCompleted;
        
        /// <summary>
        /// An optional string column, accepted as given, null included.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AuthorizedProfileID
        {
            get
            {
                return _AuthorizedProfileID;
            }
            set
            {
                ReportPropertyChanging("AuthorizedProfileID");
                _AuthorizedProfileID = StructuralObject.SetValidValue(value, true, "AuthorizedProfileID");
                ReportPropertyChanged("AuthorizedProfileID");
            }
        }
        private global::System.String _AuthorizedProfileID;
        
        /// <summary>
        /// RewardTurn is one of the required booleans passed to CreateCustomer. It defaults to
        /// false on a plain new instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean RewardTurn
        {
            get
            {
                return _RewardTurn;
            }
            set
            {
                ReportPropertyChanging("RewardTurn");
                _RewardTurn = StructuralObject.SetValidValue(value, "RewardTurn");
                ReportPropertyChanged("RewardTurn");
            }
        }
        private global::System.Boolean _RewardTurn;
        
        /// <summary>
        /// A required decimal. A customer built with new Customer() starts at 0 here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal RewardsPoint
        {
            get
            {
                return _RewardsPoint;
            }
            set
            {
                ReportPropertyChanging("RewardsPoint");
                // The decimal is stored as given. The setter does not check for negative values,
                // so any range rules must come from callers or the store.
                _RewardsPoint = StructuralObject.SetValidValue(value, "RewardsPoint");
                ReportPropertyChanged("RewardsPoint");
            }
        }
        private global::System.Decimal _RewardsPoint;
        
        /// <summary>
        /// A required flag. Rows are kept with this set rather than being removed by this class,
        /// and queries decide whether to filter on it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
            }
        }
        private global::System.Boolean _IsDeleted;
        
        /// <summary>
        /// A three-state flag: null, true or false. A test such as IsGivenBounceBack == true treats
        /// null the same as false, while .Value throws on null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsGivenBounceBack
        {
            get
            {
                return _IsGivenBounceBack;
            }
            set
            {
                ReportPropertyChanging("IsGivenBounceBack");
                _IsGivenBounceBack = StructuralObject.SetValidValue(value, "IsGivenBounceBack");
                ReportPropertyChanged("IsGivenBounceBack");
            }
        }
        private Nullable<global::System.Boolean> _IsGivenBounceBack;
        
        /// <summary>
        /// An optional free-text column, stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FromWhich
        {
            get
            {
                return _FromWhich;
            }
            set
            {
                ReportPropertyChanging("FromWhich");
                _FromWhich = StructuralObject.SetValidValue(value, true, "FromWhich");
                ReportPropertyChanged("FromWhich");
            }
        }
        private global::System.String _FromWhich;
        
        /// <summary>
        /// An ordinary nullable string column with no transformation in the setter. What is
        /// assigned here is exactly what reaches the store.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, true, "Password");
                ReportPropertyChanged("Password");
            }
        }
        private global::System.String _Password;
        
        /// <summary>
        /// A three-state flag like IsGivenBounceBack. Callers that need a yes-or-no answer must
        /// decide how to treat null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsBlacklisted
        {
            get
            {
                return _IsBlacklisted;
            }
            set
            {
                ReportPropertyChanging("IsBlacklisted");
                _IsBlacklisted = StructuralObject.SetValidValue(value, "IsBlacklisted");
                ReportPropertyChanged("IsBlacklisted");
            }
        }
        private Nullable<global::System.Boolean> _IsBlacklisted;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// The XML and SOAP serializers skip this property, but the data-contract serializer
        /// includes it. Because of IsReference, a State shared by several customers is written
        /// once.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Customer_State", "State")]
        public State State
        {
            get
            {
                // Reads the target through the relationship manager. It returns null when the
                // reference is not loaded or no related State exists, so callers may need
                // StateReference.Load first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_Customer_State", "State").Value;
            }
            // Assigning a State, or null, changes the association tracked by the relationship
            // manager; the value is not stored in any field of this class.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_Customer_State", "State").Value = value;
            }
        }
        /// <summary>
        /// Exposes the reference object itself, which is used for loading and for checking
        /// IsLoaded. It is hidden from property grids by Browsable(false).
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<State> StateReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_Customer_State", "State");
            }
            set
            {
                // A null assignment is ignored and the current reference stays. Only a non-null
                // reference is installed with InitializeRelatedReference, for example when a
                // deserializer hands over the reference object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<State>("LANVOLIOModel.FK_Customer_State", "State", value);
                }
            }
        }
        
        /// <summary>
        /// This is a second association to the same State type under a different relationship name,
        /// so State and State1 can point to different states for the same customer.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Customer_State1", "State")]
        public State State1
        {
            get
            {
                // This works like State but goes through the FK_Customer_State1 relationship.
                // Loading or setting one of the two does not affect the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_Customer_State1", "State").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_Customer_State1", "State").Value = value;
            }
        }
        /// <summary>
        /// This is the reference object for State1, used to load or inspect that second association
        /// on its own.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<State> State1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<State>("LANVOLIOModel.FK_Customer_State1", "State");
            }
            set
            {
                // The same null-guard as StateReference: assigning null leaves the existing State1
                // reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<State>("LANVOLIOModel.FK_Customer_State1", "State", value);
                }
            }
        }
        
        /// <summary>
        /// A one-to-many collection of equipment orders. It is not marked XmlIgnore-free; the XML
        /// and SOAP serializers skip it, while the data-contract serializer includes it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrder_Customer", "EquipmentOrder")]
        public EntityCollection<EquipmentOrder> EquipmentOrders
        {
            get
            {
                // Returns the live collection held by the relationship manager. Adding or removing
                // items changes the association, and the collection is empty until it is loaded or
                // filled.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_Customer", "EquipmentOrder");
            }
            set
            {
                // A null assignment is ignored. Only a non-null collection is installed with
                // InitializeRelatedCollection, which lets the data-contract serializer set the
                // property on deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrder>("LANVOLIOModel.FK_EquipmentOrder_Customer", "EquipmentOrder", value);
                }
            }
        }
        
        /// <summary>
        /// EquipmentOrderDetails has its own relationship directly to Customer, separate from
        /// EquipmentOrders. Detail rows reached here are not taken from the orders collection.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Customer", "EquipmentOrderDetail")]
        public EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                // This collection is tracked apart from EquipmentOrders, so loading one does not
                // fill the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Customer", "EquipmentOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Customer", "EquipmentOrderDetail", value);
                }
            }
        }
        
        /// <summary>
        /// A collection of FCMToken entities linked through FK_FCMToken_Customer. One customer may
        /// hold any number of them, including none.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_FCMToken_Customer", "FCMToken")]
        public EntityCollection<FCMToken> FCMTokens
        {
            get
            {
                // Returns the tracked collection for this relationship. It reads as empty, not
                // null, before anything is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FCMToken>("LANVOLIOModel.FK_FCMToken_Customer", "FCMToken");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FCMToken>("LANVOLIOModel.FK_FCMToken_Customer", "FCMToken", value);
                }
            }
        }
        
        /// <summary>
        /// A collection of Operator entities linked to this customer through FK_Operator_Customer.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Operator_Customer", "Operator")]
        public EntityCollection<Operator> Operators
        {
            get
            {
                // Like the other collections, this comes from the relationship manager.
                // Enumerating it does not load rows from the store on its own unless the context
                // loads them.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Operator>("LANVOLIOModel.FK_Operator_Customer", "Operator");
            }
            set
            {
                // A null assignment is ignored, so the Operators collection cannot be cleared by
                // setting null; items must be removed from it instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Operator>("LANVOLIOModel.FK_Operator_Customer", "Operator", value);
                }
            }
        }

        #endregion
    }
}
