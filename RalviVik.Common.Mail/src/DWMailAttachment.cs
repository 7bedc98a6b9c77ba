namespace RalviVik.Common.Mail
{
    /// <summary>
    /// The file is read only when sending, so the path must still exist then.
    /// </summary>
    public class DWMailAttachment
    {
        private string name;
        private string filePath;

        public DWMailAttachment(string filePath)
        {
            this.filePath = filePath;
        }

        public DWMailAttachment(string filePath, string name)
            : this(filePath)
        {
            this.name = name;
        }
        /// <summary>
        /// Full path to attachment
        /// </summary>
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        /// <summary>
        /// This property represents the way the file is named inside the message. ie: filename.extension or report.pdf
        /// </summary>
        public string Name
        {
            // When empty, EWS uses the full path, MAPI uses the file name, and SMTP passes it
            // unchanged to Attachment.
            get { return name; }
            set { name = value; }
        }

    }
}
