/*
 * Exception for a provider whose initialization failed, wrapping an optional inner exception.
 */
namespace RalviVik.OCR.Services.OCRService.Exceptions
{
	using System;
	using System.Runtime.Serialization;

	using RalviVik.OCR.Common;

	[Serializable]
	public class ProviderInitailizationFailed : ApplicationException
	{
		public ProviderInitailizationFailed()
			: this(null)
		{
		}

		public ProviderInitailizationFailed(Exception ex)
			: base(GetMessage(), ex)
		{
		}

		protected ProviderInitailizationFailed(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private static string GetMessage()
		{
			// The message reuses the OCRCommon.EngineNotInitialized text rather than a resource
			// named after this type.
			return OCRCommon.EngineNotInitialized;
		}
	}
}
