/*
 * Defines an Entity Framework entity for a stored pair of an original URL and its shorter form,
 * with an active flag and optional created and updated timestamps. Each property setter wraps the
 * assignment in ReportPropertyChanging and ReportPropertyChanged so the object context's change
 * tracking sees the edit and can persist it. CreateShortenerURL fills only the properties the
 * model marks as not nullable, leaving both dates null for the caller to set.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="ShortenerURL")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ShortenerURL : EntityObject
    {
        /// <summary>
        /// Builds an entity with the four required values, going through the setters so each one
        /// runs its checks and notifications. For example, CreateShortenerURL(5, a, b, true) yields
        /// ID 5 and IsActive true, with CreatedDate and UpdatedDate still null.
        /// </summary>
        public static ShortenerURL CreateShortenerURL(long id, string originalURL, string shorterURL, bool isActive)
        {
            ShortenerURL shortenerURL = new ShortenerURL();
            shortenerURL.ID = id;
            shortenerURL.OriginalURL = originalURL;
            shortenerURL.ShorterURL = shorterURL;
            shortenerURL.IsActive = isActive;
            return shortenerURL;
        }
        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is the entity key, so this setter skips both notifications when the value is
                // unchanged; setting 0 on a new entity, whose field already defaults to 0, raises
                // nothing. The other setters report even when the value stays the same.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private long _ID;
        /// <summary>
        /// There are no comments for Property OriginalURL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string OriginalURL
        {
            get
            {
                return _OriginalURL;
            }
            set
            {
                this.ReportPropertyChanging("OriginalURL");
                // Passing false marks the column as not nullable, so SetValidValue rejects a null
                // URL by throwing; the changing notification has already been raised by then, but
                // the field keeps its old value.
                this._OriginalURL = StructuralObject.SetValidValue(value, false, "OriginalURL");
                this.ReportPropertyChanged("OriginalURL");
            }
        }
        private string _OriginalURL;
        /// <summary>
        /// There are no comments for Property ShorterURL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ShorterURL
        {
            get
            {
                return _ShorterURL;
            }
            set
            {
                this.ReportPropertyChanging("ShorterURL");
                // The same non-null rule as OriginalURL applies to the shortened form.
                this._ShorterURL = StructuralObject.SetValidValue(value, false, "ShorterURL");
                this.ReportPropertyChanged("ShorterURL");
            }
        }
        private string _ShorterURL;
        /// <summary>
        /// There are no comments for Property IsActive in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                this.ReportPropertyChanging("IsActive");
                // Unlike ID, both notifications are raised even when the flag is assigned the
                // value it already holds.
                this._IsActive = StructuralObject.SetValidValue(value, "IsActive");
                this.ReportPropertyChanged("IsActive");
            }
        }
        private bool _IsActive;
        /// <summary>
        /// There are no comments for Property CreatedDate in the schema.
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
                this.ReportPropertyChanging("CreatedDate");
                // A nullable date passes SetValidValue whether or not it holds a value, so null is
                // stored as-is; this is the state the factory method leaves it in.
                this._CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private Nullable<System.DateTime> _CreatedDate;
        /// <summary>
        /// There are no comments for Property UpdatedDate in the schema.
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
                this.ReportPropertyChanging("UpdatedDate");
                // Nothing in this class sets UpdatedDate; like CreatedDate it stays null until a
                // caller assigns it.
                this._UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<System.DateTime> _UpdatedDate;
    }
}
