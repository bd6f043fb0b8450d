namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    [System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetUsersDetail_Result")]
    public class GetUsersDetail_Result : System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Member
        
        /// <summary>
        /// Create a new GetUsersDetail_Result object.
        /// </summary>
        /// <param name="employeeID">Initial value of the EmployeeID property.</param>
        /// <param name="isDefault">Initial value of the IsDefault property.</param>
        public static GetUsersDetail_Result CreateGetUsersDetail_Result(global::System.Int32 employeeID, global::System.Boolean isDefault)
        {
            GetUsersDetail_Result usersDetail = new GetUsersDetail_Result();
            usersDetail.EmployeeID = employeeID;
            usersDetail.IsDefault = isDefault;
            return usersDetail;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
            }
        }
        private global::System.Int32 _EmployeeID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FullName
        {
            get
            {
                return _FullName;
            }
            set
            {
                ReportPropertyChanging("FullName");
                _FullName = StructuralObject.SetValidValue(value, true, "FullName");
                ReportPropertyChanged("FullName");
            }
        }
        private global::System.String _FullName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                ReportPropertyChanging("LocationName");
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                ReportPropertyChanged("LocationName");
            }
        }
        private global::System.String _LocationName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UserAccess
        {
            get
            {
                return _UserAccess;
            }
            set
            {
                ReportPropertyChanging("UserAccess");
                _UserAccess = StructuralObject.SetValidValue(value, true, "UserAccess");
                ReportPropertyChanged("UserAccess");
            }
        }
        private global::System.String _UserAccess;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                ReportPropertyChanging("IsDefault");
                _IsDefault = StructuralObject.SetValidValue(value, "IsDefault");
                ReportPropertyChanged("IsDefault");
            }
        }
        private global::System.Boolean _IsDefault;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MultiLocationName
        {
            get
            {
                return _MultiLocationName;
            }
            set
            {
                ReportPropertyChanging("MultiLocationName");
                _MultiLocationName = StructuralObject.SetValidValue(value, true, "MultiLocationName");
                ReportPropertyChanged("MultiLocationName");
            }
        }
        private global::System.String _MultiLocationName;
        #endregion
    
    }
}
