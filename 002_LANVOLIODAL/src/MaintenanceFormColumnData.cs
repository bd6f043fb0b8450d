/*
 * Represents one stored value of a maintenance form column for a device as an Entity Framework
 * EntityObject, with audit fields for who created and last updated it. Every scalar setter passes
 * the value through StructuralObject.SetValidValue and wraps the write in ReportPropertyChanging
 * and ReportPropertyChanged, so the object context's change tracker sees the edit. The factory
 * fills all six non-nullable properties, while UpdatedBy and UpdatedOn stay null until assigned.
 * The owning column is not held in a field; each access fetches it from the RelationshipManager by
 * association name and role.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes data-contract serialization keep object identity, so the column and
    /// this data can point at each other without looping forever.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="MaintenanceFormColumnData")]
    public class MaintenanceFormColumnData : EntityObject
    {
        /// <summary>
        /// Assigns through the public setters rather than the fields, so each assignment raises
        /// change notifications and runs validation. A null value is rejected by the Value setter.
        /// </summary>
        public static MaintenanceFormColumnData CreateMaintenanceFormColumnData(long maintenanceFormColumnDataId, long maintenanceFormColumnId, string value, long deviceId, long createdBy, global::System.DateTime createdOn)
        {
            MaintenanceFormColumnData maintenanceFormColumnData = new MaintenanceFormColumnData();
            maintenanceFormColumnData.MaintenanceFormColumnDataId = maintenanceFormColumnDataId;
            maintenanceFormColumnData.MaintenanceFormColumnId = maintenanceFormColumnId;
            maintenanceFormColumnData.Value = value;
            maintenanceFormColumnData.DeviceId = deviceId;
            maintenanceFormColumnData.CreatedBy = createdBy;
            maintenanceFormColumnData.CreatedOn = createdOn;
            return maintenanceFormColumnData;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public long MaintenanceFormColumnDataId
        {
            get
            {
                return _MaintenanceFormColumnDataId;
            }
            set
            {
                // Only the key setter skips equal writes, so assigning the same id raises no
                // change events. The other setters report every assignment, even when the value is
                // unchanged.
                if (_MaintenanceFormColumnDataId != value)
                {
                    // Changing must come before the write and Changed after it, because the
                    // tracker reads the current value as the original on Changing. Reversing them
                    // would record the new value as original.
                    ReportPropertyChanging("MaintenanceFormColumnDataId");
                    _MaintenanceFormColumnDataId = StructuralObject.SetValidValue(value, "MaintenanceFormColumnDataId");
                    ReportPropertyChanged("MaintenanceFormColumnDataId");
                }
            }
        }
        private long _MaintenanceFormColumnDataId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public long MaintenanceFormColumnId
        {
            get
            {
                return _MaintenanceFormColumnId;
            }
            set
            {
                ReportPropertyChanging("MaintenanceFormColumnId");
                _MaintenanceFormColumnId = StructuralObject.SetValidValue(value, "MaintenanceFormColumnId");
                ReportPropertyChanged("MaintenanceFormColumnId");
            }
        }
        private long _MaintenanceFormColumnId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                ReportPropertyChanging("Value");
                // The false argument marks the string as non-nullable, so SetValidValue rejects
                // null here instead of storing it.
                _Value = StructuralObject.SetValidValue(value, false, "Value");
                ReportPropertyChanged("Value");
            }
        }
        private string _Value;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public long DeviceId
        {
            get
            {
                return _DeviceId;
            }
            set
            {
                ReportPropertyChanging("DeviceId");
                _DeviceId = StructuralObject.SetValidValue(value, "DeviceId");
                ReportPropertyChanged("DeviceId");
            }
        }
        private long _DeviceId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
        private long _CreatedBy;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
        private global::System.DateTime _CreatedOn;
    
        /// <summary>
        /// UpdatedBy and UpdatedOn are the only nullable scalars. The factory never sets them, so a
        /// new instance has both null until a caller assigns them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        private Nullable<long> _UpdatedBy;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        private Nullable<global::System.DateTime> _UpdatedOn;
    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related column out of XML and SOAP output, while
        /// DataMember still includes it in data-contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_MaintenanceFormColumnData_MaintenanceFormColumn", "MaintenanceFormColumn")]
        public MaintenanceFormColumn MaintenanceFormColumn
        {
            get
            {
                // The association name and role must match the LANVOLIOModel mapping exactly and must
                // be the same in every accessor here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaintenanceFormColumn>("LANVOLIOModel.FK_MaintenanceFormColumnData_MaintenanceFormColumn", "MaintenanceFormColumn").Value;
            }
            // Setting the Value of the reference attaches or replaces the related column through
            // the relationship manager, and null removes the link. No field here changes directly.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaintenanceFormColumn>("LANVOLIOModel.FK_MaintenanceFormColumnData_MaintenanceFormColumn", "MaintenanceFormColumn").Value = value;
            }
        }
        /// <summary>
        /// Gives the EntityReference itself, not the column, so callers can call Load or check
        /// IsLoaded before reading MaintenanceFormColumn.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<MaintenanceFormColumn> MaintenanceFormColumnReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaintenanceFormColumn>("LANVOLIOModel.FK_MaintenanceFormColumnData_MaintenanceFormColumn", "MaintenanceFormColumn");
            }
            set
            {
                // A null assignment is ignored, so the existing reference stays in place. A
                // non-null reference is taken into this entity's relationship manager, which is
                // how a reference rebuilt by deserialization is reconnected.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MaintenanceFormColumn>("LANVOLIOModel.FK_MaintenanceFormColumnData_MaintenanceFormColumn", "MaintenanceFormColumn", value);
                }
            }
        }
        #endregion
    }
}
