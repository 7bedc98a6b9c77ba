using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Browser;
using System.Windows.Interop;
using RalviVik.Help;
using Xunit;

namespace RalviVik.Tests.Help
{
    public class DWHelpTests
    {
        // With the help settings beside the application, DWHelp builds the online and the local
        // URI of a topic and of a video, and opens them in the host's popup.
        [Fact]
        public void BuildsAndOpensHelpUris()
        {
            var root = Path.Combine(Path.GetTempPath(), "dwhelp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, "HelpSettings.xml"),
                "<HelpSettings><HelpBaseUri>http://help.test/docs</HelpBaseUri><MediaBaseUri>http://media.test/</MediaBaseUri>" +
                "<RalviVikVersion>70</RalviVikVersion><HelpLanguage>de</HelpLanguage></HelpSettings>");
            // The app sits at web/ClientBin/app/App.xap, so local topics resolve to
            // web/ClientBin/<language>/<id> next to the app folder.
            SilverlightHost.Current.Source = new Uri(new Uri(root + "/"), "web/ClientBin/app/App.xap");
            DWHelp.CustomHelpLanguage = string.Empty;
            var topic = new Topic(42);
            var video = new Video(7);

            DWHelp.UseLocalHelp = false;
            var watch = Stopwatch.StartNew();
            // A help.test URI appears only once the help settings are read, so this waits up to 60
            // s for it.
            while (!DWHelp.GetHelpItemUri(topic).StartsWith("http://help.test/") && watch.Elapsed < TimeSpan.FromSeconds(60))
                Thread.Sleep(50);

            Assert.Equal(HelpLocation.Remote, DWHelp.Location);
            Assert.Equal("http://help.test/docs/?lang=de&version=70&id=42", DWHelp.GetHelpItemUri(topic));
            Assert.Equal("http://media.test/?lang=de&version=70&id=7", DWHelp.GetHelpItemUri(video));
            DWHelp.Open(topic);
            Assert.Equal("http://help.test/docs/?lang=de&version=70&id=42", HtmlPage.Popups.Last().ToString());

            DWHelp.UseLocalHelp = true;
            Assert.Equal(HelpLocation.Local, DWHelp.Location);
            var localTopic = new Uri(new Uri(root + "/"), "web/ClientBin/de/42").ToString();
            Assert.Equal(localTopic, DWHelp.GetHelpItemUri(topic));
            DWHelp.Open(topic);
            Assert.Equal(localTopic, HtmlPage.Popups.Last().ToString());
            // Videos have no local form. Asking for one throws a HelpException that wraps
            // NotImplementedException.
            Assert.IsType<NotImplementedException>(Assert.Throws<HelpException>(() => DWHelp.GetHelpItemUri(video)).InnerException);

            // DWHelp is static, so remote help is restored before the folder is removed.
            DWHelp.UseLocalHelp = false;
            Directory.Delete(root, true);
        }
    }
}
