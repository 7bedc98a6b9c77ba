/*
 * Sketches an OCR contract that joins recognition with username and password login and with a
 * cache of streamed resources, each kept for a given number of seconds.
 */
using System;
using System.IO;

namespace RalviVik.OCR.Services.OCRService.Proposal
{
    public interface IOcrService : ICacheService, ISimpleAuthenticationService
    {
        OcrDocument Recognize(Resource resource, OcrSettings settings);
        OcrDocument MultipleRecognize(OcrRequest[] requests);
        OcrDocument RecognizeZones(Resource resource, ZoneSettings[] zoneSettings, bool furtherOperationOnResource);
        OcrDocument RecognizeCachedResourceZones(Uri id, ZoneSettings[] zoneSettings, bool furtherOperationOnResource);
    }

    public interface ISimpleAuthenticationService
    {
        void Login(string username, string password);
        void Logout();
    }

    public interface ICacheService
    {
        /// <summary>
        /// The returned Uri is the same kind of id that DeleteResource and
        /// RecognizeCachedResourceZones take.
        /// </summary>
        Uri PutResource(Stream content, int lifeTimeSeconds);
        void DeleteResource(Uri id);
    }

    public enum OcrResultType
    {
        Text,
        TextLayout,
        FormattedText
    }
}
