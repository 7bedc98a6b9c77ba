/*
 * Carries the loaded index templates and the last used template to event handlers, and the
 * constructor sets both once.
 */
using System;
using System.Collections.Generic;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage {
   public class RemoteSettingsLoadedEventArgs : EventArgs
   {
      public IEnumerable<IndexTemplateM> IndexTemplates { get; private set; }
      public IndexTemplateM LastUsedIndexTemplate { get; private set; }

      public RemoteSettingsLoadedEventArgs(IEnumerable<IndexTemplateM> indexTemplates, IndexTemplateM lastUsedIndexTemplate)
      {
         // The sequence is kept as passed, without being enumerated or copied here.
         this.IndexTemplates = indexTemplates;
         this.LastUsedIndexTemplate = lastUsedIndexTemplate;
      }
   }
}
