namespace RalviVik.Tests.SmartConnectLibs
{
    using System;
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
    }
}
