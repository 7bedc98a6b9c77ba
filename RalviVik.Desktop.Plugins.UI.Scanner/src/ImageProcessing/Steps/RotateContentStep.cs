/*
 * Keeps a page's XML content description in line with a rotation of its image. Execute loads the
 * content file from the job's working directory, applies the rotation, and writes the file back.
 * Only the first page's size and rotation are updated. A rotation is added to the rotation already
 * stored on the page, modulo 360. Any failure is logged as a warning and swallowed, so image
 * processing continues even if the content cannot be updated.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.Steps
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    using Desktop.Logging;

    using RalviVik.DocumentContentProcessing;
    using RalviVik.Isolation;

    internal class RotateContentStep
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(RotateContentStep));
        /// <summary>
        /// Built once and shared by all instances, because constructing an XmlSerializer for a type
        /// is costly.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(DocumentContent));

        private readonly IFilesystemFacade filesystemFacade;

        public RotateContentStep(IFilesystemFacade filesystemFacade)
        {
            this.filesystemFacade = filesystemFacade;
        }

        /// <summary>
        /// The three steps run in order inside one try block. If deserialization or rotation
        /// throws, nothing is written back and the file keeps its previous content. Unsupported
        /// rotation values end up here as a logged warning, not as an exception to the caller.
        /// </summary>
        public void Execute(ProcessingJob processingJob, RotateFlipType rotation)
        {
            try
            {
                DocumentContent docContent = DeserializeDocumentContentFromFile(processingJob.WorkingDirectory);

                RotateDocumentContent(rotation, docContent);

                SerializeDocumentContentToFile(docContent, processingJob.WorkingDirectory);
            }
            catch (Exception e)
            {
                logger.Warning("Unable to rotate document content of page with id {0}.", processingJob.Id, e);
            }
        }

        private DocumentContent DeserializeDocumentContentFromFile(string workingDirectory)
        {
            // The content file is expected next to the page images, named ImageContentFileName
            // with an .xml extension.
            var documentContentFileInfo = new FileInfo(Path.Combine(workingDirectory, ImageFileName.ImageContentFileName + ".xml"));
            using (var stream = filesystemFacade.CreateStream(documentContentFileInfo.FullName, FileMode.Open, FileAccess.Read))
            {
                // The `as` cast yields null if the XML holds some other type.
                // RotateDocumentContent would then throw, and Execute's catch would log it.
                return serializer.Deserialize(stream) as DocumentContent;
            }
        }

        private static void RotateDocumentContent(RotateFlipType rotation, DocumentContent docContent)
        {
            // Only the first page is adjusted. A document with no pages is left unchanged but is
            // still written back.
            var pageContent = docContent.Pages.FirstOrDefault();
            if (pageContent != null)
            {
                Rotation pageRotation = Rotation.GP_ROTATE_0;
                int sizeX = pageContent.SizeX;
                int sizeY = pageContent.SizeY;
                // Only the three pure rotations are accepted. Any flip, and RotateNoneFlipNone,
                // reaches the default branch and throws. Quarter turns swap width and height. A
                // half turn keeps them. Rotate90FlipNone is recorded as GP_ROTATE_270 and
                // Rotate270FlipNone as GP_ROTATE_90.
                switch (rotation)
                {
                    case RotateFlipType.Rotate180FlipNone:
                        pageRotation = Rotation.GP_ROTATE_180;
                        break;
                    case RotateFlipType.Rotate90FlipNone:
                        pageRotation = Rotation.GP_ROTATE_270;
                        sizeX = pageContent.SizeY;
                        sizeY = pageContent.SizeX;
                        break;
                    case RotateFlipType.Rotate270FlipNone:
                        pageRotation = Rotation.GP_ROTATE_90;
                        sizeX = pageContent.SizeY;
                        sizeY = pageContent.SizeX;
                        break;
                    default:
                        throw new ArgumentException(string.Format("RotateFlipType {0} is not supported.", rotation));
                }

                pageContent.SizeX = sizeX;
                pageContent.SizeY = sizeY;
                pageContent.Rotation = AddRotation(pageRotation, pageContent.Rotation);
            }
        }

        /// <summary>
        /// Adds two rotations in degrees. For example, a stored 270 plus a new 180 gives 450, which
        /// becomes 90. The largest possible sum is 270 + 270 = 540, so a single subtraction of 360
        /// is always enough to land in 0..270.
        /// </summary>
        private static Rotation AddRotation(Rotation value1, Rotation value2)
        {
            var rotation = ConvertToInt(value1) + ConvertToInt(value2);
            if (rotation >= 360)
            {
                rotation -= 360;
            }

            return ConvertToRotation(rotation);
        }

        private static int ConvertToInt(Rotation rotation)
        {
            switch (rotation)
            {
                case Rotation.GP_ROTATE_0:
                    return 0;
                case Rotation.GP_ROTATE_90:
                    return 90;
                case Rotation.GP_ROTATE_180:
                    return 180;
                case Rotation.GP_ROTATE_270:
                    return 270;
                default:
                    throw new ArgumentException(string.Format("Rotation {0} is not supported.", rotation));
            }
        }

        /// <summary>
        /// Inverse of ConvertToInt. Only the four right angles are valid, which AddRotation
        /// guarantees.
        /// </summary>
        private static Rotation ConvertToRotation(int rotation)
        {
            switch (rotation)
            {
                case 0:
                    return Rotation.GP_ROTATE_0;
                case 90:
                    return Rotation.GP_ROTATE_90;
                case 180:
                    return Rotation.GP_ROTATE_180;
                case 270:
                    return Rotation.GP_ROTATE_270;
                default:
                    throw new ArgumentException(string.Format("Rotation angle of {0} is not supported.", rotation));
            }
        }

        private void SerializeDocumentContentToFile(DocumentContent documentContent, string workingDirectory)
        {
            var documentContentFileInfo = new FileInfo(Path.Combine(workingDirectory, ImageFileName.ImageContentFileName + ".xml"));
            // A null document is skipped, so the existing file is not overwritten with empty
            // content.
            if (documentContent != null)
            {
                using (var stream = filesystemFacade.CreateStream(documentContentFileInfo.FullName, FileMode.Create, FileAccess.Write))
                {
                    serializer.Serialize(stream, documentContent);
                }
            }
        }
    }
}
