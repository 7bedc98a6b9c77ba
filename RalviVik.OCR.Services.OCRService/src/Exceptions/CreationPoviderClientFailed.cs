/*
 * Exception type whose message is the OCRCommon.CreationPoviderClientFailed resource text,
 * optionally wrapping the exception that caused it.
 */
namespace RalviVik.OCR.Services.OCRService.Exceptions
{
	using System;
	using System.Runtime.Serialization;

	using RalviVik.OCR.Common;

	[Serializable]
	public class CreationPoviderClientFailed :ApplicationException
	{
		public CreationPoviderClientFailed()
			: this(null)
		{
		}

		public CreationPoviderClientFailed(Exception ex)
			: base(GetMessage(), ex)
		{
		}

		/// <summary>
		/// Rebuilds the exception when it is deserialized, as the Serializable attribute requires.
		/// </summary>
		protected CreationPoviderClientFailed(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private static string GetMessage()
		{
			return OCRCommon.CreationPoviderClientFailed;
		}
	}
}
