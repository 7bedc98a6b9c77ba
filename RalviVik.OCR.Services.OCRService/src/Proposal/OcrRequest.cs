using System;
using System.Drawing;

namespace RalviVik.OCR.Services.OCRService.Proposal
{
    /// <summary>
    /// All members are private auto-properties, so nothing outside these classes can read or set
    /// them.
    /// </summary>
    public class OcrRequest
    {
        Resource Resource { get; set; }
        OcrSettings Settings { get; set; }
    }
    public class Resource
    {
        Uri Url { get; set; }
        String MimeType { get; set; }
        Byte[] Content { get; set; }
    }
    public class OcrSettings
    {
        Uri CacheItemId { get; set; }
        OcrResultType ResultType { get; set; }
    }
    public class OcrDocument
    {
        Uri CacheItemId { get; set; }
        ZoneResult[] Zones { get; set; }
    }
    /// <summary>
    /// Base type for per-zone results. Each subclass carries its own content.
    /// </summary>
    public abstract class ZoneResult
    {

    }

    public class Text : ZoneResult
    {
        String Content { get; set; }
    }

    public class TextLayout : ZoneResult
    {
    }

    public class FormattedText : ZoneResult
    {
    }
    public class ZoneSettings
    {
        Rectangle OcrZone { get; set; }
        int PageIndex { get; set; }
        OcrSettings Settings { get; set; }

    }



}
