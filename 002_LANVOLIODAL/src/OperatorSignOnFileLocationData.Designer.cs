using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="OperatorSignOnFileLocationData")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class OperatorSignOnFileLocationData : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OperatorSignOnFileLocationData object.
        /// </summary>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="rentalSiteLocationID">Initial value of the RentalSiteLocationID property.</param>
        public static OperatorSignOnFileLocationData CreateOperatorSignOnFileLocationData(global::System.String locationName, global::System.Int32 rentalSiteLocationID)
        {
            OperatorSignOnFileLocationData operatorSignOnFileLocationData = new OperatorSignOnFileLocationData();
            operatorSignOnFileLocationData.LocationName = locationName;
            operatorSignOnFileLocationData.RentalSiteLocationID = rentalSiteLocationID;
            return operatorSignOnFileLocationData;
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
        public global::System.String AssociatedCompany
        {
            get
            {
                return _AssociatedCompany;
            }
            set
            {
                OnAssociatedCompanyChanging(value);
                ReportPropertyChanging("AssociatedCompany");
                _AssociatedCompany = StructuralObject.SetValidValue(value, true, "AssociatedCompany");
                ReportPropertyChanged("AssociatedCompany");
                OnAssociatedCompanyChanged();
            }
        }
        private global::System.String _AssociatedCompany;
        partial void OnAssociatedCompanyChanging(global::System.String value);
        partial void OnAssociatedCompanyChanged();

        #endregion
    
    }
    
    #endregion
    
}
