namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;

    /// <summary>
    /// Represent orderhistory Class for BAL Layer
    /// </summary>
    public class OrderHistory
    {
        /// <summary>
        /// One order history row. Dates and totals are strings, already formatted for display, and
        /// are not parsed back here.
        /// </summary>
        public string ResendAttestationTo { get; set; }
        public string OrderStatus { get; set; }
        public bool IsResendAttestationDisable { get; set; }
        public string CurrentDateTime { get; set; }
        public string OperatorOccupantName { get; set; }
        public string CashTotal { get; set; }
        public string FormatedOrderID { get; set; }
        public bool IsPOCharged { get; set; }
        public bool IsRefundCash { get; set; }
        public bool IsCreditBilled { get; set; }
        public string CreditTotal { get; set; }
        public string CapturePaymentTransactionDate { get; set; }
        public string RefundType { get; set; }
        public bool IsRefundCredit { get; set; }
        public bool IsDelete { get; set; }
        /// <summary>
        /// Read together with ExtensionNumber and PrimaryOrderId to place this order in a chain of
        /// extensions.
        /// </summary>
        public bool IsPrimaryOrder { get; set; }
        public string OriginalDepartureDate { get; set; }
        /// <summary>
        /// Non-nullable here, while the log mapper uses int?, so an unset value reads as 0 in this
        /// class.
        /// </summary>
        public int ExtensionNumber { get; set; }
        public long PrimaryOrderId { get; set; }
        public long EquipmentOrderID { get; set; }
        public string DeviceTypeName { get; set; }
        public string OperatorName { get; set; }
        public string RecepientName { get; set; }
        public string ArrivalDate { get; set; }
        public string DepartureDate { get; set; }
        public string LocationName { get; set; }
        public string CreatedDate { get; set; }
        public bool IsCompanyOrder { get; set; }
        /// <summary>
        /// Only the last four digits and the expiry date of the card are carried here.
        /// </summary>
        public string CardLastFourDigit { get; set; }
        public string CardExpDate { get; set; }
        public string CardTypeName { get; set; }
        public bool IsOnlineOrdered { get; set; }
        public bool PayorStatus { get; set; }
        public bool OperatorStatus { get; set; }
        public bool IsDeclined { get; set; }
        public bool IsReturned { get; set; }
        public bool IsReturnImageUploaded { get; set; }
        /// <summary>
        /// Kept under its own name; nothing in the shown code gives it meaning.
        /// </summary>
        public long EAID { get; set; }
    }

    /// <summary>
    /// Represent list response of order histories
    /// </summary>
    public class ListOrderHistory : Response
    {
        /// <summary>
        /// Decimal, matching RewardsPoint on CustomerResponse.
        /// </summary>
        public decimal UserRewardsPoint { get; set; }
        /// <summary>
        /// Null and empty are different states for callers that iterate this list.
        /// </summary>
        public List<OrderHistory> orderHistories { get; set; }
    }

    /// <summary>
    /// Represent responce of resend attestation
    /// </summary>
    public class ResendAttestationResponce
    {
        /// <summary>
        /// Template text returned with the message after an attestation is resent.
        /// </summary>
        public string ResendTemplate { get; set; }

        /// <summary>
        /// Gets or sets the message
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// Represent mapper class for cancel order api
    /// </summary>
    public class CancelOrderModel
    {
        /// <summary>
        /// Gets or sets orderid
        /// </summary>
        public long OrderId { get; set; }

        /// <summary>
        /// Gets or sets refund type
        /// </summary>
        public string RefundType { get; set; }

        /// <summary>
        /// Gets or sets compor id
        /// </summary>
        public long ComporId { get; set; }
    }
}
