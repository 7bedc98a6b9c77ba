/*
 * Browser-hosted strategy: isolated storage holds the location, and the settings file and local
 * help folder are found relative to the application package URI.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace RalviVik.Help
{
  internal class SilverlightHelpStrategy : HelpStrategy
  {
    public override ISettingsStorage GetSettingsStorage()
    {
      return new IsolatedStorageSettingsStorage();
    }

    public override HelpVendor GetLocalHelpVendor()
    {
      return new HelpVendor(new HtmlPageHelpOpener(), new HtmlPageArgumentsFactory(new LocalHelpUriBuilder(LocalHelpUri(), this.HelpSettings.HelpLanguage)));
    }

    /// <summary>
    /// Creating the strategy starts the settings download at once, because the HTTP reader begins
    /// it in its constructor.
    /// </summary>
    internal SilverlightHelpStrategy()
      : base(new HelpSettings(new HttpHelpSettingsReader(SettingsUri())))
    {
    }

    private static Uri SettingsUri()
    {
      var settingsBuilder = new UriBuilder(SilverlightHost.Current.Source);
      // For a package at /a/b/ClientBin/App.xap, the dot segments resolve to /HelpSettings.xml,
      // and the help path below resolves to /a/b/Help.
      settingsBuilder.Path = settingsBuilder.Path + "/../../../../HelpSettings.xml";
      return settingsBuilder.Uri;
    }

    private static Uri LocalHelpUri()
    {
      var localHelpBuilder = new UriBuilder(SilverlightHost.Current.Source);
      localHelpBuilder.Path = localHelpBuilder.Path + "/../../Help";
      return localHelpBuilder.Uri;
    }
  }
}
