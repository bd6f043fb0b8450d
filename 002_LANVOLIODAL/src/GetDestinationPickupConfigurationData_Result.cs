/*
 * Represents a destination pickup configuration result row with the same members as
 * GetDestinationPickupConfigurationData: a required Int32 ID, a required LocationName and a
 * nullable Mapped flag, registered under its own model complex type name. The factory demands ID
 * and LocationName and sets them through the setters, so validation and change notices run at
 * construction. Every setter follows hook, changing notice, SetValidValue, changed notice, hook.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetDestinationPickupConfigurationData_Result")]
    public partial class GetDestinationPickupConfigurationData_Result: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetDestinationPickupConfigurationData_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        public static GetDestinationPickupConfigurationData_Result CreateGetDestinationPickupConfigurationData_Result(global::System.Int32 id, global::System.String locationName)
        {
            // Mapped is left without a value; only the two required members are set.
            GetDestinationPickupConfigurationData_Result getDestinationPickupConfigurationData_Result = new GetDestinationPickupConfigurationData_Result();
            getDestinationPickupConfigurationData_Result.ID = id;
            // A null locationName throws from the setter, so the factory never returns an instance
            // missing its name.
            getDestinationPickupConfigurationData_Result.LocationName = locationName;
            return getDestinationPickupConfigurationData_Result;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Value-type ID: the setter stores any Int32, with 0 as the default.
        /// </summary>
        private global::System.Int32 _ID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        /// <summary>
        /// Required in the model; the factory is the path that guarantees it is set.
        /// </summary>
        private global::System.String _LocationName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // An empty name passes this check; only null is rejected.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        /// <summary>
        /// Optional flag: null, true and false are all stored as given.
        /// </summary>
        private Nullable<global::System.Boolean> _Mapped;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> Mapped
        {
            get
            {
                return _Mapped;
            }
            set
            {
                OnMappedChanging(value);
                ReportPropertyChanging("Mapped");
                // The Nullable<bool> overload applies no constraint, so this line cannot throw.
                _Mapped = StructuralObject.SetValidValue(value, "Mapped");
                ReportPropertyChanged("Mapped");
                OnMappedChanged();
            }
        }
        partial void OnMappedChanging(Nullable<global::System.Boolean> value);
        partial void OnMappedChanged();

        #endregion
    
    }
}
