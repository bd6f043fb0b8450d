/*
 * Defines an Entity Framework ObjectContext entity mapped to the DocumentVersioning type of the
 * LANVOLIOModel model. It holds scalar columns only and has no navigation properties. A caller
 * builds one through the static factory, which fills every non-nullable property, then sets the
 * nullable ones (DeviceTypeID, EndDate, LocationId) as needed. Each setter wraps the field write
 * in ReportPropertyChanging and ReportPropertyChanged, so the change tracker inherited from
 * EntityObject records the edit; a backing field written directly is not tracked.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;

namespace LANVOLIO.DAL {
    /// <summary>
    /// DataContract with IsReference lets data-contract serialization keep object identity, and
    /// Serializable allows binary serialization. EdmEntityType ties the class to the model entity
    /// type by namespace and name, which must match the model for the context to materialize it.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="LANVOLIOModel", Name="DocumentVersioning")]
    public class DocumentVersioning : EntityObject {
        /// <summary>
        /// Backing field of the entity key; write it only through DocumentVersioningID so that key
        /// changes are reported.
        /// </summary>
        private long _DocumentVersioningID;
        /// <summary>
        /// Fills every property whose column is non-nullable and leaves DeviceTypeID, EndDate and
        /// LocationId null; the new object is not attached to any context. A null text makes the
        /// Text setter throw, because that column is declared non-nullable.
        /// </summary>
        public static DocumentVersioning CreateDocumentVersioning(long documentVersioningID, string text, DateTime startDate, long createdBy, DateTime createdDate, long updatedBy, DateTime updatedDate, long templateID, bool isDefaultTemplate) {
            return new DocumentVersioning {
                DocumentVersioningID = documentVersioningID,
                Text = text,
                StartDate = startDate,
                CreatedBy = createdBy,
                CreatedDate = createdDate,
                UpdatedBy = updatedBy,
                UpdatedDate = updatedDate,
                TemplateID = templateID,
                IsDefaultTemplate = isDefaultTemplate
            };
        }

        /// <summary>
        /// Entity key. The setter sends no notifications when the new value equals the current one,
        /// so assigning the same key again is a no-op. The change tracker rejects key changes on an
        /// entity it already tracks as unchanged or modified.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public long DocumentVersioningID {
            get {
                return this._DocumentVersioningID;
            }
            set {
                if (this._DocumentVersioningID != value) {
                    this.ReportPropertyChanging("DocumentVersioningID");
                    this._DocumentVersioningID = EntityObject.SetValidValue(value, "DocumentVersioningID");
                    this.ReportPropertyChanged("DocumentVersioningID");
                }
            }
        }

        private string _Text;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public string Text {
            get {
                return this._Text;
            }
            // Unlike the key setter, this one reports a change on every assignment, even of an
            // equal value. The false argument makes SetValidValue throw on null, matching the
            // non-nullable column.
            set {
                this.ReportPropertyChanging("Text");
                this._Text = EntityObject.SetValidValue(value, false, "Text");
                this.ReportPropertyChanged("Text");
            }
        }

        private long? _DeviceTypeID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public long? DeviceTypeID {
            get {
                return this._DeviceTypeID;
            }
            // Nullable column: null is stored as given, and the factory never sets it.
            set {
                this.ReportPropertyChanging("DeviceTypeID");
                this._DeviceTypeID = EntityObject.SetValidValue(value, "DeviceTypeID");
                this.ReportPropertyChanged("DeviceTypeID");
            }
        }

        private DateTime _StartDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public DateTime StartDate {
            get {
                return this._StartDate;
            }
            set {
                this.ReportPropertyChanging("StartDate");
                this._StartDate = EntityObject.SetValidValue(value, "StartDate");
                this.ReportPropertyChanged("StartDate");
            }
        }

        private DateTime? _EndDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public DateTime? EndDate {
            get {
                return this._EndDate;
            }
            // EndDate is optional and may be null; nothing ties it to StartDate, so an EndDate
            // earlier than StartDate is stored unchanged.
            set {
                this.ReportPropertyChanging("EndDate");
                this._EndDate = EntityObject.SetValidValue(value, "EndDate");
                this.ReportPropertyChanged("EndDate");
            }
        }

        private long _CreatedBy;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public long CreatedBy {
            get {
                return this._CreatedBy;
            }
            // CreatedBy, CreatedDate, UpdatedBy and UpdatedDate are plain values set by the
            // caller. Nothing here stamps them, so an edit leaves UpdatedBy and UpdatedDate as
            // they were unless they are assigned.
            set {
                this.ReportPropertyChanging("CreatedBy");
                this._CreatedBy = EntityObject.SetValidValue(value, "CreatedBy");
                this.ReportPropertyChanged("CreatedBy");
            }
        }

        private DateTime _CreatedDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public DateTime CreatedDate {
            get {
                return this._CreatedDate;
            }
            set {
                this.ReportPropertyChanging("CreatedDate");
                this._CreatedDate = EntityObject.SetValidValue(value, "CreatedDate");
                this.ReportPropertyChanged("CreatedDate");
            }
        }

        private long _UpdatedBy;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public long UpdatedBy {
            get {
                return this._UpdatedBy;
            }
            set {
                this.ReportPropertyChanging("UpdatedBy");
                this._UpdatedBy = EntityObject.SetValidValue(value, "UpdatedBy");
                this.ReportPropertyChanged("UpdatedBy");
            }
        }

        private DateTime _UpdatedDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public DateTime UpdatedDate {
            get {
                return this._UpdatedDate;
            }
            set {
                this.ReportPropertyChanging("UpdatedDate");
                this._UpdatedDate = EntityObject.SetValidValue(value, "UpdatedDate");
                this.ReportPropertyChanged("UpdatedDate");
            }
        }

        private long _TemplateID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public long TemplateID {
            get {
                return this._TemplateID;
            }
            // TemplateID is a required long with no navigation property here, so any value is
            // accepted and no related row is checked at this level.
            set {
                this.ReportPropertyChanging("TemplateID");
                this._TemplateID = EntityObject.SetValidValue(value, "TemplateID");
                this.ReportPropertyChanged("TemplateID");
            }
        }

        private bool _IsDefaultTemplate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public bool IsDefaultTemplate {
            get {
                return this._IsDefaultTemplate;
            }
            // Only a flag; this class enforces nothing about how many rows hold true.
            set {
                this.ReportPropertyChanging("IsDefaultTemplate");
                this._IsDefaultTemplate = EntityObject.SetValidValue(value, "IsDefaultTemplate");
                this.ReportPropertyChanged("IsDefaultTemplate");
            }
        }

        private long? _LocationId;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public long? LocationId {
            get {
                return this._LocationId;
            }
            set {
                this.ReportPropertyChanging("LocationId");
                this._LocationId = EntityObject.SetValidValue(value, "LocationId");
                this.ReportPropertyChanged("LocationId");
            }
        }
    }
}
