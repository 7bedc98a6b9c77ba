/*
 * Wraps the desktop recognition client's Begin/End call pairs into callback-style calls and tracks
 * the handle of the currently open PDF. OpenPdf and OpenPdfWithMetadata store that handle, and
 * ClosePdf resets it to Guid.Empty. Zone recognition, anchor search and recognize-and-find all
 * send the stored handle as FileHandle, so before any PDF is opened they send Guid.Empty.
 * FindTable passes its TableSearch through unchanged. Each End call sits in a try/catch, so an
 * exception becomes part of the result object handed to the callback. RecognizeZone is
 * RecognizeZones called with a one-element list.
 */
using System;
using System.Collections.Generic;
using RalviVik.Recognition;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    /// <summary>
    /// ITextRecognitionService over the recognition service of the local desktop
    /// (RalviVik.Recognition.IRecognitionService, its Begin/End calls). DesktopAdapter converts
    /// between the editor's requests and results and the service's types. Every result reaches the
    /// callback on the thread the service answers on; a failed call is reported as the result's
    /// Error.
    /// </summary>
    public class DesktopRecognitionService : ITextRecognitionService
    {
        /// <summary>
        /// Created once by the constructor and used for every call, so all requests from one
        /// instance go to the same service URL.
        /// </summary>
        private readonly IRecognitionService client;
        /// <summary>
        /// Guid.Empty means no PDF is open, which is exactly what IsPdfOpen tests. The handle
        /// changes only when an open or a close succeeds.
        /// </summary>
        private Guid pdfHandle = Guid.Empty;

        /// <summary>
        /// Uses the factory's default service URL.
        /// </summary>
        public DesktopRecognitionService()
            : this(RecognitionClientFactory.RecognitionServiceDefaultUrl)
        {
        }

        public DesktopRecognitionService(string serviceUrl)
        {
            client = RecognitionClientFactory.CreateRecognitionClient(serviceUrl);
        }

        public bool IsPdfOpen
        {
            get { return pdfHandle != Guid.Empty; }
        }

        public Guid PdfHandle
        {
            get { return pdfHandle; }
        }

        public void OpenPdf(byte[] pdfData, Action<RecognitionServiceResult> callback)
        {
            // On success the new handle is stored rather than returned; callers read it through
            // PdfHandle. The result itself only ever carries an Error.
            client.BeginOpenPdf(pdfData, ar =>
            {
                var result = new RecognitionServiceResult();
                try
                {
                    // If EndOpenPdf throws, the assignment never happens, so the previous handle,
                    // possibly of an earlier PDF, stays in place.
                    pdfHandle = client.EndOpenPdf(ar);
                }
                catch (Exception ex)
                {
                    result.Error = ex;
                }
                callback(result);
            }, null);
        }

        /// <summary>
        /// The metadata carries the handle of the opened PDF.
        /// </summary>
        public void OpenPdfWithMetadata(byte[] pdfData, bool getOriginalXml, Action<OpenPdfWithMetadataResult> callback)
        {
            client.BeginOpenPdfWithMetadata(pdfData, getOriginalXml, ar =>
            {
                var result = new OpenPdfWithMetadataResult();
                try
                {
                    result.Metadata = client.EndOpenPdfWithMetadata(ar);
                    // A null Metadata leaves the handle unchanged, and no Error is set.
                    if (result.Metadata != null)
                        pdfHandle = result.Metadata.ContainerHandle;
                }
                catch (Exception ex)
                {
                    result.Error = ex;
                }
                callback(result);
            }, null);
        }

        public void GetMetadataSchema(string metadataTypeId, Action<GetMetadataSchemaResult> callback)
        {
            client.BeginGetMetadataSchema(metadataTypeId, ar =>
            {
                // MetadataTypeId is copied in before the call completes, so even a failed result
                // tells the callback which schema it was for.
                var result = new GetMetadataSchemaResult { MetadataTypeId = metadataTypeId };
                try
                {
                    result.Metadata = client.EndGetMetadataSchema(ar);
                }
                catch (Exception ex)
                {
                    result.Error = ex;
                }
                callback(result);
            }, null);
        }

        public void ClosePdf(Action<RecognitionServiceResult> callback)
        {
            // Sends whatever handle is stored, which is Guid.Empty if nothing was opened.
            client.BeginClosePdf(pdfHandle, ar =>
            {
                var result = new RecognitionServiceResult();
                try
                {
                    client.EndClosePdf(ar);
                    // Cleared only after EndClosePdf returns. A failed close keeps the handle, and
                    // IsPdfOpen stays true.
                    pdfHandle = Guid.Empty;
                }
                catch (Exception ex)
                {
                    result.Error = ex;
                }
                callback(result);
            }, null);
        }

        public void RecognizeZone(RecZone recZone, Action<RecognizeZoneResult> callback)
        {
            // The single zone goes through the batch call, so both paths share the same conversion
            // and handle.
            RecognizeZones(new List<RecZone> { recZone }, zonesResult =>
            {
                // Takes the first zone result. If the list is empty, it builds a substitute with
                // the request's ZoneId and IsBarcodeZone and a NoZoneFoundException. For example,
                // an empty reply with no call error still reaches the callback as a no-zone-found
                // error.
                RecognizeZoneResult result = zonesResult.ZoneResults.Count > 0
                    ? zonesResult.ZoneResults[0]
                    : new RecognizeZoneResult { ZoneId = recZone.ZoneId, IsBarcodeZone = recZone.IsBarcodeZone, Error = new NoZoneFoundException(Resources.PrinterLanguages.DWPC_RecognitionError_NoZoneFound) };
                // An error on the zone itself takes precedence, and the batch error fills in only
                // when the zone has none.
                if (result.Error == null)
                    result.Error = zonesResult.Error;
                callback(result);
            });
        }

        public void RecognizeZones(List<RecZone> recZones, Action<RecognizeZonesResult> callback)
        {
            // The adapter converts the editor's zones into the service's Zones. The handle is set
            // afterwards because the adapter does not receive it.
            Zones zones = DesktopAdapter.CreateZones(recZones);
            zones.FileHandle = pdfHandle;
            client.BeginRecognizeZones(zones, ar =>
            {
                RecognizeZonesResult result;
                try
                {
                    result = DesktopAdapter.CreateRecognizeZonesResult(client.EndRecognizeZones(ar));
                }
                catch (Exception ex)
                {
                    result = new RecognizeZonesResult { Error = ex };
                }
                // Set on both the success and the failure path, so the callback can always match
                // results to the zones it asked for.
                result.ZoneRequests = recZones;
                callback(result);
            }, null);
        }

        /// <summary>
        /// The first place the anchor's text is found; an error when it is found nowhere.
        /// </summary>
        public void FindAnchor(RecAnchor recAnchor, Action<FindAnchorResult> callback)
        {
            // One search built from the anchor, run against the stored PDF handle.
            var searches = new TextSearches
            {
                FileHandle = pdfHandle,
                Searches = new[] { DesktopAdapter.CreateTextSearch(recAnchor) }
            };
            client.BeginFindTexts(searches, ar =>
            {
                FindAnchorResult result;
                try
                {
                    Zones found = client.EndFindTexts(ar);
                    // Only the first match is used. A null or empty reply becomes a
                    // no-recognition-result error instead of a null result.
                    if (found != null && found.Items != null && found.Items.Length > 0)
                        result = DesktopAdapter.CreateFindAnchorResult(found.Items[0]);
                    else
                        result = new FindAnchorResult { Error = new RecognitionServiceException(Resources.PrinterLanguages.DWPC_RecognitionError_NoRecognitionResult) };
                }
                catch (Exception ex)
                {
                    result = new FindAnchorResult { Error = ex };
                }
                callback(result);
            }, null);
        }

        /// <summary>
        /// A failed call comes back as a single page result carrying the error text.
        /// </summary>
        public void FindTable(TableSearch tableSearch, Action<MultipageTableResult> callback)
        {
            client.BeginFindTable(tableSearch, ar =>
            {
                MultipageTableResult result;
                try
                {
                    result = client.EndFindTable(ar);
                }
                catch (Exception ex)
                {
                    // The failure is reported as message text on a single page result, not as an
                    // exception, so the exception's type and stack are not passed on.
                    result = new MultipageTableResult { PageTableResults = new[] { new TableZoneResult { Error = ex.Message } } };
                }
                callback(result);
            }, null);
        }

        /// <summary>
        /// Recognizes the zone's text and searches it as the anchor; AnchorText is the recognized
        /// text.
        /// </summary>
        public void RecognizeAndFindAnchor(RecZone recZone, RecAnchor recAnchor, Action<FindAnchorResult> callback)
        {
            // One combined search: recognize the zone, then look for its text as the anchor.
            var searches = new ZoneSearches
            {
                FileHandle = pdfHandle,
                Searches = new[] { DesktopAdapter.CreateZoneSearch(recZone, recAnchor) }
            };
            client.BeginRecognizeAndFindTexts(searches, ar =>
            {
                FindAnchorResult result;
                try
                {
                    ZoneSearchResults results = client.EndRecognizeAndFindTexts(ar);
                    // Only the first result counts, and a missing result array is treated like an
                    // empty one.
                    ZoneSearchResult found = results != null && results.Results != null && results.Results.Length > 0 ? results.Results[0] : null;
                    // Checks run in this order: no result, then an error text from the service,
                    // then no zones found, then success. For example, a result with Text set but
                    // an empty Zones.Items gives a no-recognition error that still carries that
                    // Text as AnchorText.
                    if (found == null)
                        result = new FindAnchorResult { Error = new RecognitionServiceException(Resources.PrinterLanguages.DWPC_RecognitionError_NoRecognitionResult) };
                    else if (!string.IsNullOrEmpty(found.Error))
                        result = new FindAnchorResult { Error = new RecognitionServiceException(found.Error), AnchorText = found.Text };
                    else if (found.Zones == null || found.Zones.Items == null || found.Zones.Items.Length == 0)
                        result = new FindAnchorResult { Error = new RecognitionServiceException(Resources.PrinterLanguages.DWPC_RecognitionError_NoRecognitionResult), AnchorText = found.Text };
                    else
                    {
                        result = DesktopAdapter.CreateFindAnchorResult(found.Zones.Items[0]);
                        // Assigned after conversion, so the recognized text replaces any
                        // AnchorText the adapter may have set.
                        result.AnchorText = found.Text;
                    }
                }
                catch (Exception ex)
                {
                    result = new FindAnchorResult { Error = ex };
                }
                callback(result);
            }, null);
        }
    }
}
