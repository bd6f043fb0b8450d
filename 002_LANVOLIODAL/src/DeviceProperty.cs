/*
 * Maps a DeviceProperty row to an Entity Framework ObjectContext entity: a named property that
 * owns a collection of DevicePropertyOption rows through the
 * FK_DevicePropertyOptions_DeviceProperty association. The name setter reports changes to the
 * inherited EntityObject tracking; the collection is fetched from the RelationshipManager on each
 * access. DataContract with IsReference=true lets data contract serialization handle the cycle
 * between a property and options that point back to it.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="DeviceProperty")]
    public class DeviceProperty : EntityObject
    {
        public static DeviceProperty CreateDeviceProperty(long id, string devicePropertyName)
        {
            DeviceProperty deviceProperty = new DeviceProperty();
            deviceProperty.ID = id;
            deviceProperty.DevicePropertyName = devicePropertyName;
            return deviceProperty;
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
                // Reassigning the same key raises no events; a new key on a tracked entity is
                // refused by Entity Framework.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private string _DevicePropertyName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string DevicePropertyName
        {
            get
            {
                return _DevicePropertyName;
            }
            set
            {
                ReportPropertyChanging("DevicePropertyName");
                // false makes SetValidValue throw a ConstraintException on null, so every property
                // needs a name.
                _DevicePropertyName = StructuralObject.SetValidValue(value, false, "DevicePropertyName");
                ReportPropertyChanged("DevicePropertyName");
            }
        }
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_DevicePropertyOptions_DeviceProperty", "DevicePropertyOption")]
        public EntityCollection<DevicePropertyOption> DevicePropertyOptions
        {
            get
            {
                // Uses the same association name as the DeviceProperty reference on
                // DevicePropertyOption, with the opposite role, so both ends read one
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DevicePropertyOption>("LANVOLIOModel.FK_DevicePropertyOptions_DeviceProperty", "DevicePropertyOption");
            }
            set
            {
                // A null assignment leaves the current collection as it is; only a non-null
                // collection is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DevicePropertyOption>("LANVOLIOModel.FK_DevicePropertyOptions_DeviceProperty", "DevicePropertyOption", value);
                }
            }
        }
    }
}
