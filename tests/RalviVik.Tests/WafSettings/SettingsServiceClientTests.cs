/*
 * Drives SettingsServiceClient against a settings server process over BasicHttpBinding, using both
 * its event-based asynchronous calls and its synchronous ones. IClassFixture starts one server per
 * test class, and every test in the class shares it. The fixture waits for the process to report
 * that it is listening and kills the process on dispose. Each test builds its own client, so
 * completion handlers never carry over between tests. The credentials passed to the server on its
 * command line are the ones the tests log in with.
 */
namespace RalviVik.Tests.WafSettings
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Threading;
    using RalviVik.Jobs.Config;
    using RalviVik.WAFServices;
    using RalviVik.WAFServices.Clients;
    using RalviVik.WAFServices.DataContracts.Common;
    using RalviVik.WAFServices.DataContracts.FileCabinet;
    using RalviVik.WAFServices.DataContracts.Locks;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using RalviVik.WAFServices.Exceptions;
    using Xunit;

    /// <summary>Starts the WAF settings stand-in on a free loopback port, as the README starts it.</summary>
    public sealed class SettingsServerFixture : IDisposable
    {
        /// <summary>
        /// The fixture owns this process and kills it in Dispose.
        /// </summary>
        private readonly Process server;

        public SettingsServerFixture()
        {
            Url = ProgramRunner.FreeUrl("SettingsService");
            // The arguments are the URL, then user, password and organisation, which the tests'
            // logins repeat.
            server = ProgramRunner.Start("RalviVik.WAFServices.SettingsServer.exe", Url + " admin secret Org");
            // Blocks until the server prints a line containing "listening"; a null result fails
            // the fixture's constructor.
            Assert.NotNull(server.WaitForLine("listening"));
        }

        public string Url { get; }

        public SettingsServiceClient NewClient()
        {
            // Raising MaxReceivedMessageSize lifts the binding's 65536-byte default, so larger
            // configuration responses are not rejected.
            return new SettingsServiceClient(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(Url));
        }

        public void Dispose()
        {
            server.Kill();
            server.Dispose();
        }
    }

    public class SettingsServiceClientTests : IClassFixture<SettingsServerFixture>
    {
        private readonly SettingsServerFixture fixture;

        public SettingsServiceClientTests(SettingsServerFixture fixture)
        {
            this.fixture = fixture;
            // With no synchronization context, completion events are raised on pool threads
            // instead of being posted back to the thread that blocks in Await.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        /// <summary>
        /// Subscribes before starting the call, so the completion cannot be missed, then waits up
        /// to 30 s. It returns the event args even when Error is set, so the caller decides how a
        /// failure is checked.
        /// </summary>
        internal static T Await<T>(Action<EventHandler<T>> subscribe, Action call) where T : AsyncCompletedEventArgs
        {
            T result = null;
            var done = new ManualResetEvent(false);
            subscribe((sender, e) => { result = e; done.Set(); });
            call();
            Assert.True(done.WaitOne(30000), "no completion");
            return result;
        }

        /// <summary>
        /// This checks only that the completion carried no error.
        /// </summary>
        private static void Succeeded(AsyncCompletedEventArgs e)
        {
            Assert.Null(e.Error);
        }

        [Fact]
        public void WebClientForm_LogsInSavesReadsBackLocksAndLogsOff()
        {
            var client = fixture.NewClient();
            // Reading Result on the generated event args rethrows any call error, so a failed
            // login stops the test here.
            ClientServiceSession session = Await<LoginCompletedEventArgs>(h => client.LoginCompleted += h, () => client.LoginAsync("admin", "secret", "Org")).Result;

            var smartConnect = new SmartConnectConfiguration { Header = new SmartConnectHeader { Guid = Guid.NewGuid(), Name = "Invoices" } };
            var printer = new PrinterConfiguration { Header = new PrinterConfigurationHeader { Guid = Guid.NewGuid(), Name = "Scan to archive" } };
            Succeeded(Await<AsyncCompletedEventArgs>(h => client.SaveSmartConnectCompleted += h, () => client.SaveSmartConnectAsync(session, smartConnect, SaveFlags.New)));
            Succeeded(Await<AsyncCompletedEventArgs>(h => client.SavePrinterConfigurationCompleted += h, () => client.SavePrinterConfigurationAsync(session, printer, SaveFlags.New)));
            var search = new SearchDialog { Header = new SearchDialogHeader { Guid = Guid.NewGuid(), Name = "Find invoices" } };
            Succeeded(Await<AsyncCompletedEventArgs>(h => client.SaveSearchDialogCompleted += h, () => client.SaveSearchDialogAsync(session, search, SaveFlags.New)));
            Assert.Equal("Find invoices", Await<GetSearchDialogCompletedEventArgs>(h => client.GetSearchDialogCompleted += h, () => client.GetSearchDialogAsync(session, search.Header.Guid, SearchDialogContentFilterFlag.Whole)).Result.Header.Name);

            // The query is by Guid, so Single demands exactly one header back.
            var scHeaders = Await<GetSmartConnectHeadersCompletedEventArgs>(h => client.GetSmartConnectHeadersCompleted += h, () => client.GetSmartConnectHeadersAsync(session, new SmartConnectQuery { Guid = smartConnect.Header.Guid })).Result;
            Assert.Equal("Invoices", scHeaders.Single().Name);
            var pcHeaders = Await<GetPrinterConfigurationHeadersCompletedEventArgs>(h => client.GetPrinterConfigurationHeadersCompleted += h, () => client.GetPrinterConfigurationHeadersAsync(session, new PrinterConfigurationQuery { Guid = printer.Header.Guid })).Result;
            Assert.Equal("Scan to archive", pcHeaders.Single().Name);
            var readSmartConnect = Await<GetSmartConnectCompletedEventArgs>(h => client.GetSmartConnectCompleted += h, () => client.GetSmartConnectAsync(session, smartConnect.Header.Guid, SmartConnectContentFilterFlags.None)).Result;
            Assert.Equal(smartConnect.Header.Guid, readSmartConnect.Header.Guid);
            var readPrinters = Await<GetPrinterConfigurationsCompletedEventArgs>(h => client.GetPrinterConfigurationsCompleted += h, () => client.GetPrinterConfigurationsAsync(session, new PrinterConfigurationQuery { Guid = printer.Header.Guid })).Result;
            Assert.Equal("Scan to archive", readPrinters.Single().Header.Name);

            var item = new LockItem { SettingType = DWLockedSettings.SmartConnect, SettingID = smartConnect.Header.Guid };
            var locked = Await<LockSettingsCompletedEventArgs>(h => client.LockSettingsCompleted += h, () => client.LockSettingsAsync(session, new System.Collections.ObjectModel.ObservableCollection<LockItem> { item })).Result;
            // The lock is granted, and ClearLock releases the same item before logging off.
            Assert.Equal(DWLockedResponse.Okay, locked.Single().Response);
            Succeeded(Await<AsyncCompletedEventArgs>(h => client.ClearLockCompleted += h, () => client.ClearLockAsync(session, item)));
            Succeeded(Await<AsyncCompletedEventArgs>(h => client.LogoffCompleted += h, () => client.LogoffAsync(session)));
        }

        [Fact]
        public void PluginForm_ReadsBackSynchronously_LicenceStaysRefused_AndAutoRelogRenewsAnEndedSession()
        {
            var client = fixture.NewClient();
            // The synchronous login throws the login fault on bad credentials, as the last test
            // checks.
            ClientServiceSession session = client.LoginWithAutoRelogin(new DWCredentials("admin", "secret", "Org"));
            var smartConnect = new SmartConnectConfiguration { Header = new SmartConnectHeader { Guid = Guid.NewGuid(), Name = "Orders" } };
            Succeeded(Await<AsyncCompletedEventArgs>(h => client.SaveSmartConnectCompleted += h, () => client.SaveSmartConnectAsync(session, smartConnect, SaveFlags.New)));
            var query = new SmartConnectQuery { Guid = smartConnect.Header.Guid };

            Assert.Equal("Orders", client.GetSmartConnectHeaders(session, query).Single().Name);
            Assert.Equal(smartConnect.Header.Guid, client.GetSmartConnects(session, query).Single().Header.Guid);
            // The server reports no SmartConnect licence.
            Assert.False(client.HasLicenseInstalled(session, DWProductTypes.SmartConnect));

            // The token the plug-in creates opens the configurator's session once.
            string token = client.CreateLoginToken(session, new TokenDetails { Usage = TokenType.SingleUsage });
            // A second client logs in with the token, as a separate configurator would.
            var configurator = fixture.NewClient();
            Assert.NotNull(Await<LoginWithTokenCompletedEventArgs>(h => configurator.LoginWithTokenCompleted += h, () => configurator.LoginWithTokenAsync(token)).Result.SessionID);
            // The token is single-use, so the second login with it is refused.
            Assert.Throws<FaultException<DWLoginException>>(() => configurator.LoginWithToken(token));
            client.Logoff(session);

            // After logoff, the old session faults until auto-relog is enabled.
            Assert.Throws<FaultException<DWSessionException>>(() => client.GetSmartConnectHeaders(session, query));
            client.AutoRelog = true;
            // The session object is updated in place on relogin, so the old id is kept to compare.
            string ended = session.SessionID;
            Assert.Equal("Orders", client.GetSmartConnectHeaders(session, query).Single().Name);
            Assert.NotEqual(ended, session.SessionID);
        }

        [Fact]
        public void WrongPassword_TakesTheLoginFaultPath()
        {
            var client = fixture.NewClient();
            var failed = Await<LoginCompletedEventArgs>(h => client.LoginCompleted += h, () => client.LoginAsync("admin", "wrong", "Org"));
            // The asynchronous path reports the failure through Error rather than throwing; the
            // fault detail names mistyped credentials.
            Assert.Equal(LoginFailedReason.MistypedCredentials, Assert.IsType<FaultException<DWLoginException>>(failed.Error).Detail.Reason);
            Assert.Throws<FaultException<DWLoginException>>(() => client.LoginWithAutoRelogin(new DWCredentials("admin", "wrong", "Org")));
        }
    }
}
