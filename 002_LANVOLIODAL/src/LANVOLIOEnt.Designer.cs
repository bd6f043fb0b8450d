namespace LANVOLIO.DAL
{
    #region Entities

    #region Compor

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="Compor")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Compor : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Compor object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="firstName">Initial value of the FirstName property.</param>
        /// <param name="lastName">Initial value of the LastName property.</param>
        /// <param name="emailAddress">Initial value of the EmailAddress property.</param>
        /// <param name="userAccessLevelID">Initial value of the UserAccessLevelID property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        public static Compor CreateCompor(global::System.Int64 id, global::System.String firstName, global::System.String lastName, global::System.String emailAddress, global::System.Int32 userAccessLevelID, global::System.Boolean isDeleted)
        {
            Compor compor = new Compor();
            compor.ID = id;
            compor.FirstName = firstName;
            compor.LastName = lastName;
            compor.EmailAddress = emailAddress;
            compor.UserAccessLevelID = userAccessLevelID;
            compor.IsDeleted = isDeleted;
            return compor;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int64 _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                this.ReportPropertyChanging("FirstName");
                _FirstName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "FirstName");
                this.ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _FirstName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                this.ReportPropertyChanging("LastName");
                _LastName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "LastName");
                this.ReportPropertyChanged("LastName");
            }
        }
        private global::System.String _LastName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
            set
            {
                this.ReportPropertyChanging("EmailAddress");
                _EmailAddress = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "EmailAddress");
                this.ReportPropertyChanged("EmailAddress");
            }
        }
        private global::System.String _EmailAddress;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                this.ReportPropertyChanging("Password");
                _Password = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Password");
                this.ReportPropertyChanged("Password");
            }
        }
        private global::System.String _Password;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserAccessLevelID
        {
            get
            {
                return _UserAccessLevelID;
            }
            set
            {
                this.ReportPropertyChanging("UserAccessLevelID");
                _UserAccessLevelID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UserAccessLevelID");
                this.ReportPropertyChanged("UserAccessLevelID");
            }
        }
        private global::System.Int32 _UserAccessLevelID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AssociatedCompanyName
        {
            get
            {
                return _AssociatedCompanyName;
            }
            set
            {
                this.ReportPropertyChanging("AssociatedCompanyName");
                _AssociatedCompanyName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "AssociatedCompanyName");
                this.ReportPropertyChanged("AssociatedCompanyName");
            }
        }
        private global::System.String _AssociatedCompanyName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                this.ReportPropertyChanging("IsDeleted");
                _IsDeleted = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDeleted");
                this.ReportPropertyChanged("IsDeleted");
            }
        }
        private global::System.Boolean _IsDeleted;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                this.ReportPropertyChanging("CreatedDate");
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedDate");
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _CreatedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                this.ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedDate");
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UpdatedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CellNumber
        {
            get
            {
                return _CellNumber;
            }
            set
            {
                this.ReportPropertyChanging("CellNumber");
                _CellNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CellNumber");
                this.ReportPropertyChanged("CellNumber");
            }
        }
        private global::System.String _CellNumber;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> InActive
        {
            get
            {
                return _InActive;
            }
            set
            {
                this.ReportPropertyChanging("InActive");
                _InActive = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "InActive");
                this.ReportPropertyChanged("InActive");
            }
        }
        private global::System.Nullable<global::System.Boolean> _InActive;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Compor_UserAccessLevel", "UserAccessLevel")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public UserAccessLevel UserAccessLevel
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LANVOLIO.DAL.UserAccessLevel>("LANVOLIOModel.FK_Compor_UserAccessLevel", "UserAccessLevel").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LANVOLIO.DAL.UserAccessLevel>("LANVOLIOModel.FK_Compor_UserAccessLevel", "UserAccessLevel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<UserAccessLevel> UserAccessLevelReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LANVOLIO.DAL.UserAccessLevel>("LANVOLIOModel.FK_Compor_UserAccessLevel", "UserAccessLevel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LANVOLIO.DAL.UserAccessLevel>("LANVOLIOModel.FK_Compor_UserAccessLevel", "UserAccessLevel", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_ComporAccountDetail_Compor", "ComporAccountDetail")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ComporAccountDetail> ComporAccountDetails
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LANVOLIO.DAL.ComporAccountDetail>("LANVOLIOModel.FK_ComporAccountDetail_Compor", "ComporAccountDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LANVOLIO.DAL.ComporAccountDetail>("LANVOLIOModel.FK_ComporAccountDetail_Compor", "ComporAccountDetail", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Compor", "EquipmentOrderDetail")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LANVOLIO.DAL.EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Compor", "EquipmentOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LANVOLIO.DAL.EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Compor", "EquipmentOrderDetail", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #region ComporAccountDetail

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="ComporAccountDetail")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ComporAccountDetail : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ComporAccountDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="comporID">Initial value of the ComporID property.</param>
        /// <param name="companyID">Initial value of the CompanyID property.</param>
        public static ComporAccountDetail CreateComporAccountDetail(global::System.Int64 id, global::System.Int64 comporID, global::System.Int64 companyID)
        {
            ComporAccountDetail comporAccountDetail = new ComporAccountDetail();
            comporAccountDetail.ID = id;
            comporAccountDetail.ComporID = comporID;
            comporAccountDetail.CompanyID = companyID;
            return comporAccountDetail;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int64 _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ComporID
        {
            get
            {
                return _ComporID;
            }
            set
            {
                this.ReportPropertyChanging("ComporID");
                _ComporID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ComporID");
                this.ReportPropertyChanged("ComporID");
            }
        }
        private global::System.Int64 _ComporID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                this.ReportPropertyChanging("CompanyID");
                _CompanyID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompanyID");
                this.ReportPropertyChanged("CompanyID");
            }
        }
        private global::System.Int64 _CompanyID;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_ComporAccountDetail_Company", "Company")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Company Company
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LANVOLIO.DAL.Company>("LANVOLIOModel.FK_ComporAccountDetail_Company", "Company").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LANVOLIO.DAL.Company>("LANVOLIOModel.FK_ComporAccountDetail_Company", "Company").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Company> CompanyReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LANVOLIO.DAL.Company>("LANVOLIOModel.FK_ComporAccountDetail_Company", "Company");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LANVOLIO.DAL.Company>("LANVOLIOModel.FK_ComporAccountDetail_Company", "Company", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_ComporAccountDetail_Compor", "Compor")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Compor Compor
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LANVOLIO.DAL.Compor>("LANVOLIOModel.FK_ComporAccountDetail_Compor", "Compor").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LANVOLIO.DAL.Compor>("LANVOLIOModel.FK_ComporAccountDetail_Compor", "Compor").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Compor> ComporReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LANVOLIO.DAL.Compor>("LANVOLIOModel.FK_ComporAccountDetail_Compor", "Compor");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LANVOLIO.DAL.Compor>("LANVOLIOModel.FK_ComporAccountDetail_Compor", "Compor", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #endregion
}
