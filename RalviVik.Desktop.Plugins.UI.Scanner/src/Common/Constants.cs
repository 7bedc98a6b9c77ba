using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public static class Constants
    {
        /// <summary>
        /// The two built-in storage settings (index templates), which need no config service.
        /// </summary>
        public static readonly Guid DefaultIndexTemplateId = new Guid("3f1c2a8e-5b0d-4c47-9e21-6a7d0c9b4e10");
        public static readonly Guid IdentificationIndexTemplateId = new Guid("8b64e0d2-1f3a-4e5c-a7b9-2c0d5e8f1a63");

        /// <summary>
        /// A portrait page thumbnail's size, as the image step makes it (landscape swaps them).
        /// </summary>
        public static readonly int ThumbnailWidth = ImageProcessing.Steps.CreateImagesStep.ThumbnailWidth;
        public static readonly int ThumbnailHeight = ImageProcessing.Steps.CreateImagesStep.ThumbnailHeight;
    }
}
