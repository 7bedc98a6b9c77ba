/*
 * Exception for invalid settings that records the id of the affected document and formats that id
 * into its message.
 */
namespace RalviVik.OCR.Services.OCRService.Exceptions
{
	using System;
	using System.Runtime.Serialization;

	using RalviVik.OCR.Common;

	[Serializable]
	public class InvalidSettings : ApplicationException
	{
		protected internal Guid documentId;

		public InvalidSettings(Guid documentId)
			: this(documentId, null)
		{
			this.documentId = documentId;
		}

		public InvalidSettings(Guid documentId, Exception ex)
			: base(GetMessage(documentId), ex)
		{
			this.documentId = documentId;
		}

		protected InvalidSettings(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// The resource text is used as a composite format string, with the document id as argument
		/// {0}.
		/// </summary>
		private static string GetMessage(Guid documentId)
		{
			return string.Format(OCRCommon.InvalidSettings, documentId);
		}

		public Guid DocumentId
		{
			get
			{
				return this.documentId;
			}
		}
	}
}
