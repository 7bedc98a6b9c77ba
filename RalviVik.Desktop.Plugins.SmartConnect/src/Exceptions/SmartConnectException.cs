/*
 * An exception whose message always comes from localization: the constructor is private, so
 * instances are created only by the static factories, which look up a string id through
 * ApplicationHolder.LocalizationFacade, optionally format it with arguments, and optionally wrap
 * an inner exception.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Exceptions
{
	public class SmartConnectException : Exception
	{
		private SmartConnectException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public static SmartConnectException CreateTranslatedFormatted(Exception innerException, string messageFormatStringId, params object[] args)
		{
			return new SmartConnectException(ApplicationHolder.LocalizationFacade.GetFormattedTranslation(messageFormatStringId, args), innerException);
		}

		public static SmartConnectException CreateTranslatedFormatted(string messageFormatStringId, params object[] args)
		{
			return CreateTranslatedFormatted(null, messageFormatStringId, args);
		}

		public static SmartConnectException CreateTranslated(string messageStringId)
		{
			return new SmartConnectException(ApplicationHolder.LocalizationFacade.GetTranslation(messageStringId), null);
		}
	}
}
