using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using RalviVik.DocumentContentProcessing;
using RalviVik.OCR.Services;
using RalviVik.WAFServices.DataContracts.OCR;

namespace RalviVik.Recognition.Recognizers
{
    /// <summary>
    /// Reads the words of an image file's pages through the OCR service into a DocumentContent: the file is opened on
    /// the service, each page of the asked regions is read as one whole-page zone with the OCR settings, and the
    /// document is closed again. DocumentContent holds words only, so barcodes are not read here.
    /// </summary>
    public class ImageContentRecognizer
    {
        private readonly IService ocrService;

        public ImageContentRecognizer(IService ocrService)
        {
            this.ocrService = ocrService;
            IgnorePageRecognitionFaults = true;
        }

        public OCRConfig OcrConfig { get; set; }

        public string DocumentPath { get; set; }

        public bool IsBarcodeRecognitionEnabled { get; set; }

        /// <summary>
        /// True: a page the service fails on comes back without words; false: the failure is thrown.
        /// </summary>
        public bool IgnorePageRecognitionFaults { get; set; }

        protected IService OcrService
        {
            get { return ocrService; }
        }

        public DocumentContent Recognize(DocumentRegion[] regions)
        {
            var sizes = ReadPageSizes(DocumentPath);
            var content = new DocumentContent();
            var documentId = ocrService.OpenLocalDocument(new LocalDocument(Guid.Empty, DocumentPath));
            try
            {
                foreach (var region in regions)
                {
                    var lastPage = Math.Min(region.LastPage < 0 ? sizes.Count - 1 : region.LastPage, sizes.Count - 1);
                    for (int page = region.FirstPage; page <= lastPage; page++)
                    {
                        var pageContent = new PageContent { SizeX = sizes[page].Width, SizeY = sizes[page].Height, Rotation = Rotation.GP_ROTATE_0 };
                        if (!region.TextShotDisabled)
                        {
                            pageContent.Words.AddRange(ReadWords(documentId, page));
                        }

                        content.Pages.Add(pageContent);
                    }
                }
            }
            finally
            {
                ocrService.CloseDocuments(new[] { documentId });
            }

            return content;
        }

        private IEnumerable<WordContent> ReadWords(Guid documentId, int page)
        {
            var zone = new ZoneSettings(1, Rectangle.Empty, page + 1, new OCRSettings { Settings = OcrConfig });
            try
            {
                return ocrService.GetWordsOfOpenDocument(documentId, new[] { zone }).ResultZones
                    .SelectMany(z => z.ResultWords ?? new ResultWord[0])
                    .Select(w => new WordContent { Text = w.Text, Left = w.Rectangle.Left, Top = w.Rectangle.Top, Width = w.Rectangle.Width, Height = w.Rectangle.Height })
                    .ToList();
            }
            catch (Exception)
            {
                if (!IgnorePageRecognitionFaults)
                {
                    throw;
                }

                return new WordContent[0];
            }
        }

        private static List<Size> ReadPageSizes(string path)
        {
            var sizes = new List<Size>();
            using (var image = Image.FromFile(path))
            {
                var pages = image.FrameDimensionsList.Contains(FrameDimension.Page.Guid) ? image.GetFrameCount(FrameDimension.Page) : 1;
                for (int page = 0; page < pages; page++)
                {
                    if (pages > 1)
                    {
                        image.SelectActiveFrame(FrameDimension.Page, page);
                    }

                    sizes.Add(image.Size);
                }
            }

            return sizes;
        }
    }

    /// <summary>
    /// Recognizes all pages of the image file; disposing it closes its channel to the OCR service.
    /// </summary>
    public class ImageDocumentContentRecognizer : ImageContentRecognizer, IDisposable
    {
        public ImageDocumentContentRecognizer(IService ocrService)
            : base(ocrService)
        {
        }

        public DocumentContent Recognize()
        {
            return Recognize(new[] { new DocumentRegion { FirstPage = 0, LastPage = -1 } });
        }

        public void Dispose()
        {
            var channel = OcrService as System.ServiceModel.ICommunicationObject;
            if (channel == null)
            {
                return;
            }

            try
            {
                channel.Close();
            }
            catch (Exception)
            {
                channel.Abort();
            }
        }
    }
}
