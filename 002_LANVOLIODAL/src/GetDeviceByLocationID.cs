/*
 * Describes one device type row returned for a location as an Entity Framework complex object: a
 * required Int32 DeviceTypeID, required DeviceTypeName, CompPriceDescription and
 * RegularPriceDescription strings, and an optional ItemImagePath. The factory demands all four
 * required values and assigns them through the setters, so a null for any string parameter throws
 * from the matching setter, while ItemImagePath starts as null. Every setter runs the partial
 * Changing hook, the tracker's changing notice, SetValidValue, the changed notice and the Changed
 * hook.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetDeviceByLocationID")]
    public partial class GetDeviceByLocationID: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetDeviceByLocationID object.
        /// </summary>
        /// <param name="deviceTypeID">Initial value of the DeviceTypeID property.</param>
        /// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
        /// <param name="compPriceDescription">Initial value of the CompPriceDescription property.</param>
        /// <param name="regularPriceDescription">Initial value of the RegularPriceDescription property.</param>
        public static GetDeviceByLocationID CreateGetDeviceByLocationID(global::System.Int32 deviceTypeID, global::System.String deviceTypeName, global::System.String compPriceDescription, global::System.String regularPriceDescription)
        {
            // ItemImagePath is the only member the factory does not set, so it remains null.
            GetDeviceByLocationID getDeviceByLocationID = new GetDeviceByLocationID();
            // Assigned first; as a value type it cannot fail, so any exception from the factory
            // comes from the string setters below.
            getDeviceByLocationID.DeviceTypeID = deviceTypeID;
            // Strings are set in parameter order; if deviceTypeName is null the exception stops
            // construction before either price description is touched.
            getDeviceByLocationID.DeviceTypeName = deviceTypeName;
            getDeviceByLocationID.CompPriceDescription = compPriceDescription;
            // Last required value; if only regularPriceDescription is null, the three earlier
            // members are already set when this throws and the instance is discarded.
            getDeviceByLocationID.RegularPriceDescription = regularPriceDescription;
            return getDeviceByLocationID;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Backing field for DeviceTypeID; 0 until set, and any Int32 is accepted.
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
        /// Required string; null is refused by the setter below.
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
                // false makes SetValidValue throw a ConstraintException on null, leaving the old
                // value in place.
                _DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        /// <summary>
        /// The only optional member; the true flag below lets it stay null.
        /// </summary>
        private global::System.String _ItemImagePath;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ItemImagePath
        {
            get
            {
                return _ItemImagePath;
            }
            set
            {
                OnItemImagePathChanging(value);
                ReportPropertyChanging("ItemImagePath");
                // null is stored without error, so an absent image path reads back as null.
                _ItemImagePath = StructuralObject.SetValidValue(value, true, "ItemImagePath");
                ReportPropertyChanged("ItemImagePath");
                OnItemImagePathChanged();
            }
        }
        partial void OnItemImagePathChanging(global::System.String value);
        partial void OnItemImagePathChanged();
        /// <summary>
        /// Price descriptions are strings, not numbers, so no arithmetic or currency check happens
        /// on assignment.
        /// </summary>
        private global::System.String _CompPriceDescription;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String CompPriceDescription
        {
            get
            {
                return _CompPriceDescription;
            }
            set
            {
                OnCompPriceDescriptionChanging(value);
                ReportPropertyChanging("CompPriceDescription");
                // Only null is rejected here; any other string is stored as given.
                _CompPriceDescription = StructuralObject.SetValidValue(value, false, "CompPriceDescription");
                ReportPropertyChanged("CompPriceDescription");
                OnCompPriceDescriptionChanged();
            }
        }
        partial void OnCompPriceDescriptionChanging(global::System.String value);
        partial void OnCompPriceDescriptionChanged();
        /// <summary>
        /// Required like CompPriceDescription; the two are independent and nothing here compares
        /// them.
        /// </summary>
        private global::System.String _RegularPriceDescription;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String RegularPriceDescription
        {
            get
            {
                return _RegularPriceDescription;
            }
            set
            {
                OnRegularPriceDescriptionChanging(value);
                ReportPropertyChanging("RegularPriceDescription");
                // Same non-nullable check as the other required strings.
                _RegularPriceDescription = StructuralObject.SetValidValue(value, false, "RegularPriceDescription");
                ReportPropertyChanged("RegularPriceDescription");
                OnRegularPriceDescriptionChanged();
            }
        }
        partial void OnRegularPriceDescriptionChanging(global::System.String value);
        partial void OnRegularPriceDescriptionChanged();

        #endregion
    
    }
}
