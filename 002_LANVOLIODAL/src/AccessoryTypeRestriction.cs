/*
 * Entity linking one accessory type to one device type by their int IDs, so each allowed pairing
 * is one row. The class has no navigation properties. Loading an AccessoryType does not bring its
 * restrictions; they have to be queried by AccessoryTypeID or DeviceTypeID.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// A device type that an accessory type may go with; rows are kept by AssociatedAccessoryDeviceTypeRestrictionInsertNDelete.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="AccessoryTypeRestriction")]
    public partial class AccessoryTypeRestriction : EntityObject
    {
        private int _ID;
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
                // The key setter compares first, so rewriting the same ID raises no change
                // notification.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _AccessoryTypeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int AccessoryTypeID
        {
            get
            {
                return _AccessoryTypeID;
            }
            set
            {
                // This setter is a non-nullable int with no equality check, so even setting the
                // current value reports a change.
                ReportPropertyChanging("AccessoryTypeID");
                _AccessoryTypeID = StructuralObject.SetValidValue(value, "AccessoryTypeID");
                ReportPropertyChanged("AccessoryTypeID");
            }
        }
        private int _DeviceTypeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                // DeviceTypeID is not nullable, so every restriction names a device type. A new
                // object holds 0 until this is set.
                ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
            }
        }
    }
}
