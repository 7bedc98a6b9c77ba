/*
 * Tests that DWWafCommunicator takes its settings from a dictionary of parameters, either a host's
 * init parameters or the page's query string, and URL-decodes the values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Browser;
using RalviVik.Silverlight.WAFClient;
using Xunit;

namespace RalviVik.Tests.PrinterConfigurator
{
    // 027's plug-in parameters, read from the host's init parameters or the page's query string.
    public class PluginParamsTests
    {
        [Fact]
        public void InitParamsAreDecodedAndAPluginNeedsBothIds()
        {
            // The key "culture" is lowercase here but "Culture" in the query string; both are
            // expected to fill Culture.
            var init = new Dictionary<string, string>
            {
                { "culture", "de-DE" },
                { "SettingsServiceAddress", "http%3A%2F%2F127.0.0.1%3A9%2FSettings%2F" },
                { "LoginToken", "t%2B1" },
                { "mode", "Import" },
                { "WafID", "waf" },
            };
            var communicator = new DWWafCommunicator(init);

            Assert.Equal("de-DE", communicator.Culture);
            Assert.Equal("http://127.0.0.1:9/Settings/", communicator.SettingsServiceAddress);
            // "%2B" must decode to "+", not to a space.
            Assert.Equal("t+1", communicator.LoginToken);
            Assert.Equal("Import", communicator.Params["mode"]);
            // Only WafID is given, so the communicator does not count as a plug-in.
            Assert.False(communicator.IsDWPlugin);
        }

        [Fact]
        public void QueryStringOfTheHostPageGivesTheSameParameters()
        {
            // Setting DocumentUri is what makes QueryString return these parameters.
            HtmlPage.Document.DocumentUri = new Uri("http://127.0.0.1/page.aspx?Culture=fr-FR&ContentServiceAddress=http%3A%2F%2F127.0.0.1%2FContent&docid=7");
            var communicator = new DWWafCommunicator(HtmlPage.Document.QueryString);

            Assert.Equal("fr-FR", communicator.Culture);
            Assert.Equal("http://127.0.0.1/Content", communicator.ContentServiceAddress);
            // A key the communicator has no property for, such as docid, is kept in Params.
            Assert.Equal("7", communicator.Params["docid"]);
        }
    }
}
