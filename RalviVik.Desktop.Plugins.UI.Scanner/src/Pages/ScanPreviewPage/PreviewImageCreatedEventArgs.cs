/*
 * Carries a preview Page to event handlers; only the constructor sets it.
 */
using System;
using RalviVik.Desktop.Scanner.PdfProducer;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
   public class PreviewImageCreatedEventArgs : EventArgs
   {
      public Page Preview { get; private set; }

      public PreviewImageCreatedEventArgs(Page preview)
      {
         this.Preview = preview;
      }
   }
}
