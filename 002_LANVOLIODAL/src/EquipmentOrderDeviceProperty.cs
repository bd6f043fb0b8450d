/*
 * Holds one EquipmentOrderDeviceProperty entity from the LANVOLIOModel Entity Framework model: an
 * integer key plus three integer IDs, with no navigation properties. The static factory fills all
 * four non-nullable columns. Every setter wraps its field write in ReportPropertyChanging and
 * ReportPropertyChanged, so the EntityObject change tracker and any
 * PropertyChanging/PropertyChanged listeners learn of each edit.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    /// <summary>
    /// DataContract with IsReference=true makes the data contract serializer write object ids, so
    /// an instance reached twice in one graph is written once.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="EquipmentOrderDeviceProperty")]
    public class EquipmentOrderDeviceProperty : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with every non-nullable column set; nothing is stored until a
        /// caller adds it to a context and saves. Arguments go through the public setters, so each
        /// one raises the same change reports as a later edit.
        /// </summary>
        public static EquipmentOrderDeviceProperty CreateEquipmentOrderDeviceProperty(int id, int equipmentOrderID, int devicePropertyID, int devicePropertyOptionID)
        {
            EquipmentOrderDeviceProperty equipmentOrderDeviceProperty = new EquipmentOrderDeviceProperty();
            equipmentOrderDeviceProperty.ID = id;
            equipmentOrderDeviceProperty.EquipmentOrderID = equipmentOrderID;
            equipmentOrderDeviceProperty.DevicePropertyID = devicePropertyID;
            equipmentOrderDeviceProperty.DevicePropertyOptionID = devicePropertyOptionID;
            return equipmentOrderDeviceProperty;
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Skips all reporting when the key is unchanged, so assigning the same ID again
                // never reaches the tracker's key-change handling.
                if (_ID != value)
                {
                    // ReportPropertyChanging must come before the write and ReportPropertyChanged
                    // after it; the tracker rejects a Changed report that has no matching Changing
                    // report.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it is 0 until assigned by the factory, a setter or
        /// materialization.
        /// </summary>
        private int _ID;
        private global::System.Int32 _EquipmentOrderID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int EquipmentOrderID
        {
            get
            {
                return _EquipmentOrderID;
            }
            set
            {
                // Unlike ID, the non-key setters report a change even when the new value equals
                // the old one.
                ReportPropertyChanging("EquipmentOrderID");
                _EquipmentOrderID = StructuralObject.SetValidValue(value, "EquipmentOrderID");
                ReportPropertyChanged("EquipmentOrderID");
            }
        }
        private global::System.Int32 _DevicePropertyID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int DevicePropertyID
        {
            get
            {
                return _DevicePropertyID;
            }
            set
            {
                ReportPropertyChanging("DevicePropertyID");
                _DevicePropertyID = StructuralObject.SetValidValue(value, "DevicePropertyID");
                ReportPropertyChanged("DevicePropertyID");
            }
        }
        private global::System.Int32 _DevicePropertyOptionID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int DevicePropertyOptionID
        {
            get
            {
                return _DevicePropertyOptionID;
            }
            set
            {
                ReportPropertyChanging("DevicePropertyOptionID");
                _DevicePropertyOptionID = StructuralObject.SetValidValue(value, "DevicePropertyOptionID");
                ReportPropertyChanged("DevicePropertyOptionID");
            }
        }

        #endregion


    }
}
