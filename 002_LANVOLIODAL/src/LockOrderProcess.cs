/*
 * Maps a tracked entity row tied to an equipment order by ID, with an optional payment method ID,
 * an optional Status flag and message, a description, a soft-delete flag and creation stamp. The
 * long ID is the entity key; its setter reports a change only when the value differs, while every
 * other setter reports even an unchanged assignment, which marks that property as modified for the
 * next save. No navigation properties are declared, so the order and creator are reachable only
 * through their raw IDs.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// A lock on an order while its payment runs; soft-deleted when the order is unlocked.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="LockOrderProcess")]
    public partial class LockOrderProcess : EntityObject
    {
        /// <summary>
        /// ID is the only key property; Entity Framework refuses a change to the key of an entity
        /// already attached to a context, so assign it before the entity is attached.
        /// </summary>
        private long _ID;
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
                // The equality guard lets an assignment of the current key, such as one made while
                // deserializing, pass without a change report that would fail on a tracked entity.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private long _EquipmentOrderID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long EquipmentOrderID
        {
            get
            {
                return _EquipmentOrderID;
            }
            set
            {
                ReportPropertyChanging("EquipmentOrderID");
                // EquipmentOrderID is a plain long with no navigation property, so this class does
                // not check that the order exists.
                _EquipmentOrderID = StructuralObject.SetValidValue(value, "EquipmentOrderID");
                ReportPropertyChanged("EquipmentOrderID");
            }
        }
        private Nullable<int> _PaymentMethodID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> PaymentMethodID
        {
            get
            {
                return _PaymentMethodID;
            }
            set
            {
                ReportPropertyChanging("PaymentMethodID");
                _PaymentMethodID = StructuralObject.SetValidValue(value, "PaymentMethodID");
                ReportPropertyChanged("PaymentMethodID");
            }
        }
        /// <summary>
        /// Status is a three-state bool?, so code reading it must treat null separately from false.
        /// </summary>
        private Nullable<bool> _Status;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> Status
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
        private string _StatusMsg;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string StatusMsg
        {
            get
            {
                return _StatusMsg;
            }
            set
            {
                ReportPropertyChanging("StatusMsg");
                // The true flag lets StatusMsg be null, so a lock can exist with no message
                // recorded.
                _StatusMsg = StructuralObject.SetValidValue(value, true, "StatusMsg");
                ReportPropertyChanged("StatusMsg");
            }
        }
        private string _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// IsDeleted starts false on a new instance because bool fields default to false.
        /// </summary>
        private bool _IsDeleted;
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
        /// CreatedDate is non-nullable, so an unset value is DateTime.MinValue rather than null.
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
        /// <summary>
        /// CreatedBy is a required long ID with no navigation property in this class, holding 0
        /// until assigned.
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
    }
}
