/*
 * Asynchronous text-recognition front end built around one open PDF. IsPdfOpen and PdfHandle
 * describe it, OpenPdf and OpenPdfWithMetadata take raw PDF bytes, and ClosePdf ends it. Zone
 * recognition, anchor search and table search each report through their own typed result callback.
 */
using System;
using System.Collections.Generic;
using RalviVik.Recognition;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    public interface ITextRecognitionService
    {
        bool IsPdfOpen { get; }
        Guid PdfHandle { get; }

        void OpenPdf(byte[] pdfData, Action<RecognitionServiceResult> callback);
        void OpenPdfWithMetadata(byte[] pdfData, bool getOriginalXml, Action<OpenPdfWithMetadataResult> callback);
        void GetMetadataSchema(string metadataTypeId, Action<GetMetadataSchemaResult> callback);
        void ClosePdf(Action<RecognitionServiceResult> callback);
        void RecognizeZone(RecZone recZone, Action<RecognizeZoneResult> callback);
        void RecognizeZones(List<RecZone> recZones, Action<RecognizeZonesResult> callback);
        void FindAnchor(RecAnchor recAnchor, Action<FindAnchorResult> callback);
        void FindTable(TableSearch tableSearch, Action<MultipageTableResult> callback);
        /// <summary>
        /// Combines zone recognition and anchor search in one call, yielding a FindAnchorResult.
        /// </summary>
        void RecognizeAndFindAnchor(RecZone recZone, RecAnchor recAnchor, Action<FindAnchorResult> callback);
    }
}
