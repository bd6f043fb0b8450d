/*
 * Defines the Entity Framework object-layer class for an operator record: scalar properties backed
 * by private fields, plus navigation properties that go through the entity's RelationshipManager.
 * Every scalar setter runs the same three steps in order: ReportPropertyChanging, then
 * StructuralObject.SetValidValue, then ReportPropertyChanged. A context tracking the instance
 * therefore sees each assignment and can keep original values for the update it builds.
 * CreateOperator builds a detached instance with every non-nullable property filled. The
 * collections and the Customer reference are not fields of this class; they read and write the
 * related ends the context has loaded or attached.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Entity for the "Operator" type of LANVOLIOModel. The attribute names must match the conceptual
    /// model, because Entity Framework maps properties and associations by these strings and not by
    /// the C# member names. DataContract with IsReference=true keeps shared and circular references
    /// intact when this is serialised with its Customer and related collections.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="Operator")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Operator : EntityObject
    {
        /// <summary>
        /// Fills exactly the properties the model marks IsNullable=false, through the public
        /// setters, so validation runs on each; CustomerID, MiddleName, DOB and the other nullable
        /// members stay null. The instance is not attached to a context, so the change reports made
        /// here reach no tracker, and it has to be added to a context before it can be saved. A
        /// null firstName or lastName makes SetValidValue throw a ConstraintException at that
        /// assignment, so CreateOperator(1, null, ...) fails before any object is returned.
        /// </summary>
        public static Operator CreateOperator(long id, string firstName, string lastName, int heightFeet, int heightInch, bool isSignOnFile, bool isDefault, System.DateTime createdDate, System.DateTime updatedDate, bool isDeleted)
        {
            // The @ prefix lets the C# keyword operator be used as the local variable's name.
            Operator @operator = new Operator();
            @operator.ID = id;
            @operator.FirstName = firstName;
            @operator.LastName = lastName;
            @operator.HeightFeet = heightFeet;
            @operator.HeightInch = heightInch;
            @operator.IsSignOnFile = isSignOnFile;
            @operator.IsDefault = isDefault;
            @operator.CreatedDate = createdDate;
            @operator.UpdatedDate = updatedDate;
            @operator.IsDeleted = isDeleted;
            return @operator;
        }

        /// <summary>
        /// Backing field for the entity key; ID is the value the ObjectStateManager builds the
        /// EntityKey from to identify this tracked instance.
        /// </summary>
        private long _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter skips equal values. Entity Framework refuses a change to the
                // key of a tracked entity, so this guard lets code such as a factory or
                // deserializer write the same ID again without sending change notifications that
                // would be rejected.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    // For a non-nullable value type such as long, SetValidValue hands back the
                    // value unchanged; the call keeps this setter in the same shape as the others.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Customer key as a plain nullable scalar, where null means no customer is recorded;
        /// nothing in this class copies values between CustomerID and the Customer navigation
        /// property.
        /// </summary>
        private Nullable<long> _CustomerID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // Unlike the key setter, non-key setters report a change on every assignment, even
                // when the new value equals the old one.
                ReportPropertyChanging("CustomerID");
                _CustomerID = StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
            }
        }

        private string _FirstName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                ReportPropertyChanging("FirstName");
                // The false argument makes SetValidValue throw a ConstraintException on null,
                // matching IsNullable=false on the attribute; only null is rejected, with no
                // length or content check here.
                _FirstName = StructuralObject.SetValidValue(value, false, "FirstName");
                ReportPropertyChanged("FirstName");
            }
        }

        private string _LastName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                ReportPropertyChanging("LastName");
                // Same null rule as FirstName. Because the throw comes after
                // ReportPropertyChanging and before the field is written, a rejected null leaves
                // the previous LastName in place and ReportPropertyChanged is never reached.
                _LastName = StructuralObject.SetValidValue(value, false, "LastName");
                ReportPropertyChanged("LastName");
            }
        }

        /// <summary>
        /// First and last name, as the operator dropdowns show it. Not mapped to a column.
        /// </summary>
        public string FullName
        {
            // Concatenation turns a null part into an empty string: "Ann" and "Lee" give "Ann
            // Lee", while a null FirstName gives " Lee". With no DataMember attribute it is not
            // written by DataContract serialization, so a receiver using this class computes it
            // again from the two names. It also cannot appear in a LINQ to Entities query, because
            // there is no mapped column to translate it to.
            get { return FirstName + " " + LastName; }
        }

        private string _MiddleName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                ReportPropertyChanging("MiddleName");
                // True allows null, matching IsNullable=true; LicenceNo, CellNumber, HomeNumber,
                // DeviceStyle, Note and EmailId pass true in the same way.
                _MiddleName = StructuralObject.SetValidValue(value, true, "MiddleName");
                ReportPropertyChanged("MiddleName");
            }
        }

        /// <summary>
        /// Stored exactly as given, with no range check or time-zone conversion in this class.
        /// </summary>
        private Nullable<System.DateTime> _DOB;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> DOB
        {
            get
            {
                return _DOB;
            }
            set
            {
                ReportPropertyChanging("DOB");
                _DOB = StructuralObject.SetValidValue(value, "DOB");
                ReportPropertyChanged("DOB");
            }
        }

        private string _LicenceNo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string LicenceNo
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

        /// <summary>
        /// No order is enforced between ExpiryDate and DOB or any other date; any pair of values is
        /// accepted.
        /// </summary>
        private Nullable<System.DateTime> _ExpiryDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> ExpiryDate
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

        private string _CellNumber;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CellNumber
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

        private string _HomeNumber;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HomeNumber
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

        /// <summary>
        /// Height is split over two required ints. The setters accept any int, so a HeightInch of
        /// 13 is stored as 13 and is not carried over into HeightFeet.
        /// </summary>
        private int _HeightFeet;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int HeightFeet
        {
            get
            {
                return _HeightFeet;
            }
            set
            {
                ReportPropertyChanging("HeightFeet");
                _HeightFeet = StructuralObject.SetValidValue(value, "HeightFeet");
                ReportPropertyChanged("HeightFeet");
            }
        }

        private int _HeightInch;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int HeightInch
        {
            get
            {
                return _HeightInch;
            }
            set
            {
                ReportPropertyChanging("HeightInch");
                _HeightInch = StructuralObject.SetValidValue(value, "HeightInch");
                ReportPropertyChanged("HeightInch");
            }
        }

        /// <summary>
        /// Optional, unlike the height pair; null means no weight is recorded, and no unit or range
        /// is checked here.
        /// </summary>
        private Nullable<int> _Weight;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Weight
        {
            get
            {
                return _Weight;
            }
            set
            {
                ReportPropertyChanging("Weight");
                _Weight = StructuralObject.SetValidValue(value, "Weight");
                ReportPropertyChanged("Weight");
            }
        }

        /// <summary>
        /// DeviceTypeID and AccessoryTypeID are bare nullable ints with no matching navigation
        /// property in this class, so the entity itself gives no way to reach the rows they point
        /// to.
        /// </summary>
        private Nullable<int> _DeviceTypeID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
            }
        }

        private string _DeviceStyle;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DeviceStyle
        {
            get
            {
                return _DeviceStyle;
            }
            set
            {
                ReportPropertyChanging("DeviceStyle");
                _DeviceStyle = StructuralObject.SetValidValue(value, true, "DeviceStyle");
                ReportPropertyChanged("DeviceStyle");
            }
        }

        private Nullable<int> _AccessoryTypeID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> AccessoryTypeID
        {
            get
            {
                return _AccessoryTypeID;
            }
            set
            {
                ReportPropertyChanging("AccessoryTypeID");
                _AccessoryTypeID = StructuralObject.SetValidValue(value, "AccessoryTypeID");
                ReportPropertyChanged("AccessoryTypeID");
            }
        }

        /// <summary>
        /// A required flag, while SignedDate is optional. The setters do not keep the two
        /// consistent, so a true flag with a null SignedDate can be stored.
        /// </summary>
        private bool _IsSignOnFile;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsSignOnFile
        {
            get
            {
                return _IsSignOnFile;
            }
            set
            {
                ReportPropertyChanging("IsSignOnFile");
                _IsSignOnFile = StructuralObject.SetValidValue(value, "IsSignOnFile");
                ReportPropertyChanged("IsSignOnFile");
            }
        }

        private Nullable<System.DateTime> _SignedDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> SignedDate
        {
            get
            {
                return _SignedDate;
            }
            set
            {
                ReportPropertyChanging("SignedDate");
                _SignedDate = StructuralObject.SetValidValue(value, "SignedDate");
                ReportPropertyChanged("SignedDate");
            }
        }

        private string _Note;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Note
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

        /// <summary>
        /// A required flag set per row; nothing in this class stops several operators from having
        /// IsDefault true at the same time.
        /// </summary>
        private bool _IsDefault;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                ReportPropertyChanging("IsDefault");
                _IsDefault = StructuralObject.SetValidValue(value, "IsDefault");
                ReportPropertyChanged("IsDefault");
            }
        }

        /// <summary>
        /// Required timestamps that get no value in this class. An unassigned DateTime is
        /// DateTime.MinValue, which is why CreateOperator takes both CreatedDate and UpdatedDate as
        /// arguments.
        /// </summary>
        private global::System.DateTime _CreatedDate;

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
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }

        private global::System.DateTime _UpdatedDate;

        /// <summary>
        /// No Metadata Documentation available.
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

        /// <summary>
        /// An ordinary stored flag: setting it changes only this column and neither deletes the row
        /// nor removes the entity from the context.
        /// </summary>
        private bool _IsDeleted;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsDeleted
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

        /// <summary>
        /// Stored as given; the address format is not checked.
        /// </summary>
        private string _EmailId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string EmailId
        {
            get
            {
                return _EmailId;
            }
            set
            {
                ReportPropertyChanging("EmailId");
                _EmailId = StructuralObject.SetValidValue(value, true, "EmailId");
                ReportPropertyChanged("EmailId");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Operator", "EquipmentOrderDetail")]
        public EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                // The first argument is the namespace-qualified association name and the second is
                // the target role. Both must match the model's association text exactly, or the
                // RelationshipManager throws when the property is read. The collection holds only
                // the details already loaded, unless Load is called on it or lazy loading fills
                // it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Operator", "EquipmentOrderDetail");
            }
            set
            {
                // A null assignment is ignored, so setting this property to null does not clear
                // the collection. A non-null value goes to InitializeRelatedCollection, which lets
                // DataContract deserialization hand back a restored collection. A DataMember
                // property needs a setter for that to work.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Operator", "EquipmentOrderDetail", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Occupant_Occupant", "Occupant")]
        public EntityCollection<Occupant> Occupants
        {
            get
            {
                // Same pattern as EquipmentOrderDetails. The association name FK_Occupant_Occupant
                // and the role Occupant are used exactly as written in the model and must stay
                // identical to it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Occupant>("LANVOLIOModel.FK_Occupant_Occupant", "Occupant");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Occupant>("LANVOLIOModel.FK_Occupant_Occupant", "Occupant", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Operator_Customer", "Customer")]
        public Customer Customer
        {
            get
            {
                // Returns the Value of the EntityReference. It is null both when no customer is
                // related and when the reference has not been loaded, so without lazy loading
                // check CustomerReference.IsLoaded or call Load first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_Operator_Customer", "Customer").Value;
            }
            // Assigning Value relates this operator to the given customer through the
            // RelationshipManager; assigning null removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_Operator_Customer", "Customer").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Customer> CustomerReference
        {
            get
            {
                // Exposes the underlying EntityReference, so callers can call Load, check IsLoaded
                // or read the EntityKey without loading the customer. Browsable(false) keeps it
                // out of designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("LANVOLIOModel.FK_Operator_Customer", "Customer");
            }
            set
            {
                // As with the collections, null is ignored and a non-null reference goes to
                // InitializeRelatedReference, so deserialization can reattach it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("LANVOLIOModel.FK_Operator_Customer", "Customer", value);
                }
            }
        }
    }
}
