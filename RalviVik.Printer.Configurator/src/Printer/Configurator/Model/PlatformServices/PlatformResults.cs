using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Model.PlatformServices
{
    /// <summary>
    /// A web basket document fetched for a purpose: the document file, its first page and its
    /// thumbnail.
    /// </summary>
    public class GetBasketDocumentResult : RenderingServiceResult
    {
        public GetBasketDocumentResult(BasketDocPurpose purpose, string docId, string basketId)
        {
            this.Purpose = purpose;
            this.DocId = docId;
            this.BasketId = basketId;
        }

        public BasketDocPurpose Purpose { get; private set; }
        public string DocId { get; private set; }
        public string BasketId { get; private set; }
        public EmbeddedFile DocFile { get; set; }
        public MeasuredImageBase FirstPageImage { get; set; }
        public DWImage Thumbnail { get; set; }
        public int RenderedPageIndex { get; set; }
    }

    /// <summary>
    /// The end of uploading a configuration's sample document and overlays; sent to the
    /// messenger on success.
    /// </summary>
    public class UploadConfigPDFsModelResult : RenderingServiceResult
    {
    }
}
