/*
 * Turns points picked on a captured image into text regions. For each input point it searches the
 * bitmap for a box around that point, and attaches an error message to the zone when the search
 * fails. It then hands every zone without an error to RegionClipperAndRecognizer, which uses the
 * injected OCR facade. The returned exchange object carries only the input image Id and the zones,
 * one per point, in input order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Wcf;
using RalviVik.Desktop.Plugins.SmartConnect.Models;
using RalviVik.Desktop.Plugins.SmartConnect.Utils;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using RalviVik.Desktop.SmartConnect.Common;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    public class RegionFromPointFinder : IExchangeDataWithTransformer
    {
        private RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber.IOCRFacade ocrFacade;
        private static RalviVik.Desktop.Logging.ILogger logger = RalviVik.Desktop.Logging.Logger.GetLogger(typeof(RegionFromPointFinder));

        public RegionFromPointFinder(IOCRFacade ocrFacade)
        {
            this.ocrFacade = ocrFacade;
        }

        public ExchangeType Transform(ExchangeType input, System.Drawing.Bitmap bmp, Textshot textShot)
        {
            ExchangeType output = new ExchangeType()
            {
                Image = new ExchangeImageType()
                {
                    Id = input.Image.Id
                }
            };


            // ToObservableCollection runs the lazy iterator at this point, so each point's box
            // search happens once and finishes before recognition starts; input.Points and
            // input.Image must be non-null.
            output.Regions = this.FindRegionsFromPoint(bmp, input.Points).ToObservableCollection();

            RegionClipperAndRecognizer clipper = new RegionClipperAndRecognizer(this.ocrFacade);
            // Zones whose message has Error severity are left out of recognition but still stay in
            // output.Regions; the clipper's return value is not read.
            clipper.Transform(output.Regions.Where(reg => reg.Message == null || reg.Message.Severity != MessageSeverityType.Error).ToObservableCollection(), bmp, textShot, null);

            return output;
        }

        private IEnumerable<ExchangeZoneType> FindRegionsFromPoint(Bitmap bmp, IEnumerable<DWPoint> points)
        {
            foreach (var point in points)
            {
                // The int cast truncates each coordinate toward zero, so a point at (12.7, 3.2) is
                // searched from pixel (12, 3).
                BoundingBoxFinder finder = new BoundingBoxFinder(bmp, new System.Drawing.Point((int)point.X, (int)point.Y));
                bool notFound = finder.Run();
                var res = finder.Result;
                ExecutionMessageType message = null;
                // Run returning true means no box was found. The zone still gets finder.Result as
                // its bounding box, together with the error message. The user-facing text and the
                // log text come from two different translation lookups.
                if (notFound)
                {
                    message = new ExecutionMessageType()
                    {
                        Severity = MessageSeverityType.Error,
                        Text = ApplicationHolder.LocalizationFacade.GetTranslationCollection("PointAndShootBoxTooLarge")
                    };

                    logger.Error(ApplicationHolder.LocalizationFacade.GetTranslationForLogger("PointAndShootBoxTooLarge"));
                }

                yield return new ExchangeZoneType()
                {
                    Zone = new ItemZone()
                    {
                        BoundingBox = res.ToDWRectangle()
                    },
                    Message = message
                };
            }
        }
    }
}
