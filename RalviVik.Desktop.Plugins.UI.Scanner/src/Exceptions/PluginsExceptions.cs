/*
 * Two localized plugin exceptions whose messages come from resources. One wraps an inner
 * exception, and the other takes none and derives from CriticalInitializationException.
 */
using RalviVik.Desktop.Plugins.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Exceptions
{
    public class RetrievingScannersFailed : LocalizedPluginsException
    {
        public RetrievingScannersFailed(Exception ex)
            : base(Resources.Exception_RetrievingScannersFailed, ex)
        { }
    }

    public class DeserializePersistedDocumentsFailedException : CriticalInitializationException
    {
        public DeserializePersistedDocumentsFailedException()
            : base(Resources.Exception_DeserializePersistedDocumentsFailed)
        {
        }
    }
}
