/*
 * Wraps a single required string, ModelOfItem, as a serializable Entity Framework complex type.
 * The factory and the setter both route the value through validation that rejects null.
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
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="DeviceStyleByLocationNDeviceTypeID")]
    public partial class DeviceStyleByLocationNDeviceTypeID : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new DeviceStyleByLocationNDeviceTypeID object.
        /// </summary>
        /// <param name="modelOfItem">Initial value of the ModelOfItem property.</param>
        public static DeviceStyleByLocationNDeviceTypeID CreateDeviceStyleByLocationNDeviceTypeID(global::System.String modelOfItem)
        {
            // ModelOfItem is null on a new instance until this assignment. The setter throws if
            // modelOfItem is null, so the factory never returns an object holding null.
            DeviceStyleByLocationNDeviceTypeID deviceStyleByLocationNDeviceTypeID = new DeviceStyleByLocationNDeviceTypeID();
            deviceStyleByLocationNDeviceTypeID.ModelOfItem = modelOfItem;
            return deviceStyleByLocationNDeviceTypeID;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ModelOfItem
        {
            get
            {
                return _ModelOfItem;
            }
            set
            {
                OnModelOfItemChanging(value);
                // The change is reported before the write so tracking can record the prior value.
                ReportPropertyChanging("ModelOfItem");
                // The false argument enforces the non-null rule; an empty string still passes.
                _ModelOfItem = StructuralObject.SetValidValue(value, false, "ModelOfItem");
                ReportPropertyChanged("ModelOfItem");
                OnModelOfItemChanged();
            }
        }
        private global::System.String _ModelOfItem;
        partial void OnModelOfItemChanging(global::System.String value);
        partial void OnModelOfItemChanged();
        #endregion
    }
}
