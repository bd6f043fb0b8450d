using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="OperatorWithAssociatedCompanyData")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class OperatorWithAssociatedCompanyData : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OperatorWithAssociatedCompanyData object.
        /// </summary>
        /// <param name="operatorName">Initial value of the OperatorName property.</param>
        public static OperatorWithAssociatedCompanyData CreateOperatorWithAssociatedCompanyData(global::System.String operatorName)
        {
            OperatorWithAssociatedCompanyData operatorWithAssociatedCompanyData = new OperatorWithAssociatedCompanyData();
            operatorWithAssociatedCompanyData.OperatorName = operatorName;
            return operatorWithAssociatedCompanyData;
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SignDate
        {
            get
            {
                return _SignDate;
            }
            set
            {
                OnSignDateChanging(value);
                ReportPropertyChanging("SignDate");
                _SignDate = StructuralObject.SetValidValue(value, true, "SignDate");
                ReportPropertyChanged("SignDate");
                OnSignDateChanged();
            }
        }
        private global::System.String _SignDate;
        partial void OnSignDateChanging(global::System.String value);
        partial void OnSignDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                OnOperatorNameChanging(value);
                ReportPropertyChanging("OperatorName");
                _OperatorName = StructuralObject.SetValidValue(value, false, "OperatorName");
                ReportPropertyChanged("OperatorName");
                OnOperatorNameChanged();
            }
        }
        private global::System.String _OperatorName;
        partial void OnOperatorNameChanging(global::System.String value);
        partial void OnOperatorNameChanged();

        #endregion
    
    }
    
    #endregion
    
}
