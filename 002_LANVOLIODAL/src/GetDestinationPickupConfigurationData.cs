/*
 * Holds one destination pickup configuration row as an Entity Framework complex object, with a
 * required Int32 ID, a required LocationName and a nullable Mapped flag. The factory takes both
 * required values, so an instance built through it never has a null LocationName: passing null
 * makes the LocationName setter throw before the object is returned. Each setter wraps its
 * assignment in the partial hooks and the tracker's changing and changed notices.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetDestinationPickupConfigurationData")]
    public partial class GetDestinationPickupConfigurationData: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetDestinationPickupConfigurationData object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        public static GetDestinationPickupConfigurationData CreateGetDestinationPickupConfigurationData(global::System.Int32 id, global::System.String locationName)
        {
            // The default constructor leaves LocationName null and Mapped without a value; the
            // next two lines fill the required pair.
            GetDestinationPickupConfigurationData getDestinationPickupConfigurationData = new GetDestinationPickupConfigurationData();
            getDestinationPickupConfigurationData.ID = id;
            // Goes through the setter, so a null locationName throws here and the half-built
            // object is never handed back.
            getDestinationPickupConfigurationData.LocationName = locationName;
            return getDestinationPickupConfigurationData;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Int32 ID, unlike the Int64 IDs of the customer search results; 0 until assigned.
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
        /// Required string: an instance made with new instead of the factory still holds null here
        /// until the setter runs.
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
                // false marks the value as non-nullable, so null raises a ConstraintException
                // before the field is written and the old value stays.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        /// <summary>
        /// Mapped has three states; null is kept as given rather than read as false.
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
