/*
 * Maps one uploaded video row for Entity Framework: a long key VideoId, the required VideoName,
 * and who uploaded it and when. Each setter reports to the EntityObject base before and after
 * writing, so the context sees the edit. The key setter does so only when the value differs.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// A training video kept in S3 under VideoName.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="VideoMaster")]
    public partial class VideoMaster : EntityObject
    {
        private long _VideoId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long VideoId
        {
            get
            {
                return _VideoId;
            }
            set
            {
                // Comparing first means assigning the same VideoId raises no change notifications;
                // the other setters report even unchanged values.
                if (_VideoId != value)
                {
                    ReportPropertyChanging("VideoId");
                    _VideoId = StructuralObject.SetValidValue(value, "VideoId");
                    ReportPropertyChanged("VideoId");
                }
            }
        }
        private string _VideoName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string VideoName
        {
            get
            {
                return _VideoName;
            }
            set
            {
                ReportPropertyChanging("VideoName");
                // Passing false makes SetValidValue reject a null name, in line with
                // IsNullable=false on the attribute; an empty string still passes, since only null
                // is checked.
                _VideoName = StructuralObject.SetValidValue(value, false, "VideoName");
                ReportPropertyChanged("VideoName");
            }
        }
        private long _UploadedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long UploadedBy
        {
            get
            {
                return _UploadedBy;
            }
            set
            {
                ReportPropertyChanging("UploadedBy");
                _UploadedBy = StructuralObject.SetValidValue(value, "UploadedBy");
                ReportPropertyChanged("UploadedBy");
            }
        }
        /// <summary>
        /// UploadedBy and UploadedOn are non-nullable value types, so unless set they stay 0 and
        /// DateTime.MinValue.
        /// </summary>
        private global::System.DateTime _UploadedOn;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime UploadedOn
        {
            get
            {
                return _UploadedOn;
            }
            set
            {
                ReportPropertyChanging("UploadedOn");
                _UploadedOn = StructuralObject.SetValidValue(value, "UploadedOn");
                ReportPropertyChanged("UploadedOn");
            }
        }
    }
}
