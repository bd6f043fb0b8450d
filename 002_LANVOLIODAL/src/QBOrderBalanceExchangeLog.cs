/*
 * Represents one LANVOLIOModel QBOrderBalanceExchangeLog row as an Entity Framework EntityObject,
 * with two run timestamps, a Boolean status and an optional description.
 * CreateQBOrderBalanceExchangeLog fills the four required columns through the property setters.
 * Each assignment therefore passes through the same hook and change-notification sequence that
 * later edits use. Description is the only nullable property and starts null. Only the ID setter
 * compares against the current value before notifying.
 */
#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="QBOrderBalanceExchangeLog")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class QBOrderBalanceExchangeLog : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new QBOrderBalanceExchangeLog object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="lastRunDate">Initial value of the LastRunDate property.</param>
        /// <param name="nextRunDate">Initial value of the NextRunDate property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        public static QBOrderBalanceExchangeLog CreateQBOrderBalanceExchangeLog(long id, global::System.DateTime lastRunDate, global::System.DateTime nextRunDate, global::System.Boolean status)
        {
            // The new instance starts with DateTime.MinValue in both date fields and false in
            // Status until the assignments below replace them.
            QBOrderBalanceExchangeLog qBOrderBalanceExchangeLog = new QBOrderBalanceExchangeLog();
            qBOrderBalanceExchangeLog.ID = id;
            // The two dates are assigned independently. Nothing here requires NextRunDate to fall
            // after LastRunDate, so the caller has to supply a consistent pair.
            qBOrderBalanceExchangeLog.LastRunDate = lastRunDate;
            qBOrderBalanceExchangeLog.NextRunDate = nextRunDate;
            qBOrderBalanceExchangeLog.Status = status;
            return qBOrderBalanceExchangeLog;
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
                // Skipping equal values keeps a repeated assignment of the same key, such as 7
                // over 7, from reaching the change tracker or either hook.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    // Called before the field is written, so a tracked entity's original key value
                    // is captured first.
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private long _ID;
        partial void OnIDChanging(long value);
        partial void OnIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastRunDate
        {
            get
            {
                return _LastRunDate;
            }
            set
            {
                // This setter notifies on every call, even when the new date equals the stored
                // one, so the property can be reported as modified without its value differing.
                OnLastRunDateChanging(value);
                ReportPropertyChanging("LastRunDate");
                _LastRunDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "LastRunDate");
                ReportPropertyChanged("LastRunDate");
                OnLastRunDateChanged();
            }
        }
        private global::System.DateTime _LastRunDate;
        partial void OnLastRunDateChanging(global::System.DateTime value);
        partial void OnLastRunDateChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime NextRunDate
        {
            get
            {
                return _NextRunDate;
            }
            set
            {
                OnNextRunDateChanging(value);
                ReportPropertyChanging("NextRunDate");
                _NextRunDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "NextRunDate");
                ReportPropertyChanged("NextRunDate");
                OnNextRunDateChanged();
            }
        }
        private global::System.DateTime _NextRunDate;
        partial void OnNextRunDateChanging(global::System.DateTime value);
        partial void OnNextRunDateChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                // Status is a Boolean column with no null state. The factory's argument replaces
                // the default false, and each later write fires the hooks and notifications.
                _Status = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.Boolean _Status;
        partial void OnStatusChanging(global::System.Boolean value);
        partial void OnStatusChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // The true flag lets Description be set to null without an exception. Non-null
                // text is stored exactly as given.
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        #endregion
    
    }
}

#pragma warning restore 1591
