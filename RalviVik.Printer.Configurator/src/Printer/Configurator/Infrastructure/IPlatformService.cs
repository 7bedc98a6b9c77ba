/*
 * Asynchronous gateway to the platform service. Initialize and IsInitialized cover setup, and
 * UploadPdf sends a PDF from a file or a stream, checked against a maximum size. RenderCurrentPdf
 * renders pages of the current PDF, and the web-basket calls list baskets, their documents,
 * document data and sections. Every member except Initialize and the properties returns void and
 * delivers its result through a callback.
 */
using System;
using System.IO;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    using Model = RalviVik.Platform.Contracts.Model;

    public interface IPlatformService
    {
        bool IsInitialized { get; }
        bool CanRenderCurrentPdf { get; }
        string Address { get; }
        float DefaultPageResolutionDpi { get; set; }

        void Initialize();
        void UploadPdf(FileInfo fileInfo, long maxFileSize, Action<DocUploadResult> callback);
        void UploadPdf(Stream readStream, long maxFileSize, Action<DocUploadResult> callback);
        /// <summary>
        /// The three overloads differ in how output size is chosen: the page index alone, an
        /// explicit dpi, or a maximum Area. The Area overload yields a plain Rendition instead of a
        /// MeasuredRendition.
        /// </summary>
        void RenderCurrentPdf(int pageIndex, Action<MeasuredRendition> callback);
        void RenderCurrentPdf(int pageIndex, float dpi, Action<MeasuredRendition> callback);
        void RenderCurrentPdf(int pageIndex, Area maxSize, Action<Rendition> callback);
        void GetWebBasketFirstSection(string basketId, string docId, Action<GetDocSectionResult> callback);
        void GetDocumentSection(Model.Document document, int sectionIndex, Action<GetDocSectionResult> callback);
        void GetWebBasketDocument(string basketId, string docId, Action<GetBasketDocResult> callback);
        void GetWebBasketDocData(string contentLink, Action<GetWebBasketDocDataResult> callback);
        void GetNextPages(Model.Pages pages, Action<Model.Pages, Exception> callback);
        void GetDeserializedSetting<T>(string path, Action<T, object> callback, object tag);
        void GetWebBaskets(string orgName, Action<GetBasketsResult> callback);
        void GetWebBasketDocuments(Model.FileCabinet webBasket, Action<GetBasketDocsResult> callback);
        /// <summary>
        /// Like GetWebBasketDocuments, but with a count argument that limits the request to the
        /// latest documents.
        /// </summary>
        void GetLatestWebBasketDocuments(Model.FileCabinet webBasket, int count, Action<GetBasketDocsResult> callback);
    }
}
