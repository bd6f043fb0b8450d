/*
 * Holds one inventory note as an Entity Framework complex object: a 64-bit ID, optional note text,
 * a creation timestamp and an optional creator name. There is no factory method and there are no
 * partial Changing or Changed hooks. Each setter only raises the changing notification, validates
 * through StructuralObject.SetValidValue and raises the changed notification, so there is no hook
 * for intercepting or refusing a value.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// One note of an inventory item, for the maintenance and note record report (rptInventoryNoteRecord).
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="InventoryNoteRecord")]
    public partial class InventoryNoteRecord : ComplexObject
    {
        /// <summary>
        /// The ID is a non-nullable long. A new instance holds 0 until it is assigned.
        /// </summary>
        private long _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // With no Changing hook, nothing can refuse an assignment. The notification is
                // raised before the field changes so listeners can still read the previous value.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// NoteText is nullable, and true is passed to SetValidValue so null is accepted. No length
        /// limit is applied here.
        /// </summary>
        private string _NoteText;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string NoteText
        {
            get
            {
                return _NoteText;
            }
            set
            {
                ReportPropertyChanging("NoteText");
                _NoteText = StructuralObject.SetValidValue(value, true, "NoteText");
                ReportPropertyChanged("NoteText");
            }
        }
        /// <summary>
        /// CreatedDate is a non-nullable DateTime. An instance whose date is never assigned holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        private global::System.DateTime _CreatedDate;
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
                // SetValidValue stores the DateTime as given. No Kind conversion, range check or
                // time-zone adjustment is made.
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }
        /// <summary>
        /// CreatedByName is held as plain text and can be null. Nothing links it to a user record.
        /// </summary>
        private string _CreatedByName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CreatedByName
        {
            get
            {
                return _CreatedByName;
            }
            set
            {
                ReportPropertyChanging("CreatedByName");
                _CreatedByName = StructuralObject.SetValidValue(value, true, "CreatedByName");
                ReportPropertyChanged("CreatedByName");
            }
        }
    }
}
