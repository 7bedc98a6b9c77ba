/*
 * Data contracts carried as JSON request bodies to the editor service, together with the enums
 * that choose how documents and mails are sent. EmailParameters is nested as the Email member of
 * both document-based mail requests and is also sent on its own for local mail.
 */
namespace RalviVik.Desktop.Plugins.Editor
{
    using System.Runtime.Serialization;

    [DataContract]
    public class EmailParameters
    {
        [DataMember]
        public string[] To { get; set; }

        [DataMember]
        public string[] Cc { get; set; }

        [DataMember]
        public string[] Bcc { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string[] Attachments { get; set; }

        [DataMember]
        public string Body { get; set; }

        [DataMember]
        public EmailSendType SendType { get; set; }

        /// <summary>
        /// Summary text for logging or display; Body and Attachments are left out of it.
        /// </summary>
        public override string ToString()
        {
            return string.Format("To: {0}, Cc: {1}, Bcc: {2}, Subject: {3}, SendType: {4}", this.To, this.Cc, this.Bcc, this.Subject, this.SendType);
        }
    }

    /// <summary>
    /// Request body for mailing documents; no DataMember is marked required, so absent fields
    /// deserialize as null or zero.
    /// </summary>
    [DataContract]
    public class MailWithDocumentsParameters
    {
        [DataMember]
        public string PlatformUrl
        {
            get;
            set;
        }

        [DataMember]
        public AttachmentData[] AttachmentData
        {
            get;
            set;
        }

        [DataMember]
        public DocumentSendType DocSendType
        {
            get;
            set;
        }

        [DataMember]
        public int[] Layers
        {
            get;
            set;
        }

        [DataMember]
        public string Language
        {
            get;
            set;
        }

        [DataMember]
        public EmailParameters Email
        {
            get;
            set;
        }
    }

    [DataContract]
    public class MailFromDocumentParameters
    {
        [DataMember]
        public string PlatformUrl
        {
            get;
            set;
        }

        [DataMember]
        public string DocUrl
        {
            get;
            set;
        }

        [DataMember]
        public EmailParameters Email
        {
            get;
            set;
        }
    }

    /// <summary>
    /// With JSON serialization these enums travel as their numeric values, so the explicit numbers
    /// are part of the wire format and must not be renumbered.
    /// </summary>
    [DataContract]
    public enum DocumentSendType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Original = 1,
        [EnumMember]
        PDFWithAnotations = 2,
        [EnumMember]
        PDFNoAnotations = 3,
    }

    /// <summary>
    /// None is the zero value, so a request that omits SendType deserializes with None.
    /// </summary>
    [DataContract]
    public enum EmailSendType
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Reply = 1,

        [EnumMember]
        ReplyAll = 2,

        [EnumMember]
        Forward = 3
    }
}
