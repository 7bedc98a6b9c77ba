/*
 * Exception signalling that no default OCR provider is set; its message is taken from the
 * OCRCommon resource, and it may wrap an inner exception.
 */
namespace RalviVik.OCR.Services.OCRService.Exceptions
{
	using System;
	using System.Runtime.Serialization;

	using RalviVik.OCR.Common;

	[Serializable]
	public class NoDefaultProviderSet : ApplicationException
	{
		public NoDefaultProviderSet()
			: this(null)
		{
		}

		public NoDefaultProviderSet(Exception ex)
			: base(GetMessage(), ex)
		{
		}

		protected NoDefaultProviderSet(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private static string GetMessage()
		{
			return OCRCommon.NoDefaultProviderSet;
		}
	}
}
