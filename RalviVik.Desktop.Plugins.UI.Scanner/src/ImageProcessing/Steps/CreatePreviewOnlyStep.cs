/*
 * Writes only the preview JPEG for a job, using the same fit-within scaling and the same 1100x1560
 * box as the full image-creation step. The source file is opened directly, with no hash check, no
 * thumbnail and no thumbnail notification.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.Steps
{
    /// <summary>
    /// Creates a preview image needed by following operations.
    /// </summary>
    internal class CreatePreviewOnlyStep
    {
        public static readonly int PreviewWidth = 1100;
        public static readonly int PreviewHeight = 1560;

        public void Execute(ProcessingJob processingJob)
        {
            string fileName = Path.Combine(processingJob.WorkingDirectory, ImageFileName.PreviewImageFileName + ".jpg");
            FileInfo fileInfo = new FileInfo(fileName);

            // The file stays open until the image is disposed. The job's preview path is set only
            // after the save has succeeded.
            using (Image image = Image.FromFile(processingJob.SourceImageFile.File.FullName))
            {
                double heightFactor = PreviewWidth / (double)image.Width;
                double widthFactor = PreviewHeight / (double)image.Height;

                double factor = Math.Min(heightFactor, widthFactor);
                // For example, a 3300x1200 source gives factors of 1/3 and 1.3, so the preview is
                // 1100x400.
                if (factor < 1)
                {
                    int width = (int)(image.Width * factor);
                    int height = (int)(image.Height * factor);

                    using (Bitmap resizedImage = new Bitmap(width, height))
                    {
                        using (Graphics graphics = Graphics.FromImage(resizedImage))
                        {
                            graphics.DrawImage(image, 0, 0, width, height);
                            resizedImage.Save(fileInfo.FullName, ImageFormat.Jpeg);
                        }
                    }
                }
                else
                {
                    image.Save(fileInfo.FullName, ImageFormat.Jpeg);
                }
            }

            processingJob.PreviewImageFile = fileInfo;
        }
    }
}
