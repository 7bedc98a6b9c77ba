using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using RalviVik.Desktop.Plugins.SmartConnect.Grabber;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    /// <summary>
    /// Reads the text of each region's box: native zones from the textshot, all others by OCR of the
    /// bitmap. A region without a zone definition is read as the given default one (OCR when none).
    /// </summary>
    public class RegionClipperAndRecognizer : IExchangeDataWithTransformer
    {
        private readonly IOCRFacade ocrFacade;

        public RegionClipperAndRecognizer(IOCRFacade ocrFacade)
        {
            this.ocrFacade = ocrFacade;
        }

        public ExchangeType Transform(ExchangeType input, Bitmap bmp, Textshot txtShot)
        {
            // No default zone definition is passed here, so regions without their own definition
            // fall back to a new ItemZoneDef.
            Transform(input.Regions, bmp, txtShot, null);

            // Once the regions are read, both shots are marked processed and their data dropped,
            // so the returned exchange no longer carries them.
            input.Textshot.Response = ExchangeImageResponseType.Processed;
            input.Textshot.TextShot = null;
            input.Image.Response = ExchangeImageResponseType.Processed;
            input.Image.ImageData = null;
            return input;
        }

        public void Transform(ObservableCollection<ExchangeZoneType> regions, Bitmap bmp, Textshot txtShot, SourceZoneDef defaultZoneDef)
        {
            var ocrRegions = new List<KeyValuePair<ExchangeZoneType, GrabberZoneInfo>>();
            foreach (var region in regions)
            {
                // The region's own SourceZoneDef comes first, then the default, then a new
                // ItemZoneDef with a fresh Guid.
                var zoneDef = (region.ZoneDef as SourceZoneDef) ?? defaultZoneDef ?? new ItemZoneDef { Guid = System.Guid.NewGuid() };
                if (zoneDef.RecognitionTechnology == RecognitionTechnology.Native)
                {
                    region.Zone.Text = txtShot.GetContentOfTextshotZone(region.Zone.BoundingBox);
                }
                else
                {
                    ocrRegions.Add(new KeyValuePair<ExchangeZoneType, GrabberZoneInfo>(region, new GrabberZoneInfo(zoneDef, region.Zone)));
                }
            }

            // Results are matched to regions by position: results[i] belongs to ocrRegions[i]. The
            // facade must return them in input order.
            var results = ocrFacade.ExtractRegionsWithOcr(bmp, ocrRegions.Select(r => r.Value).ToList()).ToList();
            for (int i = 0; i < results.Count; i++)
            {
                var region = ocrRegions[i].Key;
                region.Zone.Text = results[i].Text;
                // A null message leaves the region's existing message in place.
                if (results[i].Message != null)
                {
                    region.Message = results[i].Message;
                }
            }
        }
    }
}
