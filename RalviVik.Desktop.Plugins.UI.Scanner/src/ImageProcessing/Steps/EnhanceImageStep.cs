/*
 * Sends the job's source image to the OCR service to be deskewed and, when autoRotate is set,
 * rotated. On success the enhanced output overwrites the source file, the job's stored hash is
 * replaced with the one the service returned, and the temporary output file is deleted. Every
 * failure is logged as a warning and swallowed, so processing continues with the original image.
 */
using System;

using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
using RalviVik.Isolation;
using RalviVik.OCR;
using RalviVik.OCR.Services;
using RalviVik.OCR.Services.OCRService;
using ClientFactory = RalviVik.OCR.Services.ClientFactory;
using File = System.IO.File;
using Path = System.IO.Path;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.Steps
{
    /// <summary>
    /// Image enhancement: auto deskew and autorotate using the OCR Engine.
    /// </summary>
    internal class EnhanceImageStep
    {
        private static ILogger logger = Logger.GetLogger(typeof(EnhanceImageStep));

        private readonly IOcrClientFactory ocrClientFactory;
        private readonly IFilesystemFacade filesystemFacade;

        public EnhanceImageStep(IOcrClientFactory ocrClientFactory, IFilesystemFacade filesystemFacade)
        {
            this.ocrClientFactory = ocrClientFactory;
            this.filesystemFacade = filesystemFacade;
        }

        /// <summary>
        /// Enhance image using Ocr Engine.
        /// </summary>
        /// <param name="processingJob">
        /// The processing job.
        /// </param>
        /// <param name="autoRotate">
        /// auto rotate the image.
        /// </param>
        public void Execute(ProcessingJob processingJob, bool autoRotate)
        {
            // The catch below also handles the HashVerificationFailedException thrown inside this
            // block. A lost hash therefore only falls back to the original image.
            try
            {
                HashedFileInfo hashedFile = processingJob.SourceImageFile;
                EnhancementResult enhancementResult;
                using (LocalDocument localDoc = new LocalDocument(Guid.Empty, hashedFile.File.FullName))
                {
                    EnhanceSettings settings = new EnhanceSettings(Guid.Empty, autoRotate, true, false);
                    settings.SHA256Hash = hashedFile.Hash;
                    // The service writes its output here, in the job's working directory, and
                    // reports the path in the result.
                    settings.EnhancedFileName = Path.Combine(processingJob.WorkingDirectory, "enhanced.png");

                    if (hashedFile.IsSecure)
                    {
                        // Logged only for secure files, because the hash may be null otherwise and
                        // Convert.ToBase64String rejects null.
                        logger.Debug("An image file {0} will be autorotated and deskewed. Saved hash: {1}.", hashedFile.File.FullName, Convert.ToBase64String(hashedFile.Hash));
                    }

                    IService ocrService = this.ocrClientFactory.Create();
                    enhancementResult = ocrService.Enhance(localDoc, settings);

                    // A secure source must come back with a hash. Without one, the enhanced file
                    // is never copied over the source.
                    if (hashedFile.IsSecure && enhancementResult.Hash == null)
                    {
                        logger.Error("Hash lost during image enhancement.");
                        throw new HashVerificationFailedException();
                    }

                    if (enhancementResult.Hash != null)
                    {
                        // The saved hash can be null for non-secure files, hence the conditional.
                        logger.Debug("A SHA-256 hash for file {0} was recomputed. Saved hash: {1}. Current hash: {2}.", enhancementResult.FileName, hashedFile.Hash != null ? Convert.ToBase64String(hashedFile.Hash) : null, Convert.ToBase64String(enhancementResult.Hash));
                    }
                }

                // Runs after the local document is disposed, so the source file is no longer held
                // open while it is overwritten.
                File.Copy(enhancementResult.FileName, hashedFile.File.FullName, true);
                // The source file's content now matches the enhanced output, so the stored hash
                // must follow it. The returned hash may be null for non-secure files.
                hashedFile.UpdateHash(enhancementResult.Hash);
                File.Delete(enhancementResult.FileName);
            }
            catch (Exception ex)
            {
                logger.Warning("Image enhancement via OCR engine failed. Using original image to proceed.", ex);
            }
        }
    }
}
