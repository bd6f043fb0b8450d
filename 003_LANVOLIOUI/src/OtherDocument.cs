namespace LANVOLIO.UI
{
    /// <summary>
    /// Other document properties
    /// </summary>
    public class OtherDocument
    {
        /// <summary>
        /// DBID from db for document
        /// </summary>
        public long DBId { get; set; }
        /// <summary>
        /// Sequencing number for document
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Document file name
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Original filename of document
        /// </summary>
        public string OrignialFileName { get; set; }
        /// <summary>
        /// File content in byte
        /// </summary>
        public byte[] FileContent { get; set; }
        /// <summary>
        /// Customer id
        /// </summary>
        public long CustomerId { get; set; }
        /// <summary>
        /// Mime type of document
        /// </summary>
        public string MimeType { get; set; }
        /// <summary>
        /// Is deleted?
        /// </summary>
        public bool IsDelete { get; set; }
        /// <summary>
        /// Date time document is created
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
        /// <summary>
        /// Date time document is updated
        /// </summary>
        public System.DateTime UpdatedDate { get; set; }
    }
}
