/*
 * Represents one LANVOLIOModel SecurityQuestion row as an Entity Framework EntityObject, with an
 * int key, optional question text and the related User entities. CreateSecurityQuestion needs only
 * the key, because the text column is nullable. Users has no backing field. Both of its accessors
 * go to the entity's RelationshipManager, using the FK_Users_SecurityQuestion relationship and the
 * User role, so the collection is state held by that manager.
 */
#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="SecurityQuestion")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class SecurityQuestion : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SecurityQuestion object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static SecurityQuestion CreateSecurityQuestion(global::System.Int32 id)
        {
            SecurityQuestion securityQuestion = new SecurityQuestion();
            // SecurityQuestionText is nullable and left null, so a question created here has no
            // text until it is assigned.
            securityQuestion.ID = id;
            return securityQuestion;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SecurityQuestionText
        {
            get
            {
                return _SecurityQuestionText;
            }
            set
            {
                OnSecurityQuestionTextChanging(value);
                ReportPropertyChanging("SecurityQuestionText");
                // The true flag allows null text. Any non-null string is stored unchanged.
                _SecurityQuestionText = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SecurityQuestionText");
                ReportPropertyChanged("SecurityQuestionText");
                OnSecurityQuestionTextChanged();
            }
        }
        private global::System.String _SecurityQuestionText;
        partial void OnSecurityQuestionTextChanging(global::System.String value);
        partial void OnSecurityQuestionTextChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Users_SecurityQuestion", "User")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<User> Users
        {
            get
            {
                // GetRelatedCollection returns the collection that the RelationshipManager keeps
                // for this relationship and role. Adding a User to it relates that user to this
                // question.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User>("LANVOLIOModel.FK_Users_SecurityQuestion", "User");
            }
            set
            {
                // Assigning null is ignored rather than clearing the relationship. Only a non-null
                // collection is handed to InitializeRelatedCollection. Because of the DataMember
                // attribute, data-contract serialization includes this collection, while XmlIgnore
                // and SoapIgnore keep the XML and SOAP serializers away from it.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User>("LANVOLIOModel.FK_Users_SecurityQuestion", "User", value);
                }
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
