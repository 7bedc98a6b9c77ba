/*
 * OCR entry points: two take raw image bytes and an OCR settings id and return characters or words
 * with boxes; the third recognizes given zones of a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber
{
    public interface IOCRFacade
    {
        CharacterBox[] RegognizeCharacterBoxesFromImage(Byte[] img, Guid ocrSettingsId);

        StringBox[] RegognizeWordsFromImage(Byte[] img, Guid ocrSettingsId);

        IEnumerable<ContentGrabberResult> ExtractRegionsWithOcr(Bitmap bmp, ICollection<GrabberZoneInfo> regionsOcr);
    }
}
