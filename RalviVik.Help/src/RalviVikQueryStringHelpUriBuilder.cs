/*
 * Builds help URIs that keep the base path and pass the language, version and item id as query
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace RalviVik.Help
{
  public class RalviVikQueryStringHelpUriBuilder : IHelpUriBuilder
  {
    public RalviVikQueryStringHelpUriBuilder(string helpBaseUri, string mediaBaseUri, string version, string language)
    {
      if (helpBaseUri == null)
      {
        throw new ArgumentException("help base uri must be given");
      }

      if (mediaBaseUri == null)
      {
        throw new ArgumentException("media base uri must be given");
      }

      this.HelpBaseUri = new Uri(helpBaseUri);
      this.MediaBaseUri = new Uri(mediaBaseUri);

      // Language precedes version, and each is left out when null or empty.
      var queryArgs = new List<string>();
      if(!String.IsNullOrEmpty(language))
      {
        queryArgs.Add(String.Format(CultureInfo.InvariantCulture, "lang={0}", language));
      }
      if(!String.IsNullOrEmpty(version))
      {
        queryArgs.Add(String.Format(CultureInfo.InvariantCulture, "version={0}", version));
      }
      this.BaseArgs = queryArgs;
    }

    public Uri BuildUri(HelpItem helpItem)
    {
      // Copying the base arguments keeps the stored list unchanged across calls.
      var fullQueryArgs = this.BaseArgs.ToList<string>();
      fullQueryArgs.Add(String.Format(CultureInfo.InvariantCulture, "id={0}", helpItem.Id) );
      Uri baseUri = (helpItem is Topic) ? this.HelpBaseUri : this.MediaBaseUri;
      // The id is always added, so Aggregate never sees an empty list. Language de, version 7 and
      // id 12 give the query lang=de&version=7&id=12, which replaces any query on the base.
      var uriBuilder = new UriBuilder(baseUri)
                              { Query = fullQueryArgs.Aggregate((o, n) => String.Format("{0}&{1}", o, n)) };

      return uriBuilder.Uri;
    }

    private IEnumerable<string> BaseArgs { get; set; }
    private Uri HelpBaseUri { get; set; }
    private Uri MediaBaseUri { get; set; }
  }
}
