/*
 * Declares the Entity Framework entity for the LANVOLIOModel type OperatorSignOnFile: an int key,
 * a nullable OperatorID, audit fields and a required IsDeleted flag. Its scalar setters use the
 * same report-changing, validate, report-changed sequence as Operator's. Its navigation properties
 * all go through the RelationshipManager: a collection of SignOnFileLocation, and two single
 * references that are the two ends of one self-referencing association. When both entities are
 * tracked, setting one end on an entity updates the opposite end on the other, because both ends
 * belong to the same relationship.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="OperatorSignOnFile")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class OperatorSignOnFile : EntityObject
    {
        /// <summary>
        /// Create a new OperatorSignOnFile object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        public static OperatorSignOnFile CreateOperatorSignOnFile(int id, bool isDeleted)
        {
            // Fills the only two non-nullable properties; every other scalar stays null and no
            // relationship is set.
            OperatorSignOnFile operatorSignOnFile = new OperatorSignOnFile();
            operatorSignOnFile.ID = id;
            operatorSignOnFile.IsDeleted = isDeleted;
            return operatorSignOnFile;
        }

        /// <summary>
        /// An int key, while Operator's ID and this entity's OperatorID are long.
        /// </summary>
        private int _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Skips equal values so rewriting the same key sends no change notification, since
                // a tracked entity's key cannot change.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Nullable operator key with no Operator navigation property in this class, so the linked
        /// operator is reached only through this value.
        /// </summary>
        private Nullable<long> _OperatorID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> OperatorID
        {
            get
            {
                return _OperatorID;
            }
            set
            {
                ReportPropertyChanging("OperatorID");
                _OperatorID = StructuralObject.SetValidValue(value, "OperatorID");
                ReportPropertyChanged("OperatorID");
            }
        }

        private Nullable<System.DateTime> _SignOnDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> SignOnDate
        {
            get
            {
                return _SignOnDate;
            }
            set
            {
                ReportPropertyChanging("SignOnDate");
                _SignOnDate = StructuralObject.SetValidValue(value, "SignOnDate");
                ReportPropertyChanged("SignOnDate");
            }
        }

        /// <summary>
        /// CreatedBy and UpdatedBy are nullable longs filled by nothing in this class; null means
        /// the user was not recorded.
        /// </summary>
        private Nullable<long> _CreatedBy;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
            }
        }

        /// <summary>
        /// Unlike Operator, both audit dates here are nullable, so an entity made by
        /// CreateOperatorSignOnFile can be saved with no dates.
        /// </summary>
        private Nullable<System.DateTime> _CreatedDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }

        private Nullable<long> _UpdatedBy;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
            }
        }

        private Nullable<System.DateTime> _UpdatedDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
            }
        }

        /// <summary>
        /// The only required non-key scalar, and the one value besides ID that
        /// CreateOperatorSignOnFile takes as an argument.
        /// </summary>
        private bool _IsDeleted;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_SignOnFileLocation_OperatorSignOnFile", "SignOnFileLocation")]
        public EntityCollection<SignOnFileLocation> SignOnFileLocations
        {
            get
            {
                // The association name and target role must match the model exactly. Only
                // locations already loaded, or brought in by Load or lazy loading, appear in this
                // collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SignOnFileLocation>("LANVOLIOModel.FK_SignOnFileLocation_OperatorSignOnFile", "SignOnFileLocation");
            }
            set
            {
                // A null assignment is ignored; a non-null collection goes to
                // InitializeRelatedCollection so deserialization can restore it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SignOnFileLocation>("LANVOLIOModel.FK_SignOnFileLocation_OperatorSignOnFile", "SignOnFileLocation", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_OperatorSignOnFile_OperatorSignOnFile", "OperatorSignOnFile1")]
        public OperatorSignOnFile OperatorSignOnFile1
        {
            get
            {
                // Reads the end whose role is OperatorSignOnFile1 of the self-referencing
                // association. It is null when nothing is related or when that end has not been
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_OperatorSignOnFile_OperatorSignOnFile", "OperatorSignOnFile1").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_OperatorSignOnFile_OperatorSignOnFile", "OperatorSignOnFile1").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<OperatorSignOnFile> OperatorSignOnFile1Reference
        {
            get
            {
                // The EntityReference for the OperatorSignOnFile1 end, for Load, IsLoaded or its
                // EntityKey; Browsable(false) hides it from property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_OperatorSignOnFile_OperatorSignOnFile", "OperatorSignOnFile1");
            }
            set
            {
                // Null is ignored; a non-null reference is attached through
                // InitializeRelatedReference on the OperatorSignOnFile1 role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_OperatorSignOnFile_OperatorSignOnFile", "OperatorSignOnFile1", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_OperatorSignOnFile_OperatorSignOnFile", "OperatorSignOnFile")]
        public OperatorSignOnFile OperatorSignOnFile2
        {
            get
            {
                // Reads the opposite end of the same association. The property is named
                // OperatorSignOnFile2, but the role string is "OperatorSignOnFile", and the string
                // must stay as the model names it. If A.OperatorSignOnFile1 is B and both are
                // tracked, then B.OperatorSignOnFile2 returns A.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_OperatorSignOnFile_OperatorSignOnFile", "OperatorSignOnFile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_OperatorSignOnFile_OperatorSignOnFile", "OperatorSignOnFile").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<OperatorSignOnFile> OperatorSignOnFile2Reference
        {
            get
            {
                // Reference object for the "OperatorSignOnFile" role; as with the other end, it
                // allows loading or reading the key without loading the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_OperatorSignOnFile_OperatorSignOnFile", "OperatorSignOnFile");
            }
            set
            {
                // Null is ignored; a non-null value is attached to the "OperatorSignOnFile" role,
                // not to OperatorSignOnFile1.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_OperatorSignOnFile_OperatorSignOnFile", "OperatorSignOnFile", value);
                }
            }
        }
    }
}
