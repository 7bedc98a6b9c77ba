/*
 * Supplies the help base URI, media base URI, version string and help language. Each starts from a
 * built-in default and is refreshed from an XML settings document on every property read. Each
 * getter calls ReadHelpSettings, which gets the document from the reader. A field is overwritten
 * only when the matching child of the root element is present and valid, so a missing or bad
 * element keeps the earlier value. A non-empty static custom language, shared by all instances,
 * overrides the language.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Globalization;

namespace RalviVik.Help
{
  internal class HelpSettings : IHelpSettings
  {
    private static readonly Uri defaultHelpBaseUri = new Uri("http://help.vendor.example");
    private static readonly Uri defaultMediaBaseUri = new Uri("http://media.vendor.example");
    private const string defaultRalviVikVersion = "65";

    private static string customHelpLanguage = string.Empty;

    private string ralviVikVersion;
    /// <summary>
    /// Taken from the current culture when the instance is created, so an en-US culture gives "en".
    /// </summary>
    private readonly string defaultHelpLanguage = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
    private Uri helpBaseUri;
    private string helpLanguage;
    private Uri mediaBaseUri;

    public static Uri DefaultHelpBaseUri { get { return defaultHelpBaseUri; } }
    public static Uri DefaultMediaBaseUri { get { return defaultMediaBaseUri; } }
    public static string DefaultRalviVikVersion { get { return defaultRalviVikVersion; } }
    public string DefaultHelpLanguage { get { return defaultHelpLanguage; } }
    public static string CustomHelpLanguage { get { return customHelpLanguage; } set { customHelpLanguage = value; } }


    /// <summary>
    /// Defaults are stored first so every getter has a value even with a null reader or a document
    /// lacking an element.
    /// </summary>
    public HelpSettings(IHelpSettingsReader helpSettingsReader)
    {
      this.HelpSettingsReader = helpSettingsReader;
      HelpBaseUri = defaultHelpBaseUri;
      MediaBaseUri = defaultMediaBaseUri;
      RalviVikVersion = defaultRalviVikVersion;
      HelpLanguage = defaultHelpLanguage;
    }

    public Uri HelpBaseUri { get { ReadHelpSettings(); return this.helpBaseUri; } private set { this.helpBaseUri = value; } }
    public Uri MediaBaseUri { get { ReadHelpSettings(); return this.mediaBaseUri; } private set { this.mediaBaseUri = value; } }
    public string RalviVikVersion { get { ReadHelpSettings(); return this.ralviVikVersion; } private set { this.ralviVikVersion = value; } }
    public string HelpLanguage
    {
      get
      {
        ReadHelpSettings();
        // A non-empty custom language wins and is also written back into the field, where it stays
        // until a later read finds a HelpLanguage element.
        this.helpLanguage = customHelpLanguage == string.Empty ? this.helpLanguage : customHelpLanguage;
        return this.helpLanguage;
      }

      private set { this.helpLanguage = value; }
    }

    public IHelpSettingsReader HelpSettingsReader { get; set; }

    private void ReadHelpSettings()
    {
      if (this.HelpSettingsReader != null)
      {
        // Locking on the instance keeps concurrent getters from interleaving their field updates
        // and log lines.
        lock (this)
        {
          try
          {
            XDocument settingsDocument = this.HelpSettingsReader.Read();
            
            Console.WriteLine("[Help] Settings file successfully read.");

            try
            {
              // Takes the first child of the root named HelpBaseUri and ensures a trailing slash,
              // so a value ending in /help becomes one ending in /help/. A missing element makes
              // First throw and an unparsable one makes Uri throw; both leave the old value.
              this.HelpBaseUri = new Uri(AppendSlashIfNotThere(settingsDocument.Elements().First().Elements().Where(el=>el.Name== "HelpBaseUri").First().Value));
            }
            catch (Exception)
            {
              Console.WriteLine("[Help] No valid HelpBaseUri found in settings file.");
            }

            try
            {
              this.MediaBaseUri = new Uri(AppendSlashIfNotThere(settingsDocument.Elements().First().Elements().Where(el => el.Name == "MediaBaseUri").First().Value));
            }
            catch (Exception)
            {
              Console.WriteLine("[Help] No valid MediaBaseUri found in settings file.");
            }

            try
            {
              // The version text is used as is, with no format check; an empty element gives an
              // empty string.
              this.RalviVikVersion = settingsDocument.Elements().First().Elements().Where(el => el.Name == "RalviVikVersion").First().Value;
            }
            catch (Exception)
            {
              Console.WriteLine("[Help] No valid RalviVikVersion found in settings file.");
            }

            try
            {
              this.HelpLanguage = settingsDocument.Elements().First().Elements().Where(el => el.Name == "HelpLanguage").First().Value;
            }
            catch (Exception)
            {
              Console.WriteLine("[Help] No valid HelpLanguage found in settings file.");
            }
          }
          catch (Exception ex)
          {
            // Reached when the reader itself throws; every field then keeps its previous value.
            Console.WriteLine("[Help] Read of help settings file failed: {0}", ex.Message);
          }

          // Logs the fields after every read attempt, whether or not the document supplied them.
          Console.WriteLine("[Help]     HelpBaseUri: {0}", this.helpBaseUri);
          Console.WriteLine("[Help]    MediaBaseUri: {0}", this.mediaBaseUri);
          Console.WriteLine("[Help] RalviVikVersion: {0}", this.ralviVikVersion);
          Console.WriteLine("[Help]    HelpLanguage: {0}", this.helpLanguage);
        }
      }
    }

    private static string AppendSlashIfNotThere(string aString)
    {
      var tmp = aString; ;
      if (!tmp.EndsWith("/"))
      {
        tmp += "/";
      }
      return tmp;
    }
  }
}
