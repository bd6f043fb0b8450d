/*
 * Carries a destination's ID, a required LocationName and two optional display flags, MMSDisplay
 * and PortalDisplay, as an Entity Framework complex type. The factory sets only the two required
 * values, so both flags start as null, a third state distinct from false. Every setter keeps one
 * order: Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged, then Changed
 * hook, so listeners and change tracking see each write the same way.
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
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="DestinationPickupConfigurationData")]
    public partial class DestinationPickupConfigurationData : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new DestinationPickupConfigurationData object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        public static DestinationPickupConfigurationData CreateDestinationPickupConfigurationData(global::System.Int32 id, global::System.String locationName)
        {
            // Only the required values are passed in. The flags stay null until set, so code
            // reading them must handle null rather than assume false.
            DestinationPickupConfigurationData destinationPickupConfigurationData = new DestinationPickupConfigurationData();
            destinationPickupConfigurationData.ID = id;
            destinationPickupConfigurationData.LocationName = locationName;
            return destinationPickupConfigurationData;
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
                // The partial hook gets the incoming value before anything is reported. If no body
                // is declared for it, the call does nothing.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // For an int, SetValidValue has no null case to check and returns the value as
                // given.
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
                // False here means a null LocationName makes SetValidValue throw. The Changing
                // notice has already gone out, but _LocationName is left as it was.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> MMSDisplay
        {
            get
            {
                return _MMSDisplay;
            }
            set
            {
                OnMMSDisplayChanging(value);
                ReportPropertyChanging("MMSDisplay");
                // Null is a valid value for this flag, so SetValidValue passes it through;
                // assigning null clears a previously set true or false.
                _MMSDisplay = StructuralObject.SetValidValue(value, "MMSDisplay");
                ReportPropertyChanged("MMSDisplay");
                OnMMSDisplayChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _MMSDisplay;
        partial void OnMMSDisplayChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnMMSDisplayChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> PortalDisplay
        {
            get
            {
                return _PortalDisplay;
            }
            set
            {
                OnPortalDisplayChanging(value);
                ReportPropertyChanging("PortalDisplay");
                // This flag is set independently of MMSDisplay; nothing here keeps the two flags
                // consistent with each other.
                _PortalDisplay = StructuralObject.SetValidValue(value, "PortalDisplay");
                ReportPropertyChanged("PortalDisplay");
                OnPortalDisplayChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _PortalDisplay;
        partial void OnPortalDisplayChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnPortalDisplayChanged();
        #endregion
    }
}
