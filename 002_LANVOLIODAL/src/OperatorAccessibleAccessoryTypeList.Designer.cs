using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="OperatorAccessibleAccessoryTypeList")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class OperatorAccessibleAccessoryTypeList : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OperatorAccessibleAccessoryTypeList object.
        /// </summary>
        /// <param name="accessoryTypeName">Initial value of the AccessoryTypeName property.</param>
        /// <param name="id">Initial value of the ID property.</param>
        public static OperatorAccessibleAccessoryTypeList CreateOperatorAccessibleAccessoryTypeList(global::System.String accessoryTypeName, global::System.Int32 id)
        {
            OperatorAccessibleAccessoryTypeList operatorAccessibleAccessoryTypeList = new OperatorAccessibleAccessoryTypeList();
            operatorAccessibleAccessoryTypeList.AccessoryTypeName = accessoryTypeName;
            operatorAccessibleAccessoryTypeList.ID = id;
            return operatorAccessibleAccessoryTypeList;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AccessoryTypeName
        {
            get
            {
                return _AccessoryTypeName;
            }
            set
            {
                OnAccessoryTypeNameChanging(value);
                ReportPropertyChanging("AccessoryTypeName");
                _AccessoryTypeName = StructuralObject.SetValidValue(value, false, "AccessoryTypeName");
                ReportPropertyChanged("AccessoryTypeName");
                OnAccessoryTypeNameChanged();
            }
        }
        private global::System.String _AccessoryTypeName;
        partial void OnAccessoryTypeNameChanging(global::System.String value);
        partial void OnAccessoryTypeNameChanged();
    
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
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();

        #endregion
    
    }
    
    #endregion
    
}
