/*
 * Downloads an XML settings file asynchronously and hands out whatever document has arrived so
 * far.
 */
using System;
using System.Xml.Linq;
using System.Net;

namespace RalviVik.Help
{
  public class HttpHelpSettingsReader : IHelpSettingsReader
  {
    private Uri SettingsFileUri { get; set; }
    private XDocument XDocument { get; set; }

    public HttpHelpSettingsReader(Uri settingsFileUri)
    {
      this.SettingsFileUri = settingsFileUri;
      // An empty document is returned until the download completes, so reads before then fall back
      // to the settings defaults.
      this.XDocument = new XDocument();

      try
      {
        WebClient webClient = new WebClient();
        webClient.DownloadStringCompleted +=
          delegate(object sender, DownloadStringCompletedEventArgs e)
          {
            try
            {
              // A failed download or unparsable text is ignored and leaves the empty document in
              // place.
              if (e.Error == null)
              {
                this.XDocument = XDocument.Parse(e.Result);
              }
            }
            catch (Exception)
            {
            }
          };
        webClient.DownloadStringAsync(this.SettingsFileUri);
      }
      catch (Exception)
      {
      }
    }

    public XDocument Read()
    {
      return XDocument;
    }
  }
}
