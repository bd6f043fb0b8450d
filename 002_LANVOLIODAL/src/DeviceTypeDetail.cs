/*
 * Describes a device type with a required integer ID and three optional strings: DeviceTypeName,
 * DeviceTypeShortName and Description. As with any Entity Framework complex type here, every write
 * goes through a setter that calls a Changing hook, reports the change, validates, reports
 * completion and calls a Changed hook, in that order. The factory sets only ID, so the three
 * strings start out null and also accept null later.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="DeviceTypeDetail")]
    public partial class DeviceTypeDetail : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new DeviceTypeDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static DeviceTypeDetail CreateDeviceTypeDetail(global::System.Int32 id)
        {
            // The string properties are left unset because they allow null. For example,
            // CreateDeviceTypeDetail(3) yields ID 3 with all three strings null.
            DeviceTypeDetail deviceTypeDetail = new DeviceTypeDetail();
            deviceTypeDetail.ID = id;
            return deviceTypeDetail;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The hook receives the new ID before the change is reported, so a body for it
                // still sees the old _ID in place.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                // ReportPropertyChanged follows the write so listeners that read ID in response
                // see the new value.
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // Passing true lets SetValidValue accept null, unlike the required string
                // properties of other types in this namespace.
                _DeviceTypeName = StructuralObject.SetValidValue(value, true, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // Nothing ties DeviceTypeShortName to DeviceTypeName; either may be null or set on
                // its own.
                _DeviceTypeShortName = StructuralObject.SetValidValue(value, true, "DeviceTypeShortName");
                ReportPropertyChanged("DeviceTypeShortName");
                OnDeviceTypeShortNameChanged();
            }
        }
        private global::System.String _DeviceTypeShortName;
        partial void OnDeviceTypeShortNameChanging(global::System.String value);
        partial void OnDeviceTypeShortNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Description follows the same nullable rule as the other two strings: null
                // passes, and no length or content check is made here.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        #endregion
    }
}
