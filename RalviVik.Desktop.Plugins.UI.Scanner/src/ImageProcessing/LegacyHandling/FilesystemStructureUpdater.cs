/*
 * Converts a page list persisted in ValmeMexPersistence.xml into one directory per page. Update
 * rewrites type namespace names in that XML and deserializes it into DocumentPage entries. It then
 * moves each page's files under ValmeMexTemp, using the names from ImageFileName, and finally
 * deletes the XML. When the XML file is absent the method returns at once, so running Update again
 * after a success does nothing.
 */
using System;
using System.IO;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using RalviVik.Desktop.Logging;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.LegacyHandling
{
	internal class FilesystemStructureUpdater
	{
		private static ILogger logger = Logger.GetLogger(typeof(FilesystemStructureUpdater));

		#region interface impl.

		public void Update(string baseDirectory)
		{
			try
			{
				DocumentPage[] legacyPages  = null;
				string legacySettingsFile = Path.Combine(baseDirectory, "ValmeMexPersistence.xml");

				if (!File.Exists(legacySettingsFile))
				{
					logger.Verbose("No ValmeMexPersistence.xml found. No update needed.");
					return;
				}

				// Failures while patching are only logged. A later deserialization failure is then
				// caught below and leaves the XML file in place.
				PatchXmlNamespaces(legacySettingsFile);

				GenericFilesystemSerializer serializer = new GenericFilesystemSerializer();
				legacyPages = serializer.Deserialize<DocumentPage[]>(legacySettingsFile);

				if (legacyPages != null)
				{
					RestructureFilesystem(baseDirectory, legacyPages);
				}

				// Reached even when deserialization returns null or single pages failed to move,
				// since RestructureFilesystem handles page errors itself.
				File.Delete(legacySettingsFile);
			}
			catch (Exception ex)
			{
				// Errors are logged, not rethrown, so a failed update never stops the caller; the
				// XML file then remains and the next call tries again.
				logger.Error("Unexpected error during update.", ex);
			}
		}

		private static void PatchXmlNamespaces(string legacySettingsFile)
		{
			try
			{
				string fileContent = File.ReadAllText(legacySettingsFile);
				// Both replacements target this namespace, where DocumentPage and the
				// HashedFileInfo declared below live, so the serialized type names resolve here.
				fileContent = fileContent.Replace("RalviVik.Desktop.Scanner.PdfProducer.PagePreparation", "RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.LegacyHandling");
				fileContent = fileContent.Replace("RalviVik.Desktop.Scanner.PdfProducer.Common", "RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.LegacyHandling");
				File.WriteAllText(legacySettingsFile, fileContent);
			}
			catch(Exception ex)
			{
				logger.Warning("Patching namespaces failed. Possibly existing scanned documents will be lost.", ex);
			}
		}

		private static void RestructureFilesystem(string baseDirectory, DocumentPage[] legacyPages)
		{
			string pageDir;

			foreach (DocumentPage page in legacyPages)
			{
				// Each page has its own try block, so one failed page does not stop the rest;
				// moves already done for that page stay done.
				try
				{
					pageDir = Path.Combine(baseDirectory, "ValmeMexTemp", page.ID.ToString("N"));
					Directory.CreateDirectory(pageDir);

					page.SourceImage.File.MoveTo(Path.Combine(pageDir, ImageFileName.SourceImageFileName + ".bmp"));
					page.TargetImage.File.MoveTo(Path.Combine(pageDir, ImageFileName.EmbeddedImageFileName + page.TargetImage.File.Extension));
					// The page's preview image is stored under the thumbnail name.
					page.PreviewImage.MoveTo(Path.Combine(pageDir, ImageFileName.ThumbnailImageFileName + ".jpg"));
					page.OcrResultXml.MoveTo(Path.Combine(pageDir, ImageFileName.ImageContentFileName + ".xml"));
				}
				catch (Exception ex)
				{
					logger.Warning("Restructuring the filesystem failed. Possibly existing scanned documents will be lost.", ex);
				}
			}
		}

		#endregion
	}

	[DataContract]
	internal class DocumentPage
	{
		#region public properties

		[DataMember]
		public Guid ID { get; set; }

		[DataMember]
		public HashedFileInfo SourceImage { get; set; }

		[DataMember]
		public HashedFileInfo TargetImage { get; set; }

		[DataMember]
		public FileInfo PreviewImage { get; set; }

		[DataMember]
		public FileInfo OcrResultXml { get; set; }

		#endregion
	}

	/// <summary>
	/// Inside this namespace, the HashedFileInfo used by DocumentPage resolves to this type, which
	/// carries only a file and no hash, and not to ImageProcessing.HashedFileInfo.
	/// </summary>
	[DataContract]
	public class HashedFileInfo
	{
		#region member variables

		[DataMember]
		public FileInfo File { get; set; }

		#endregion
	}
}
