/*
 * Serializable enumeration of text-extraction toolkits; EnumMember without a value serializes each
 * member by name, so renaming one changes the wire form while reordering changes only numeric
 * values.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContract]
    public enum ExtractionToolkit
    {
        [EnumMember]
        TextGrabSDK,

        [EnumMember]
        ScreenScraperSDK,

        [EnumMember]
        UiAutomation,

        [EnumMember]
        OcrServiceOnly,

        [EnumMember]
        OcrServiceWithCorrection,

        [EnumMember]
        Native,

        [EnumMember]
        NativeWithWinOCR,

        [EnumMember]
        NativeWithWinDI,

        [EnumMember]
        WinOCR,

        [EnumMember]
        WinDI
    }
}
