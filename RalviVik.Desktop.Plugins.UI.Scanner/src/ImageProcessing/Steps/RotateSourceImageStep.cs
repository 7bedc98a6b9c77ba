/*
 * Rotates a job's source image in place. The image is read fully into memory. For a secure file
 * its stored hash is verified first, and a HashVerificationFailedException is thrown before
 * anything is written if it does not match. The rotated image is written to "rotated.bmp" in the
 * working directory. That file then replaces the original, and the source file's hash is updated
 * to match the new bytes.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.Steps
{
    using System.Drawing;
    using System.IO;

    using Exceptions;

    using RalviVik.Isolation;

    internal class RotateSourceImageStep
    {
        private readonly IFileVerifier fileVerifier;
        private readonly IFilesystemFacade filesystemFacade;

        public RotateSourceImageStep(IFilesystemFacade filesystemFacade)
            : this(new FileVerifier(), filesystemFacade)
        {
        }

        public RotateSourceImageStep(IFileVerifier fileVerifier, IFilesystemFacade filesystemFacade)
        {
            this.fileVerifier = fileVerifier;
            this.filesystemFacade = filesystemFacade;
        }

        public void Execute(ProcessingJob processingJob, RotateFlipType rotation)
        {
            byte[] hash = null;
            var sourceImageFile = processingJob.SourceImageFile;
            var rotatedImageFilename = Path.Combine(processingJob.WorkingDirectory, "rotated.bmp");
            using (var stream = filesystemFacade.CreateStream(sourceImageFile.File.FullName, FileMode.Open, FileAccess.Read))
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);

                // The whole file is buffered first so the same bytes can be both verified and
                // decoded.
                if (sourceImageFile.IsSecure && !fileVerifier.IsHashValid(ms, sourceImageFile.Hash))
                {
                    throw new HashVerificationFailedException();
                }

                // CopyTo and the hash check leave the stream position past the data.
                // Image.FromStream needs it rewound to the start.
                ms.Position = 0;
                Image image = Image.FromStream(ms);
                image.RotateFlip(rotation);

                if (sourceImageFile.IsSecure)
                {
                    using (var ms2 = new MemoryStream())
                    {
                        // For secure files the rotated image is encoded to memory first. The new
                        // hash is then computed over exactly the bytes that get written.
                        // MemoryStream.WriteTo writes the whole buffer regardless of the current
                        // position.
                        image.Save(ms2, System.Drawing.Imaging.ImageFormat.Bmp);
                        hash = fileVerifier.CreateHash(ms2);

                        using (var fs = filesystemFacade.CreateStream(rotatedImageFilename, FileMode.Create, FileAccess.Write))
                        {
                            ms2.WriteTo(fs);
                            fs.Flush();
                        }
                    }
                }
                else
                {
                    image.Save(rotatedImageFilename);
                }
            }

            // Runs after both using blocks have closed the source stream. The original is deleted,
            // and the rotated file is moved into its place under the original name.
            filesystemFacade.DeleteFile(sourceImageFile.File);
            filesystemFacade.MoveFile(rotatedImageFilename, sourceImageFile.File.FullName);
            // For a non-secure file, hash is still null here and is passed as such.
            sourceImageFile.UpdateHash(hash);
        }
    }
}
