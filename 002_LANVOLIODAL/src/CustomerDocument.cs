/*
 * Maps a CustomerDocument row to an Entity Framework ObjectContext entity that records an uploaded
 * file for a customer: the stored file name, the name it arrived with, an optional operator and
 * MIME type, audit columns and a deletion flag. Each setter reports the change to the inherited
 * EntityObject tracking before and after storing the value checked by
 * StructuralObject.SetValidValue. The factory takes every non-nullable column, so an object built
 * through it already satisfies the required columns; OperatorId, MimeType, UpdatedBy and
 * UpdatedDate stay null until set.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="CustomerDocument")]
    public class CustomerDocument : EntityObject
    {
        /// <summary>
        /// Assigns through the setters, so passing null for fileName or orignialFileName makes
        /// SetValidValue throw a ConstraintException partway through, and no object is returned;
        /// CreateCustomerDocument(1, "a.pdf", "scan.pdf", 42, 7, now, false) yields a live,
        /// undeleted document with OperatorId and MimeType null.
        /// </summary>
        public static CustomerDocument CreateCustomerDocument(long id, string fileName, string orignialFileName, long customerId, long createdBy, System.DateTime createdDate, bool isDelete)
        {
            CustomerDocument customerDocument = new CustomerDocument();
            customerDocument.Id = id;
            customerDocument.FileName = fileName;
            customerDocument.OrignialFileName = orignialFileName;
            customerDocument.CustomerId = customerId;
            customerDocument.CreatedBy = createdBy;
            customerDocument.CreatedDate = createdDate;
            customerDocument.IsDelete = isDelete;
            return customerDocument;
        }
        private long _Id;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only a differing key is reported; reassigning the same Id raises no events,
                // while the tracker rejects a new key on an attached entity.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                }
            }
        }
        private string _FileName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                // ReportPropertyChanging runs before the null check, so a null FileName raises the
                // changing notification, then SetValidValue throws with false (non-nullable) and
                // the field and the changed notification are both skipped.
                ReportPropertyChanging("FileName");
                _FileName = StructuralObject.SetValidValue(value, false, "FileName");
                ReportPropertyChanged("FileName");
            }
        }
        private string _OrignialFileName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string OrignialFileName
        {
            get
            {
                return _OrignialFileName;
            }
            set
            {
                ReportPropertyChanging("OrignialFileName");
                // Same non-null rule as FileName; the property name is kept exactly as written
                // because it is the name passed to the change notifications and used by the model
                // mapping.
                _OrignialFileName = StructuralObject.SetValidValue(value, false, "OrignialFileName");
                ReportPropertyChanged("OrignialFileName");
            }
        }
        private long _CustomerId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long CustomerId
        {
            get
            {
                return _CustomerId;
            }
            set
            {
                ReportPropertyChanging("CustomerId");
                _CustomerId = StructuralObject.SetValidValue(value, "CustomerId");
                ReportPropertyChanged("CustomerId");
            }
        }
        /// <summary>
        /// Nullable and not set by the factory, so a document can exist with no operator recorded.
        /// </summary>
        private Nullable<long> _OperatorId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> OperatorId
        {
            get
            {
                return _OperatorId;
            }
            set
            {
                ReportPropertyChanging("OperatorId");
                _OperatorId = StructuralObject.SetValidValue(value, "OperatorId");
                ReportPropertyChanged("OperatorId");
            }
        }
        private string _MimeType;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MimeType
        {
            get
            {
                return _MimeType;
            }
            set
            {
                ReportPropertyChanging("MimeType");
                // true permits null here, so a document with an unknown MIME type is valid.
                _MimeType = StructuralObject.SetValidValue(value, true, "MimeType");
                ReportPropertyChanged("MimeType");
            }
        }
        /// <summary>
        /// CreatedBy is a non-nullable long here, so an instance made with new and never assigned
        /// holds 0 rather than null.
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
        /// <summary>
        /// A non-nullable DateTime defaults to DateTime.MinValue when never assigned; the factory
        /// requires a value to avoid that.
        /// </summary>
        private global::System.DateTime _CreatedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate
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
        private Nullable<global::System.DateTime> _UpdatedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedDate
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
        /// A flag kept on the row rather than removing it; readers of this entity have to filter on
        /// it themselves, since nothing here does.
        /// </summary>
        private bool _IsDelete;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsDelete
        {
            get
            {
                return _IsDelete;
            }
            set
            {
                ReportPropertyChanging("IsDelete");
                _IsDelete = StructuralObject.SetValidValue(value, "IsDelete");
                ReportPropertyChanged("IsDelete");
            }
        }
    }
}
