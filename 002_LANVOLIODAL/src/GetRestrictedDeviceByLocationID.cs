/*
 * Holds one row of the LANVOLIOModel complex type GetRestrictedDeviceByLocationID: an integer ID
 * and a required DeviceTypeName. The factory assigns both through their setters, so a
 * factory-built object has passed the same null check as a later assignment. Each setter runs the
 * partial Changing hook, the changing report, SetValidValue into the field, the changed report and
 * the partial Changed hook, in that order.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetRestrictedDeviceByLocationID")]
    public partial class GetRestrictedDeviceByLocationID : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetRestrictedDeviceByLocationID Object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        public static GetRestrictedDeviceByLocationID CreateGetRestrictedDeviceByLocationID(global::System.Int32 id, global::System.String deviceTypeName)
        {
            // ID is set before DeviceTypeName, so a null deviceTypeName throws only after ID has
            // been stored, and the half-built object is never returned.
            GetRestrictedDeviceByLocationID getRestrictedDeviceByLocationID = new GetRestrictedDeviceByLocationID();
            getRestrictedDeviceByLocationID.ID = id;
            getRestrictedDeviceByLocationID.DeviceTypeName = deviceTypeName;
            return getRestrictedDeviceByLocationID;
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
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // The Int32 is stored unchanged; no range is enforced.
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
                // Required string: null makes SetValidValue throw, and an empty string is stored.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        /// <summary>
        /// Backing store; null on a new instance until assigned.
        /// </summary>
        private global::System.String _DeviceTypeName;
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        #endregion
    
    
    }
}
