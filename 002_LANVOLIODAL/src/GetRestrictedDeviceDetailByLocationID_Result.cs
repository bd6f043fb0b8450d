/*
 * Holds one row of the LANVOLIOModel complex type GetRestrictedDeviceDetailByLocationID_Result. It
 * has the same two members as GetRestrictedDeviceByLocationID: an integer ID and a required
 * DeviceTypeName. The factory sets both through their setters. Every setter runs the Changing
 * hook, the changing report, validation and store, the changed report and the Changed hook, in
 * that order.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetRestrictedDeviceDetailByLocationID_Result")]
    public partial class GetRestrictedDeviceDetailByLocationID_Result : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetRestrictedDeviceDetailByLocationID_Result Object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static GetRestrictedDeviceDetailByLocationID_Result CreateGetRestrictedDeviceDetailByLocationID_Result(global::System.Int32 id, global::System.String deviceTypeName)
        {
            // Both arguments go through the setters, so null for deviceTypeName throws before the
            // new object is returned.
            GetRestrictedDeviceDetailByLocationID_Result getRestrictedDeviceDetailByLocationID_Result = new GetRestrictedDeviceDetailByLocationID_Result();
            getRestrictedDeviceDetailByLocationID_Result.ID = id;
            getRestrictedDeviceDetailByLocationID_Result.DeviceTypeName = deviceTypeName;
            return getRestrictedDeviceDetailByLocationID_Result;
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
                // Runs before any notification, so a partial implementation can reject an ID
                // before change tracking sees it.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // Int32 passes through unchanged, including 0.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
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
                // The false argument enforces the required name: null throws, and any non-null
                // text is kept.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// Backing store; null until the factory or the setter assigns it.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        #endregion
    
    
    }
}
