using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator
{
    /// <summary>
    /// Values the configurator's views and models share: list bullet, brush colours, thumbnail
    /// sizes, metadata document type ids and the file name check.
    /// </summary>
    public static class Constants
    {
        public const char BlackCircle = '\u25CF';

        public static Color FontDarkGray { get { return Color.FromArgb(0xFF, 0x50, 0x50, 0x50); } }
        public static Color InternetGreen110 { get { return Color.FromArgb(0xFF, 0x8C, 0xC6, 0x3F); } }
        public static Color InternetGreen70 { get { return Color.FromArgb(0xB3, 0x8C, 0xC6, 0x3F); } }

        public static Area DocumentThumbnailSize
        {
            get { return new Area { Unit = LengthUnit.Pixel, Width = 150, Height = 212 }; }
        }

        public static Area OverlayThumbnailSize
        {
            get { return new Area { Unit = LengthUnit.Pixel, Width = 150, Height = 212 }; }
        }

        /// <summary>Upper-case names of source applications the identification does not support.</summary>
        public static readonly List<string> UnsupportedSourceApplicationNames = new List<string>();

        /// <summary>The document type id a face layout's metadata carries for the indexing type.</summary>
        public static string GetMetaDocumentTypeId(MetadataIndexingType metadataIndexingType)
        {
            return metadataIndexingType.ToString();
        }

        public static bool IsLegalFileName(string name)
        {
            return !string.IsNullOrEmpty(name) && name.Trim().Length > 0 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
    }
}
