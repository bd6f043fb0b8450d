using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="OperatorAccessibleDeviceList")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class OperatorAccessibleDeviceList : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OperatorAccessibleDeviceList object.
        /// </summary>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        /// <param name="id">Initial value of the ID property.</param>
        public static OperatorAccessibleDeviceList CreateOperatorAccessibleDeviceList(global::System.String deviceTypeName, global::System.Int32 id)
        {
            OperatorAccessibleDeviceList operatorAccessibleDeviceList = new OperatorAccessibleDeviceList();
            operatorAccessibleDeviceList.DeviceTypeName = deviceTypeName;
            operatorAccessibleDeviceList.ID = id;
            return operatorAccessibleDeviceList;
        }
        #endregion
        #region Primitive Properties
        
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
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();

        #endregion
    
    }
    
    #endregion
    
}
