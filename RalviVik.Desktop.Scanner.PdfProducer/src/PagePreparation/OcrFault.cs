/*
 * OCR failures of a page as serializable data-contract values, each non-zero member holding a
 * distinct bit.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    [DataContract]
    public enum OcrFault
    {
        [EnumMember]
        None = 0x0000,

        [EnumMember]
        SourceImageAccessFailed = 0x0001,

        [EnumMember]
        UnknownFault = 0x0002
    }
}
