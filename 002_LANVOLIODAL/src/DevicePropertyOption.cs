/*
 * Maps a DevicePropertyOption row to an Entity Framework ObjectContext entity: one option text
 * belonging to a DeviceProperty, held both as the scalar DevicePropertyID and as a navigation
 * reference over the FK_DevicePropertyOptions_DeviceProperty association. Scalar setters report
 * changes to the inherited EntityObject tracking around StructuralObject.SetValidValue. The
 * DeviceProperty and DevicePropertyReference members both go through the same EntityReference from
 * the RelationshipManager: one exposes the related object, the other the reference itself.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="DevicePropertyOption")]
    public class DevicePropertyOption : EntityObject
    {
        /// <summary>
        /// Sets the parent only through the scalar DevicePropertyID; the navigation reference is
        /// not touched, so DeviceProperty may read null on the new object.
        /// </summary>
        public static DevicePropertyOption CreateDevicePropertyOption(long id, long devicePropertyID, string devicePropertyOption1)
        {
            DevicePropertyOption devicePropertyOption = new DevicePropertyOption();
            devicePropertyOption.ID = id;
            devicePropertyOption.DevicePropertyID = devicePropertyID;
            devicePropertyOption.DevicePropertyOption1 = devicePropertyOption1;
            return devicePropertyOption;
        }
        private long _ID;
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
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private long _DevicePropertyID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long DevicePropertyID
        {
            get
            {
                return _DevicePropertyID;
            }
            set
            {
                ReportPropertyChanging("DevicePropertyID");
                // Non-key setters report every assignment, even one equal to the value already
                // held.
                _DevicePropertyID = StructuralObject.SetValidValue(value, "DevicePropertyID");
                ReportPropertyChanged("DevicePropertyID");
            }
        }
        private string _DevicePropertyOption1;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string DevicePropertyOption1
        {
            get
            {
                return _DevicePropertyOption1;
            }
            set
            {
                ReportPropertyChanging("DevicePropertyOption1");
                // The option text is required: false makes SetValidValue throw a
                // ConstraintException on null.
                _DevicePropertyOption1 = StructuralObject.SetValidValue(value, false, "DevicePropertyOption1");
                ReportPropertyChanged("DevicePropertyOption1");
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_DevicePropertyOptions_DeviceProperty", "DeviceProperty")]
        public DeviceProperty DeviceProperty
        {
            get
            {
                // Returns the reference's Value, which is null when no related DeviceProperty has
                // been loaded into or attached to the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceProperty>("LANVOLIOModel.FK_DevicePropertyOptions_DeviceProperty", "DeviceProperty").Value;
            }
            // Assigning Value points the option at another DeviceProperty, and assigning null
            // removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceProperty>("LANVOLIOModel.FK_DevicePropertyOptions_DeviceProperty", "DeviceProperty").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can use its members such as Load,
        /// IsLoaded or EntityKey; Browsable(false) keeps it out of designer property grids.
        /// </summary>
        [DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<DeviceProperty> DevicePropertyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeviceProperty>("LANVOLIOModel.FK_DevicePropertyOptions_DeviceProperty", "DeviceProperty");
            }
            set
            {
                // A null assignment is ignored; only a non-null reference is handed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DeviceProperty>("LANVOLIOModel.FK_DevicePropertyOptions_DeviceProperty", "DeviceProperty", value);
                }
            }
        }
    }
}
