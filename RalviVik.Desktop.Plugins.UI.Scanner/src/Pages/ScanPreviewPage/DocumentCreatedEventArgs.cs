/*
 * Carries the Guid of a newly created document to event handlers, set once by the constructor.
 */
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
   public class DocumentCreatedEventArgs : EventArgs
   {
      public Guid DocumentId { get; private set; }

      public DocumentCreatedEventArgs(Guid documentId)
      {
         this.DocumentId = documentId;
      }
   }
}
