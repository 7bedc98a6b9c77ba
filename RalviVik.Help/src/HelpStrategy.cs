/*
 * Base for help strategies. A subclass supplies the settings storage and the local help vendor,
 * while the remote vendor is built here from the shared help settings.
 */
namespace RalviVik.Help
{
  /// <summary>
  /// Base class for the context specific help strategies.
  /// </summary>
  internal abstract class HelpStrategy
  {
    public abstract ISettingsStorage GetSettingsStorage();

    public abstract HelpVendor GetLocalHelpVendor();

    public HelpVendor GetRemoteHelpVendor()
    {
      // Each of the four property reads triggers a fresh settings read, and a new vendor is built
      // on every call.
      var uriBuilder = new RalviVikQueryStringHelpUriBuilder(
        this.HelpSettings.HelpBaseUri.ToString(),
        this.HelpSettings.MediaBaseUri.ToString(),
        this.HelpSettings.RalviVikVersion,
        this.HelpSettings.HelpLanguage);
      return new HelpVendor(new HtmlPageHelpOpener(), new HtmlPageArgumentsFactory(uriBuilder));
    }

    internal HelpStrategy(IHelpSettings helpSettings)
    {
      this.HelpSettings = helpSettings;
    }

    protected IHelpSettings HelpSettings { get; private set; }
  }
}
