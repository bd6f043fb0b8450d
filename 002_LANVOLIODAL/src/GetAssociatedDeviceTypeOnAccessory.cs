/*
 * Holds a device type's id, a required DeviceTypeName and DeviceTypeShortName, and an optional
 * IsDeviceAssociated flag as an Entity Framework complex type. The factory takes the three
 * required values and leaves the flag null. Every setter follows one order: pre-change hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged, then post-change hook; for id, the
 * pre-change hook is Onid.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetAssociatedDeviceTypeOnAccessory")]
    public partial class GetAssociatedDeviceTypeOnAccessory : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetAssociatedDeviceTypeOnAccessory object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        /// <param name="deviceTypeShortName">Initial value of the DeviceTypeShortName property.</param>
        public static GetAssociatedDeviceTypeOnAccessory CreateGetAssociatedDeviceTypeOnAccessory(global::System.Int32 id, global::System.String deviceTypeName, global::System.String deviceTypeShortName)
        {
            // The setters run in the order id, DeviceTypeName, DeviceTypeShortName, and a null
            // name throws so the partly filled object is dropped.
            GetAssociatedDeviceTypeOnAccessory getAssociatedDeviceTypeOnAccessory = new GetAssociatedDeviceTypeOnAccessory();
            getAssociatedDeviceTypeOnAccessory.id = id;
            getAssociatedDeviceTypeOnAccessory.DeviceTypeName = deviceTypeName;
            getAssociatedDeviceTypeOnAccessory.DeviceTypeShortName = deviceTypeShortName;
            return getAssociatedDeviceTypeOnAccessory;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// The property is named lowercase id and is reported to change tracking under that exact
        /// name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id
        {
            get
            {
                return _id;
            }
            set
            {
                // Onid is the pre-change hook for id and receives the incoming value; a body for
                // it must be declared with this name.
                Onid(value);
                ReportPropertyChanging("id");
                // Any int passes, with no range or uniqueness check.
                _id = StructuralObject.SetValidValue(value, "id");
                ReportPropertyChanged("id");
                OnidChanged();
            }
        }
        private global::System.Int32 _id;
        /// <summary>
        /// This is a partial method, so if no body is declared for it, calls to Onid do nothing.
        /// </summary>
        partial void Onid(global::System.Int32 value);
        partial void OnidChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DeviceTypeName
        {
            get
            {
                return _DeviceTypeName;
            }
            set
            {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                // False rejects null names, and both name properties share this rule.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DeviceTypeShortName
        {
            get
            {
                return _DeviceTypeShortName;
            }
            set
            {
                OnDeviceTypeShortNameChanging(value);
                ReportPropertyChanging("DeviceTypeShortName");
                // The short name is checked on its own and may equal DeviceTypeName or be empty.
                _DeviceTypeShortName = StructuralObject.SetValidValue(value, false, "DeviceTypeShortName");
                ReportPropertyChanged("DeviceTypeShortName");
                OnDeviceTypeShortNameChanged();
            }
        }
        private global::System.String _DeviceTypeShortName;
        partial void OnDeviceTypeShortNameChanging(global::System.String value);
        partial void OnDeviceTypeShortNameChanged();
    
        /// <summary>
        /// IsDeviceAssociated is a nullable bool, so null is a third state distinct from false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsDeviceAssociated
        {
            get
            {
                return _IsDeviceAssociated;
            }
            set
            {
                // The hook sees the incoming flag before ReportPropertyChanging.
                OnIsDeviceAssociatedChanging(value);
                ReportPropertyChanging("IsDeviceAssociated");
                // SetValidValue passes null through for this flag.
                _IsDeviceAssociated = StructuralObject.SetValidValue(value, "IsDeviceAssociated");
                ReportPropertyChanged("IsDeviceAssociated");
                // This hook runs last, after the stored value is reported.
                OnIsDeviceAssociatedChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsDeviceAssociated;
        partial void OnIsDeviceAssociatedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsDeviceAssociatedChanged();
        #endregion
    }
}
