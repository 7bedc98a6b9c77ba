namespace RalviVik.OCR.Services
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>A document to recognize; Id names it in results and on the providers.</summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    [KnownType(typeof(LocalDocument))]
    [KnownType(typeof(BinaryDocument))]
    public abstract class InputDocument : IDisposable
    {
        [DataMember]
        public Guid Id { get; set; }

        public virtual void Dispose()
        {
        }
    }

    /// <summary>A document file that the service reads from the file system.</summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class LocalDocument : InputDocument
    {
        public LocalDocument()
        {
        }

        public LocalDocument(Guid id, string fileName)
        {
            this.Id = id;
            this.FileName = fileName;
        }

        [DataMember]
        public string FileName { get; set; }
    }

    /// <summary>A document sent as its bytes.</summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class BinaryDocument : InputDocument
    {
        [DataMember]
        public byte[] Content { get; set; }

        public override void Dispose()
        {
            this.Content = null;
        }
    }
}
