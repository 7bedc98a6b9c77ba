/*
 * Prepares one scanned page: optionally enhances the source image through the OCR service, then
 * writes a thumbnail preview and a compressed target image into the page's base directory. For
 * secure pages every step runs on verified bytes; the source hash is checked before enhancement,
 * the file is loaded once into memory and checked again, and preview and target are made from that
 * same buffer, with the target hashed before it is written. Failures do not escape; they are
 * recorded in Page.ImagingFault, and helpers that set a specific fault throw
 * ImagingJobFailedException so the outer handler keeps it. Non-secure pages follow the same steps
 * without hashes.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using RalviVik.Desktop.Logging;
using RalviVik.OCR.Services;
using RalviVik.OCR.Services.OCRService;
using RalviVik.Desktop.Scanner.PdfProducer.Common;
using RalviVik.Desktop.Scanner.PdfProducer.Exceptions;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;

namespace RalviVik.Desktop.Scanner.PdfProducer.PageJobs
{
    internal class ImagingJob : BaseJob
    {
        private static ILogger logger = Logger.GetLogger(typeof(ImagingJob));

        /// <summary>
        /// Protected so subclasses can verify hashes with the same verifier.
        /// </summary>
        protected readonly IFileVerifier fileVerifier;
        private readonly IEncoderFactory encoderFactory;

        /// <summary>
        /// Uses the standard SHA-256 verifier and encoder factory; the other constructor lets tests
        /// inject their own.
        /// </summary>
        public ImagingJob(IDocumentPage page)
            : this(page, new FileVerifier(), new EncoderFactory())
        {          
        }

        public ImagingJob(IDocumentPage page, IFileVerifier fileVerifier, IEncoderFactory encoderFactory)
            : base(page)
        {
            if (fileVerifier == null)
            {
                throw new ArgumentNullException("fileVerifier");
            }

            if (encoderFactory == null)
            {
                throw new ArgumentNullException("encoderFactory");
            }

            this.fileVerifier = fileVerifier;
            this.encoderFactory = encoderFactory;
        }
        
        protected override void InternalExecute()
        {
            logger.Debug("Starting imaging job...");

            try
            {
                // Reset first, so a rerun of the job does not keep the fault of an earlier
                // attempt.
                this.Page.ImagingFault = ImagingFault.None;

                if (this.Page.IsSecurePage)
                {
                    if (this.Page.Properties.IsEnhancementEnabled)
                    {
                        // The source must match its stored hash before it is handed to the OCR
                        // service, which returns a recomputed hash for the enhanced file.
                        this.CheckHash(this.Page.SourceImage);
                        this.EnhanceSourceImage(this.Page.SourceImage.File, this.Page.SourceImage.Hash);
                    }

                    // The in-memory copy is checked and then used for both outputs, so the file on
                    // disk is not read again after verification.
                    using (var stream = this.LoadStreamFromFile(this.Page.SourceImage.File))
                    {
                        // Uses SourceImage.Hash as it stands now, which after enhancement is the
                        // hash the OCR service returned for the new file.
                        this.CheckHash(stream, this.Page.SourceImage.Hash);
                        
                        this.Page.PreviewImage = this.CreatePreviewImageFromStream(stream);
                        this.Page.TargetImage = this.CreateTargetImageFromStream(stream);
                    }
                }
                else
                {
                    if (this.Page.Properties.IsEnhancementEnabled)
                    {
                        this.EnhanceSourceImage(this.Page.SourceImage.File, null);
                    }

                    this.Page.PreviewImage = this.CreatePreviewImageFromFile(this.Page.SourceImage.File);
                    // Target images of non-secure pages carry no hash.
                    this.Page.TargetImage = this.CreateTargetImageFromFile(this.Page.SourceImage.File);
                }

            }
            catch (ImagingJobFailedException)
            {
                // no need to log it, its the result of an exception thrown on location of the real error.
            }
            catch (HashVerificationFailedException)
            {
                // The preview was already created before the throw, so the page still shows a
                // thumbnail alongside the fault.
                this.Page.ImagingFault = ImagingFault.HashVerificationFailed;
            }
            catch (Exception exc) 
            {
                // Anything not already classified lands here, e.g. an exception thrown from
                // enhancement setup or preview creation.
                this.Page.ImagingFault = ImagingFault.UnknownFault;
                logger.Error("ImagingJob failed with unknown error.", exc);
            }

            logger.Debug("... Finished imaging job.");
        }

        private void CheckHash(HashedFileInfo hashedFileInfo)
        {
            // On a mismatch a preview is still made so the user can see which page failed.
            if (this.Page.IsSecurePage && !this.fileVerifier.VerifyHash(hashedFileInfo))
            {
                this.Page.PreviewImage = this.CreatePreviewImageFromFile(hashedFileInfo.File);
                throw new HashVerificationFailedException();
            }
        }

        private void CheckHash(MemoryStream stream, byte[] hash)
        {
            // Rewinds because the stream may have been read before; VerifyHash rewinds too, but
            // the preview below needs position 0 after the hash left it at the end.
            stream.Position = 0;
            if (this.Page.IsSecurePage && !this.fileVerifier.VerifyHash(stream, hash))
            {
                this.Page.PreviewImage = this.CreatePreviewImageFromStream(stream);
                throw new HashVerificationFailedException();
            }
        }

        /// <summary>
        /// Copies the whole file into memory and closes the file handle, so later checks and
        /// conversions use one fixed snapshot. The caller owns the returned stream.
        /// </summary>
        protected MemoryStream LoadStreamFromFile(FileInfo file)
        {
            try
            {
                using (var stream = File.OpenRead(file.FullName))
                {
                    var memstream = new MemoryStream();
                    stream.CopyTo(memstream);

                    memstream.Position = 0;
                    return memstream;
                }
            }
            catch (Exception exc)
            {
                logger.Error("Could not load source image.", exc);
                this.Page.ImagingFault = ImagingFault.SourceImageAccessFailed;
                throw new ImagingJobFailedException();
            }
        }

        /// <summary>
        /// Opens the source file once and encodes its first frame with the factory's encoder; the
        /// extension follows the encoder, so a 1-bit scan becomes a .tif and a colour scan a .jpg.
        /// </summary>
        private HashedFileInfo CreateTargetImageFromFile(FileInfo sourceImageFile)
        {
            try
            {
                using (var stream = File.OpenRead(sourceImageFile.FullName))
                {                    
                    var frame = BitmapFrame.Create(stream);
                    var encoder = this.encoderFactory.Create(frame);
                    encoder.Frames.Add(frame);

                    var file = TmpFileNameProvider.GetTmpFile(this.Page.BaseDirectory, GetFileExtension(encoder));

                    using (var filestream = new FileStream(file.FullName, FileMode.Create))
                    {
                        encoder.Save(filestream);
                    }

                    return new HashedFileInfo(file, null);
                }
            }
            catch (Exception exc)
            {
                logger.Error("Could not create target image.", exc);
                this.Page.ImagingFault = ImagingFault.TargetImageCreationFailed;
                throw new ImagingJobFailedException();
            }
        }

        private HashedFileInfo CreateTargetImageFromStream(MemoryStream sourceStream)
        {
            try
            {
                // Preview creation left the stream at its end, so decoding must restart from the
                // beginning.
                sourceStream.Position = 0;

                byte[] hash = new byte[] {};

                var frame = BitmapFrame.Create(sourceStream);
                var encoder = this.encoderFactory.Create(frame);
                encoder.Frames.Add(frame);
                
                var file = TmpFileNameProvider.GetTmpFile(this.Page.BaseDirectory, GetFileExtension(encoder));

                using (var memstream = new MemoryStream())
                {
                    // Encoding into memory first lets the hash be computed over the exact bytes
                    // that are then written to disk.
                    encoder.Save(memstream);
                    memstream.Position = 0;
                    hash = fileVerifier.CreateHash(memstream);

                    // CreateHash read the buffer to its end; WriteTo writes the full buffer
                    // regardless, but the rewind keeps the position consistent.
                    memstream.Position = 0;

                    using (var filestream = new FileStream(file.FullName, FileMode.Create))
                    {
                        memstream.WriteTo(filestream);
                        filestream.Flush();
                    }
                }

                return new HashedFileInfo(file, hash);
            }
            catch (Exception exc)
            {
                logger.Error("Could not create target image.", exc);
                this.Page.ImagingFault = ImagingFault.TargetImageCreationFailed;
                throw new ImagingJobFailedException();
            }
        }

        /// <summary>
        /// The image is disposed in all cases, which releases the lock System.Drawing holds on the
        /// source file.
        /// </summary>
        private FileInfo CreatePreviewImageFromFile(FileInfo sourceImageFile)
        {
            Image image = null;
            try
            {
                image = Image.FromFile(sourceImageFile.FullName);
                return this.CreatePreviewImage(image);
            }
            finally
            {
                if (image != null)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// System.Drawing needs the stream open for the image's lifetime; here the caller's stream
        /// outlives the image.
        /// </summary>
        private FileInfo CreatePreviewImageFromStream(MemoryStream sourceImageStream)
        {
            Image image = null;
            try
            {
                sourceImageStream.Position = 0;
                image = Image.FromStream(sourceImageStream);
                return this.CreatePreviewImage(image);
            }
            finally
            {
                if (image != null)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// Portrait pages get a 110 by 156 thumbnail and landscape or square pages 156 by 110;
        /// GetThumbnailImage stretches to that exact size. Errors are logged and recorded in
        /// ImagingFault instead of thrown, so a missing preview does not stop target image
        /// creation.
        /// </summary>
        private FileInfo CreatePreviewImage(Image sourceImage)
        {
            FileInfo thumbnailFile = null;
            Image thumbnail = null;

            try
            {
                thumbnailFile = TmpFileNameProvider.GetTmpFile(this.Page.BaseDirectory, "jpg");

                if (sourceImage.Height > sourceImage.Width)
                {
                    thumbnail = sourceImage.GetThumbnailImage(Constants.ThumbnailWidth, Constants.ThumbnailHeight, null, IntPtr.Zero);
                }
                else
                {
                    thumbnail = sourceImage.GetThumbnailImage(Constants.ThumbnailHeight, Constants.ThumbnailWidth, null, IntPtr.Zero);
                }

                thumbnail.Save(thumbnailFile.FullName, ImageFormat.Jpeg);
            }
            catch (Exception exc)
            {
                logger.Error("Could not create preview thumbnail image.", exc);
                this.Page.ImagingFault = ImagingFault.PreviewImageCreationFailed;
            }
            finally
            {
                if (thumbnail != null)
                {
                    thumbnail.Dispose();
                }
            }

            return thumbnailFile;
        }

        /// <summary>
        /// Covers the two encoder types EncoderFactory returns; any other encoder throws, which the
        /// target image methods turn into TargetImageCreationFailed.
        /// </summary>
        protected static string GetFileExtension(BitmapEncoder encoder)
        {
            if (encoder is JpegBitmapEncoder)
            {
                return "jpg";
            }

            if (encoder is TiffBitmapEncoder)
            {
                return "tif";
            }

            throw new NotSupportedException(string.Format("Could not determine file extension. The encoder '{0}' is not supported.", encoder.GetType()));
        }

        /// <summary>
        /// On success the original source file is deleted and SourceImage points at the enhanced
        /// BMP with the hash the OCR service returned. Any failure is logged as a warning and
        /// leaves SourceImage unchanged, so processing goes on with the original image.
        /// </summary>
        private void EnhanceSourceImage(FileInfo file, byte[] hash)
        {
            try
            {
                EnhancementResult result;

                using (var localDocument = new LocalDocument(Guid.Empty, file.FullName))
                {
                    var settings = CreateEnhanceSettings();
                    // A null hash is passed through for non-secure pages.
                    settings.SHA256Hash = hash;
                    settings.EnhancedFileName = TmpFileNameProvider.GetTmpFile(this.Page.BaseDirectory, "bmp").FullName;

                    if (hash != null)
                    {
                        logger.Debug(String.Format("An image file {0} will be autorotated and deskewed. Saved hash: {1}.", file.FullName, Convert.ToBase64String(hash)));
                    }

                    result = this.EnhanceSourceImageViaOCR(localDocument, settings);

                    if (result.Hash != null)
                    {
                        logger.Debug(String.Format("A SHA-256 hash for file {0} was recomputed. Saved hash: {1}. Current hash: {2}.", result.FileName, hash != null ? Convert.ToBase64String(hash) : String.Empty, Convert.ToBase64String(result.Hash)));
                    }
                }

                // Runs after the using block has disposed the local document, so nothing from it
                // still refers to the original file.
                File.Delete(this.Page.SourceImage.File.FullName);                    
                this.Page.SourceImage = new HashedFileInfo(new FileInfo(result.FileName), result.Hash);
            }
            catch(Exception exc)
            {
                logger.Warning("Image enhancement via OCR engine failed. Using original image to proceed.", exc);
            }
        }

        private EnhancementResult EnhanceSourceImageViaOCR(InputDocument source, EnhanceSettings settings)
        {
            // A missing or empty OcrServiceUrl setting falls back to a fixed local endpoint.
            var ocrUrl = ConfigurationManager.AppSettings.Get("OcrServiceUrl");

            if(String.IsNullOrEmpty(ocrUrl))
            {
                ocrUrl = "http://127.0.0.1:8110/DwOCR/Service";
            }

            var ocrCore = ClientFactory.Create(ocrUrl);

            var result = ocrCore.Enhance(source, settings);
            return result;
        }

        /// <summary>
        /// Virtual so a subclass can supply different enhancement options; the hash and output file
        /// name are filled in by the caller.
        /// </summary>
        protected virtual EnhanceSettings CreateEnhanceSettings()
        {
            EnhanceSettings settings = new EnhanceSettings(Guid.Empty, true, true, false);
            return settings;
        }
    }
}
