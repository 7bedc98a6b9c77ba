using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using RalviVik.Desktop.Configuration;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using RalviVik.Jobs;
using RalviVik.Jobs.Contract;
using RalviVik.Wcf;
using ImageProcessingSettings = RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.ProcessingSettings;
using UserConfig = RalviVik.Desktop.Configuration.UserConfig;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
	/// <summary>
	/// <para>
	/// This is the model of the <see cref="ScanPreviewPageM" /> and provides all
	/// relevant logic.
	/// </para>
	/// </summary>
	internal class ScanPreviewPageM : IScanPreviewPageM
	{
		#region Fields

		/// <summary>
		/// Static logger shared by every instance of this model.
		/// </summary>
		private static readonly ILogger logger = Logger.GetLogger(typeof(ScanPreviewPageM));
		private readonly object notificationLock = new object();
		private readonly object lockObject = new object();
		private readonly IImageAcquisitionM imageAcquistionM;
		private readonly IProcessingSettingsConverter pagePropertyConverter;
		private readonly IDocumentProducer documentProducer;
		private readonly Func<UserConfig> GetCurrentUserConfig;
		private readonly IClientChannelFactory<IJobManagerChannel> channelFactory;

		private IIndexTemplatesRetrievalM indexTemplatesRetrievalM;
		private IndexTemplateM currentIndexTemplate;

		private int numberOfCreatedThumbnails;
		private int numberOfScannedPages;
		private bool isLastImageOfCurrentScan;

		/// <summary>
		/// Set by the constructor, so the most recently built model receives events raised from
		/// document-creation continuations, even when an older instance started the work.
		/// </summary>
		private static ScanPreviewPageM currentInstance;
		/// <summary>
		/// Running number per configuration name, shared across all instances for the life of the
		/// process. For example, the third document for configuration "Invoices" becomes "Scan -
		/// Invoices #003".
		/// </summary>
		private static Dictionary<string, int> configurationCount
			= new Dictionary<string, int>();

		private event EventHandler<AcquisitionState> AcquisitionStateChangedM = delegate { };
		private event EventHandler<Thumbnail> ThumbnailAvailable = delegate { };
		private event EventHandler<Guid> DocumentCreatedAndQueuedM = delegate { };
		private event ErrorEventHandler ErrorOccuredM = delegate { };

		#endregion

		#region C'tor

		/// <summary>
		/// <para>
		/// Creates a new instance of type <see cref="ScanPreviewPageM" />.
		/// </para>
		/// </summary>
		public ScanPreviewPageM()
			: this(
				new ImageAcquisitionM(),
				DocumentProducerSingletonHolder.Instance,
				UserConfig.Updater,
				new ProcessingSettingsConverter(),
				RalviVik.Jobs.ClientFactory.CreateJobManagerChannelFactory(),
				new IndexTemplatesRetrievalM())
		{
		}

		/// <summary>
		/// <para>
		/// Creates a new instance of type <see cref="ScanPreviewPageM" />.
		/// </para>
		/// </summary>
		/// <param name="imageAcquistionM">
		/// A concrete implementation of an image acquisiton m model.
		/// </param>
		/// <param name="documentProducer">
		/// A concrete implementation of an document producer.
		/// </param>
		/// <param name="configUpdater">
		/// A concrete implementation of an configuration updater.
		/// </param>
		/// <param name="pagePropertyConverter">
		/// A concrete implementation of the property convertor.
		/// </param>
		/// <param name="channelFactory">
		/// A concrete implementation of the channel factory.
		/// </param>
		/// <param name="indexTemplatesRetrievalM">
		/// A concrete implementation of the index template retreival model.
		/// </param>
		public ScanPreviewPageM(
			IImageAcquisitionM imageAcquistionM,
			IDocumentProducer documentProducer,
			UserConfig.IUpdater configUpdater,
			IProcessingSettingsConverter pagePropertyConverter,
			IClientChannelFactory<IJobManagerChannel> channelFactory,
			IIndexTemplatesRetrievalM indexTemplatesRetrievalM)
		{
			this.imageAcquistionM = imageAcquistionM;
			this.imageAcquistionM.ErrorOccured += imageAcquistionM_ErrorOccured;
			this.imageAcquistionM.AcquisitionStateChanged
				+= imageAcquistionM_AcquisitionStateChanged;
			this.imageAcquistionM.ItemAcquired += imageAcquistionM_ItemAcquired;

			this.documentProducer = documentProducer;
			this.documentProducer.ThumbnailAvailable
				+= this.documentProducer_ThumbnailAvailable;
			this.GetCurrentUserConfig = () => configUpdater.CurrentUserConfig;

			this.pagePropertyConverter = pagePropertyConverter;
			this.channelFactory = channelFactory;
			this.indexTemplatesRetrievalM = indexTemplatesRetrievalM;

			// Later instances replace earlier ones here. Errors and completion for a pending
			// document are reported on whichever model was created last.
			currentInstance = this;
		}

		#endregion

		#region IScanPreviewPageM Members

		/// <summary>
		/// <para>
		/// Raised when the <see cref="ScanPreviewPageM" /> has created
		/// a new thumbnails.
		/// </para>
		/// </summary>
		public event EventHandler<Thumbnail> ThumbnailImageCreated
		{
			add { this.ThumbnailAvailable += value; }
			remove { this.ThumbnailAvailable -= value; }
		}

		/// <summary>
		/// <para>
		/// Raised when the acquisition state has been changed.
		/// </para>
		/// </summary>
		public event EventHandler<AcquisitionState> AcquisitionStateChanged
		{
			add { this.AcquisitionStateChangedM += value; }
			remove { this.AcquisitionStateChangedM -= value; }
		}

		/// <summary>
		/// <para>
		/// Raised when an error has been occured.
		/// </para>
		/// </summary>
		public event ErrorEventHandler ErrorOccured
		{
			add { this.ErrorOccuredM += value; }
			remove { this.ErrorOccuredM -= value; }
		}

		/// <summary>
		/// Raised when all document images have been sucessfully
		/// merged and the appropriate pdf document is available.
		/// </summary>
		public event EventHandler<Guid> DocumentCreatedAndQueued
		{
			add { this.DocumentCreatedAndQueuedM += value; }
			remove { this.DocumentCreatedAndQueuedM -= value; }
		}

		/// <summary>
		/// Initialize the model.
		/// </summary>
		public void Initialize()
		{
		}

		/// <summary>
		/// Deinitialize the model.
		/// </summary>
		public void DeInitialize()
		{
			// Only the thumbnail subscription is removed here. The acquisition handlers stay
			// attached until the acquisition model is disposed below.
			if (this.documentProducer != null)
			{
				this.documentProducer.ThumbnailAvailable
					-= this.documentProducer_ThumbnailAvailable;
			}

			var disposable = this.imageAcquistionM as IDisposable;

			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Creates a new document for the Capture Service telling it
		/// that the document is completed and has to be prepared to
		/// archive to RalviVik.
		/// </summary>
		/// <param name="documentFromPreview">
		/// The new document.
		/// </param>
		public void CreateDocument(DocumentM documentFromPreview)
		{
			try
			{
				// Marked as in progress before any validation, so the flag is already set when one
				// of the catch blocks below raises an error.
				documentFromPreview.IsInProgress = true;

				// The counter is incremented before the target system and template are validated.
				// A document that later fails still uses up a number, so gaps in the sequence can
				// appear.
				if (configurationCount.ContainsKey(documentFromPreview.UsedConfigurationName))
				{
					configurationCount[documentFromPreview.UsedConfigurationName]++;
				}
				else
				{
					configurationCount[documentFromPreview.UsedConfigurationName] = 1;
				}

				// The format "000" pads to at least three digits: 7 becomes "007", while 1234
				// stays "1234".
				string documentName = string.Format(
					"Scan - {0} #{1:000}",
					documentFromPreview.UsedConfigurationName,
					configurationCount[documentFromPreview.UsedConfigurationName]);

				// Called for its throw only. It raises TargetSystemNotFoundException when the
				// target system is not assigned to the current user, and the result is not used
				// here.
				var targetSystem = GetAssignedTargetSystem(documentFromPreview);

				// Throws ActivityMissingAfterScanException when the template can no longer be
				// retrieved. This aborts creation before any PDF work starts.
				var indexTemplateM = GetRefreshedIndexTemplate(
					documentFromPreview.TargetSystemId,
					documentFromPreview.UsedConfigurationName,
					documentFromPreview.UsedConfigurationId);

				var pageCollection = new PageCollection(
					documentFromPreview.ID,
					documentFromPreview.PageIDs,
					documentName);

				pageCollection.IsBcrEnabled = indexTemplateM.IsBarcodeRecognitionEnabled;
				pageCollection.IsOcrEnabled = indexTemplateM.IsOcrEnabled;

				if (documentFromPreview.IsSecureDocument)
				{
					pageCollection.Certificate = documentFromPreview.Certificate;
				}

				// Creation runs asynchronously, so failures inside the continuation are reported
				// through the static current instance, not through this method's catch blocks.
				Task<Document> createDocumentTask
					= this.documentProducer.CreateDocument(pageCollection);

				createDocumentTask.ContinueWith(
					t =>
						{
							try
							{
								// GetAwaiter().GetResult() rethrows the original exception of a
								// faulted task, so it reaches the matching catch block below.
								if (t.GetAwaiter().GetResult() != null)
								{
									FileInfo mergedDocument = null;

									if (t.Result.DocumentFile.Exists)
									{
										// The produced file is renamed to the document name in the
										// same directory. File.Move throws if a file with that
										// name already exists there.
										mergedDocument = new FileInfo(
											Path.Combine(
												t.Result.DocumentFile.Directory.FullName,
												documentName + ".pdf"));

										File.Move(t.Result.DocumentFile.FullName, mergedDocument.FullName);
									}

									FileInfo contentDocument = null;
									if (t.Result.DocumentContent.Exists)
									{
										contentDocument = new FileInfo(
											Path.Combine(
												t.Result.DocumentContent.Directory.FullName,
												documentName + ".xml"));

										File.Move(t.Result.DocumentContent.FullName, contentDocument.FullName);
									}

									// Falls back to the original FileInfo when that file did not
									// exist, so EnqueueCreatedDocument always receives non-null
									// arguments.
									EnqueueCreatedDocument(
										mergedDocument ?? t.Result.DocumentFile, 
										contentDocument ?? t.Result.DocumentContent,
										documentFromPreview);
								}
							}
							catch (CertificateMissingException cme)
							{
								logger.Warning("Document could not be created because associated certificate is missing.", cme);
								RaiseErrorOccuredOnCurrentInstance(
									new ErrorEventArgs(cme, documentFromPreview.ID));
							}
							catch (PageNotFoundException pnfe)
							{
								// The page-level cause is logged but not passed on: subscribers
								// only see a generic PdfCreationFailedException.
								logger.Error("Document creation failed because at least one page is missing in the filesystem.", pnfe);

								RaiseErrorOccuredOnCurrentInstance(
									new ErrorEventArgs(
										new PdfCreationFailedException(),
										documentFromPreview.ID));
							}
							catch (HashVerificationFailedException hashEx)
							{
								logger.Error("Document creation failed because image hashes could not be verified.", hashEx);
								RaiseErrorOccuredOnCurrentInstance(
									new ErrorEventArgs(hashEx, documentFromPreview.ID));
							}
							catch (RecognitionFailedException rfe)
							{
								logger.Error("Document creation failed because content could not be retrieved successfully.", rfe);
								RaiseErrorOccuredOnCurrentInstance(
									new ErrorEventArgs(rfe, documentFromPreview.ID));
							}
							catch (Exception docException)
							{
								logger.Error("Document creation failed with unknown error.", docException);
								RaiseErrorOccuredOnCurrentInstance(
									new ErrorEventArgs(
										new PdfCreationFailedException(),
										documentFromPreview.ID));
							}
						});
			}
			catch (ActivityMissingException actEx)
			{
				logger.Warning("Document could not be created because settings service has wrong version.", actEx);
				this.ErrorOccuredM(this, new ErrorEventArgs(actEx, documentFromPreview.ID));
			}
			catch (ActivityMissingAfterScanException amaeEx)
			{
				logger.Warning("Document could not be created because associated activity is missing.", amaeEx);
				this.ErrorOccuredM(this, new ErrorEventArgs(amaeEx, documentFromPreview.ID));
			}
			catch (TargetSystemNotFoundException tsnfEx)
			{
				logger.Warning("Document could not be created because associated target system is missing.", tsnfEx);
				this.ErrorOccuredM(this, new ErrorEventArgs(tsnfEx, documentFromPreview.ID));
			}
			catch (RalviVikCredentialsInvalidException dwcVex)
			{
				logger.Warning("Document could not be created because credentials are invalid.", dwcVex);
				this.ErrorOccuredM(this, new ErrorEventArgs(dwcVex, documentFromPreview.ID));
			}
			catch (InternalSettingsServiceFaultException issFaultEx)
			{
				logger.Warning("Document could not be created because an internal settings service fault occurred.", issFaultEx);
				this.ErrorOccuredM(this, new ErrorEventArgs(issFaultEx, documentFromPreview.ID));
			}
			catch (SettingsServiceNotAvailableException sserviceNoAvailEx)
			{
				logger.Warning("Document could not be created because settings service is not available.", sserviceNoAvailEx);
				this.ErrorOccuredM(this, new ErrorEventArgs(sserviceNoAvailEx, documentFromPreview.ID));
			}
			catch (Exception docException)
			{
				logger.Error("Document creation failed with unknown error.", docException);
				this.ErrorOccuredM(
					this,
					new ErrorEventArgs(
						new PdfCreationFailedException(),
						documentFromPreview.ID));
			}
		}

		#endregion

		#region Setup Acquire Execute Process

		private void imageAcquistionM_ItemAcquired(
			object sender,
			ItemAcquiredEventArgs args)
		{
			var fileInfo = new FileInfo(args.Image.Path);
			string pageId = fileInfo.Directory.Name;

			// The page id is the name of the directory containing the image. Guid.Parse throws
			// FormatException if that name is not a GUID.
			Guid pageGuid = Guid.Parse(pageId);
			ImageProcessingSettings pageSettings = this.pagePropertyConverter.FromAcquisitionProperties(args.Image, args.Template, this.currentIndexTemplate);

			PageProperties pageProperties = new PageProperties(
				pageGuid, 
				args.Image.Hash,
				args.Image.IsFrontPage,
				args.Image.TotalOrdinal,
				args.Image.Ordinal);

			// Counted before processing. The Completed event waits until the thumbnail count
			// catches up with this number.
			this.numberOfScannedPages++;
			logger.Debug("Received last page of current scan: {0}", isLastImageOfCurrentScan);

			this.documentProducer.ProcessImage(pageProperties, pageSettings);
		}

		#endregion

		#region Image Acquisiton

		/// <summary>
		/// <para>
		/// Begins to acquire the settings for the acquisiton process.
		/// </para>
		/// </summary>
		/// <param name="scanTemplate">
		/// The selected template.
		/// </param>
		/// <param name="indexTemplate">
		/// The selected index template.
		/// </param>
		public void BeginAcquisition(ScanTemplateM scanTemplate, IndexTemplateM indexTemplate)
		{
			// Counters and the last-image flag are reset per scan, so the completion check
			// compares only the pages of this acquisition.
			numberOfScannedPages = 0;
			numberOfCreatedThumbnails = 0;
			isLastImageOfCurrentScan = false;
			this.currentIndexTemplate = indexTemplate;
			// The producer is reset before acquisition starts, so no thumbnail from a previous
			// scan can arrive after the counters were cleared.
			this.documentProducer.Reset();

			this.imageAcquistionM.BeginAcquisition(scanTemplate);
		}

		/// <summary>
		/// <para>
		/// Sends the cancellation signal to the currently running image acquiring
		/// service.
		/// </para>
		/// </summary>
		public void CancelAcquisiton()
		{
			this.imageAcquistionM.CancelAcquisition();
		}

		/// <summary>
		/// <para>
		/// Retrieves the refreshed index template for the given configuration.
		/// </para>
		/// </summary>
		/// <param name="targetSystemId">
		/// The id of the target system.
		/// </param>
		/// <param name="configurationName">
		/// The name of the configuration.
		/// </param>
		/// <param name="configurationId">
		/// The id of the configuration.
		/// </param>
		/// <returns>
		/// The refreshed index template.
		/// </returns>
		public IndexTemplateM GetRefreshedIndexTemplateM(
			TargetSystemId targetSystemId,
			string configurationName,
			Guid configurationId)
		{
			return this.indexTemplatesRetrievalM
				.GetRefreshedIndexTemplateM(targetSystemId, configurationName, configurationId);
		}

		private void imageAcquistionM_ErrorOccured(object sender, ErrorEventArgs args)
		{
			ErrorOccuredM(this, args);
		}

		private void imageAcquistionM_AcquisitionStateChanged(
			object sender,
			AcquisitionState newState)
		{
			logger.Debug(
				"Acquistion state changed to {0}. Scan is finished.",
				newState.ToString());

			// Only Completed sets the flag. Any other non-cancel state is forwarded for the
			// completion check, but cannot finish the scan.
			if (newState == AcquisitionState.Completed)
			{
				this.isLastImageOfCurrentScan = true;
			}

			RaiseAcquisitionStateChangedEventIfFinished(newState);
		}

		private void RaiseAcquisitionStateChangedEventIfFinished(AcquisitionState newState)
		{
			// Raising the AcquisitionStateChanged event should only happen
			// if *both* conditions (scan finished and completion of image
			// merging) are fulfilled. For any parallel execution we have
			// to make sure that the event is only raised once - that's what
			// the lock is all about.
			lock (notificationLock)
			{
				if (newState == AcquisitionState.Canceled)
				{
					AcquisitionStateChangedM(this, AcquisitionState.Canceled);
				}
				else if (this.isLastImageOfCurrentScan && numberOfCreatedThumbnails == numberOfScannedPages)
				{
					AcquisitionStateChangedM(this, AcquisitionState.Completed);
				}
			}
		}
		#endregion

		#region Document Creation

		/// <summary>
		/// Checks if a target system is assigned and by getting the target systems
		/// for the current user.
		/// </summary>
		/// <param name="document">
		/// The given <see cref="DocumentM" />.
		/// </param>
		/// <returns>
		/// Returns the current target systems of the current user.
		/// </returns>
		private TargetSystem GetAssignedTargetSystem(DocumentM document)
		{
			// RalviVik.Desktop.Plugins.UI.Scanner.Exceptions.TargetSystemNotFoundException
			// will occur:
			//
			// - TargetSystemId is null or
			// - current user is null or
			// - TargetSystem is null or to user config does not have the target system
			if (document.TargetSystemId == null)
			{
				throw new TargetSystemNotFoundException();
			}

			TargetSystem targetSystem = null;

			var currentUser = GetCurrentUserConfig();

			if (currentUser != null)
			{
				targetSystem = currentUser.FindTargetSystem(document.TargetSystemId);
			}

			// check if current user consist of target system ...
			if (targetSystem == null || !currentUser.HasTargetSystem(targetSystem))
			{
				throw new TargetSystemNotFoundException();
			}

			return targetSystem;
		}

		private IndexTemplateM GetRefreshedIndexTemplate(
			TargetSystemId targetSystemId, 
			string name, 
			Guid id)
		{
			IndexTemplateM indexTemplate = null;

			// hard code (named) template ...
			if (IndexTemplateM.IsDefaultTemplate(id))
			{
				return IndexTemplateM.DefaulTemplate;
			}
			
			if (IndexTemplateM.IsIdentificationTemplate(id))
			{
				return IndexTemplateM.IdentificationTemplate;
			}

			// or retrieve via index templates ...
			try
			{
				indexTemplate = this.indexTemplatesRetrievalM
					.GetRefreshedIndexTemplateM(targetSystemId, name, id);
			}
			catch (ActivityMissingException)
			{
				throw new ActivityMissingAfterScanException();
			}

			// check for null ...
			if (indexTemplate == null)
			{
				throw new ActivityMissingAfterScanException();
			}

			return indexTemplate;
		}

		private string GetConfigurationName(
			DocumentM document,
			TargetSystem targetSystem)
		{
			string activityId;

			if (IndexTemplateM.IsDefaultTemplate(document.UsedConfigurationId))
			{
				activityId = ActivityId.DefaultBusiness;
			}
			else if (IndexTemplateM.IsIdentificationTemplate(document.UsedConfigurationId))
			{
				activityId = ActivityId.DefaultRecognition;
			}
			else
			{
				IndexTemplateM template = null;

				try
				{
					template = this.indexTemplatesRetrievalM
						.GetRefreshedIndexTemplateM(
							document.TargetSystemId,
							document.UsedConfigurationName,
							document.UsedConfigurationId);
				}
				catch (ActivityMissingException)
				{
					throw new ActivityMissingAfterScanException();
				}

				if (template != null)
				{
					// Drops the last three characters of Hotfolder. Hotfolder must be at least
					// three characters long, otherwise Substring throws.
					activityId = string.Format(
						"{0}|{1}",
						template.Hotfolder.Substring(0, template.Hotfolder.Length - 3),
						template.Name);
				}
				else
				{
					throw new ActivityMissingAfterScanException();
				}
			}

			return activityId;
		}

		private void documentProducer_ThumbnailAvailable(
			object sender,
			Thumbnail e)
		{
			// Replacement thumbnails are passed through without counting, so they cannot push the
			// count above the number of scanned pages.
			if (e.IsReplacement)
			{
				this.ThumbnailAvailable(this, e);
				return;
			}

			this.numberOfCreatedThumbnails++;
			logger.Debug(
				"Thumbnail {0} with relative ordinal {1} is available.",
				this.numberOfCreatedThumbnails,
				e.RelativeOrdinal);

			this.ThumbnailAvailable(this, e);

			RaiseAcquisitionStateChangedEventIfFinished(AcquisitionState.Completed);
		}

		private void EnqueueCreatedDocument(
			FileInfo pdfFile,
			FileInfo contentFile,
			DocumentM documentFromPreview)
		{
			try
			{
				var parameters = new Parameters();
				parameters.Set(Parameter.Keys.DocumentSource, DocumentSource.WebScan);

				// The import start is the creation time of the merged PDF, in UTC.
				parameters.Set(
					Parameter.Keys.ImportStart,
					pdfFile.CreationTimeUtc,
					false);

				var fileInfo = GetFileInformation(pdfFile);

				parameters.SetSerializable(Parameter.Keys.FileInfo, fileInfo);

				using (var jobManagerChannel = this.channelFactory.CreateChannel())
				{
					// GetAssignedTargetSystem and GetConfigurationName run again here, at enqueue
					// time. A template or target system removed since CreateDocument ends up in
					// the catch below.
					jobManagerChannel.EnqueueJob(
						GetCurrentUserConfig().User.SecurityIdentifier,
						documentFromPreview.TargetSystemId,
						GetConfigurationName(documentFromPreview, GetAssignedTargetSystem(documentFromPreview)),
						new string[] { pdfFile.FullName },
						new string[] { contentFile.FullName },
						parameters,
						true);
				}

				logger.Debug("Document has been enqueed successfully");

				RaiseDocumentCreatedAndQueuedOnCurrentInstance(documentFromPreview.ID);
			}
			catch (Exception exc)
			{
				logger.Error("Enqueueing document '{0}' failed.", documentFromPreview.ID, exc);

				// When enqueueing fails, the merged files are deleted, so a failed document leaves
				// no renamed PDF or XML behind.
				if (pdfFile.Exists)
				{
					pdfFile.Delete();
				}

				if (contentFile.Exists)
				{
					contentFile.Delete();
				}

				RaiseErrorOccuredOnCurrentInstance(
					new ErrorEventArgs(
						new QueuingDocumentException(),
						documentFromPreview.ID));
			}
		}

		private static void RaiseDocumentCreatedAndQueuedOnCurrentInstance(Guid documentId)
		{
			if (currentInstance != null)
			{
				currentInstance.RaiseDocumentCreatedAndQueued(documentId);
			}
		}

		private void RaiseDocumentCreatedAndQueued(Guid documentId)
		{
			this.DocumentCreatedAndQueuedM(this, documentId);
		}

		private static void RaiseErrorOccuredOnCurrentInstance(ErrorEventArgs args)
		{
			if (currentInstance != null)
			{
				currentInstance.RaiseErrorOccured(args);
			}
		}

		private void RaiseErrorOccured(ErrorEventArgs args)
		{
			ErrorOccuredM(this, args);
		}

		private FileInformation GetFileInformation(FileInfo file)
		{
			var fileInformation = new FileInformation();
			// Only the date part is kept, in local time.
			fileInformation.CreationTime = file.CreationTime.Date;
			fileInformation.ModificationTime = file.LastWriteTime.Date;
			fileInformation.DirectoryName = file.Directory.Name;
			// Removes every dot, not only the leading one, so ".pdf" becomes "pdf".
			fileInformation.Extension = file.Extension.Replace(".", string.Empty);
			fileInformation.FullName = file.FullName;
			fileInformation.Name = Path.GetFileNameWithoutExtension(file.Name);
			fileInformation.NameWithExtension = file.Name;

			// A file directly under a drive root has no parent directory.
			if (file.Directory.Parent != null)
			{
				fileInformation.ParentDirectoryName = file.Directory.Parent.Name;
			}
			else
			{
				fileInformation.ParentDirectoryName = null;
			}

			return fileInformation;
		}

		#endregion
	}
}
