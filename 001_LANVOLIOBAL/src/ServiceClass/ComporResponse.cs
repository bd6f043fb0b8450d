namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent the compor response class for mapping
    /// </summary>
    public class ComporResponse : Response
    {
        /// <summary>
        /// Gets or sets ID property
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Gets or sets email address of compor
        /// </summary>
        public string ComporEmail { get; set; }

        /// <summary>
        /// Gets or sets FirstName property
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets LastName property
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets cell number of compor
        /// </summary>
        public string ComporCellNumber { get; set; }
    }
}
