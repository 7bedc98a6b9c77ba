/*
 * Builds a PDF and an XML OCR file from a document's pages in the composer's temp directory. Page
 * image paths and each page's OCR XML are gathered in page order, then the PDF is produced under a
 * process-wide lock. Secure documents require a hash for every page and are signed with the
 * document certificate; other documents get the OCR text embedded unless configuration disables
 * it. Library failures are logged and mapped to this project's exceptions, and the combined OCR
 * content is always written out as XML.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml.Serialization;
using RalviVik.Desktop.Logging;
using RalviVik.DocumentContentProcessing;
using RalviVik.PDF;
using RalviVik.PDF.Exceptions;
using RalviVik.Desktop.Scanner.PdfProducer.Common;
using RalviVik.Desktop.Scanner.PdfProducer.Exceptions;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;

namespace RalviVik.Desktop.Scanner.PdfProducer.DocumentComposition
{
    internal class DocumentComposer : IDocumentComposer
    {
        private static ILogger logger = Logger.GetLogger(typeof(DocumentComposer));
        private static object convertPDFALock = new object();
        /// <summary>
        /// Shared by all instances, so only one PDF is created at a time across the process.
        /// </summary>
        private static object createPDFLock = new object();
        private DirectoryInfo tempDirectory;
        /// <summary>
        /// Static cache of the configuration flag; null means the setting has not been read yet.
        /// </summary>
        private static bool? isSearchablePdfCreationDisabled = null;

        public DocumentComposer(DirectoryInfo tempDirectory)
        {
            this.tempDirectory = tempDirectory;
        }

        public CompositionResult ComposeDocument(Document<IDocumentPage> document)
        {
            List<string> documentImageContent;
            DocumentContent documentXmlContent;
            FileInfo[] files;

            try
            {
                // Every page must have its OCR XML file and target image in place before
                // composition starts.
                CollectDataFromIndividualPages(document, out documentImageContent, out documentXmlContent);

                // Both outputs share the target name: "Scan1" becomes "Scan1.pdf" and "Scan1.xml"
                // in the temp directory; existing files of these names are overwritten.
                files = new FileInfo[2]
                {
                    new FileInfo(Path.Combine(this.tempDirectory.FullName, document.TargetFileName + ".pdf")),
                    new FileInfo(Path.Combine(this.tempDirectory.FullName, document.TargetFileName + ".xml")),
                };

                lock (createPDFLock)
                {
                    var pdfTool = ToolFactory.CreatePdfTool();
                    var targetPath = TmpFileNameProvider.GetTmpFile(this.tempDirectory, "pdf");
                    var pdfDocumentInfo = new PdfInfo() { Title = files[0].Name, Creator = "RalviVik Web Scan", Author = Environment.UserName };

                    if (document.IsSecureDocument)
                    {
                        // A single non-secure page in a secure document aborts composition,
                        // because it has no hash the PDF tool could verify.
                        if (!document.Pages.All(x => x.IsSecurePage))
                        {
                            throw new HashVerificationFailedException();
                        }

                        // Hashes stay in the same order as documentImageContent, so the tool can
                        // pair each image path with its hash by index.
                        var hashes = document.Pages.Select(x => x.TargetImage.Hash).ToArray();

                        logger.Debug(String.Format("Image files (count: {0}) will be composed to a pdf and signed after hash verification. Signed pdf: {1}", hashes.Length, files[0].FullName));

                        pdfTool.CreateSignedPdfAFromImages(documentImageContent.ToArray(), hashes, files[0].FullName, null, pdfDocumentInfo, document.Certificate.RawData);
                    }
                    else
                    {
                        // Secure documents get no OCR text layer; for the others the text is
                        // embedded unless the setting turns searchable PDFs off.
                        DocumentContent xmlContent = documentXmlContent;

                        if (this.IsSearchablePdfCreationDisabled())
                        {
                            xmlContent = null;
                        }

                        pdfTool.CreateSignedPdfAFromImages(documentImageContent.ToArray(), null, files[0].FullName, xmlContent, pdfDocumentInfo);
                    }
                }

                // The XML file is written from the full OCR content even when searchable PDF
                // creation is disabled.
                SerializeDocumentContentToFile(documentXmlContent, files[1]);
            }
            catch (HashVerificationFailedException)
            {
                // Already the project's exception type, so it is rethrown as is.
                logger.Error("Error occurred during document creation! The hash value of at least one source images was missing.");
                throw;
            }
            catch (HashVerificationFailed exc)
            {
                // The PDF library's verification failure is translated so callers only deal with
                // HashVerificationFailedException.
                logger.Error("Error occurred during document creation! The hash value of one of the source images could not be verified.", exc);
                throw new HashVerificationFailedException();
            }
            catch (SignatureCertificateNotFound exc)
            {
                logger.Error("Error occured during document creation! The configured certificate could not be found.", exc);
                throw new CertificateMissingException();
            }
            catch (Exception exc)
            {
                logger.Error("Error occured during document creation! The error was: " + exc.Message, exc);
                throw;
            }

            CompositionResult result = new CompositionResult()
            {
                PdfResult = files[0],
                OcrResult = files[1]
            };

            return result;
        }

        private bool IsSearchablePdfCreationDisabled()
        {
            // Read once per process; a later config change is not seen. Comparison ignores case,
            // so "TRUE" disables, while a missing setting or "yes" leaves it enabled.
            if (!isSearchablePdfCreationDisabled.HasValue)
            {
                isSearchablePdfCreationDisabled = string.Equals(ConfigurationManager.AppSettings.Get("DisableSearchablePdfCreation"), "true", StringComparison.InvariantCultureIgnoreCase);  
            }

            return isSearchablePdfCreationDisabled.Value;
        }

        /// <summary>
        /// Merges the pages of every per-page OCR XML file into one DocumentContent in document
        /// order; a page whose XML holds two pages contributes both. An empty document yields empty
        /// lists.
        /// </summary>
        private void CollectDataFromIndividualPages(Document<IDocumentPage> document, out List<string> documentImageContent, out DocumentContent documentXmlContent)
        {
            documentImageContent = new List<string>();
            documentXmlContent = new DocumentContent();
            documentXmlContent.Pages = new List<PageContent>();

            foreach (var page in document.Pages)
            {
                VerifyPage(page);

                var filename = page.OcrResultXml.FullName;
                var xml = DocumentContent.Load(filename);

                documentXmlContent.Pages.AddRange(xml.Pages);
                documentImageContent.Add(page.TargetImage.File.FullName);
            }
        }

        private static void VerifyPage(IDocumentPage page)
        {
        }

        /// <summary>
        /// File.Create overwrites any existing file; any failure is logged with its cause and
        /// rethrown as DocumentContentSerializationException with a generic message.
        /// </summary>
        private static void SerializeDocumentContentToFile(DocumentContent content, FileInfo file)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(DocumentContent));
                using (var stream = File.Create(file.FullName))
                {
                    xmlSerializer.Serialize(stream, content);
                }
            }
            catch(Exception exc)
            {
                logger.Error("Could not serialize document content to xml! The error was: " + exc.Message, exc);
                throw new DocumentContentSerializationException("Could not serialize document content to xml.");
            }
        }
    }
}
