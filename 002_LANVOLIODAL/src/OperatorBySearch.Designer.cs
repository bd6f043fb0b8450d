using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="OperatorBySearch")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class OperatorBySearch : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OperatorBySearch object.
        /// </summary>
        /// <param name="operatorName">Initial value of the OperatorName property.</param>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="sigOnFile">Initial value of the SigOnFile property.</param>
        /// <param name="cellNumber">Initial value of the CellNumber property.</param>
        public static OperatorBySearch CreateOperatorBySearch(global::System.String operatorName, global::System.Int64 id, global::System.String sigOnFile, global::System.String cellNumber)
        {
            OperatorBySearch operatorBySearch = new OperatorBySearch();
            operatorBySearch.OperatorName = operatorName;
            operatorBySearch.ID = id;
            operatorBySearch.SigOnFile = sigOnFile;
            operatorBySearch.CellNumber = cellNumber;
            return operatorBySearch;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                OnCustomerNameChanging(value);
                ReportPropertyChanging("CustomerName");
                _CustomerName = StructuralObject.SetValidValue(value, true, "CustomerName");
                ReportPropertyChanged("CustomerName");
                OnCustomerNameChanged();
            }
        }
        private global::System.String _CustomerName;
        partial void OnCustomerNameChanging(global::System.String value);
        partial void OnCustomerNameChanged();
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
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
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SigOnFile
        {
            get
            {
                return _SigOnFile;
            }
            set
            {
                OnSigOnFileChanging(value);
                ReportPropertyChanging("SigOnFile");
                _SigOnFile = StructuralObject.SetValidValue(value, false, "SigOnFile");
                ReportPropertyChanged("SigOnFile");
                OnSigOnFileChanged();
            }
        }
        private global::System.String _SigOnFile;
        partial void OnSigOnFileChanging(global::System.String value);
        partial void OnSigOnFileChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CellNumber
        {
            get
            {
                return _CellNumber;
            }
            set
            {
                OnCellNumberChanging(value);
                ReportPropertyChanging("CellNumber");
                _CellNumber = StructuralObject.SetValidValue(value, false, "CellNumber");
                ReportPropertyChanged("CellNumber");
                OnCellNumberChanged();
            }
        }
        private global::System.String _CellNumber;
        partial void OnCellNumberChanging(global::System.String value);
        partial void OnCellNumberChanged();

        #endregion
    
    }
    
    #endregion
    
}
