namespace LANVOLIO.BAL.ServiceClass
{
    using System;

    /// <summary>
    /// Represents notification log entity mapper for BAL level
    /// </summary>
    public class NotificationLogMapper
    {
        #region Properties

        /// <summary>
        /// Gets or sets NotificationType property
        /// </summary>
        public string NotificationType { get; set; }

        /// <summary>
        /// Gets or sets NotificationTypeID property
        /// </summary>
        public int NotificationTypeID { get; set; }

        /// <summary>
        /// Gets or sets NotificationContent property
        /// </summary>
        public string NotificationContent { get; set; }

        /// <summary>
        /// Gets or sets PayorId property
        /// </summary>
        public long PayorId { get; set; }

        /// <summary>
        /// Gets or sets OperatorId property
        /// </summary>
        public long OperatorId { get; set; }

        /// <summary>
        /// Gets or sets OrderID property
        /// </summary>
        public long OrderID { get; set; }

        /// <summary>
        /// Gets or sets FormatedOrderID property
        /// </summary>
        public string FormatedOrderID { get; set; }

        /// <summary>
        /// Gets or sets CreatedDateTime property
        /// </summary>
        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// Gets or sets IsOnlineOrder property
        /// </summary>
        public bool? IsOnlineOrder { get; set; }
        /// <summary>
        /// Entries in this region carry no summary; the name is all the shown code gives.
        /// </summary>
        public long OrderPrefixID { get; set; }
        public long ID { get; set; }
        /// <summary>
        /// Nullable, unlike IsPrimaryOrder in OrderHistory, so null and false differ here.
        /// </summary>
        public bool? IsPrimaryOrder { get; set; }

        /// <summary>
        /// Gets or sets ExtensionNumber property
        /// </summary>
        public int? ExtensionNumber { get; set; }

        /// <summary>
        /// Gets or sets primary order ID
        /// </summary>
        public long? PrimaryOrderID { get; set; }

        #endregion Properties
    }
}
