/*
 * Holds one row of the LANVOLIOModel complex type GetPickupInstructionData as a ComplexObject. The
 * row has integer IDs for the pickup instruction, device type and location, name strings, an
 * optional pickup-location ID and the instruction content text. The static factory builds an
 * instance by passing each required value through its property setter, so a factory-built object
 * goes through the same checks and notifications as later assignments. Every setter follows one
 * sequence: its partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue into
 * the private field, ReportPropertyChanged, then its partial Changed hook. The backing fields are
 * the only state, and no property reads another.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetPickupInstructionData")]
    public partial class GetPickupInstructionData : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetPickupInstructionData Object.
        /// </summary>
        /// <param name="pickupInstructionID">Initial value of the PickupInstructionID property.</param>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        /// <param name="deviceTypeShortName">Initial value of the DeviceTypeShortName property.</param>
        /// <param name="locationID">Initial value of the LocationID property.</param>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="customerPickupLocationName">Initial value of the CustomerPickupLocationName property.</param>
        /// <param name="pickupInstructionContent">Initial value of the PickupInstructionContent property.</param>
        public static GetPickupInstructionData CreateGetPickupInstructionData(global::System.Int32 pickupInstructionID, global::System.Int32 deviceTypeID, global::System.String deviceTypeName, global::System.String deviceTypeShortName, global::System.Int32 locationID, global::System.String locationName, global::System.String customerPickupLocationName, global::System.String pickupInstructionContent)
        {
            // The new object starts with default fields: 0 for each Int32 and null for each
            // string. Each assignment below goes through a setter, so a null for any of the five
            // string arguments makes SetValidValue throw before the object is returned.
            // PickuplocationID stays null because the factory takes no value for it.
            GetPickupInstructionData getPickupInstructionData = new GetPickupInstructionData();
            getPickupInstructionData.PickupInstructionID = pickupInstructionID;
            getPickupInstructionData.DeviceTypeID = deviceTypeID;
            getPickupInstructionData.DeviceTypeName = deviceTypeName;
            getPickupInstructionData.DeviceTypeShortName = deviceTypeShortName;
            getPickupInstructionData.LocationID = locationID;
            getPickupInstructionData.LocationName = locationName;
            getPickupInstructionData.CustomerPickupLocationName = customerPickupLocationName;
            getPickupInstructionData.PickupInstructionContent = pickupInstructionContent;
            return getPickupInstructionData;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// IsNullable=false matches the plain Int32 type. EntityKeyProperty=false because a complex
        /// type has no key of its own. DataMemberAttribute includes the property when the class is
        /// serialized under its data contract.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PickupInstructionID
        {
            // Reads return the field directly, with no hook or notification, so reading never
            // touches change tracking.
            get
            {
                return _PickupInstructionID;
            }
            set
            {
                // Runs first so that a partial implementation can inspect or reject the incoming
                // value before any change is reported. If no part of this partial class implements
                // the hook, the partial method and this call are dropped, so the hook costs
                // nothing.
                OnPickupInstructionIDChanging(value);
                // This must come before the field is written. ComplexObject passes the notice on
                // to the entity that owns it, and that entity's change tracking expects the notice
                // while the old value is still stored.
                ReportPropertyChanging("PickupInstructionID");
                // For a non-nullable Int32, SetValidValue has nothing to reject and returns the
                // value unchanged, so 42 is stored as 42.
                _PickupInstructionID = StructuralObject.SetValidValue(value, "PickupInstructionID");
                // Reported only after the store, so a listener that reads PickupInstructionID sees
                // the new value.
                ReportPropertyChanged("PickupInstructionID");
                // Called last, after both notifications, so a partial implementation sees the
                // completed change.
                OnPickupInstructionIDChanged();
            }
        }
        /// <summary>
        /// Backing store; it holds 0 until the setter or the factory assigns it.
        /// </summary>
        private global::System.Int32 _PickupInstructionID;
        /// <summary>
        /// Partial hooks only take effect if another part of this partial class defines them;
        /// otherwise they are removed along with their calls.
        /// </summary>
        partial void OnPickupInstructionIDChanging(global::System.Int32 value);
        partial void OnPickupInstructionIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
        private global::System.Int32 _DeviceTypeID;
        partial void OnDeviceTypeIDChanging(global::System.Int32 value);
        partial void OnDeviceTypeIDChanged();
    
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
                // The false argument marks the string as required. A null makes SetValidValue
                // throw after the changing notice, and the field keeps its old value. An empty
                // string is not null, so it is stored.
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
                // Same required-string rule as DeviceTypeName: null throws, and any non-null
                // string, including an empty one, is stored.
                _DeviceTypeShortName = StructuralObject.SetValidValue(value, false, "DeviceTypeShortName");
                ReportPropertyChanged("DeviceTypeShortName");
                OnDeviceTypeShortNameChanged();
            }
        }
        private global::System.String _DeviceTypeShortName;
        partial void OnDeviceTypeShortNameChanging(global::System.String value);
        partial void OnDeviceTypeShortNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                OnLocationIDChanging(value);
                ReportPropertyChanging("LocationID");
                // Same Int32 path as PickupInstructionID. There is no range check, so 0 or a
                // negative ID is stored as given.
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                ReportPropertyChanged("LocationID");
                OnLocationIDChanged();
            }
        }
        private global::System.Int32 _LocationID;
        partial void OnLocationIDChanging(global::System.Int32 value);
        partial void OnLocationIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                OnLocationNameChanging(value);
                ReportPropertyChanging("LocationName");
                // Required string: null throws here, after OnLocationNameChanging and the changing
                // report have already run.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
    
        /// <summary>
        /// This is the only nullable property in the type and the only one the factory does not
        /// set, so a factory-built object has PickuplocationID null until it is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PickuplocationID
        {
            get
            {
                return _PickuplocationID;
            }
            set
            {
                OnPickuplocationIDChanging(value);
                ReportPropertyChanging("PickuplocationID");
                // The Nullable<Int32> overload accepts null as well as any number: null stays null
                // and 7 stays 7.
                _PickuplocationID = StructuralObject.SetValidValue(value, "PickuplocationID");
                ReportPropertyChanged("PickuplocationID");
                OnPickuplocationIDChanged();
            }
        }
        private Nullable<global::System.Int32> _PickuplocationID;
        partial void OnPickuplocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnPickuplocationIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CustomerPickupLocationName
        {
            get
            {
                return _CustomerPickupLocationName;
            }
            set
            {
                OnCustomerPickupLocationNameChanging(value);
                ReportPropertyChanging("CustomerPickupLocationName");
                // Required: null throws and leaves _CustomerPickupLocationName unchanged.
                _CustomerPickupLocationName = StructuralObject.SetValidValue(value, false, "CustomerPickupLocationName");
                ReportPropertyChanged("CustomerPickupLocationName");
                OnCustomerPickupLocationNameChanged();
            }
        }
        private global::System.String _CustomerPickupLocationName;
        partial void OnCustomerPickupLocationNameChanging(global::System.String value);
        partial void OnCustomerPickupLocationNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PickupInstructionContent
        {
            get
            {
                return _PickupInstructionContent;
            }
            set
            {
                OnPickupInstructionContentChanging(value);
                ReportPropertyChanging("PickupInstructionContent");
                // Required like the other strings here. The text is stored as given, with no
                // length check or trimming.
                _PickupInstructionContent = StructuralObject.SetValidValue(value, false, "PickupInstructionContent");
                ReportPropertyChanged("PickupInstructionContent");
                OnPickupInstructionContentChanged();
            }
        }
        /// <summary>
        /// Backing store for the instruction text; null on a new object until the factory or the
        /// setter assigns it.
        /// </summary>
        private global::System.String _PickupInstructionContent;
        partial void OnPickupInstructionContentChanging(global::System.String value);
        partial void OnPickupInstructionContentChanged();
        #endregion
    
    
    }
}
