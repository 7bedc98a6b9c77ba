/*
 * Imaging failures of a page as data-contract serializable values; each non-zero member holds a
 * distinct bit, from 0x0001 to 0x0020, so values can be combined bitwise.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    [DataContract]
    public enum ImagingFault
    {
        [EnumMember]
        None = 0x0000,

        [EnumMember]
        SourceImageAccessFailed = 0x0001,

        [EnumMember]
        UnknownFault = 0x0002,

        [EnumMember]
        TargetImageCreationFailed = 0x0004,

        [EnumMember]
        HashVerificationFailed = 0x0008,

        [EnumMember]
        PreviewImageCreationFailed = 0x0010,

        [EnumMember]
        RotationFailed = 0x0020
    }
}
