/*
 * Holds the outcome of a document upload: the uploaded file and its DocInfo, with an optional
 * exception passed on to the RenderingServiceResult base.
 */
using System;
using System.IO;

namespace RalviVik.Printer.Configurator.Infrastructure
{
	public class DocUploadResult : RenderingServiceResult
	{
		private FileInfo uploadedFile;
		public FileInfo UploadedFile
		{
			get { return this.uploadedFile; }
			set { this.uploadedFile = value; }
		}

		private DocInfo docInfo;
		public DocInfo DocInfo
		{
			get { return this.docInfo; }
			set { this.docInfo = value; }
		}

		/// <summary>
		/// Chains to the three-argument constructor with a null exception, so no error is passed to
		/// the base.
		/// </summary>
		public DocUploadResult(FileInfo uploadedFile, DocInfo docInfo): this(uploadedFile, docInfo, null)
		{
		}

		public DocUploadResult(FileInfo uploadedFile, DocInfo docInfo, Exception exception)
			: base(exception)
		{
			this.UploadedFile = uploadedFile;
			this.DocInfo = docInfo;
		}
	}
}
