/*
 * Builds a PDF and a matching XML content file from scanned pages. Compose runs under a static
 * lock, so at most one document is composed at a time across all instances. Inside the lock, the
 * per-page content files are merged into one DocumentContent. CreatePdfFile then takes the signed
 * path when the page collection carries a certificate, and the plain path otherwise. The merged
 * content is serialized next to the PDF under the same GUID base name, and library exceptions
 * about hashes or certificates are logged and translated into plugin exceptions.
 */
using RalviVik.DocumentContentProcessing;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
using RalviVik.PDF;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
	internal class DocumentComposer : IDocumentComposer
	{
		#region fields

		private static ILogger logger = Logger.GetLogger(typeof(DocumentComposer));
		/// <summary>
		/// Static, so the lock is shared by every instance and PDF creation is serialized across
		/// the whole process.
		/// </summary>
		private static object pdfToolLock = new object();
		/// <summary>
		/// Null until the first IsSearchablePdfCreationEnabled call reads the configuration; the
		/// result is then kept for the life of the process.
		/// </summary>
		private static bool? isSearchablePdfCreationEnabled = null;

		#endregion

		#region interface impl.

		public Document Compose(PageCollection pageCollection, IEnumerable<HashedFileInfo> embeddedImages, IEnumerable<FileInfo> documentContentFiles, string targtPath)
		{
			try
			{
				lock (pdfToolLock)
				{
					string guid = Guid.NewGuid().ToString("N");
					DocumentContent documentContent = MergeDocumentContentsToOneFile(documentContentFiles);

					FileInfo pdfFile = new FileInfo(Path.Combine(targtPath, guid + ".pdf"));
					CreatePdfFile(pageCollection, embeddedImages, documentContent, pdfFile);

					FileInfo xmlFile = new FileInfo(Path.Combine(targtPath, guid + ".xml"));
					SerializeDocumentContentToFile(documentContent, xmlFile);

					return new Document(pdfFile, xmlFile);
				}
			}
			catch (HashVerificationFailedException)
			{
				// CreatePdfFile raises this itself when an image lacks a hash; it is already the
				// plugin type, so it is rethrown unchanged.
				logger.Error("Document could not be created. The hash value of at least one source images was missing.");
				throw;
			}
			catch (RalviVik.PDF.Exceptions.HashVerificationFailed ex)
			{
				// The library's verification failure is mapped to the plugin's
				// HashVerificationFailedException, so callers handle one type for both hash cases.
				logger.Error("Document could not be created. The hash value of at least one source image could not be verified.", ex);
				throw new HashVerificationFailedException();
			}
			catch (RalviVik.PDF.Exceptions.SignatureCertificateNotFound ex)
			{
				logger.Error("Document could not be created. The configured certificate could not be found.", ex);
				throw new CertificateMissingException();
			}
			catch (Exception ex)
			{
				// Any other failure is logged and rethrown with its original stack.
				logger.Error("Document could not be created.", ex);
				throw;
			}
		}

		#endregion

		#region private

		private void CreatePdfFile(PageCollection pageCollection, IEnumerable<HashedFileInfo> embeddedImages, DocumentContent documentContent, FileInfo pdfFile)
		{
			IPdfTool pdfTool = ToolFactory.CreatePdfTool();

			PdfInfo pdfInfo = new PdfInfo
			{
				Title = pageCollection.DocumentTitle,
				Creator = "RalviVik Web Scan",
				Author = Environment.UserName
			};

			// A certificate on the collection selects this signed branch: every image must carry a
			// hash, hashes and file names go to the tool as parallel arrays, and no content is
			// embedded, even though Compose still writes it to XML.
			if (pageCollection.IsSecureDocument)
			{
				// Checked up front, so a missing hash ends composition before the PDF tool is
				// called.
				if (embeddedImages.Any(x => x.Hash == null))
				{
					throw new HashVerificationFailedException();
				}

				// embeddedImages is enumerated several times here, so it must yield the same items
				// in the same order each time for hashes[i] to match imageFileNames[i].
				byte[][] hashes = embeddedImages.Select(x => x.Hash).ToArray();
				string[] imageFileNames = embeddedImages.Select(x => x.File.FullName).ToArray();
				logger.Debug("{0} images will be composed to a pdf and signed after hash verification. Signed pdf: {1}", hashes.Length, pdfFile.FullName);
				pdfTool.CreateSignedPdfAFromImages(imageFileNames, hashes, pdfFile.FullName, null, pdfInfo, pageCollection.Certificate.RawData);
			}
			else
			{
				// Unsigned path: no hashes and no certificate are passed, and the merged content
				// is embedded only when the CreateSearchablePdf setting is on.
				DocumentContent contentToEmbed = null;
				if (IsSearchablePdfCreationEnabled())
				{
					contentToEmbed = documentContent;
				}

				string[] imageFileNames = embeddedImages.Select(x => x.File.FullName).ToArray();
				pdfTool.CreateSignedPdfAFromImages(imageFileNames, null, pdfFile.FullName, contentToEmbed, pdfInfo, null);
			}
		}

		private bool IsSearchablePdfCreationEnabled()
		{
			if (!isSearchablePdfCreationEnabled.HasValue)
			{
				// AppSettings
				string str_CreateSearchablePdf = ConfigurationManager.AppSettings.Get("CreateSearchablePdf");
				// A missing key gives null, which is not equal to "true", so the feature stays
				// off; "TRUE" or "true" turn it on.
				isSearchablePdfCreationEnabled = string.Equals(str_CreateSearchablePdf, "true", StringComparison.InvariantCultureIgnoreCase);
			}
			return isSearchablePdfCreationEnabled.Value;
		}

		private DocumentContent MergeDocumentContentsToOneFile(IEnumerable<FileInfo> documentContentFiles)
		{
			// Pages are appended in the order of documentContentFiles. With no files, the result
			// has an empty, non-null Pages list.
			DocumentContent mergedDocumentContent = new DocumentContent { Pages = new List<PageContent>() };

			foreach (FileInfo fileInfo in documentContentFiles)
			{
				DocumentContent documentContent = DocumentContent.Load(fileInfo.FullName);
				mergedDocumentContent.Pages.AddRange(documentContent.Pages);
			}

			return mergedDocumentContent;
		}

		private void SerializeDocumentContentToFile(DocumentContent content, FileInfo contentFile)
		{
			// This is the XML file that Compose pairs with the PDF in the returned Document.
			XmlSerializer serializer = new XmlSerializer(typeof(DocumentContent));
			using (FileStream contentFileStream = File.OpenWrite(contentFile.FullName))
			{
				serializer.Serialize(contentFileStream, content);
			}
		}

		#endregion
	}
}
