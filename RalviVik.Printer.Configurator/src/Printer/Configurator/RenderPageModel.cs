/*
 * Renders one page of the PDF currently held by the platform service and stores the image as the
 * configuration's face sample image for that page. Execute starts the render. OnPageRendered
 * either reports the error, or reads the image bytes and looks up the page node of the matching
 * face sample in the current graph. It then stores the image with its DPI and returns the node in
 * the result.
 */
namespace RalviVik.Printer.Configurator {
    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure;
    using RalviVik.WAFServices.DataContracts.Common;
    using System;
    using System.IO;

    namespace Model.PlatformServices {

        /// <summary>
        /// Renders a page of the current sample document and stores the image in the configuration.
        /// </summary>
        public class RenderPageModel : PlatformExecutionModel {
            #region PRIVATE FIELDS
            private IPlatformService docRenderingService;
            private int pageIndex;
            private PrinterConfiguration configuration;
            private PrinterGraph currentGraph;
            private Action<RenderPageModelResult> callback;

            private RenderPageModelResult args;
            #endregion PRIVATE FIELDS

            #region CONSTRUCTORS
            public RenderPageModel(IPlatformService docRenderingService, int pageIndex, PrinterConfiguration configuration, PrinterGraph currentGraph, Action<RenderPageModelResult> callback) {
                this.docRenderingService = docRenderingService;
                this.pageIndex = pageIndex;
                this.configuration = configuration;
                this.currentGraph = currentGraph;
                this.callback = callback;

                //Set this here so that we do not have to set the event handler
                this.args = new RenderPageModelResult();
            }
            #endregion CONSTRUCTORS

            #region METHODS

            public void Execute() {
                this.docRenderingService.RenderCurrentPdf(this.pageIndex, OnPageRendered);
            }

            private void OnPageRendered(MeasuredRendition result) {
                if (result.Error != null) {
                    this.args.Error = result.Error;
                    this.callback(this.args);
                    return;
                }
                // Any successful page render marks the sample document as uploaded.
                this.configuration.SampleDocumentUploaded = true;

                // The page index reported by the rendition, not the requested pageIndex, selects
                // the face sample and where the image is stored.
                var renderedPage = result.PageInfo.PageIndex;

                byte[] imageData;
                using (BinaryReader imageReader = new BinaryReader(result.Stream)) {
                    imageData = imageReader.ReadBytes((int)result.Stream.Length);
                }
                var faceSample = this.configuration.GetFaceSample(renderedPage);
                // The node is looked up here and returned in the result, so the caller learns
                // which graph node's page received the new image.
                var pageNode = this.currentGraph.GetPageNode(faceSample);
                var img = MeasuredImageBaseFactory.Create();
                img.Data = imageData;
                img.Area.Width = result.WidthPx;
                img.Area.Height = result.HeightPx;

                // The rendition's DPI is cast to uint before being stored with the image.
                var dpi = (uint)result.Dpi;
                this.configuration.SetFaceSampleImage(renderedPage, img, dpi);

                this.args.Error = null;
                this.args.PageNode = pageNode;
                this.callback(this.args);
            }
            #endregion METHODS
        }

        /// <summary>
        /// Result given to the callback. PageNode is set only on success.
        /// </summary>
        public class RenderPageModelResult : RenderingServiceResult {
            public PageNode PageNode { get; set; }
        }
    }
}
