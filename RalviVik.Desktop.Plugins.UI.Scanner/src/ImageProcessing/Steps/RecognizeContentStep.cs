/*
 * Runs the content-recognition stage of an image processing job. It gets a recognizer from a
 * factory, recognizes the job's source image, writes the result as XML into the job's working
 * directory, and stores that file on the job. Failures are turned into RecognitionFailedException.
 * Timeouts are the exception: they fall back to an empty DocumentContent, so the job carries on
 * with an empty result.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using RalviVik.DocumentContentProcessing;
using RalviVik.Isolation;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.Steps
{
	internal class RecognizeContentStep
    {
		private static ILogger logger = Logger.GetLogger(typeof(RecognizeContentStep));
		/// <summary>
		/// A single DocumentContent serializer is held statically and shared by every instance.
		/// </summary>
		private static XmlSerializer serializer = new XmlSerializer(typeof(DocumentContent));

		private readonly IRecognizerFactory recognizerFactory;
        private readonly IFilesystemFacade filesystemFacade;

        public RecognizeContentStep(IRecognizerFactory recognizerFactory, IFilesystemFacade filesystemFacade)
        {
            this.recognizerFactory = recognizerFactory;
            this.filesystemFacade = filesystemFacade;
        }

        /// <summary>
        /// Recognition has to finish before serialization. The returned file is set on the job even
        /// when nothing was written to it.
        /// </summary>
        public void Execute(ProcessingJob processingJob)
        {
            var documentContent = RetrieveDocumentContent(processingJob.SourceImageFile, processingJob.Settings);
            processingJob.DocumentContentFile = SerializeDocumentContentToFile(documentContent, processingJob.WorkingDirectory);
        }

        private DocumentContent RetrieveDocumentContent(HashedFileInfo sourceImageFile, ProcessingSettings settings)
        {
            DocumentContent documentContent = null;
            try
            {
                // A fresh recognizer is created on every call.
                var recognizer = recognizerFactory.Create();
                documentContent = recognizer.Recognize(sourceImageFile, settings.Clone());
            }
            catch (RecognitionFailedException)
            {
                // This is rethrown unchanged so that the general handler below does not log it and
                // wrap it a second time.
                throw;
            }
            catch (TimeoutException)
            {
                // A timeout is not treated as a failure here, and the job continues with an empty
                // DocumentContent.
                logger.Warning("Timout occurred while retrieving OCR result for file '{0}' from recognizer. Using empty result as fallback.", sourceImageFile.File.FullName);
                documentContent = new DocumentContent();
            }
            catch (Exception e)
            {
                // Any other error is logged together with its exception and replaced by a
                // RecognitionFailedException, so callers see a single failure type.
                logger.Error("Unable to retrieve OCR result for file '{0}' from recognizer.", sourceImageFile.File.FullName, e);
                throw new RecognitionFailedException();
            }
            return documentContent;
        }

        private FileInfo SerializeDocumentContentToFile(DocumentContent documentContent, string workingDirectory)
        {
            // The path is fixed for each working directory as
            // <workingDirectory>/<ImageContentFileName>.xml. FileMode.Create below overwrites any
            // file already there.
            var documentContentFile = new FileInfo(Path.Combine(workingDirectory, ImageFileName.ImageContentFileName + ".xml"));
            try
            {
                // A null result writes no file, but the FileInfo is still returned and stored on
                // the job, so its existence cannot be assumed.
                var documentContentNotNull = documentContent != null;
                if (documentContentNotNull)
                {
                    using (var documentContentStream = filesystemFacade.CreateStream(documentContentFile.FullName, FileMode.Create, FileAccess.Write))
                    {
                        serializer.Serialize(documentContentStream, documentContent);
                    }
                }
            }
            catch (Exception e)
            {
                // Stream and serialization errors become RecognitionFailedException, which matches
                // the failure type of the recognition step.
                logger.Error("Unable to serialize DocumentContent to file '{0}'.", documentContentFile.FullName, e);
                throw new RecognitionFailedException();
            }
            return documentContentFile;
        }
    }
}
