/*
 * Turns a job's source image into a thumbnail JPEG, a preview JPEG and a re-encoded embedded
 * image, all written to the job's working directory. The source file is read once into a memory
 * buffer, and for secure files that buffer is hash-checked before anything is decoded. The buffer
 * is decoded with GDI+ for the thumbnail and preview. It is then rewound and decoded again through
 * WPF to produce the embedded image, which gets a fresh hash when the job is secure. The job is
 * told the thumbnail is available even when a step fails.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Media.Imaging;
using RalviVik.Desktop.Logging;
using RalviVik.Isolation;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.Steps
{
    /// <summary>
    /// Creates images needed by following operations.
    /// </summary>
    class CreateImagesStep
    {
        private static ILogger logger = Logger.GetLogger(typeof(CreateImagesStep));

        /// <summary>
        /// The preview is scaled down to fit inside this box with its aspect ratio kept, and it is
        /// never enlarged.
        /// </summary>
        public static readonly int PreviewWidth = 1100;
        public static readonly int PreviewHeight = 1560;

        /// <summary>
        /// Portrait thumbnail size. Sources that are square or wider than tall use the swapped
        /// size, 156x110. The image is stretched to that size rather than fitted.
        /// </summary>
        public static readonly int ThumbnailWidth = 110;
        public static readonly int ThumbnailHeight = 156;

        private readonly IFileVerifier fileVerifier;
        private readonly IFilesystemFacade filesystemFacade;
        private readonly IEncoderFactory encoderFactory;

        /// <summary>
        /// Uses the default file verifier and encoder factory. The other constructor lets both be
        /// supplied.
        /// </summary>
        public CreateImagesStep(IFilesystemFacade filesystemFacade)
            : this(new FileVerifier(), new EncoderFactory(), filesystemFacade)
        {
        }

        public CreateImagesStep(IFileVerifier fileVerifier, IEncoderFactory encoderFactory, IFilesystemFacade filesystemFacade)
        {
            this.fileVerifier = fileVerifier;
            this.encoderFactory = encoderFactory;
            this.filesystemFacade = filesystemFacade;
        }

        /// <summary>
        /// Output steps run in the order thumbnail, preview, embedded image, so the thumbnail
        /// notification happens before the slower work. Any failure is logged with the job id and
        /// rethrown.
        /// </summary>
        public void Execute(ProcessingJob processingJob)
        {
            MemoryStream imageStream = null;
            // Set only after the notification in the try block succeeds. This lets the finally
            // block notify on failures that happen earlier.
            bool isthumbnailNotified = false;
            try
            {
                imageStream = this.RetrieveVerifiedMemoryStream(processingJob.SourceImageFile);
                // GDI+ needs its source stream to stay open for the image's lifetime. The buffer
                // is therefore disposed only in the finally block.
                using (Image image = Image.FromStream(imageStream))
                {
                    processingJob.ThumbnailImageFile = this.CreateThumbnailImage(image, processingJob.WorkingDirectory);
                    processingJob.NotifyThumbnailAvailable();
                    isthumbnailNotified = true;
                    processingJob.PreviewImageFile = this.CreatePreviewImage(image, processingJob.WorkingDirectory);
                }
                // Runs after the GDI+ image is disposed and reuses the same buffer.
                // CreateEmbeddedImage rewinds that buffer itself.
                processingJob.EmbeddedImageFile = CreateEmbeddedImage(imageStream, processingJob.IsSecure, processingJob.WorkingDirectory);
            }
            catch (Exception ex)
            {
                logger.Warning("CreateImageStep failed for page with id {0}.", processingJob.Id, ex);
                throw;
            }
            finally
            {
                // Covers failures while reading, verifying or decoding the source, so the job is
                // still notified.
                if (!isthumbnailNotified)
                {
                    processingJob.NotifyThumbnailAvailable();
                }

                if (imageStream != null)
                {
                    imageStream.Dispose();
                    imageStream = null;
                }
            }
        }

        /// <summary>
        /// Copies the whole file into memory so the file handle is closed before decoding. For a
        /// secure file the hash is checked against that exact byte content. The caller owns and
        /// disposes the returned stream.
        /// </summary>
        private MemoryStream RetrieveVerifiedMemoryStream(HashedFileInfo sourceImage)
        {
            MemoryStream buffer = new MemoryStream();
            using (Stream stream = this.filesystemFacade.CreateStream(sourceImage.File.FullName, FileMode.Open, FileAccess.Read))
            {
                stream.CopyTo(buffer);
                buffer.Position = 0;
                if (sourceImage.IsSecure && !this.fileVerifier.IsHashValid(buffer, sourceImage.Hash))
                {
                    throw new Exceptions.HashVerificationFailedException();
                }
            }

            return buffer;
        }

        private FileInfo CreateThumbnailImage(Image image, string workingDirectory)
        {
            Image thumbnail = null;

            string fileName = Path.Combine(workingDirectory, ImageFileName.ThumbnailImageFileName + ".jpg");
            FileInfo fileInfo = new FileInfo(fileName);

            try
            {
                // Only a strictly taller image takes the portrait size. For example, a 2000x2000
                // source becomes a 156x110 thumbnail.
                if (image.Height > image.Width)
                {
                    thumbnail = image.GetThumbnailImage(ThumbnailWidth, ThumbnailHeight, null, IntPtr.Zero);
                }
                else
                {
                    thumbnail = image.GetThumbnailImage(ThumbnailHeight, ThumbnailWidth, null, IntPtr.Zero);
                }

                thumbnail.Save(fileInfo.FullName, ImageFormat.Jpeg);
            }
            finally
            {
                if (thumbnail != null)
                {
                    thumbnail.Dispose();
                }
            }

            return fileInfo;
        }

        private FileInfo CreatePreviewImage(Image image, string workingDirectory)
        {
            string fileName = Path.Combine(workingDirectory, ImageFileName.PreviewImageFileName + ".jpg");
            FileInfo fileInfo = new FileInfo(fileName);

            // The names are crossed. The first value is the width ratio and the second is the
            // height ratio. For a 2200x2000 source the ratios are 0.5 and 0.78, so the factor is
            // 0.5 and the preview is 1100x1000.
            double heightFactor = PreviewWidth / (double)image.Width;
            double widthFactor = PreviewHeight / (double)image.Height;

            double factor = Math.Min(heightFactor, widthFactor);
            // An 800x1000 source gives factors above 1, so it is only re-saved as a JPEG at its
            // original size.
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

            return fileInfo;
        }

        private HashedFileInfo CreateEmbeddedImage(MemoryStream imageStream, bool isSecure, string workingDirectory)
        {
            byte[] hash = null;

            // Earlier reads left the buffer position away from the start.
            imageStream.Position = 0;
            BitmapFrame bitmapFrame = BitmapFrame.Create(imageStream);

            // GetFileExtension accepts only JPEG and TIFF encoders. Any other encoder returned by
            // the factory makes this step throw NotSupportedException.
            BitmapEncoder encoder = this.encoderFactory.Create(bitmapFrame);
            encoder.Frames.Add(bitmapFrame);

            string filePath = Path.Combine(workingDirectory, ImageFileName.EmbeddedImageFileName + GetFileExtension(encoder));
            using (MemoryStream encodedImageStream = new MemoryStream())
            {
                encoder.Save(encodedImageStream);
                // The hash is taken over the encoded bytes, which are exactly what is written to
                // disk.
                if (isSecure)
                {
                    hash = this.fileVerifier.CreateHash(encodedImageStream);
                }

                // Rewinding here makes the write start at the beginning, wherever hashing left the
                // position.
                encodedImageStream.Position = 0;
                using (Stream stream = this.filesystemFacade.CreateStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    encodedImageStream.WriteTo(stream);
                    stream.Flush();
                }
            }

            // For non-secure jobs the hash stays null.
            return new HashedFileInfo(filePath, hash);
        }

        protected static string GetFileExtension(BitmapEncoder encoder)
        {
            if (encoder is JpegBitmapEncoder)
            {
                return ".jpg";
            }

            if (encoder is TiffBitmapEncoder)
            {
                return ".tif";
            }

            throw new NotSupportedException(string.Format("The encoder of type '{0}' is not supported.", encoder.GetType().Name));
        }
    }
}
