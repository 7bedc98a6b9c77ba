/*
 * Two event argument types carry loaded settings to handlers: one holds a PersistableSettingsBase,
 * the other a PersistableSettings, and each is set once by its constructor.
 */
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
   public class LocalSettingsBaseLoadedEventArgs : EventArgs
   {
      public PersistableSettingsBase Settings { get; private set; }

      public LocalSettingsBaseLoadedEventArgs(PersistableSettingsBase settings)
      {
         this.Settings = settings;
      } 
   }
   /// <summary>
   /// This derives from EventArgs, not from the base-settings variant above.
   /// </summary>
   public class LocalSettingsLoadedEventArgs : EventArgs
   {
      public PersistableSettings Settings { get; private set; }

      public LocalSettingsLoadedEventArgs(PersistableSettings settings)
      {
         this.Settings = settings;
      }
   }
}
