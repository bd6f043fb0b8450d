/*
 * Holds one row of the LANVOLIOModel QBExchangeHistoryData entity as an Entity Framework
 * EntityObject, so an object context can track, save and serialize it. Every property setter runs
 * the same sequence: the partial Changing hook, then ReportPropertyChanging so the change tracker
 * sees the old value, then SetValidValue, which rejects null for non-nullable strings, then
 * ReportPropertyChanged and finally the partial Changed hook. CreateQBExchangeHistoryData builds
 * an instance by assigning each required column through these setters. It leaves the two nullable
 * sales-tax strings null. The ID setter is the only one that skips the sequence when the value is
 * unchanged.
 */
#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="QBExchangeHistoryData")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class QBExchangeHistoryData : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new QBExchangeHistoryData object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="entityID">Initial value of the EntityID property.</param>
        /// <param name="entityTypeID">Initial value of the EntityTypeID property.</param>
        /// <param name="qBListID">Initial value of the QBListID property.</param>
        /// <param name="qBEditSequence">Initial value of the QBEditSequence property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        public static QBExchangeHistoryData CreateQBExchangeHistoryData(long id, long entityID, int entityTypeID, global::System.String qBListID, global::System.String qBEditSequence, global::System.DateTime updatedDate, global::System.Boolean isDeleted)
        {
            // The parameterless constructor leaves every field at its CLR default (0, null,
            // DateTime.MinValue, false) until the assignments below run through the setters.
            QBExchangeHistoryData qBExchangeHistoryData = new QBExchangeHistoryData();
            // ID is assigned first. The setter only notifies on a change, so passing id 0 to a
            // fresh object, whose _ID is already 0, fires no hooks or notifications at all.
            qBExchangeHistoryData.ID = id;
            qBExchangeHistoryData.EntityID = entityID;
            qBExchangeHistoryData.EntityTypeID = entityTypeID;
            // QBListID and QBEditSequence are non-nullable strings. A null argument here throws
            // from SetValidValue and no object is returned, while an empty string is accepted.
            qBExchangeHistoryData.QBListID = qBListID;
            qBExchangeHistoryData.QBEditSequence = qBEditSequence;
            qBExchangeHistoryData.UpdatedDate = updatedDate;
            qBExchangeHistoryData.IsDeleted = isDeleted;
            // SaleTaxRefListID and SalesTaxFullName are not factory parameters and stay null until
            // they are set separately.
            return qBExchangeHistoryData;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Because of the equality guard, reassigning the current key (for example setting
                // 42 on an entity whose ID is already 42) reports nothing to the change tracker
                // and calls neither hook. Only a different value enters the notification sequence.
                if (_ID != value)
                {
                    // OnIDChanging runs before the field changes, so an implementation can still
                    // read the old _ID while receiving the new one as its argument.
                    OnIDChanging(value);
                    // Reporting before the assignment lets a tracked entity's original key value
                    // be captured first. Writing the field before this call would make the new
                    // value look like the original.
                    ReportPropertyChanging("ID");
                    // For a long, SetValidValue has nothing to reject and returns the value as
                    // given.
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    // ReportPropertyChanged completes the pair begun above. It marks the property
                    // modified on a tracked entity and raises PropertyChanged for bound listeners.
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. The EntityKeyProperty flag on ID makes this value the
        /// row's identity for the change tracker.
        /// </summary>
        private long _ID;
        /// <summary>
        /// When no part of the class gives these partial methods a body, the compiler removes the
        /// calls, so the setters pay nothing for them.
        /// </summary>
        partial void OnIDChanging(long value);
        partial void OnIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long EntityID
        {
            get
            {
                return _EntityID;
            }
            set
            {
                // Unlike ID, this setter has no equality check. Assigning the same EntityID again
                // still calls both hooks and reports a change to the tracker.
                OnEntityIDChanging(value);
                ReportPropertyChanging("EntityID");
                _EntityID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "EntityID");
                ReportPropertyChanged("EntityID");
                OnEntityIDChanged();
            }
        }
        private long _EntityID;
        partial void OnEntityIDChanging(long value);
        partial void OnEntityIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int EntityTypeID
        {
            get
            {
                return _EntityTypeID;
            }
            set
            {
                // EntityTypeID is an int, and every int passes SetValidValue unchanged, so no
                // range or lookup check applies here.
                OnEntityTypeIDChanging(value);
                ReportPropertyChanging("EntityTypeID");
                _EntityTypeID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "EntityTypeID");
                ReportPropertyChanged("EntityTypeID");
                OnEntityTypeIDChanged();
            }
        }
        private int _EntityTypeID;
        partial void OnEntityTypeIDChanging(int value);
        partial void OnEntityTypeIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String QBListID
        {
            get
            {
                return _QBListID;
            }
            set
            {
                OnQBListIDChanging(value);
                ReportPropertyChanging("QBListID");
                // The false argument declares the column non-nullable. A null makes SetValidValue
                // throw after OnQBListIDChanging and ReportPropertyChanging have already run but
                // before _QBListID is written, so the old value stays and the Changed
                // notifications never fire.
                _QBListID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "QBListID");
                ReportPropertyChanged("QBListID");
                OnQBListIDChanged();
            }
        }
        private global::System.String _QBListID;
        partial void OnQBListIDChanging(global::System.String value);
        partial void OnQBListIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String QBEditSequence
        {
            get
            {
                return _QBEditSequence;
            }
            set
            {
                OnQBEditSequenceChanging(value);
                ReportPropertyChanging("QBEditSequence");
                // Same non-null rule as QBListID: only null is rejected, and an empty string is
                // stored.
                _QBEditSequence = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "QBEditSequence");
                ReportPropertyChanged("QBEditSequence");
                OnQBEditSequenceChanged();
            }
        }
        private global::System.String _QBEditSequence;
        partial void OnQBEditSequenceChanging(global::System.String value);
        partial void OnQBEditSequenceChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SaleTaxRefListID
        {
            get
            {
                return _SaleTaxRefListID;
            }
            set
            {
                OnSaleTaxRefListIDChanging(value);
                ReportPropertyChanging("SaleTaxRefListID");
                // The true argument allows null, so clearing this value with null succeeds and is
                // tracked as an ordinary change.
                _SaleTaxRefListID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SaleTaxRefListID");
                ReportPropertyChanged("SaleTaxRefListID");
                OnSaleTaxRefListIDChanged();
            }
        }
        private global::System.String _SaleTaxRefListID;
        partial void OnSaleTaxRefListIDChanging(global::System.String value);
        partial void OnSaleTaxRefListIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SalesTaxFullName
        {
            get
            {
                return _SalesTaxFullName;
            }
            set
            {
                OnSalesTaxFullNameChanging(value);
                ReportPropertyChanging("SalesTaxFullName");
                // Nullable like SaleTaxRefListID. The factory never sets it, so a freshly created
                // entity holds null here.
                _SalesTaxFullName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SalesTaxFullName");
                ReportPropertyChanged("SalesTaxFullName");
                OnSalesTaxFullNameChanged();
            }
        }
        private global::System.String _SalesTaxFullName;
        partial void OnSalesTaxFullNameChanging(global::System.String value);
        partial void OnSalesTaxFullNameChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                // A DateTime passes through SetValidValue unchanged. The setter does not fill in
                // the current time, so the stored value is whatever the caller assigns.
                _UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private global::System.DateTime _UpdatedDate;
        partial void OnUpdatedDateChanging(global::System.DateTime value);
        partial void OnUpdatedDateChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                OnIsDeletedChanging(value);
                ReportPropertyChanging("IsDeleted");
                // The setter itself only stores the flag and reports the change; nothing here
                // detaches the entity or deletes it from a context.
                _IsDeleted = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
                OnIsDeletedChanged();
            }
        }
        private global::System.Boolean _IsDeleted;
        partial void OnIsDeletedChanging(global::System.Boolean value);
        partial void OnIsDeletedChanged();

        #endregion
    
    }
}

#pragma warning restore 1591
