/*
 * Plain data types describing a recognition request and its result. A Resource with URL, MIME type
 * and raw bytes is paired with OcrSettings. Results are an OcrDocument holding zone results, of
 * which only Text carries content.
 */
using System;
using System.Drawing;

namespace RalviVik.OCR.Services.OCRService.Proposal
{
    /// <summary>
    /// One resource with the settings to recognize it with; MultipleRecognize takes several.
    /// </summary>
    public class OcrRequest
    {
        public Resource Resource { get; set; }
        public OcrSettings Settings { get; set; }
    }
    public class Resource
    {
        public Uri Url { get; set; }
        public String MimeType { get; set; }
        public Byte[] Content { get; set; }
    }
    public class OcrSettings
    {
        public Uri CacheItemId { get; set; }
        public OcrResultType ResultType { get; set; }
    }
    public class OcrDocument
    {
        public Uri CacheItemId { get; set; }
        public ZoneResult[] Zones { get; set; }
    }
    public abstract class ZoneResult
    {

    }

    public class Text : ZoneResult
    {
        public String Content { get; set; }
    }

    public class TextLayout : ZoneResult
    {
    }

    public class FormattedText : ZoneResult
    {
    }
    /// <summary>
    /// Selects a rectangle on one page to recognize with its own settings.
    /// </summary>
    public class ZoneSettings
    {
        public Rectangle OcrZone { get; set; }
        public int PageIndex { get; set; }
        public OcrSettings Settings { get; set; }

    }



}
