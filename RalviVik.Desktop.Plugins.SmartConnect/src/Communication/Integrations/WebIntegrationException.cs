/*
 * Exception whose message comes from the application's localization facade, formatted from a
 * string id and arguments.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Communication.Integrations
{
    public class WebIntegrationException : Exception
    {
        /// <summary>
        /// The translation is computed when the exception is constructed, not when the message is
        /// read.
        /// </summary>
        public WebIntegrationException(string formatStringId, params object[] args) : base(ApplicationHolder.LocalizationFacade.GetFormattedTranslation(formatStringId,args))
        {
        }
    }
}
