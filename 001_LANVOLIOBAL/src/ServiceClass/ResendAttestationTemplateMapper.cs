namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent the mapper class for resending attestation to a user of an order
    /// </summary>
    public class ResendAttestationTemplateMapper
    {
        /// <summary>
        /// Gets or sets name of user
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets email of user
        /// </summary>
        public string UserEmail { get; set; }

        /// <summary>
        /// Gets or sets cell number of user
        /// </summary>
        public string UserCellNumber { get; set; }

        /// <summary>
        /// Gets or sets order ID
        /// </summary>
        public long OrderId { get; set; }

        /// <summary>
        /// Gets or sets order ID with prefix
        /// </summary>
        public string OrderIdWithPrefix { get; set; }

        /// <summary>
        /// Gets or sets type of user: CashOperator, Recepient or Operator
        /// </summary>
        public string UserType { get; set; }

        /// <summary>
        /// Gets or sets attestation token of user
        /// </summary>
        public string UserToken { get; set; }
    }
}
