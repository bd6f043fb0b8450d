/*
 * Holds one EquipmentReturnTime entity from the LANVOLIOModel model: a long key, a required Time
 * string, device type and location IDs, creation audit fields and optional modification fields.
 * CreateEquipmentReturnTime sets every non-nullable column and leaves ModifyBy and ModifyDate
 * null. Setters pass values through StructuralObject.SetValidValue and bracket each write with
 * change reports for the EntityObject tracker. Time is kept as a string, so no parsing or range
 * check happens in this class.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="EquipmentReturnTime")]
    public class EquipmentReturnTime : EntityObject
    {
        /// <summary>
        /// Sets the six non-nullable columns in order through their setters; a null time makes the
        /// Time setter throw, so no object is returned in that case.
        /// </summary>
        public static EquipmentReturnTime CreateEquipmentReturnTime(long id, string time, global::System.Int64 deviceTypeId, global::System.Int64 locationId, global::System.Int64 createdBy, global::System.DateTime createdDate)
        {
            EquipmentReturnTime equipmentReturnTime = new EquipmentReturnTime();
            equipmentReturnTime.ID = id;
            equipmentReturnTime.Time = time;
            equipmentReturnTime.DeviceTypeId = deviceTypeId;
            equipmentReturnTime.LocationId = locationId;
            equipmentReturnTime.CreatedBy = createdBy;
            equipmentReturnTime.CreatedDate = createdDate;
            return equipmentReturnTime;
        }

        #region Primitive Properties
    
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
                // Equal keys produce no change reports; only a different value goes through the
                // tracker's key-change handling.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; 0 until a value is assigned or read from the store.
        /// </summary>
        private long _ID;
        private global::System.String _Time;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Time
        {
            get
            {
                return _Time;
            }
            set
            {
                ReportPropertyChanging("Time");
                // The false argument marks the column non-nullable: SetValidValue throws a
                // ConstraintException for null, after ReportPropertyChanging has already been
                // raised on the line above.
                _Time = StructuralObject.SetValidValue(value, false, "Time");
                ReportPropertyChanged("Time");
            }
        }
        private global::System.Int64 _DeviceTypeId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long DeviceTypeId
        {
            get
            {
                return _DeviceTypeId;
            }
            set
            {
                ReportPropertyChanging("DeviceTypeId");
                // For value types SetValidValue returns the argument unchanged, so this setter
                // accepts any long, including 0 or negative values.
                _DeviceTypeId = StructuralObject.SetValidValue(value, "DeviceTypeId");
                ReportPropertyChanged("DeviceTypeId");
            }
        }
        private global::System.Int64 _LocationId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long LocationId
        {
            get
            {
                return _LocationId;
            }
            set
            {
                ReportPropertyChanging("LocationId");
                _LocationId = StructuralObject.SetValidValue(value, "LocationId");
                ReportPropertyChanged("LocationId");
            }
        }
        private global::System.Int64 _CreatedBy;
    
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
                // The DateTime is stored as given; no Kind conversion or range check happens
                // before the write.
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }
        /// <summary>
        /// Left null by the factory; null is a valid stored value because the column is declared
        /// with IsNullable=true.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _ModifyBy;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> ModifyBy
        {
            get
            {
                return _ModifyBy;
            }
            set
            {
                ReportPropertyChanging("ModifyBy");
                // The Nullable overload of SetValidValue passes null through, so assigning null
                // clears the value and is still reported as a change.
                _ModifyBy = StructuralObject.SetValidValue(value, "ModifyBy");
                ReportPropertyChanged("ModifyBy");
            }
        }
        /// <summary>
        /// Like _ModifyBy, starts null and stays null until assigned; nothing in this class fills
        /// it when other columns change.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _ModifyDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ModifyDate
        {
            get
            {
                return _ModifyDate;
            }
            set
            {
                ReportPropertyChanging("ModifyDate");
                _ModifyDate = StructuralObject.SetValidValue(value, "ModifyDate");
                ReportPropertyChanged("ModifyDate");
            }
        }

        #endregion


    }
}
