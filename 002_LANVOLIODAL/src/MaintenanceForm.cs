/*
 * Maps a maintenance form entity keyed by an int, tied to a parent location and device type by
 * long IDs, with a Status integer, an optional default-template flag, free-text fields, a
 * PDFContent string, audit columns and two navigation properties. Scalar setters report each
 * change to the tracker before and after storing, and the key setter skips this when the value is
 * unchanged. MaintenanceFormColumns and User store nothing in fields: both read and write through
 * the relationship manager, so their contents depend on what the context has attached or loaded.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
        /// <summary>
    /// A maintenance log (Status above 0) or template (Status 0) of a parent location and device type.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="MaintenanceForm")]
    public partial class MaintenanceForm : EntityObject
    {
        /// <summary>
        /// MaintenanceFormId is the key; Entity Framework rejects changing it on an attached
        /// entity, so assign it before attaching.
        /// </summary>
        private int _MaintenanceFormId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MaintenanceFormId
        {
            get
            {
                return _MaintenanceFormId;
            }
            set
            {
                // The guard lets the current key be reassigned, as during deserialization, without
                // a change report that would fail on a tracked form.
                if (_MaintenanceFormId != value)
                {
                    ReportPropertyChanging("MaintenanceFormId");
                    _MaintenanceFormId = StructuralObject.SetValidValue(value, "MaintenanceFormId");
                    ReportPropertyChanged("MaintenanceFormId");
                }
            }
        }
        private string _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// ParentLocationId and DeviceTypeId are required longs with no navigation property here,
        /// so on a new form both hold 0 until set.
        /// </summary>
        private long _ParentLocationId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long ParentLocationId
        {
            get
            {
                return _ParentLocationId;
            }
            set
            {
                ReportPropertyChanging("ParentLocationId");
                _ParentLocationId = StructuralObject.SetValidValue(value, "ParentLocationId");
                ReportPropertyChanged("ParentLocationId");
            }
        }
        private long _DeviceTypeId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long DeviceTypeId
        {
            get
            {
                return _DeviceTypeId;
            }
            set
            {
                ReportPropertyChanging("DeviceTypeId");
                _DeviceTypeId = StructuralObject.SetValidValue(value, "DeviceTypeId");
                ReportPropertyChanged("DeviceTypeId");
            }
        }
        /// <summary>
        /// Status is a required int that starts at 0 on a new instance, so by the class summary's
        /// rule a freshly constructed form reads as a template until Status is set above 0.
        /// </summary>
        private int _Status;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, "Status");
                ReportPropertyChanged("Status");
            }
        }
        /// <summary>
        /// IsDefaultTemplate is nullable, so null, false and true are three distinct states, and
        /// nothing in this class ties it to Status.
        /// </summary>
        private Nullable<bool> _IsDefaultTemplate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsDefaultTemplate
        {
            get
            {
                return _IsDefaultTemplate;
            }
            set
            {
                ReportPropertyChanging("IsDefaultTemplate");
                _IsDefaultTemplate = StructuralObject.SetValidValue(value, "IsDefaultTemplate");
                ReportPropertyChanged("IsDefaultTemplate");
            }
        }
        private string _Comment;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                ReportPropertyChanging("Comment");
                _Comment = StructuralObject.SetValidValue(value, true, "Comment");
                ReportPropertyChanged("Comment");
            }
        }
        /// <summary>
        /// AcknowledgeBy is stored as text, whereas AssignBy, CreatedBy and UpdatedBy hold long
        /// IDs.
        /// </summary>
        private string _AcknowledgeBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AcknowledgeBy
        {
            get
            {
                return _AcknowledgeBy;
            }
            set
            {
                ReportPropertyChanging("AcknowledgeBy");
                _AcknowledgeBy = StructuralObject.SetValidValue(value, true, "AcknowledgeBy");
                ReportPropertyChanged("AcknowledgeBy");
            }
        }
        private Nullable<long> _AssignBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> AssignBy
        {
            get
            {
                return _AssignBy;
            }
            set
            {
                ReportPropertyChanging("AssignBy");
                _AssignBy = StructuralObject.SetValidValue(value, "AssignBy");
                ReportPropertyChanged("AssignBy");
            }
        }
        /// <summary>
        /// PDFContent is a nullable string; the class puts no length limit on what it stores.
        /// </summary>
        private string _PDFContent;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PDFContent
        {
            get
            {
                return _PDFContent;
            }
            set
            {
                ReportPropertyChanging("PDFContent");
                _PDFContent = StructuralObject.SetValidValue(value, true, "PDFContent");
                ReportPropertyChanged("PDFContent");
            }
        }
        /// <summary>
        /// ReturnedToInventory and RemovedFromInventory are strings, not flags or counts, and may
        /// be null.
        /// </summary>
        private string _ReturnedToInventory;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ReturnedToInventory
        {
            get
            {
                return _ReturnedToInventory;
            }
            set
            {
                ReportPropertyChanging("ReturnedToInventory");
                _ReturnedToInventory = StructuralObject.SetValidValue(value, true, "ReturnedToInventory");
                ReportPropertyChanged("ReturnedToInventory");
            }
        }
        private string _RemovedFromInventory;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string RemovedFromInventory
        {
            get
            {
                return _RemovedFromInventory;
            }
            set
            {
                ReportPropertyChanging("RemovedFromInventory");
                _RemovedFromInventory = StructuralObject.SetValidValue(value, true, "RemovedFromInventory");
                ReportPropertyChanged("RemovedFromInventory");
            }
        }
        /// <summary>
        /// CreatedBy and CreatedOn are required, so a new instance holds 0 and DateTime.MinValue
        /// until set; UpdatedBy and UpdatedOn are nullable and can stay null.
        /// </summary>
        private long _CreatedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long CreatedBy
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
        private global::System.DateTime _CreatedOn;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = StructuralObject.SetValidValue(value, "CreatedOn");
                ReportPropertyChanged("CreatedOn");
            }
        }
        private Nullable<long> _UpdatedBy;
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
        private Nullable<global::System.DateTime> _UpdatedOn;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedOn
        {
            get
            {
                return _UpdatedOn;
            }
            set
            {
                ReportPropertyChanging("UpdatedOn");
                _UpdatedOn = StructuralObject.SetValidValue(value, "UpdatedOn");
                ReportPropertyChanged("UpdatedOn");
            }
        }
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, while
        /// DataMember keeps it in DataContract serialization, where the class's IsReference=true
        /// lets a form and its columns refer back to each other without endless recursion.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_MaintenanceFormColumn_MaintenanceForm", "MaintenanceFormColumn")]
        public EntityCollection<MaintenanceFormColumn> MaintenanceFormColumns
        {
            get
            {
                // The getter returns the EntityCollection held by the relationship manager for
                // FK_MaintenanceFormColumn_MaintenanceForm, so adding to or removing from it
                // changes the relationship the context tracks.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MaintenanceFormColumn>("LANVOLIOModel.FK_MaintenanceFormColumn_MaintenanceForm", "MaintenanceFormColumn");
            }
            set
            {
                // A null assignment is ignored and leaves the existing collection in place; a
                // non-null one is passed to InitializeRelatedCollection, which attaches it as this
                // form's collection, as happens when a deserializer sets the property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MaintenanceFormColumn>("LANVOLIOModel.FK_MaintenanceFormColumn_MaintenanceForm", "MaintenanceFormColumn", value);
                }
            }
        }
        /// <summary>
        /// Like the column collection, the User reference is excluded from XML and SOAP output but
        /// kept for DataContract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_MaintenanceForm_Users", "User")]
        public User User
        {
            get
            {
                // The getter reads Value from the EntityReference for FK_MaintenanceForm_Users,
                // which is null when no User is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("LANVOLIOModel.FK_MaintenanceForm_Users", "User").Value;
            }
            // Assigning Value changes which User the relationship points at, and assigning null
            // clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("LANVOLIOModel.FK_MaintenanceForm_Users", "User").Value = value;
            }
        }
    }
}
