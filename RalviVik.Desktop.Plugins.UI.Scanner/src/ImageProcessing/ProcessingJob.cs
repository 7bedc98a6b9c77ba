/*
 * Holds the state of one page's processing: its working directory named after the page id, the
 * file paths inside it, the tasks of its steps and a cancellation source. The processing itself is
 * supplied from outside through SetStartProcessing and run by StartProcessing, which must come
 * after it. File properties fall back to default paths in the working directory until a value is
 * assigned.
 */
using RalviVik.Desktop.Logging;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
	internal class ProcessingJob
	{
		#region member variables
		private Action startProcessing;
		public Guid Id
		{
			get
			{
				return Properties.Id;
			}
		}
		public System.Threading.CancellationToken CancelToken
		{
			get
			{
				return cancelTokenSource.Token;
			}
		}
		public Task ImagingStep { get; set; }
		public Task RecognitionStep { get; set; }
		public string WorkingDirectory
		{
			get
			{
				return this.workingDirectory;
			}
		}
		private string workingDirectory;
		private readonly CancellationTokenSource cancelTokenSource;

		private FileInfo thumbnailImageFile;
		private FileInfo previewImageFile;
		private HashedFileInfo embeddedImageFile;
		private FileInfo documentContentFile;
		#endregion

		public ProcessingJob(PageProperties properties, ProcessingSettings settings, string baseDirectory)
		{
			this.Settings = settings;
			this.Properties = properties;
			// With the "N" format, the directory name is the page id as 32 hex digits without
			// dashes.
			this.workingDirectory = Path.Combine(baseDirectory, properties.Id.ToString("N"));
			this.SourceImageFile = new HashedFileInfo(Path.Combine(this.workingDirectory, ImageFileName.SourceImageFileName + ".bmp"));
			// The source image takes its hash from the page properties, so IsSecure below follows
			// whether those properties carry one.
			SourceImageFile.UpdateHash(properties.Hash);
			this.cancelTokenSource = new CancellationTokenSource();
		}

		public ProcessingJob(Guid pageId, ProcessingSettings settings, string baseDirectory)
			: this(new PageProperties(pageId, null, false, 0, 0), settings, baseDirectory)
		{

		}

		#region public 

		public bool IsSecure { get { return SourceImageFile.IsSecure; } }

		public HashedFileInfo SourceImageFile { get; private set; }

		public FileInfo ThumbnailImageFile
		{
			// Without an assigned file, each call builds a new FileInfo for the default path; the
			// file need not exist.
			get { return this.thumbnailImageFile ?? new FileInfo(Path.Combine(this.workingDirectory, ImageFileName.ThumbnailImageFileName + ".jpg")); }
			set { this.thumbnailImageFile = value; }
		}

		public FileInfo PreviewImageFile
		{
			get { return this.previewImageFile ?? new FileInfo(Path.Combine(this.workingDirectory, ImageFileName.PreviewImageFileName + ".jpg")); }
			set { this.previewImageFile = value; }
		}

		public HashedFileInfo EmbeddedImageFile
		{
			get
			{
				if (this.embeddedImageFile != null)
				{
					return this.embeddedImageFile;
				}

				// Without an assigned file, the disk is probed for a .jpg first and then a .tif.
				// The result found this way has no hash, and null means neither file exists.
				string basePath = Path.Combine(this.workingDirectory, ImageFileName.EmbeddedImageFileName);
				if (File.Exists(basePath + ".jpg"))
				{
					return new HashedFileInfo(basePath + ".jpg");
				}
				if (File.Exists(basePath + ".tif"))
				{
					return new HashedFileInfo(basePath + ".tif");
				}
				return null;
			}
			set { this.embeddedImageFile = value; }
		}

		public FileInfo DocumentContentFile
		{
			get { return this.documentContentFile ?? new FileInfo(Path.Combine(this.workingDirectory, ImageFileName.ImageContentFileName + ".xml")); }
			set { this.documentContentFile = value; }
		}

		public ProcessingSettings Settings { get; private set; }

		public PageProperties Properties { get; private set; }

		#endregion

		public void StartProcessing()
		{
			// Requires SetStartProcessing to have been called; otherwise startProcessing is null
			// and the call throws.
			this.startProcessing.Invoke();
		}

		public void SetStartProcessing(Action action)
		{
			this.startProcessing = action;
		}

		public void CancelProcessing()
		{
			if (this.cancelTokenSource != null)
			{
				// Only signals CancelToken; work in ImagingStep or RecognitionStep stops only
				// where it observes the token.
				this.cancelTokenSource.Cancel();
			}
		}

		/// <summary>
		/// The empty delegate lets NotifyThumbnailAvailable raise the event without a null check
		/// when nobody has subscribed.
		/// </summary>
		public event EventHandler ThumbnailAvailable = delegate { };

		public void NotifyThumbnailAvailable()
		{
			this.ThumbnailAvailable(this, EventArgs.Empty);
		}
	}
}
