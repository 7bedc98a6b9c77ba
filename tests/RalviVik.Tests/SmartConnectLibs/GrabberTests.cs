namespace RalviVik.Tests.SmartConnectLibs
{
    using System;
    using System.IO;
    using ICSharpCode.SharpZipLib.Zip;
    using RalviVik.Desktop.SmartConnect.Grabber;
    using RalviVik.Desktop.SmartConnect.Grabber.ScreenScraperSDK;
    using Xunit;

    public class GrabberTests
    {
        [Fact]
        public void ScraperOptionsReportAMissingUiPathEngine()
        {
            // The scrape options come from UiPath's native engine, which this machine lacks:
            // UiFactory loads without it and its factory methods report the missing libraries.
            var error = Assert.Throws<Exception>(() => ScreenScraperOptionsFactory.Create(null));
            Assert.StartsWith("Error loading UiPath native libraries!", error.Message);
        }

        [Fact]
        public void ScraperFilesAreUnzippedWhileTheirVersionFileIsStale()
        {
            // Deskperience.zip is unzipped beside the grabber assembly until Deskperience.Version.txt
            // holds "seed 0" and the assembly's name; a failed unzip leaves the marker stale.
            var assembly = typeof(ScreenScrapingFilesExtractor).Assembly;
            var dir = Path.GetDirectoryName(new Uri(assembly.CodeBase).LocalPath);
            var versionFile = Path.Combine(dir, "Deskperience.Version.txt");
            var zip = Path.Combine(dir, "Deskperience.zip");
            var extractor = new ScreenScrapingFilesExtractor();
            try
            {
                File.WriteAllText(versionFile, "seed 0 older");
                Assert.Throws<FileNotFoundException>(() => extractor.ExtractIfNeeded());
                Assert.Equal("seed 0 older", File.ReadAllText(versionFile));

                new ZipOutputStream(File.Create(zip)).Dispose();
                extractor.ExtractIfNeeded();
                Assert.Equal("seed 0" + assembly.FullName, File.ReadAllText(versionFile));

                // The marker is current now: the archive is not read again.
                File.Delete(zip);
                extractor.ExtractIfNeeded();
            }
            finally
            {
                File.Delete(versionFile);
                File.Delete(zip);
            }
        }
    }
}
