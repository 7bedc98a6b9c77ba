/*
 * Builds URIs for pages in a local help folder as language/id relative to a base URI.
 */
using System;
using System.Globalization;

namespace RalviVik.Help
{
  /// <summary>
  /// Help URI builder for local help pages.
  /// </summary>
  internal class LocalHelpUriBuilder : IHelpUriBuilder
  {
    public LocalHelpUriBuilder(Uri helpBaseUri, string language)
    {
      this.Language = language;
      this.HelpBaseUri = helpBaseUri;

      // A null base URI or a null or empty language throws ArgumentException.
      if (helpBaseUri == null)
      {
        throw new ArgumentException("help base uri must be given");
      }

      if (String.IsNullOrEmpty(language))
      {
        throw new ArgumentException("language must be given");
      }
    }

    public Uri BuildUri(HelpItem helpItem)
    {
      // Topics are matched first; any other item is passed on as a Video.
      Topic topic = helpItem as Topic;
      if (topic != null)
      {
        return this.BuildUri(topic);
      }

      Video video = helpItem as Video;
      return this.BuildUri(video);
    }

    public override string ToString()
    {
      return String.Format(CultureInfo.InvariantCulture, "<LocalHelpUriBuilder HelpBaseUri:\"{0}\" Language:\"{1}\">", this.HelpBaseUri, this.Language);
    }

    private Uri HelpBaseUri { get; set; }
    public string Language { get; private set; }

    private Uri BuildUri(Topic topic)
    {
      // The relative part is resolved against the base URI. A base ending in /Help/ with language
      // de and id 12 gives a URI ending in /Help/de/12. If the base lacks a trailing slash, its
      // last segment is replaced.
      Uri uri = new Uri(this.HelpBaseUri, String.Format(CultureInfo.InvariantCulture, "{0}/{1}", this.Language, topic.Id));
      return uri;
    }

    private Uri BuildUri(Video video)
    {
      throw new NotImplementedException("this has to be defined first ....");
    }
  }
}
