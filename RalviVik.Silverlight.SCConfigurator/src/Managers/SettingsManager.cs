/*
 * Loads default sign-in and endpoint values from a Settings.xml file that sits relative to the
 * hosting page, fetching it asynchronously and deserializing it into a Settings object. Settings
 * stays null until the download completes, and also stays null when the download fails or the XML
 * cannot be read, so readers must check it.
 */
using System.IO;
using System.Net;
using System.Windows.Browser;
using System.Xml;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.SCConfigurator.Managers
{
    [XmlRoot(Namespace = "http://dev.ralvivik.com/settings/recognition/smartconnect/configurator", IsNullable = false)]
    [XmlType(Namespace = "http://dev.ralvivik.com/settings/recognition/smartconnect/configurator")]
    public class Settings
    {
        #region Public methods
        [XmlAttribute]
        public string DefaultUserName { get; set; }

        [XmlAttribute]
        public string DefaultPassword { get; set; }

        [XmlAttribute]
        public string DefaultOrganization { get; set; }

        [XmlAttribute]
        public string DefaultEndpointAddress { get; set; }

        #endregion
    }

    public class SettingsManager
    {
        public SettingsManager()
        {
            LoadInfoFromFile();
        }

        public Settings Settings { get; set; }

        private void LoadInfoFromFile()
        {
            string filename = "Settings" + ".xml";

            WebClient proxy = new WebClient();

            proxy.DownloadStringCompleted += proxy_DownloadStringCompleted;
            proxy.DownloadStringAsync(new System.Uri(HtmlPage.Document.DocumentUri, filename));
        }

        void proxy_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                return;
            }

            StringReader sr = new StringReader(e.Result);

            // Create Xml Serializer instance 
            XmlReader r = XmlReader.Create(sr);
            XmlSerializer xs = new XmlSerializer(typeof(Settings));
            // Any deserialization error is swallowed, which leaves Settings unchanged, and both
            // readers are closed either way.
            try
            {
                Settings = xs.Deserialize(r) as Settings;
            }
            catch
            {
            }
            finally
            {
                r.Close();
                sr.Close();
                sr.Dispose();
            }
        }


    }
}
