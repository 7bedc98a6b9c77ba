/*
 * Persists the help location in the application's isolated storage settings as one boolean, where
 * true means Local.
 */
using System;
using System.IO.IsolatedStorage;

namespace RalviVik.Help
{
  internal class IsolatedStorageSettingsStorage : ISettingsStorage
  {
    const string UseLocalHelpKeyName = "UseLocalHelp";

    public HelpLocation HelpLocation
    {
      get
      {
        // Remote is returned when the key is absent or the storage throws.
        var helpLocation = HelpLocation.Remote;
        try
        {
          IsolatedStorageSettings settings = IsolatedStorageSettings.ApplicationSettings;
          bool isLocal;
          if(settings.TryGetValue(UseLocalHelpKeyName, out isLocal))
          {
            helpLocation = isLocal ? HelpLocation.Local : HelpLocation.Remote;
          }
        }
        catch (Exception)
        {
        }
        return helpLocation;
      }

      set
      {
        try
        {
          IsolatedStorageSettings settings = IsolatedStorageSettings.ApplicationSettings;
          // Remote and Default both store false; any storage failure is swallowed, and the value
          // is then not saved.
          settings[UseLocalHelpKeyName] = value == HelpLocation.Local;
        }
        catch (Exception)
        {
        }
      }
    }
  }
}
