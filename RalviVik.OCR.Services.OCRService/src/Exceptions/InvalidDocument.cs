/*
 * Exception type for an invalid document, carrying the OCRCommon.InvalidDocument resource text as
 * its message and an optional inner exception.
 */
namespace RalviVik.OCR.Services.OCRService.Exceptions
{
	using System;
	using System.Runtime.Serialization;

	using RalviVik.OCR.Common;

	[Serializable]
	public class InvalidDocument : ApplicationException
	{
		public InvalidDocument()
			: this(null)
		{
		}

		public InvalidDocument(Exception ex)
			: base(GetMessage(), ex)
		{
		}

		protected InvalidDocument(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private static string GetMessage()
		{
			return OCRCommon.InvalidDocument;
		}
	}
}
