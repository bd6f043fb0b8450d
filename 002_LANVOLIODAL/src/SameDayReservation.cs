/*
 * Represents one LANVOLIOModel SameDayReservation row as an Entity Framework EntityObject. It
 * holds the day and the start and end times as strings, together with device-type, location and
 * creator IDs. CreateSameDayReservation requires the eight non-nullable columns and assigns each
 * through its setter. Each setter calls the partial Changing hook, ReportPropertyChanging,
 * SetValidValue, ReportPropertyChanged and the Changed hook, in that order. ModifyBy and
 * ModifyDate are nullable and stay null until an edit sets them. Only the ID setter skips work
 * when the value is unchanged.
 */
#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="SameDayReservation")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class SameDayReservation : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SameDayReservation object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="day">Initial value of the Day property.</param>
        /// <param name="startTime">Initial value of the StartTime property.</param>
        /// <param name="endTime">Initial value of the EndTime property.</param>
        /// <param name="deviceTypeId">Initial value of the DeviceTypeId property.</param>
        /// <param name="locationId">Initial value of the LocationId property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static SameDayReservation CreateSameDayReservation(global::System.Int64 id, global::System.String day, global::System.String startTime, global::System.String endTime, global::System.Int64 deviceTypeId, global::System.Int64 locationId, global::System.Int64 createdBy, global::System.DateTime createdDate)
        {
            // The new object starts with null strings, zero IDs and DateTime.MinValue, which the
            // assignments below overwrite in order.
            SameDayReservation sameDayReservation = new SameDayReservation();
            sameDayReservation.ID = id;
            // Day, StartTime and EndTime are strings, so this class never checks their format.
            // Only null is rejected: it throws from the matching setter before the factory
            // returns.
            sameDayReservation.Day = day;
            sameDayReservation.StartTime = startTime;
            // No order is enforced between StartTime and EndTime. A start of "18:00" with an end
            // of "09:00" would be stored as given, because the setters compare nothing.
            sameDayReservation.EndTime = endTime;
            // DeviceTypeId, LocationId and CreatedBy are plain Int64 values with no lookup behind
            // them, and 0 is accepted.
            sameDayReservation.DeviceTypeId = deviceTypeId;
            sameDayReservation.LocationId = locationId;
            sameDayReservation.CreatedBy = createdBy;
            sameDayReservation.CreatedDate = createdDate;
            return sameDayReservation;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The guard compares the old and new keys, so assigning the same ID twice reports
                // no change and calls no hooks.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Day
        {
            get
            {
                return _Day;
            }
            set
            {
                OnDayChanging(value);
                ReportPropertyChanging("Day");
                // The false argument makes Day non-nullable. A null throws after OnDayChanging and
                // ReportPropertyChanging have run but before _Day changes, so the old day
                // survives.
                _Day = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Day");
                ReportPropertyChanged("Day");
                OnDayChanged();
            }
        }
        private global::System.String _Day;
        partial void OnDayChanging(global::System.String value);
        partial void OnDayChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                OnStartTimeChanging(value);
                ReportPropertyChanging("StartTime");
                // Same non-null rule as Day. An empty string is not null and is stored without
                // complaint.
                _StartTime = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "StartTime");
                ReportPropertyChanged("StartTime");
                OnStartTimeChanged();
            }
        }
        private global::System.String _StartTime;
        partial void OnStartTimeChanging(global::System.String value);
        partial void OnStartTimeChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                OnEndTimeChanging(value);
                ReportPropertyChanging("EndTime");
                _EndTime = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "EndTime");
                ReportPropertyChanged("EndTime");
                OnEndTimeChanged();
            }
        }
        private global::System.String _EndTime;
        partial void OnEndTimeChanging(global::System.String value);
        partial void OnEndTimeChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 DeviceTypeId
        {
            get
            {
                return _DeviceTypeId;
            }
            set
            {
                OnDeviceTypeIdChanging(value);
                ReportPropertyChanging("DeviceTypeId");
                // This setter notifies on every write, even if the value matches the stored one,
                // because only the key setter compares values first.
                _DeviceTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "DeviceTypeId");
                ReportPropertyChanged("DeviceTypeId");
                OnDeviceTypeIdChanged();
            }
        }
        private global::System.Int64 _DeviceTypeId;
        partial void OnDeviceTypeIdChanging(global::System.Int64 value);
        partial void OnDeviceTypeIdChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 LocationId
        {
            get
            {
                return _LocationId;
            }
            set
            {
                OnLocationIdChanging(value);
                ReportPropertyChanging("LocationId");
                _LocationId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "LocationId");
                ReportPropertyChanged("LocationId");
                OnLocationIdChanged();
            }
        }
        private global::System.Int64 _LocationId;
        partial void OnLocationIdChanging(global::System.Int64 value);
        partial void OnLocationIdChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                // CreatedBy is required by the factory and is non-nullable, unlike ModifyBy, which
                // may remain null.
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Int64 _CreatedBy;
        partial void OnCreatedByChanging(global::System.Int64 value);
        partial void OnCreatedByChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                // CreatedDate is stored as passed. The setter does not fill in the current time.
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ModifyBy
        {
            get
            {
                return _ModifyBy;
            }
            set
            {
                OnModifyByChanging(value);
                ReportPropertyChanging("ModifyBy");
                // A Nullable<long>, so null is accepted and stays distinct from 0.
                _ModifyBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifyBy");
                ReportPropertyChanged("ModifyBy");
                OnModifyByChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ModifyBy;
        partial void OnModifyByChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnModifyByChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ModifyDate
        {
            get
            {
                return _ModifyDate;
            }
            set
            {
                OnModifyDateChanging(value);
                ReportPropertyChanging("ModifyDate");
                // ModifyDate and ModifyBy are set independently. Nothing here requires both to be
                // null or both to be filled.
                _ModifyDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifyDate");
                ReportPropertyChanged("ModifyDate");
                OnModifyDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ModifyDate;
        partial void OnModifyDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnModifyDateChanged();

        #endregion
    
    }
}

#pragma warning restore 1591
