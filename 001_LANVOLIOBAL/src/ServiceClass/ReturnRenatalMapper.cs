namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent the mapper class for image of returned device
    /// </summary>
    public class ReturnRenatalMapper
    {
        /// <summary>
        /// Gets or sets order ID
        /// </summary>
        public long OrderId { get; set; }

        /// <summary>
        /// Gets or sets image as base64 string
        /// </summary>
        public string RentalImage { get; set; }

        /// <summary>
        /// Gets or sets mime type of image
        /// </summary>
        public string MimeType { get; set; }

        /// <summary>
        /// Gets or sets file name of image
        /// </summary>
        public string FileName { get; set; }
    }
}
