using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="OperatorAssociatedCompanyLocationData")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class OperatorAssociatedCompanyLocationData : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OperatorAssociatedCompanyLocationData object.
        /// </summary>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        public static OperatorAssociatedCompanyLocationData CreateOperatorAssociatedCompanyLocationData(global::System.String locationName)
        {
            OperatorAssociatedCompanyLocationData operatorAssociatedCompanyLocationData = new OperatorAssociatedCompanyLocationData();
            operatorAssociatedCompanyLocationData.LocationName = locationName;
            return operatorAssociatedCompanyLocationData;
        }
        #endregion
        #region Primitive Properties
        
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
        public global::System.String SignatureDate
        {
            get
            {
                return _SignatureDate;
            }
            set
            {
                OnSignatureDateChanging(value);
                ReportPropertyChanging("SignatureDate");
                _SignatureDate = StructuralObject.SetValidValue(value, true, "SignatureDate");
                ReportPropertyChanged("SignatureDate");
                OnSignatureDateChanged();
            }
        }
        private global::System.String _SignatureDate;
        partial void OnSignatureDateChanging(global::System.String value);
        partial void OnSignatureDateChanged();

        #endregion
    
    }
    
    #endregion
    
}
