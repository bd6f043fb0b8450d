/*
 * Holds one row pairing a device type with optional pickup and destination configuration IDs, as
 * an Entity Framework complex object. The three device type values are required and set by the
 * factory; PickupLocationConfigurationID, DestinationLocationID and CustomerPickupLocationID are
 * nullable and start empty, so a row can carry a device type with none, some or all of them
 * filled. The ID types differ: two are Int64 and DestinationLocationID is Int32, so copying an
 * Int64 into it needs an explicit conversion. Setters wrap each assignment in the partial hooks
 * and the tracker's changing and changed notices.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetDevicePickupLocationConfigurationData")]
    public partial class GetDevicePickupLocationConfigurationData: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetDevicePickupLocationConfigurationData object.
        /// </summary>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        /// <param name="deviceTypeShortName">Initial value of the DeviceTypeShortName property.</param>
        public static GetDevicePickupLocationConfigurationData CreateGetDevicePickupLocationConfigurationData(global::System.Int32 deviceTypeID, global::System.String deviceTypeName, global::System.String deviceTypeShortName)
        {
            // All three nullable IDs begin without a value; the factory never touches them.
            GetDevicePickupLocationConfigurationData getDevicePickupLocationConfigurationData = new GetDevicePickupLocationConfigurationData();
            getDevicePickupLocationConfigurationData.DeviceTypeID = deviceTypeID;
            getDevicePickupLocationConfigurationData.DeviceTypeName = deviceTypeName;
            // Third required value; a null for this or deviceTypeName throws from its setter and
            // no instance is returned.
            getDevicePickupLocationConfigurationData.DeviceTypeShortName = deviceTypeShortName;
            return getDevicePickupLocationConfigurationData;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Required Int32; 0 until the setter runs.
        /// </summary>
        private global::System.Int32 _DeviceTypeID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        partial void OnDeviceTypeIDChanging(global::System.Int32 value);
        partial void OnDeviceTypeIDChanged();
        /// <summary>
        /// Required string, rejected by the setter if null.
        /// </summary>
        private global::System.String _DeviceTypeName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        /// <summary>
        /// Required alongside DeviceTypeName; both strings must be non-null, and nothing links
        /// their contents.
        /// </summary>
        private global::System.String _DeviceTypeShortName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // false disables null, so SetValidValue throws before the field is written.
                _DeviceTypeShortName = StructuralObject.SetValidValue(value, false, "DeviceTypeShortName");
                ReportPropertyChanged("DeviceTypeShortName");
                OnDeviceTypeShortNameChanged();
            }
        }
        partial void OnDeviceTypeShortNameChanging(global::System.String value);
        partial void OnDeviceTypeShortNameChanged();
        /// <summary>
        /// Nullable Int64: null marks a device type with no pickup configuration attached.
        /// </summary>
        private Nullable<global::System.Int64> _PickupLocationConfigurationID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> PickupLocationConfigurationID
        {
            get
            {
                return _PickupLocationConfigurationID;
            }
            set
            {
                OnPickupLocationConfigurationIDChanging(value);
                ReportPropertyChanging("PickupLocationConfigurationID");
                // The Nullable<long> overload stores null or any Int64 without a check.
                _PickupLocationConfigurationID = StructuralObject.SetValidValue(value, "PickupLocationConfigurationID");
                ReportPropertyChanged("PickupLocationConfigurationID");
                OnPickupLocationConfigurationIDChanged();
            }
        }
        partial void OnPickupLocationConfigurationIDChanging(Nullable<global::System.Int64> value);
        partial void OnPickupLocationConfigurationIDChanged();
        /// <summary>
        /// Nullable Int32, narrower than the two Int64 IDs around it.
        /// </summary>
        private Nullable<global::System.Int32> _DestinationLocationID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> DestinationLocationID
        {
            get
            {
                return _DestinationLocationID;
            }
            set
            {
                OnDestinationLocationIDChanging(value);
                ReportPropertyChanging("DestinationLocationID");
                // Accepts null or any Int32 as given.
                _DestinationLocationID = StructuralObject.SetValidValue(value, "DestinationLocationID");
                ReportPropertyChanged("DestinationLocationID");
                OnDestinationLocationIDChanged();
            }
        }
        partial void OnDestinationLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnDestinationLocationIDChanged();
        /// <summary>
        /// Nullable Int64, independent of PickupLocationConfigurationID; either can be set without
        /// the other.
        /// </summary>
        private Nullable<global::System.Int64> _CustomerPickupLocationID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> CustomerPickupLocationID
        {
            get
            {
                return _CustomerPickupLocationID;
            }
            set
            {
                OnCustomerPickupLocationIDChanging(value);
                ReportPropertyChanging("CustomerPickupLocationID");
                // No check on null; a missing value stays null.
                _CustomerPickupLocationID = StructuralObject.SetValidValue(value, "CustomerPickupLocationID");
                ReportPropertyChanged("CustomerPickupLocationID");
                OnCustomerPickupLocationIDChanged();
            }
        }
        partial void OnCustomerPickupLocationIDChanging(Nullable<global::System.Int64> value);
        partial void OnCustomerPickupLocationIDChanged();

        #endregion
    
    }
}
