/*
 * Contract for grabbing content from a window. Run takes anchor definitions and pairs of source
 * zone definitions and zones, and yields grabber results. The grabber also exposes textshot and
 * screenshot holders, window information and custom anchor positions keyed by Guid.
 */
using RalviVik.Desktop.Plugins.SmartConnect.Utils;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WindowsApi.Utils;
using System.Collections.Generic;
using System.Drawing;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
    public interface IContentGrabber
    {
        ShotHolder<Textshot> TextshotHolder { get; }

        ShotHolder<byte[]> ScreenshotHolder { get; }

        WindowInformation WindowInformation { get; }

        Dictionary<System.Guid, Point> CustomAnchorToPosition { get; }

        IEnumerable<RalviVik.WAFServices.DataContracts.SmartConnect.ContentGrabberResult> Run(List<AnchorDef> anchorDefs, List<KeyValuePair<SourceZoneDef, Zone>> zones);
    }
}
