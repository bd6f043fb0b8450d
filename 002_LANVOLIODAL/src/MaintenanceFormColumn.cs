/*
 * Holds one row of a maintenance form's columns as an Entity Framework ObjectContext entity. Each
 * setter writes its field between ReportPropertyChanging and ReportPropertyChanged, so the
 * EntityObject base records the edit for the next save. The key setter, MaintenanceFormColumnId,
 * reports only when the value actually changes. Every other setter reports on each assignment,
 * even when the value is the same. The creation pair CreatedBy/CreatedOn is required, while
 * UpdatedBy/UpdatedOn may be null.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// A column of a maintenance log or template; Type 1 is text, 2 is a checkbox.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="MaintenanceFormColumn")]
    public partial class MaintenanceFormColumn : EntityObject
    {
        /// <summary>
        /// Backing field of the entity key; EntityKeyProperty=true on the property marks it as the
        /// identity EF uses to match this object to its row.
        /// </summary>
        private long _MaintenanceFormColumnId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long MaintenanceFormColumnId
        {
            get
            {
                return _MaintenanceFormColumnId;
            }
            set
            {
                // Only the key setter compares first, so assigning the same id raises no change
                // notifications; the other setters have no such check and report even an unchanged
                // value.
                if (_MaintenanceFormColumnId != value)
                {
                    // Changing must be reported before the field is written and Changed after it,
                    // so the tracker can capture the original value before it is overwritten.
                    ReportPropertyChanging("MaintenanceFormColumnId");
                    _MaintenanceFormColumnId = StructuralObject.SetValidValue(value, "MaintenanceFormColumnId");
                    ReportPropertyChanged("MaintenanceFormColumnId");
                }
            }
        }
        private int _MaintenanceFormId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int MaintenanceFormId
        {
            get
            {
                return _MaintenanceFormId;
            }
            set
            {
                ReportPropertyChanging("MaintenanceFormId");
                _MaintenanceFormId = StructuralObject.SetValidValue(value, "MaintenanceFormId");
                ReportPropertyChanged("MaintenanceFormId");
            }
        }
        private string _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The true argument lets Name be null, in line with IsNullable=true on its
                // attribute; with false, SetValidValue would reject a null.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Stored as a plain int with no range check here, so any value passes the setter
        /// unchanged, not only those named in the class summary.
        /// </summary>
        private int _Type;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, "Type");
                ReportPropertyChanged("Type");
            }
        }
        private int _Sequence;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Sequence
        {
            get
            {
                return _Sequence;
            }
            set
            {
                ReportPropertyChanging("Sequence");
                _Sequence = StructuralObject.SetValidValue(value, "Sequence");
                ReportPropertyChanged("Sequence");
            }
        }
        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable, so a new column that is never assigned them
        /// keeps 0 and DateTime.MinValue.
        /// </summary>
        private long _CreatedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long CreatedBy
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
        private global::System.DateTime _CreatedOn;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = StructuralObject.SetValidValue(value, "CreatedOn");
                ReportPropertyChanged("CreatedOn");
            }
        }
        /// <summary>
        /// UpdatedBy and UpdatedOn are declared nullable, unlike the creation pair, so a row may
        /// carry no update user or time at all.
        /// </summary>
        private Nullable<long> _UpdatedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UpdatedBy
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
        private Nullable<global::System.DateTime> _UpdatedOn;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedOn
        {
            get
            {
                return _UpdatedOn;
            }
            set
            {
                ReportPropertyChanging("UpdatedOn");
                _UpdatedOn = StructuralObject.SetValidValue(value, "UpdatedOn");
                ReportPropertyChanged("UpdatedOn");
            }
        }
    }
}
