/*
 * Defines three Entity Framework complex types that hold the columns of result rows, each keeping
 * its values in private backing fields behind public properties. Every setter runs the same three
 * steps: report the coming change, pass the value through StructuralObject.SetValidValue, then
 * report the finished change, so any change tracker or PropertyChanging and PropertyChanged
 * listener sees each assignment. The two inventory types share their columns, and the second adds
 * OccupantName; each has a static factory that fills its two required columns. The sale history
 * type has only nullable columns, so it is built with the parameterless constructor and filled one
 * property at a time.
 */
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    /// <summary>
    /// Binds the class to the complex type rptOperatorInventoryByUser in the LANVOLIOModel
    /// conceptual model. The namespace and name must match the model exactly, or Entity Framework
    /// cannot map query results onto this class. IsReference on DataContract makes the data
    /// contract serializer write a shared instance once and refer back to it. Serializable allows
    /// binary serialization of the backing fields.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="rptOperatorInventoryByUser")]
    [DataContract(IsReference=true)]
    [global::System.Serializable()]
    public class rptOperatorInventoryByUser : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new rptOperatorInventoryByUser object.
        /// </summary>
        /// <param name="inventoryID">Initial value of the InventoryID property.</param>
        /// <param name="itemName">Initial value of the ItemName property.</param>
        public static rptOperatorInventoryByUser CreaterptOperatorInventoryByUser(global::System.Int32 inventoryID, global::System.String itemName)
        {
            // Uses the parameterless constructor, so the seven nullable properties start at null.
            // Only the two columns the model marks non-nullable are set here. Example: passing 42
            // and "Tent" returns an object with InventoryID 42, ItemName "Tent" and every other
            // property null.
            rptOperatorInventoryByUser rptOperatorInventoryByUser = new rptOperatorInventoryByUser();
            // Assigns through the property setter rather than the field, so the same validation
            // and notifications run as for any later assignment.
            rptOperatorInventoryByUser.InventoryID = inventoryID;
            // A null itemName fails at this step. The ItemName setter validates with nullability
            // off, so the exception leaves the factory and no object is returned.
            rptOperatorInventoryByUser.ItemName = itemName;
            return rptOperatorInventoryByUser;
        }

        #endregion

        #region Primitive Properties
        /// <summary>
        /// EntityKeyProperty is false because a complex type has no key of its own. IsNullable
        /// false marks the column as required, although for an Int32 the CLR type already rules out
        /// null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 InventoryID
        {
            get
            {
                return _InventoryID;
            }
            // The setter brackets the assignment between ReportPropertyChanging and
            // ReportPropertyChanged and passes the property's own name to both. The name must
            // match the property exactly, because it identifies which member changed to the
            // tracker and to listeners.
            set
            {
                // Runs before the field changes, so listeners can still read the old value. If
                // this call came after the assignment, the old value would already be gone when
                // the change was announced.
                ReportPropertyChanging("InventoryID");
                // An Int32 has no null to reject, so the value is stored as given; zero and
                // negative numbers are accepted.
                _InventoryID = StructuralObject.SetValidValue(value, "InventoryID");
                // Runs only after the new value is stored, so handlers that read InventoryID see
                // the updated number. If SetValidValue throws, this line is never reached and the
                // field keeps its old value.
                ReportPropertyChanged("InventoryID");
            }
        }
        /// <summary>
        /// Backing field. Writing it directly skips both notifications and the validation step.
        /// </summary>
        private global::System.Int32 _InventoryID;
    
        /// <summary>
        /// IsNullable false here agrees with the false passed to SetValidValue in the setter. If
        /// the column's nullability changes, both must change together so the model and the runtime
        /// check stay in step.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                ReportPropertyChanging("ItemName");
                // The false argument makes SetValidValue throw on a null string, so a null can
                // never be assigned through this property. An empty string is still accepted. An
                // instance made with the parameterless constructor holds null here until it is
                // first assigned.
                _ItemName = StructuralObject.SetValidValue(value, false, "ItemName");
                ReportPropertyChanged("ItemName");
            }
        }
        private global::System.String _ItemName;
    
        /// <summary>
        /// IsNullable true matches the true passed in the setter below, so null is a legal value
        /// for EMVID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String EMVID
        {
            get
            {
                return _EMVID;
            }
            set
            {
                ReportPropertyChanging("EMVID");
                // With true, SetValidValue lets null through unchanged, and an empty string is
                // stored as an empty string, not turned into null.
                _EMVID = StructuralObject.SetValidValue(value, true, "EMVID");
                ReportPropertyChanged("EMVID");
            }
        }
        private global::System.String _EMVID;
    
        /// <summary>
        /// CustomerID is a nullable Int64, wider than the Int32 used for InventoryID. A value such
        /// as 3,000,000,000 fits here but would overflow an Int32.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int64> CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                ReportPropertyChanging("CustomerID");
                // Null passes through unchanged. The old and new values are reported around this
                // line even when they are equal, since the setter does not compare them first.
                _CustomerID = StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
            }
        }
        private global::System.Nullable<global::System.Int64> _CustomerID;
    
        /// <summary>
        /// Nullable string column, stored independently of CustomerID. Nothing in this class keeps
        /// the name and the number consistent with each other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                ReportPropertyChanging("CustomerName");
                // Same nullable-string path as EMVID: null and empty strings are both stored as
                // given.
                _CustomerName = StructuralObject.SetValidValue(value, true, "CustomerName");
                ReportPropertyChanged("CustomerName");
            }
        }
        private global::System.String _CustomerName;
    
        /// <summary>
        /// Nullable Int64 like CustomerID, with the same range and the same behaviour on null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int64> OperatorID
        {
            get
            {
                return _OperatorID;
            }
            set
            {
                ReportPropertyChanging("OperatorID");
                // No range check applies, so zero, negative and null values are all stored as
                // passed.
                _OperatorID = StructuralObject.SetValidValue(value, "OperatorID");
                ReportPropertyChanged("OperatorID");
            }
        }
        private global::System.Nullable<global::System.Int64> _OperatorID;
    
        /// <summary>
        /// Nullable string column, set independently of OperatorID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                ReportPropertyChanging("OperatorName");
                // The property name passed here must stay identical to the name in both report
                // calls, because SetValidValue uses it to name the property in its failure
                // message.
                _OperatorName = StructuralObject.SetValidValue(value, true, "OperatorName");
                ReportPropertyChanged("OperatorName");
            }
        }
        private global::System.String _OperatorName;
    
        /// <summary>
        /// Nullable DateTime. No check in this class relates ArrivalDate to DepartureDate, so a
        /// departure earlier than the arrival is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                ReportPropertyChanging("ArrivalDate");
                // A DateTime cannot be invalid in the way a null required string can, so only the
                // notifications add behaviour around this assignment.
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ArrivalDate;
    
        /// <summary>
        /// Nullable DateTime, set independently of ArrivalDate. Either date can be null while the
        /// other holds a value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                ReportPropertyChanging("DepartureDate");
                // Mirrors the ArrivalDate setter. Both report calls and the SetValidValue call use
                // the string "DepartureDate".
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DepartureDate;

        #endregion

    }
    
    /// <summary>
    /// Binds this class to the model complex type rptOperatorInventoryReportByUser_Result. It
    /// carries the same attributes as the first type, so serialization and mapping behave the same
    /// way.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="rptOperatorInventoryReportByUser_Result")]
    [DataContract(IsReference=true)]
    [global::System.Serializable()]
    public class rptOperatorInventoryReportByUser_Result : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new rptOperatorInventoryReportByUser_Result object.
        /// </summary>
        /// <param name="inventoryID">Initial value of the InventoryID property.</param>
        /// <param name="itemName">Initial value of the ItemName property.</param>
        public static rptOperatorInventoryReportByUser_Result CreaterptOperatorInventoryReportByUser_Result(global::System.Int32 inventoryID, global::System.String itemName)
        {
            // Same shape as the other factory: only InventoryID and ItemName are set, and the
            // eight nullable properties, including OccupantName, start at null.
            rptOperatorInventoryReportByUser_Result rptOperatorInventoryReportByUser_Result = new rptOperatorInventoryReportByUser_Result();
            // Goes through the setter, so the InventoryID value is reported and validated exactly
            // as a later assignment would be.
            rptOperatorInventoryReportByUser_Result.InventoryID = inventoryID;
            // A null itemName throws inside the ItemName setter, and the factory then returns
            // nothing.
            rptOperatorInventoryReportByUser_Result.ItemName = itemName;
            return rptOperatorInventoryReportByUser_Result;
        }

        #endregion

        #region Primitive Properties
        /// <summary>
        /// Required Int32 column. Its attribute and setter match InventoryID in
        /// rptOperatorInventoryByUser, but the two classes share no code, so a change to one must
        /// be repeated in the other by hand.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 InventoryID
        {
            get
            {
                return _InventoryID;
            }
            set
            {
                // Reports the change before the field is overwritten, so the old value is still
                // readable at this point.
                ReportPropertyChanging("InventoryID");
                // Stores the value as given; every Int32, including zero, is accepted.
                _InventoryID = StructuralObject.SetValidValue(value, "InventoryID");
                // Runs after the store, so a PropertyChanged handler reads the new InventoryID.
                ReportPropertyChanged("InventoryID");
            }
        }
        private global::System.Int32 _InventoryID;
    
        /// <summary>
        /// Required string column; IsNullable false here pairs with the false passed to
        /// SetValidValue below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                ReportPropertyChanging("ItemName");
                // Throws on null because nullability is off, and the field then keeps its previous
                // value. An empty string is accepted.
                _ItemName = StructuralObject.SetValidValue(value, false, "ItemName");
                ReportPropertyChanged("ItemName");
            }
        }
        private global::System.String _ItemName;
    
        /// <summary>
        /// Nullable string, as in the first inventory type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String EMVID
        {
            get
            {
                return _EMVID;
            }
            set
            {
                ReportPropertyChanging("EMVID");
                // True lets null through unchanged.
                _EMVID = StructuralObject.SetValidValue(value, true, "EMVID");
                ReportPropertyChanged("EMVID");
            }
        }
        private global::System.String _EMVID;
    
        /// <summary>
        /// Nullable Int64 with the same range as CustomerID in the first inventory type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int64> CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                ReportPropertyChanging("CustomerID");
                _CustomerID = StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
            }
        }
        private global::System.Nullable<global::System.Int64> _CustomerID;
    
        /// <summary>
        /// Nullable string with no link to CustomerID enforced here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                ReportPropertyChanging("CustomerName");
                _CustomerName = StructuralObject.SetValidValue(value, true, "CustomerName");
                ReportPropertyChanged("CustomerName");
            }
        }
        private global::System.String _CustomerName;
    
        /// <summary>
        /// Nullable Int64; null is stored as is.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int64> OperatorID
        {
            get
            {
                return _OperatorID;
            }
            set
            {
                ReportPropertyChanging("OperatorID");
                _OperatorID = StructuralObject.SetValidValue(value, "OperatorID");
                ReportPropertyChanged("OperatorID");
            }
        }
        private global::System.Nullable<global::System.Int64> _OperatorID;
    
        /// <summary>
        /// Nullable string set independently of OperatorID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                ReportPropertyChanging("OperatorName");
                _OperatorName = StructuralObject.SetValidValue(value, true, "OperatorName");
                ReportPropertyChanged("OperatorName");
            }
        }
        private global::System.String _OperatorName;
    
        /// <summary>
        /// The one column this type has beyond rptOperatorInventoryByUser. It is nullable like the
        /// other name columns and is not set by the factory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String OccupantName
        {
            get
            {
                return _OccupantName;
            }
            set
            {
                ReportPropertyChanging("OccupantName");
                // True lets a null OccupantName through, so rows without this value still load.
                _OccupantName = StructuralObject.SetValidValue(value, true, "OccupantName");
                ReportPropertyChanged("OccupantName");
            }
        }
        private global::System.String _OccupantName;
    
        /// <summary>
        /// Nullable DateTime with no ordering check against DepartureDate.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ArrivalDate;
    
        /// <summary>
        /// Nullable DateTime; either date may be null on its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                ReportPropertyChanging("DepartureDate");
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DepartureDate;

        #endregion

    }
    
    /// <summary>
    /// Binds this class to the model complex type rptSaleHistoryReport_Result. Every property below
    /// is nullable, so a new instance starts with all values null and no field is required before
    /// use.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="rptSaleHistoryReport_Result")]
    [DataContract(IsReference=true)]
    [global::System.Serializable()]
    public class rptSaleHistoryReport_Result : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Primitive Properties
        /// <summary>
        /// Nullable string; IsNullable true here matches the true passed to SetValidValue in its
        /// setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String SlipNumber
        {
            get
            {
                return _SlipNumber;
            }
            set
            {
                ReportPropertyChanging("SlipNumber");
                // Null and empty strings are both accepted and stored unchanged.
                _SlipNumber = StructuralObject.SetValidValue(value, true, "SlipNumber");
                ReportPropertyChanged("SlipNumber");
            }
        }
        private global::System.String _SlipNumber;
    
        /// <summary>
        /// Nullable string column held as text, so no conversion or check of its content happens in
        /// this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String RateSelected
        {
            get
            {
                return _RateSelected;
            }
            set
            {
                ReportPropertyChanging("RateSelected");
                _RateSelected = StructuralObject.SetValidValue(value, true, "RateSelected");
                ReportPropertyChanged("RateSelected");
            }
        }
        private global::System.String _RateSelected;
    
        /// <summary>
        /// The payor, operator and occupant names are each split into first, middle and last parts,
        /// and each part is a separate nullable string with its own notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PayorFirstName
        {
            get
            {
                return _PayorFirstName;
            }
            set
            {
                ReportPropertyChanging("PayorFirstName");
                // Setting all three payor name parts raises three pairs of change reports, one
                // pair per property.
                _PayorFirstName = StructuralObject.SetValidValue(value, true, "PayorFirstName");
                ReportPropertyChanged("PayorFirstName");
            }
        }
        private global::System.String _PayorFirstName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PayorMiddleName
        {
            get
            {
                return _PayorMiddleName;
            }
            set
            {
                ReportPropertyChanging("PayorMiddleName");
                _PayorMiddleName = StructuralObject.SetValidValue(value, true, "PayorMiddleName");
                ReportPropertyChanged("PayorMiddleName");
            }
        }
        private global::System.String _PayorMiddleName;
    
        /// <summary>
        /// Last of the three payor name parts. This class does not combine them, so any full name
        /// is built by the code that reads them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PayorLastName
        {
            get
            {
                return _PayorLastName;
            }
            set
            {
                ReportPropertyChanging("PayorLastName");
                _PayorLastName = StructuralObject.SetValidValue(value, true, "PayorLastName");
                ReportPropertyChanged("PayorLastName");
            }
        }
        private global::System.String _PayorLastName;
    
        /// <summary>
        /// First of the three operator name parts, each validated and reported on its own like the
        /// payor parts.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String OperatorFirstName
        {
            get
            {
                return _OperatorFirstName;
            }
            set
            {
                ReportPropertyChanging("OperatorFirstName");
                _OperatorFirstName = StructuralObject.SetValidValue(value, true, "OperatorFirstName");
                ReportPropertyChanged("OperatorFirstName");
            }
        }
        private global::System.String _OperatorFirstName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String OperatorMiddleName
        {
            get
            {
                return _OperatorMiddleName;
            }
            set
            {
                ReportPropertyChanging("OperatorMiddleName");
                _OperatorMiddleName = StructuralObject.SetValidValue(value, true, "OperatorMiddleName");
                ReportPropertyChanged("OperatorMiddleName");
            }
        }
        private global::System.String _OperatorMiddleName;
    
        /// <summary>
        /// Nullable string; a null last name is stored even when the first name is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String OperatorLastName
        {
            get
            {
                return _OperatorLastName;
            }
            set
            {
                ReportPropertyChanging("OperatorLastName");
                _OperatorLastName = StructuralObject.SetValidValue(value, true, "OperatorLastName");
                ReportPropertyChanged("OperatorLastName");
            }
        }
        private global::System.String _OperatorLastName;
    
        /// <summary>
        /// First of the three occupant name parts, stored separately from both the payor and the
        /// operator name parts.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String OccupantFirstName
        {
            get
            {
                return _OccupantFirstName;
            }
            set
            {
                ReportPropertyChanging("OccupantFirstName");
                _OccupantFirstName = StructuralObject.SetValidValue(value, true, "OccupantFirstName");
                ReportPropertyChanged("OccupantFirstName");
            }
        }
        private global::System.String _OccupantFirstName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String OccupantMiddleName
        {
            get
            {
                return _OccupantMiddleName;
            }
            set
            {
                ReportPropertyChanging("OccupantMiddleName");
                _OccupantMiddleName = StructuralObject.SetValidValue(value, true, "OccupantMiddleName");
                ReportPropertyChanged("OccupantMiddleName");
            }
        }
        private global::System.String _OccupantMiddleName;
    
        /// <summary>
        /// Nullable string, completing the occupant name parts.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String OccupantLastName
        {
            get
            {
                return _OccupantLastName;
            }
            set
            {
                ReportPropertyChanging("OccupantLastName");
                _OccupantLastName = StructuralObject.SetValidValue(value, true, "OccupantLastName");
                ReportPropertyChanged("OccupantLastName");
            }
        }
        private global::System.String _OccupantLastName;
    
        /// <summary>
        /// Nullable string column with no related id column in this type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        /// Nullable string kept under the name Compor. The same spelling must be used in both
        /// report calls and in SetValidValue so the change is reported under the right name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Compor
        {
            get
            {
                return _Compor;
            }
            set
            {
                ReportPropertyChanging("Compor");
                _Compor = StructuralObject.SetValidValue(value, true, "Compor");
                ReportPropertyChanged("Compor");
            }
        }
        private global::System.String _Compor;
    
        /// <summary>
        /// Nullable DateTime. No ordering check ties it to DepartureDate or CreatedDate.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ArrivalDate;
    
        /// <summary>
        /// Nullable DateTime set independently of ArrivalDate.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                ReportPropertyChanging("DepartureDate");
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DepartureDate;
    
        /// <summary>
        /// Nullable Decimal, which stores amounts exactly in base ten: 0.10 plus 0.20 gives exactly
        /// 0.30, with no binary rounding. Null is kept as null and is not turned into zero.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ItemPrice
        {
            get
            {
                return _ItemPrice;
            }
            set
            {
                ReportPropertyChanging("ItemPrice");
                // No sign or range check applies, so negative amounts are stored as given.
                _ItemPrice = StructuralObject.SetValidValue(value, "ItemPrice");
                ReportPropertyChanged("ItemPrice");
            }
        }
        private global::System.Nullable<global::System.Decimal> _ItemPrice;
    
        /// <summary>
        /// Nullable string column held as text, not as a number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PONumber
        {
            get
            {
                return _PONumber;
            }
            set
            {
                ReportPropertyChanging("PONumber");
                _PONumber = StructuralObject.SetValidValue(value, true, "PONumber");
                ReportPropertyChanged("PONumber");
            }
        }
        private global::System.String _PONumber;
    
        /// <summary>
        /// Nullable string column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String AccountName
        {
            get
            {
                return _AccountName;
            }
            set
            {
                ReportPropertyChanging("AccountName");
                _AccountName = StructuralObject.SetValidValue(value, true, "AccountName");
                ReportPropertyChanged("AccountName");
            }
        }
        private global::System.String _AccountName;
    
        /// <summary>
        /// Nullable string; it is not linked to CreatedDate by any code in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, true, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Associate
        {
            get
            {
                return _Associate;
            }
            set
            {
                ReportPropertyChanging("Associate");
                _Associate = StructuralObject.SetValidValue(value, true, "Associate");
                ReportPropertyChanged("Associate");
            }
        }
        private global::System.String _Associate;
    
        /// <summary>
        /// Nullable string. Its value is not checked against any fixed set of values here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CurrentStatus
        {
            get
            {
                return _CurrentStatus;
            }
            set
            {
                ReportPropertyChanging("CurrentStatus");
                _CurrentStatus = StructuralObject.SetValidValue(value, true, "CurrentStatus");
                ReportPropertyChanged("CurrentStatus");
            }
        }
        private global::System.String _CurrentStatus;
    
        /// <summary>
        /// Nullable DateTime, stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> CreatedDate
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
        private global::System.Nullable<global::System.DateTime> _CreatedDate;
    
        /// <summary>
        /// Nullable Int64, set independently of FormatedOrderID and OrderItemID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int64> OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
            }
        }
        private global::System.Nullable<global::System.Int64> _OrderID;
    
        /// <summary>
        /// Nullable Int64; nothing here checks that it belongs to OrderID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int64> OrderItemID
        {
            get
            {
                return _OrderItemID;
            }
            set
            {
                ReportPropertyChanging("OrderItemID");
                _OrderItemID = StructuralObject.SetValidValue(value, "OrderItemID");
                ReportPropertyChanged("OrderItemID");
            }
        }
        private global::System.Nullable<global::System.Int64> _OrderItemID;
    
        /// <summary>
        /// Nullable Int32, narrower than the two order ids beside it, so values above 2,147,483,647
        /// cannot be stored here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> OrderSet
        {
            get
            {
                return _OrderSet;
            }
            set
            {
                ReportPropertyChanging("OrderSet");
                _OrderSet = StructuralObject.SetValidValue(value, "OrderSet");
                ReportPropertyChanged("OrderSet");
            }
        }
        private global::System.Nullable<global::System.Int32> _OrderSet;
    
        /// <summary>
        /// Nullable string column named FormatedOrderID, kept apart from OrderID. Nothing in this
        /// class derives one from the other, so the two can disagree if they are set separately.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String FormatedOrderID
        {
            get
            {
                return _FormatedOrderID;
            }
            set
            {
                ReportPropertyChanging("FormatedOrderID");
                _FormatedOrderID = StructuralObject.SetValidValue(value, true, "FormatedOrderID");
                ReportPropertyChanged("FormatedOrderID");
            }
        }
        private global::System.String _FormatedOrderID;
    
        /// <summary>
        /// Nullable Decimal kept apart from ItemPrice. The class computes no total, so any sum of
        /// price and fee is worked out by the code that reads them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> DeliveryFee
        {
            get
            {
                return _DeliveryFee;
            }
            set
            {
                ReportPropertyChanging("DeliveryFee");
                // Like ItemPrice, null stays null and any decimal, including a negative one, is
                // stored unchanged between the two change reports.
                _DeliveryFee = StructuralObject.SetValidValue(value, "DeliveryFee");
                ReportPropertyChanged("DeliveryFee");
            }
        }
        private global::System.Nullable<global::System.Decimal> _DeliveryFee;

        #endregion

    }
}
