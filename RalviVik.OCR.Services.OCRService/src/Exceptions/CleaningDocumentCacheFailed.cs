/*
 * Exception raised when removing attached processes from the document cache fails; its message
 * comes from the shared OCRCommon resource text.
 */
namespace RalviVik.OCR.Services.OCRService.Exceptions
{
	using System;
	using System.Runtime.Serialization;

	using RalviVik.OCR.Common;

	[Serializable]
	public class CleaningDocumentCacheFailed : ApplicationException
	{
		/// <summary>
		/// Chains to the inner-exception constructor, passing null.
		/// </summary>
		public CleaningDocumentCacheFailed()
			: this(null)
		{
		}

		public CleaningDocumentCacheFailed(Exception ex)
			: base(GetMessage(), ex)
		{
		}

		protected CleaningDocumentCacheFailed(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private static string GetMessage()
		{
			return OCRCommon.CleaningDocumentCacheFailed;
		}
	}
}
