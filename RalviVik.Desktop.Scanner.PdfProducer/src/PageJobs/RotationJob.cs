/*
 * Rotates or flips a page's source image in place, then hands the page on to the base imaging job.
 * Under the page's resource lock, it reads the source into memory and checks its hash for secure
 * pages. It then rotates the image, writes it as BMP to a temp file, and swaps that file into the
 * source path. The old target and preview files are deleted before the base processing runs. Any
 * exception inside the lock is logged and recorded in the page's ImagingFault instead of
 * propagating.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Scanner.PdfProducer.Common;
using RalviVik.Desktop.Scanner.PdfProducer.Exceptions;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;
using RalviVik.OCR.Services;

namespace RalviVik.Desktop.Scanner.PdfProducer.PageJobs
{
    internal class RotationJob : ImagingJob
    {
        private static ILogger logger = Logger.GetLogger(typeof(RotationJob));
        private RotateFlipType rotType;
        private IFileSystemAccessor fileAccessor;


        /// <summary>
        /// Uses a new FileSystemAccessor for file operations and leaves the other collaborators to
        /// the base constructor.
        /// </summary>
        public RotationJob(IDocumentPage page, RotateFlipType rotation)
            : base(page)
        {
            this.rotType = rotation;
            this.fileAccessor = new FileSystemAccessor();
        }

        /// <summary>
        /// Accepts a caller-supplied hash verifier and file accessor, while the encoder factory is
        /// always a new EncoderFactory.
        /// </summary>
        public RotationJob(IDocumentPage page, RotateFlipType rotation, IFileVerifier fileVerifier, IFileSystemAccessor fileAccessor)
            : base(page, fileVerifier, new EncoderFactory())
        {
            this.fileAccessor = fileAccessor;
            this.rotType = rotation;
        }

        protected override void InternalExecute()
        {
            // Serializes this work with anything else locking the same page's ResourceLock.
            lock (this.Page.ResourceLock)
            {
                try
                {
                    // Cleared first so that a fault from an earlier run does not remain after a
                    // successful one.
                    this.Page.ImagingFault = ImagingFault.None;
                    // Stays null for non-secure pages, so the rewritten source then carries no
                    // hash.
                    byte[] newImageHash = null;
                    FileInfo tempFile = new FileInfo(Path.GetTempFileName());

                    // the intermediate temporary Stream is required to avoid locking the source File
                    using (MemoryStream sourceStream = LoadStreamFromFile(Page.SourceImage.File))
                    {
                        // The check happens before decoding, and a mismatch is caught below and
                        // reported as HashVerificationFailed.
                        if (this.Page.IsSecurePage && !this.fileVerifier.VerifyHash(sourceStream, this.Page.SourceImage.Hash))
                            throw new HashVerificationFailedException();

                        Image img = Image.FromStream(sourceStream);
                        img.RotateFlip(this.rotType);

                        // no encoding/decoding here! Just directly to file
                        if (this.Page.IsSecurePage)
                        {
                            using (MemoryStream tempStream = new MemoryStream())
                            {
                                img.Save(tempStream, ImageFormat.Bmp);
                                // The hash is taken over exactly the BMP bytes that go into the
                                // temp file, so the stored hash matches the file written.
                                newImageHash = this.fileVerifier.CreateHash(tempStream);

                                // restore position for copying the content to the target file
                                tempStream.Position = 0;
                                using (FileStream outStream = new FileStream(tempFile.FullName, FileMode.Create))
                                {
                                    tempStream.WriteTo(outStream);
                                    outStream.Flush();
                                }
                            }
                        }
                        else
                            img.Save(tempFile.FullName, ImageFormat.Bmp);
                    }

                    // The source is deleted first so that the temp file can take over its path.
                    fileAccessor.DeleteFile(Page.SourceImage.File);
                    fileAccessor.MoveFile(tempFile, Page.SourceImage.File.FullName);
                    // Keeps the same path but records the hash of the rotated content.
                    Page.SourceImage = new HashedFileInfo(Page.SourceImage.File, newImageHash);

                    // delete the old target file and preview image
                    if (this.Page.TargetImage != null)
                        fileAccessor.DeleteFile(this.Page.TargetImage.File);
                    fileAccessor.DeleteFile(this.Page.PreviewImage);

                    // Runs only after the source has been replaced, still inside the lock.
                    base.InternalExecute();
                }
                catch (HashVerificationFailedException exc)
                {
                    logger.Error("Image could not be rotated.", exc);
                    this.Page.ImagingFault = ImagingFault.HashVerificationFailed;
                }
                catch (Exception exc)
                {
                    logger.Error("Image could not be rotated.", exc);
                    // Any other failure, including one from the base step, is reported as
                    // RotationFailed.
                    this.Page.ImagingFault = ImagingFault.RotationFailed;
                }
            }

        }

        protected override EnhanceSettings CreateEnhanceSettings()
        {
            return new EnhanceSettings(Guid.Empty, false, true, false);
        }
    }
}
