/*
 * Two parallel result families, one rooted in RenderingServiceResult for platform calls and one in
 * RecognitionServiceResult for recognition calls, report failure the same way: a non-null Error,
 * with the payload properties left at their defaults. Success constructors leave Error null, and
 * failure constructors chain to the base constructor that takes the exception. Because the two
 * bases are unrelated types, MessageHelper has an overload for each. RecognizeZonesResult pairs
 * each requested RecZone with its RecognizeZoneResult by ZoneId, and that pairing is how missing
 * results are found. Both exception trees derive from Exception, with PlatformException and
 * RecognitionServiceException as catchable roots.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalviVik.Jobs.Config;
using RalviVik.Recognition;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;
using DWP = RalviVik.Platform.Contracts.Model;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    // The results the platform and recognition services hand to their callbacks, the requests the
    // recognition service takes (RecZone, RecAnchor) and the platform's exceptions; written from
    // PlatformService, DesktopAdapter, the *Model tasks and their callers.

    /// <summary>
    /// Base of every service result: the error the call ended with, or null.
    /// </summary>
    public class RenderingServiceResult
    {
        /// <summary>
        /// Leaves Error null, which is how callers tell a successful call from a failed one.
        /// </summary>
        public RenderingServiceResult()
        {
        }

        public RenderingServiceResult(Exception exception)
        {
            this.Error = exception;
        }

        public Exception Error { get; set; }
    }

    /// <summary>
    /// Size and maximal resolution of one page of an uploaded document. PageIndex is the page
    /// number the platform reports; PhysicalSize is in twips.
    /// </summary>
    public class PageInfo
    {
        /// <summary>
        /// Immutable after construction; PageIndex is stored exactly as the platform reports it.
        /// </summary>
        public PageInfo(int pageIndex, Area physicalSize, float maxDpiX, float maxDpiY)
        {
            this.PageIndex = pageIndex;
            this.PhysicalSize = physicalSize;
            this.MaxDpiX = maxDpiX;
            this.MaxDpiY = maxDpiY;
        }

        public int PageIndex { get; private set; }
        public Area PhysicalSize { get; private set; }
        public float MaxDpiX { get; private set; }
        public float MaxDpiY { get; private set; }
    }

    public class GetDocSectionResult : RenderingServiceResult
    {
        /// <summary>
        /// Chains with a null exception, so a result built from a section alone counts as a
        /// success.
        /// </summary>
        public GetDocSectionResult(DWP.Section section) : this(section, null)
        {
        }

        public GetDocSectionResult(DWP.Section section, Exception exception) : base(exception)
        {
            this.Section = section;
        }

        public DWP.Section Section { get; private set; }
    }

    public class GetBasketDocResult : RenderingServiceResult
    {
        /// <summary>
        /// Has no failure constructor; Error stays null unless it is assigned through the inherited
        /// public setter.
        /// </summary>
        public GetBasketDocResult(DWP.Document document)
        {
            this.Document = document;
        }

        public DWP.Document Document { get; private set; }
    }

    public class GetWebBasketDocDataResult : RenderingServiceResult
    {
        /// <summary>
        /// The failure form leaves DocData and Stream null.
        /// </summary>
        public GetWebBasketDocDataResult(Exception exception) : base(exception)
        {
        }

        /// <summary>
        /// The success form stores both the raw bytes and the stream, as given.
        /// </summary>
        public GetWebBasketDocDataResult(byte[] docData, Stream stream)
        {
            this.DocData = docData;
            this.Stream = stream;
        }

        public byte[] DocData { get; private set; }
        public Stream Stream { get; private set; }
    }

    public class GetBasketsResult : RenderingServiceResult
    {
        /// <summary>
        /// Leaves WebBaskets null; the list can be filled later through its public setter.
        /// </summary>
        public GetBasketsResult()
        {
        }

        public GetBasketsResult(List<DWP.FileCabinet> webBaskets) : this(webBaskets, null)
        {
        }

        public GetBasketsResult(List<DWP.FileCabinet> webBaskets, Exception exception) : base(exception)
        {
            this.WebBaskets = webBaskets;
        }

        public List<DWP.FileCabinet> WebBaskets { get; set; }
    }

    public class GetBasketDocsResult : RenderingServiceResult
    {
        /// <summary>
        /// Leaves Documents null, and BasketContainsMoreDocuments false until it is set.
        /// </summary>
        public GetBasketDocsResult()
        {
        }

        public GetBasketDocsResult(List<DWP.Document> documents) : this(documents, null)
        {
        }

        public GetBasketDocsResult(List<DWP.Document> documents, Exception exception) : base(exception)
        {
            this.Documents = documents;
        }

        public List<DWP.Document> Documents { get; set; }

        /// <summary>
        /// Set when the basket holds more documents than were asked for.
        /// </summary>
        public bool BasketContainsMoreDocuments { get; set; }
    }

    /// <summary>
    /// Mirrors RenderingServiceResult but shares no base with it, so code that handles results must
    /// treat the two families separately.
    /// </summary>
    public class RecognitionServiceResult
    {
        public RecognitionServiceResult()
        {
        }

        public RecognitionServiceResult(Exception exception)
        {
            this.Error = exception;
        }

        public Exception Error { get; set; }
    }

    public class OpenPdfWithMetadataResult : RecognitionServiceResult
    {
        public OpenPdfWithMetadataResult()
        {
        }

        /// <summary>
        /// Metadata is not a constructor argument; it stays null until it is assigned.
        /// </summary>
        public OpenPdfWithMetadataResult(bool updateMetadata, bool originalXmlMetadataWasRequested)
        {
            this.UpdateMetadata = updateMetadata;
            this.OriginalXmlMetadataWasRequested = originalXmlMetadataWasRequested;
        }

        public XmlMetadata Metadata { get; set; }
        public bool UpdateMetadata { get; set; }
        public bool OriginalXmlMetadataWasRequested { get; set; }
    }

    public class GetMetadataSchemaResult : RecognitionServiceResult
    {
        /// <summary>
        /// Both properties start null and are filled only through their setters.
        /// </summary>
        public string MetadataTypeId { get; set; }
        public XmlMetadata Metadata { get; set; }
    }

    /// <summary>
    /// A zone to recognize: its id, definition and box, with the resolution the box was measured
    /// at.
    /// </summary>
    public class RecZone
    {
        public RecZone(string zoneId, ZoneDef zoneDef, MeasuredRectangle boundingBox, double resolutionDpi)
        {
            this.ZoneId = zoneId;
            this.ZoneDef = zoneDef;
            this.BoundingBox = boundingBox;
            this.ResolutionDpi = resolutionDpi;
        }

        /// <summary>
        /// Table variant: the same zone data plus a TableDef; the other constructors leave TableDef
        /// null.
        /// </summary>
        public RecZone(string zoneId, ZoneDef zoneDef, MeasuredRectangle boundingBox, double resolutionDpi, TableDef tableDef)
            : this(zoneId, zoneDef, boundingBox, resolutionDpi)
        {
            this.TableDef = tableDef;
        }

        /// <summary>
        /// Barcode variant: no constructor sets both TableDef and IsBarcodeZone, so a request built
        /// this way is never a table request.
        /// </summary>
        public RecZone(string zoneId, ZoneDef zoneDef, MeasuredRectangle boundingBox, double resolutionDpi, bool isBarcodeZone)
            : this(zoneId, zoneDef, boundingBox, resolutionDpi)
        {
            this.IsBarcodeZone = isBarcodeZone;
        }

        public string ZoneId { get; private set; }
        public ZoneDef ZoneDef { get; private set; }
        public MeasuredRectangle BoundingBox { get; private set; }
        public double ResolutionDpi { get; private set; }
        public TableDef TableDef { get; private set; }
        public bool IsBarcodeZone { get; private set; }
    }

    /// <summary>
    /// An anchor to find: its id and definition.
    /// </summary>
    public class RecAnchor
    {
        public RecAnchor(string anchorId, AnchorDef anchorDef)
        {
            this.AnchorId = anchorId;
            this.AnchorDef = anchorDef;
        }

        public string AnchorId { get; private set; }
        public AnchorDef AnchorDef { get; private set; }
    }

    public class RecognizeZoneResult : RecognitionServiceResult
    {
        public RecognizeZoneResult()
        {
        }

        /// <summary>
        /// Success with text: TableRows, NodeVM and the barcode fields stay at their defaults.
        /// </summary>
        public RecognizeZoneResult(string zoneId, string recognizedText)
        {
            this.ZoneId = zoneId;
            this.RecognizedText = recognizedText;
        }

        /// <summary>
        /// Table success: RecognizedText stays null, and IsTableZone is not set here.
        /// </summary>
        public RecognizeZoneResult(string zoneId, TableRowResult[] tableRows)
        {
            this.ZoneId = zoneId;
            this.TableRows = tableRows;
        }

        /// <summary>
        /// Failure form: keeps the node and zone id so the caller can mark the right zone, and
        /// IsNewZone records whether that zone had just been created.
        /// </summary>
        public RecognizeZoneResult(NodeVM nodeVM, string zoneId, bool isNewZone, Exception exception) : base(exception)
        {
            this.NodeVM = nodeVM;
            this.ZoneId = zoneId;
            this.IsNewZone = isNewZone;
        }

        public NodeVM NodeVM { get; set; }
        public string ZoneId { get; set; }
        public bool IsNewZone { get; set; }
        /// <summary>
        /// IsBarcodeZone, IsTableZone and the barcode results are set only through their setters,
        /// never by a constructor.
        /// </summary>
        public bool IsBarcodeZone { get; set; }
        public bool IsTableZone { get; set; }
        public string RecognizedText { get; set; }
        public string RecognizedBarcodeType { get; set; }
        public List<Barcode> RecognizedBarcodes { get; set; }
        public TableRowResult[] TableRows { get; set; }
    }

    public class RecognizeZonesResult : RecognitionServiceResult
    {
        public RecognizeZonesResult()
        {
            // ZoneResults starts as an empty list so that results can be added to it and
            // ZonesWithoutResults can query it at once; ZoneRequests stays null here.
            this.ZoneResults = new List<RecognizeZoneResult>();
        }

        public RecognizeZonesResult(List<RecZone> zoneRequests) : this()
        {
            this.ZoneRequests = zoneRequests;
        }

        public List<RecZone> ZoneRequests { get; set; }
        public List<RecognizeZoneResult> ZoneResults { get; set; }

        /// <summary>
        /// The requested zones no result carries the id of.
        /// </summary>
        public List<RecZone> ZonesWithoutResults
        {
            get
            {
                // With no recorded requests there is nothing to miss, so an empty list is returned
                // instead of null.
                if (ZoneRequests == null)
                    return new List<RecZone>();
                // Compares zone ids as strings. For example, requests A, B and C with results for
                // A and C give [B]. A request id that appears twice is returned twice, and results
                // whose ids were never requested are ignored.
                return ZoneRequests.Where(z => !ZoneResults.Any(r => r.ZoneId == z.ZoneId)).ToList();
            }
        }
    }

    public class FindAnchorResult : RecognitionServiceResult
    {
        public FindAnchorResult()
        {
        }

        /// <summary>
        /// Keeps the node and the requested anchor; the text, page, page order and box are filled
        /// through the setters.
        /// </summary>
        public FindAnchorResult(NodeVM nodeVM, RecAnchor recAnchor)
        {
            this.NodeVM = nodeVM;
            this.RecAnchor = recAnchor;
        }

        public NodeVM NodeVM { get; set; }
        public RecAnchor RecAnchor { get; set; }
        public string AnchorText { get; set; }
        public bool IsNewAnchor { get; set; }
        public int PageIndex { get; set; }
        public PageOrderType PageOrder { get; set; }
        public MeasuredRectangle BoundingBox { get; set; }
    }

    public class FindTableResult : RecognitionServiceResult
    {
        public MultiPageTableDefinition MultiPageTableDefinition { get; set; }
    }

    /// <summary>
    /// Root of the recognition-side exceptions, separate from PlatformException.
    /// </summary>
    public class RecognitionServiceException : Exception
    {
        public RecognitionServiceException(string message) : base(message)
        {
        }
    }

    /// <summary>The recognition service found no zone for the request.</summary>
    public class NoZoneFoundException : RecognitionServiceException
    {
        /// <summary>
        /// MessageHelper.GetZoneErrorTooltip tests for this type to choose a specific tooltip.
        /// </summary>
        public NoZoneFoundException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Root of the platform-side exceptions, so one catch of PlatformException handles every
    /// subtype below.
    /// </summary>
    public class PlatformException : Exception
    {
        public PlatformException(string message) : base(message)
        {
        }
    }

    public class HttpProcessingException : PlatformException
    {
        public HttpProcessingException(string message) : base(message)
        {
        }
    }

    public class OrganizationNotFoundException : PlatformException
    {
        public OrganizationNotFoundException(string message) : base(message)
        {
        }
    }

    public class NoFileCabinetAvailableException : PlatformException
    {
        public NoFileCabinetAvailableException(string message) : base(message)
        {
        }
    }

    public class NoWebBasketAvailableException : PlatformException
    {
        public NoWebBasketAvailableException(string message) : base(message)
        {
        }
    }

    public class NoSearchDialogFoundException : PlatformException
    {
        /// <summary>
        /// BasketId names the basket for which no search dialog was found.
        /// </summary>
        public NoSearchDialogFoundException(string message, string basketId) : base(message)
        {
            this.BasketId = basketId;
        }

        public string BasketId { get; private set; }
    }

    public class FileTooBigException : PlatformException
    {
        /// <summary>
        /// Keeps the actual size and the allowed maximum so a message can show both; the units are
        /// not defined here.
        /// </summary>
        public FileTooBigException(string message, long fileSize, long maxFileSize) : base(message)
        {
            this.FileSize = fileSize;
            this.MaxFileSize = maxFileSize;
        }

        public long FileSize { get; private set; }
        public long MaxFileSize { get; private set; }
    }

    public class DocumentHasTooManyPagesException : PlatformException
    {
        /// <summary>
        /// Keeps the actual page count and the allowed maximum.
        /// </summary>
        public DocumentHasTooManyPagesException(string message, int pageCount, int maxPageCount) : base(message)
        {
            this.PageCount = pageCount;
            this.MaxPageCount = maxPageCount;
        }

        public int PageCount { get; private set; }
        public int MaxPageCount { get; private set; }
    }
}
