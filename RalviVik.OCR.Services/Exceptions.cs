/*
 * Defines three ApplicationException types that put the given ids into their messages. They keep
 * no ids as properties, so a handler learns the document, process or provider only from Message.
 */
namespace RalviVik.OCR.Services.Exceptions
{
    using System;

    public class OpenDocumentOnProviderFailed : ApplicationException
    {
        public OpenDocumentOnProviderFailed(Guid documentId, int processId)
            : base(string.Format("Opening document {0} on provider process {1} failed.", documentId, processId))
        {
        }
    }

    public class ProviderNotRegistered : ApplicationException
    {
        public ProviderNotRegistered(Guid providerGuid)
            : base(string.Format("Provider {0} is not registered.", providerGuid))
        {
        }
    }

    public class DocumentNotChached : ApplicationException
    {
        public DocumentNotChached(Guid documentId)
            : base(string.Format("Document {0} is not in the cache.", documentId))
        {
        }
    }
}
