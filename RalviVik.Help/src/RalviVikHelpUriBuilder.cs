/*
 * Builds path-style help URIs: a base, then optional version and language segments, then the item
 * id.
 */
using System;
using System.Globalization;

namespace RalviVik.Help
{
  /// <summary>
  /// Simple help uri builder that appends an id string to the base uri.
  /// </summary>
  public class RalviVikHelpUriBuilder : IHelpUriBuilder
  {
    public RalviVikHelpUriBuilder(string helpBaseUri, string mediaBaseUri, string version, string language)
    {
      if (helpBaseUri == null)
      {
        throw new ArgumentException("help base uri must be given");
      }

      if (mediaBaseUri == null)
      {
        throw new ArgumentException("media base uri must be given");
      }

      // Trailing slashes are trimmed and exactly one is added back, so a base ending in docs//
      // becomes docs/.
      this.HelpBaseUri = new Uri(String.Format(CultureInfo.InvariantCulture, "{0}/", helpBaseUri.TrimEnd('/')));
      this.MediaBaseUri = new Uri(String.Format(CultureInfo.InvariantCulture, "{0}/", mediaBaseUri.TrimEnd('/')));
      // Language and version carry their own trailing slash, or become empty strings when null or
      // empty, so they drop out of the path.
      this.Language = String.IsNullOrEmpty(language) ? "" : String.Format(CultureInfo.InvariantCulture, "{0}/", language);
      this.Version = String.IsNullOrEmpty(version) ? "" : String.Format(CultureInfo.InvariantCulture, "{0}/", version);
    }

    public Uri BuildUri(HelpItem helpItem)
    {
      // Topics use the help base; every other item uses the media base.
      Uri baseUri = (helpItem is Topic) ? this.HelpBaseUri : this.MediaBaseUri;
      // Version 7, language de and Topic id 12 on a base ending in docs/ give a URI ending in
      // docs/7/de/12. With both version and language empty, it ends in docs/12.
      return new UriBuilder(String.Format(CultureInfo.InvariantCulture, "{0}/{1}{2}{3}", baseUri.ToString().TrimEnd('/'), this.Version, this.Language, helpItem.Id)).Uri;
    }

    public override string ToString()
    {
      return String.Format(CultureInfo.InvariantCulture, "<RalviVikHelpUriBuilder HelpBaseUri:\"{0}\" MediaBaseUri:\"{1}\" Version:\"{2}\" Language:\"{3}\">", this.HelpBaseUri, this.MediaBaseUri, this.Version, this.Language);
    }

    public Uri HelpBaseUri { get; private set; }
    public Uri MediaBaseUri { get; private set; }
    public string Version { get; private set; }
    public string Language { get; private set; }
  }
}
