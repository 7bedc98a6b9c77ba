/*
 * Fills in the rectangles for each anchor search request in an exchange, using a bitmap and
 * textshot that the caller has already resolved. Each anchor takes its own detection path. Native
 * anchors search the textshot. All others run OCR on a PNG encoding of the bitmap, which is
 * produced at most once per call and reused for later OCR anchors. After the loop the image and
 * textshot are marked processed and their payloads cleared, so the same ExchangeType goes back
 * carrying results instead of the captured data.
 */
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using RalviVik.Desktop.SmartConnect;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Grabber;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    internal class AnchorFinder : IExchangeDataWithTransformer
    {
        private IOCRFacade ocrFacade;

        public AnchorFinder(IOCRFacade ocrFacade)
        {
            this.ocrFacade = ocrFacade;
        }

        public ExchangeType Transform(ExchangeType input, System.Drawing.Bitmap bmp, Textshot txtShot)
        {
            List<ExecutionMessageType> messages = new List<ExecutionMessageType>();

            ObservableCollection<DWRectangle> detectedRectangles = null;
            bool initialized = false;
            // Stays null until the first non-native anchor, so if all anchors are native the
            // bitmap is never encoded.
            byte[] imagedata = null;

            foreach (AnchorSearchRequestType anchorRequest in input.Anchors)
            {
                var anchorDef = anchorRequest.AnchorDef;

                // Each request gets a fresh rectangle container, replacing whatever the caller
                // sent in it.
                anchorRequest.Rectangles = new ExchangeRectanglesType();
                if (anchorDef.RecognitionTechnology == RecognitionTechnology.Native)
                {
                    detectedRectangles = ContentGrabber.DetectAnchorNatively(txtShot, anchorDef, messages).ToObservableCollection<DWRectangle>();
                }
                else
                {
                    if (!initialized)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            imagedata = ms.ToArray();
                        }
                        initialized = true;
                    }

                    detectedRectangles = ContentGrabber.DetectAnchorByOCR(imagedata, anchorDef, ocrFacade, messages).ToObservableCollection<DWRectangle>();
                }
                anchorRequest.Rectangles.Rectangle = detectedRectangles.ToObservableCollection<DWRectangle>();
            }


            input.Textshot.Response = ExchangeImageResponseType.Processed;
            input.Textshot.TextShot = null;
            input.Image.Response = ExchangeImageResponseType.Processed;
            input.Image.ImageData = null;

            return input;
        }
    }
}
