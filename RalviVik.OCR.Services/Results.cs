/*
 * Defines the WCF data contracts that both services return: XML pages, per-zone text, lines and
 * words, enhanced images, fault details and provider descriptions. Each document result pairs a
 * DocumentId with zone results that each carry a ZoneId. DataContractSerializer does not run
 * constructors when deserializing, so the types that have only a parameterized constructor still
 * arrive filled member by member.
 */
namespace RalviVik.OCR.Services
{
    using System;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Xml.Linq;

    /// <summary>A page as textshot XML (lines, words and barcodes with their boxes).</summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ResultXmlText
    {
        /// <summary>
        /// An XElement member is serialized as its XML content, so callers receive an element tree
        /// rather than an escaped string.
        /// </summary>
        [DataMember]
        public XElement Result { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ResultTextDocument
    {
        public ResultTextDocument(Guid documentId, ResultTextZone[] resultZones)
        {
            this.DocumentId = documentId;
            this.ResultZones = resultZones;
        }

        [DataMember]
        public Guid DocumentId { get; set; }

        [DataMember]
        public ResultTextZone[] ResultZones { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ResultTextZone
    {
        [DataMember]
        public int ZoneId { get; set; }

        [DataMember]
        public string Text { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ResultLinesDocument
    {
        public ResultLinesDocument(Guid documentId, ResultLinesZone[] resultZones)
        {
            this.DocumentId = documentId;
            this.ResultZones = resultZones;
        }

        [DataMember]
        public Guid DocumentId { get; set; }

        [DataMember]
        public ResultLinesZone[] ResultZones { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ResultLinesZone
    {
        [DataMember]
        public int ZoneId { get; set; }

        [DataMember]
        public Line[] Lines { get; set; }
    }

    /// <summary>
    /// A line: its box (Top is the upper edge), its characters without spaces, and for each
    /// character its width and the gap to the next one, as space-separated pixel numbers.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class Line
    {
        /// <summary>
        /// System.Drawing.Rectangle is a struct serialized by its fields. Here Top is the upper
        /// edge, unlike ResultWord, whose Y is the lower edge.
        /// </summary>
        [DataMember]
        public Rectangle Rect { get; set; }

        [DataMember]
        public string Text { get; set; }

        /// <summary>
        /// Use Chars, not Text, when reading CharWidths and CharGaps: the i-th number in each
        /// belongs to the i-th character of Chars, so for Chars "ab" CharWidths holds two numbers.
        /// </summary>
        [DataMember]
        public string Chars { get; set; }

        [DataMember]
        public string CharWidths { get; set; }

        [DataMember]
        public string CharGaps { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ResultWordsDocument
    {
        public ResultWordsDocument(Guid documentId, ResultWordsZone[] resultZones)
        {
            this.DocumentId = documentId;
            this.ResultZones = resultZones;
        }

        [DataMember]
        public Guid DocumentId { get; set; }

        [DataMember]
        public ResultWordsZone[] ResultZones { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ResultWordsZone
    {
        [DataMember]
        public int ZoneId { get; set; }

        [DataMember]
        public ResultWord[] ResultWords { get; set; }
    }

    /// <summary>A word; its Rectangle's Y is the word's lower edge (callers subtract the height for the top).</summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ResultWord
    {
        [DataMember]
        public string Text { get; set; }

        /// <summary>
        /// Y is the lower edge: with Y = 120 and Height = 20, the word's top is 120 - 20 = 100.
        /// </summary>
        [DataMember]
        public Rectangle Rectangle { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class EnhancementResult
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public byte[] Hash { get; set; }

        [DataMember]
        public byte[] Content { get; set; }
    }

    /// <summary>Detail of a fault: the failed operation, the message and the exception's type.</summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ExceptionInfo
    {
        /// <summary>
        /// The constructor takes plain strings, so the fault carries only text and no exception
        /// object crosses the service boundary.
        /// </summary>
        public ExceptionInfo(string operation, string message, string exception)
        {
            this.Operation = operation;
            this.Message = message;
            this.Exception = exception;
        }

        [DataMember]
        public string Operation { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Exception { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ProviderInfo
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public bool IsDefaultProvider { get; set; }
    }
}
