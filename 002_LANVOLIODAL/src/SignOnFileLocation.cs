/*
 * Defines an Entity Framework entity for SignOnFileLocation: an int key, three nullable int
 * values, and a navigation to a related OperatorSignOnFile. Scalar setters notify the change
 * tracker and pass values through StructuralObject.SetValidValue, and the key setter skips both
 * when the value is unchanged. Both navigation members go through the entity's RelationshipManager
 * for the FK_SignOnFileLocation_OperatorSignOnFile association. One exposes the related object,
 * and the other exposes the EntityReference that holds it, so they read and write the same
 * relationship.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel; // Required for Browsable attribute

namespace LANVOLIO.DAL
{
    [Serializable()]
    [EdmEntityType(NamespaceName="LANVOLIOModel", Name="SignOnFileLocation")]
    [DataContract(IsReference=true)]
    public class SignOnFileLocation : EntityObject
    {
        // Backing fields for the simple scalar properties
        private int _ID;
        /// <summary>
        /// Nullable, so a location can exist without a value here; the same holds for the two
        /// fields below.
        /// </summary>
        private Nullable<int> _OperatorSignOnFileID;
        private Nullable<int> _LocationID;
        private Nullable<int> _DeviceTypeID;

        #region Factory Method
		
        /// <summary>
        /// Create a new SignOnFileLocation object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static SignOnFileLocation CreateSignOnFileLocation(int id)
        {
            // Only the key is required, so the nullable values start null and no
            // OperatorSignOnFile is related.
            return new SignOnFileLocation { ID = id };
        }

        #endregion

        #region A Model-Defined Scalar Property

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Reassigning the current key does nothing and raises no notifications.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> OperatorSignOnFileID
        {
            get
            {
                return _OperatorSignOnFileID;
            }
            set
            {
                ReportPropertyChanging("OperatorSignOnFileID");
                // The value-type overload returns the value as given, because Nullable<int>
                // already carries the nullability.
                _OperatorSignOnFileID = StructuralObject.SetValidValue(value, "OperatorSignOnFileID");
                ReportPropertyChanged("OperatorSignOnFileID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                ReportPropertyChanging("LocationID");
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                ReportPropertyChanged("LocationID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
            }
        }

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Gets or sets the OperatorSignOnFile that this SignOnFileLocation belongs to.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("LANVOLIOModel", "FK_SignOnFileLocation_OperatorSignOnFile", "OperatorSignOnFile")]
        public OperatorSignOnFile OperatorSignOnFile
        {
            get
            {
                // Reads Value from the EntityReference for this association, which is null when no
                // OperatorSignOnFile is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_SignOnFileLocation_OperatorSignOnFile", "OperatorSignOnFile").Value;
            }
            // Assigning replaces the related object in the same EntityReference that
            // OperatorSignOnFileReference returns, so the two members stay consistent.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_SignOnFileLocation_OperatorSignOnFile", "OperatorSignOnFile").Value = value;
            }
        }
        /// <summary>
        /// Initialize and access the 'OperatorSignOnFile' reference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<OperatorSignOnFile> OperatorSignOnFileReference
        {
            get
            {
                // Returns the EntityReference itself, which offers Load and EntityKey in addition
                // to Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_SignOnFileLocation_OperatorSignOnFile", "OperatorSignOnFile");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place. A
                // non-null one is attached through InitializeRelatedReference, and this setter is
                // also called when the data contract serializer restores this member.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OperatorSignOnFile>("LANVOLIOModel.FK_SignOnFileLocation_OperatorSignOnFile", "OperatorSignOnFile", value);
                }
            }
        }

        #endregion
    }
}
