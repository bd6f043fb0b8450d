/*
 * Exposes each column of a stored log entry as a tracked property: an int key, a required
 * timestamp and nullable text for thread, level, logger, message and exception. Every setter
 * brackets the store with ReportPropertyChanging and ReportPropertyChanged so the context records
 * the column as modified. Only the key setter skips these reports when the value is unchanged; the
 * others report on every assignment, even a repeated one.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// A log4net log row.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="Log4NetLogger")]
    public partial class Log4NetLogger : EntityObject
    {
        /// <summary>
        /// ID is the entity key; Entity Framework rejects changing it once the entity is attached,
        /// so set it before attaching or leave it to what the context reads back.
        /// </summary>
        private int _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Skipping the reports for an equal value means reassigning the current key, for
                // example during deserialization, does not trip the key-change check.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Date is required and non-nullable, so a new instance holds DateTime.MinValue until
        /// assigned.
        /// </summary>
        private global::System.DateTime _Date;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                ReportPropertyChanged("Date");
            }
        }
        private string _Thread;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Thread
        {
            get
            {
                return _Thread;
            }
            set
            {
                ReportPropertyChanging("Thread");
                // The true flag lets SetValidValue accept null, which holds for each text column
                // in this class.
                _Thread = StructuralObject.SetValidValue(value, true, "Thread");
                ReportPropertyChanged("Thread");
            }
        }
        /// <summary>
        /// Level is free text; the class puts no restriction on its values, so any filtering by
        /// level works on the strings as stored.
        /// </summary>
        private string _Level;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Level
        {
            get
            {
                return _Level;
            }
            set
            {
                ReportPropertyChanging("Level");
                _Level = StructuralObject.SetValidValue(value, true, "Level");
                ReportPropertyChanged("Level");
            }
        }
        private string _Logger;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Logger
        {
            get
            {
                return _Logger;
            }
            set
            {
                ReportPropertyChanging("Logger");
                _Logger = StructuralObject.SetValidValue(value, true, "Logger");
                ReportPropertyChanged("Logger");
            }
        }
        private string _Message;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                ReportPropertyChanging("Message");
                _Message = StructuralObject.SetValidValue(value, true, "Message");
                ReportPropertyChanged("Message");
            }
        }
        /// <summary>
        /// Exception holds the exception text as a string, not an exception object.
        /// </summary>
        private string _Exception;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Exception
        {
            get
            {
                return _Exception;
            }
            set
            {
                ReportPropertyChanging("Exception");
                _Exception = StructuralObject.SetValidValue(value, true, "Exception");
                ReportPropertyChanged("Exception");
            }
        }
    }
}
