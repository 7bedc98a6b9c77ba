/*
 * Lists the reasons a scanned page can fault. Each nonzero value is a distinct power of two, so
 * each one has its own bit.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl
{
    public enum PageFaultReason : int
    {
        None = 0,
        SourceImageAccessFailed = 1,
        TargetImageCreationFailed = 2,
        HashVerificationFailed = 4,
        OcrFailed = 8,
        PreviewImageCreationFailed = 16,
        UnkownFaultOccured = 32,
    }
}
