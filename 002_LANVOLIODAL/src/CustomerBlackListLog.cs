/*
 * Maps one row of the CustomerBlackListLog type in the LANVOLIOModel conceptual model onto an
 * Entity Framework ObjectContext entity: a blacklist key, the customer it concerns, a reason text
 * and four audit columns. Every setter calls ReportPropertyChanging, then stores the value
 * returned by StructuralObject.SetValidValue, then calls ReportPropertyChanged, so the change
 * tracking inherited from EntityObject sees each edit in that order. The static factory sets only
 * the two non-nullable columns and leaves the rest null. DataContract with IsReference=true makes
 * data contract serialization keep object identity within a graph.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="CustomerBlackListLog")]
    public class CustomerBlackListLog : EntityObject
    {
        /// <summary>
        /// Builds a detached instance through the public setters rather than the fields, so the
        /// usual change notifications run even on a new object; CreateCustomerBlackListLog(5, 42)
        /// gives CustomerBlacklistId 5 and CustomerID 42, with CreatedDate, CreatedBy, UpdatedDate,
        /// UpdatedBy and BlackListReason all left null.
        /// </summary>
        public static CustomerBlackListLog CreateCustomerBlackListLog(long customerBlacklistId, long customerID)
        {
            CustomerBlackListLog customerBlackListLog = new CustomerBlackListLog();
            customerBlackListLog.CustomerBlacklistId = customerBlacklistId;
            customerBlackListLog.CustomerID = customerID;
            return customerBlackListLog;
        }
        private long _CustomerBlacklistId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long CustomerBlacklistId
        {
            get
            {
                return _CustomerBlacklistId;
            }
            set
            {
                // The key setter skips both notifications when the value is unchanged, so
                // assigning 5 over 5 is a no-op; Entity Framework rejects a change to the key of
                // an entity it is tracking, so a different key belongs on a detached object.
                if (_CustomerBlacklistId != value)
                {
                    ReportPropertyChanging("CustomerBlacklistId");
                    _CustomerBlacklistId = StructuralObject.SetValidValue(value, "CustomerBlacklistId");
                    ReportPropertyChanged("CustomerBlacklistId");
                }
            }
        }
        private long _CustomerID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // Non-key setters have no equality check, so even assigning the current value
                // again reports a change to the tracker.
                ReportPropertyChanging("CustomerID");
                _CustomerID = StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
            }
        }
        /// <summary>
        /// The audit columns are plain nullable values; nothing in this class stamps dates or user
        /// ids, so callers must fill them.
        /// </summary>
        private Nullable<global::System.DateTime> _CreatedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreatedDate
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
        private Nullable<long> _CreatedBy;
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
        private string _BlackListReason;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BlackListReason
        {
            get
            {
                return _BlackListReason;
            }
            set
            {
                ReportPropertyChanging("BlackListReason");
                // The true argument lets SetValidValue accept null, matching IsNullable=true on
                // the attribute, so a log entry may carry no reason text.
                _BlackListReason = StructuralObject.SetValidValue(value, true, "BlackListReason");
                ReportPropertyChanged("BlackListReason");
            }
        }
    }
}
