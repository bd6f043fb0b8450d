using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="OperatorLocationMappingData")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class OperatorLocationMappingData : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OperatorLocationMappingData object.
        /// </summary>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="rentalSiteLocationID">Initial value of the RentalSiteLocationID property.</param>
        public static OperatorLocationMappingData CreateOperatorLocationMappingData(global::System.String locationName, global::System.Int32 rentalSiteLocationID)
        {
            OperatorLocationMappingData operatorLocationMappingData = new OperatorLocationMappingData();
            operatorLocationMappingData.LocationName = locationName;
            operatorLocationMappingData.RentalSiteLocationID = rentalSiteLocationID;
            return operatorLocationMappingData;
        }
        #endregion
        #region Primitive Properties
        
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
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RentalSiteLocationID
        {
            get
            {
                return _RentalSiteLocationID;
            }
            set
            {
                OnRentalSiteLocationIDChanging(value);
                ReportPropertyChanging("RentalSiteLocationID");
                _RentalSiteLocationID = StructuralObject.SetValidValue(value, "RentalSiteLocationID");
                ReportPropertyChanged("RentalSiteLocationID");
                OnRentalSiteLocationIDChanged();
            }
        }
        private global::System.Int32 _RentalSiteLocationID;
        partial void OnRentalSiteLocationIDChanging(global::System.Int32 value);
        partial void OnRentalSiteLocationIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> isOperatorMappedWithLocation
        {
            get
            {
                return _isOperatorMappedWithLocation;
            }
            set
            {
                OnisOperatorMappedWithLocationChanging(value);
                ReportPropertyChanging("isOperatorMappedWithLocation");
                _isOperatorMappedWithLocation = StructuralObject.SetValidValue(value, "isOperatorMappedWithLocation");
                ReportPropertyChanged("isOperatorMappedWithLocation");
                OnisOperatorMappedWithLocationChanged();
            }
        }
        private Nullable<global::System.Boolean> _isOperatorMappedWithLocation;
        partial void OnisOperatorMappedWithLocationChanging(Nullable<global::System.Boolean> value);
        partial void OnisOperatorMappedWithLocationChanged();

        #endregion
    
    }
    
    #endregion
    
}
