

namespace RalviVik.Tests.SmartConnect
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Linq;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.Threading;
    using RalviVik.Desktop;
    using RalviVik.Desktop.Configuration;
    using RalviVik.Desktop.Plugins.SmartConnect;
    using RalviVik.Desktop.Plugins.SmartConnect.Common;
    using RalviVik.Desktop.Plugins.SmartConnect.Configurations;
    using RalviVik.Desktop.Plugins.SmartConnect.Contract;
    using RalviVik.WAFServices;
    using RalviVik.WAFServices.Clients;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using RalviVik.Tests.WafSettings;
    using Xunit;

    /// <summary>J09: the example tray host, started as the README starts it, hosts SmartConnectService.</summary>
    public class SmartConnectHostTests : IClassFixture<SettingsServerFixture>
    {
        private readonly SettingsServerFixture settingsServer;

        public SmartConnectHostTests(SettingsServerFixture settingsServer)
        {
            this.settingsServer = settingsServer;
        }

        internal static Uri FreeBaseUrl()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return new Uri("http://127.0.0.1:" + port + "/");
        }

        /// <summary>The user's configuration names the stand-in as the target system's settings service.</summary>
        private void WriteUserConfig(string directory)
        {
            new SystemConfig(directory).SaveUserConfig(new UserConfig
            {
                User = WindowsUserInfo.Current,
                CurrentTargetSystemId = 1,
                TargetSystems =
                {
                    new TargetSystem
                    {
                        Id = 1,
                        ServiceUrls = new[] { new RalviVik.Desktop.ServiceUrl { Name = RalviVik.Desktop.ServiceNames.SettingsService, Url = settingsServer.Url } },
                        Credentials = new RalviVik.Security.UserInfo { UserName = "admin", Password = "secret", Organization = "Org" }
                    }
                }
            });
        }

        /// <summary>GetConfigurations answered as a plain message: Mono's Web HTTP client reads no fault.</summary>
        [ServiceContract(Namespace = "RalviVik.Desktop.Plugins.SmartConnect", Name = "ISmartConnectService")]
        public interface IPlainConfigurations
        {
            [OperationContract]
            Message GetConfigurations();
        }

        /// <summary>J09: SmartConnectService answers on the host's endpoint; the runtime mode is kept.</summary>
        [Fact]
        public void HostedService_KeepsTheRuntimeMode_AndRefusesTheConfigurations()
        {
            string work = Path.Combine(Path.GetTempPath(), "trayhost-" + Guid.NewGuid().ToString("N"));
            WriteUserConfig(Path.Combine(work, "UserConfigs"));
            Uri baseUrl = FreeBaseUrl();
            string hostExe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "RalviVik.Tests"), Path.Combine("examples", "RalviVik.Desktop.TrayHost")), "RalviVik.Desktop.TrayHost.exe"));
            var info = new ProcessStartInfo("mono", "\"" + hostExe + "\" " + baseUrl)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = work,
            };
            info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(work, "data");
            using (var host = Process.Start(info))
            {
                var errors = new System.Text.StringBuilder();
                host.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
                host.BeginErrorReadLine();
                try
                {
                    string line;
                    while ((line = host.StandardOutput.ReadLine()) != null && line != "ready")
                    {
                    }
                    Assert.True(line == "ready", errors.ToString());

                    var factory = new ChannelFactory<ISmartConnectService>(
                        new CustomBinding(new WebMessageEncodingBindingElement(), new HttpTransportBindingElement { ManualAddressing = true }),
                        new EndpointAddress(new Uri(baseUrl, "SmartConnectService")));
                    factory.Endpoint.Behaviors.Add(new WebHttpBehavior());
                    ISmartConnectService service = factory.CreateChannel();
                    var plainFactory = new ChannelFactory<IPlainConfigurations>(factory.Endpoint.Binding, factory.Endpoint.Address);
                    plainFactory.Endpoint.Behaviors.Add(new WebHttpBehavior());
                    IPlainConfigurations plain = plainFactory.CreateChannel();

                    service.SetRuntimeMode(RuntimeMode.Diagnostic);
                    Assert.Equal(RuntimeMode.Diagnostic, service.GetRuntimeMode());
                    service.SetRuntimeMode(RuntimeMode.Normal);
                    Assert.Equal(RuntimeMode.Normal, service.GetRuntimeMode());

                    // The configurations are refused with a fault (not yet loaded, then the licence's; Mono's POX
                    // endpoint hands both on as an internal fault): no list comes back.
                    var reader = plain.GetConfigurations().GetReaderAtBodyContents();
                    reader.MoveToContent();
                    Assert.Equal("Fault", reader.LocalName);
                }
                finally
                {
                    if (!host.HasExited)
                        host.Kill();
                    host.WaitForExit();
                    Directory.Delete(work, true);
                }
            }
        }

        private TargetSystem TargetSystem()
        {
            return new TargetSystem
            {
                Id = 1,
                ServiceUrls = new[] { new RalviVik.Desktop.ServiceUrl { Name = RalviVik.Desktop.ServiceNames.SettingsService, Url = settingsServer.Url } },
                Credentials = new RalviVik.Security.UserInfo { UserName = "admin", Password = "secret", Organization = "Org" }
            };
        }

        private class Updater : UserConfig.IUpdater
        {
            public bool IsLoaded { get { return true; } }
            public UserConfig CurrentUserConfig { get; set; }
            public TargetSystem CurrentTargetSystem { get; set; }
            public event Action<UserConfig> UpdateAvailableEvent { add { } remove { } }
        }

        /// <summary>J09, the step behind GetConfigurations: the login reaches the licence check, which stops it.</summary>
        [Fact]
        public void ConnectionManager_LogsIn_ThenTheRefusedLicenceKeepsItDisconnected()
        {
            var manager = new ConnectionManager(ApplicationHolder.SettingsServiceClientFactory, new Updater { CurrentTargetSystem = TargetSystem() });
            bool logged = false;
            manager.Logged += sender => logged = true;
            manager.LoginDelayed();
            for (int i = 0; i < 100 && manager.LastLoginException.GetType().Name == "ConfigurationsNotYetLoadedException"; i++)
                Thread.Sleep(100);

            Assert.NotNull(manager.SettingServiceSession);
            Assert.Equal("No license found.", manager.LastLoginException.Message);
            Assert.Equal(ConnectionStatus.Disconected, manager.Status);
            Assert.False(logged);
        }

        /// <summary>A session on the stand-in, as a licensed connection manager would hold it.</summary>
        private class LoggedIn : IConnectionManager
        {
            public LoggedIn(string url)
            {
                SettingsServiceClient = new SettingsServiceClient(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(url));
                SettingServiceSession = SettingsServiceClient.Login("admin", "secret", "Org");
            }

            public event ConnectionManager.LoggedHandler Logged { add { } remove { } }
            public event ConnectionManager.LogginFailedHandler LogginFailed { add { } remove { } }
            public event ConnectionManager.DisconnectedHandler Disconnected { add { } remove { } }
            public Exception LastLoginException { get; set; }
            public string LoginInformation { get { return null; } }
            public ClientServiceSession SettingServiceSession { get; private set; }
            public SettingsServiceClient SettingsServiceClient { get; private set; }
            public IServiceClientFactory<SettingsServiceClient> SettingsServiceClientFactory { get; set; }
            public ConnectionStatus Status { get { return ConnectionStatus.Connected; } }
            public void LoginDelayed() { }
            public bool Logoff() { return true; }
            public void Reconnect() { }
        }

        /// <summary>J09, the step behind GetConfigurations once licensed: the cache lists the active configurations saved in
        /// the WAF stand-in, without those lacking a window title expression, and hands out a full one by its id.</summary>
        [Fact]
        public void ConfigurationCache_ListsTheSavedConfigurations()
        {
            var connection = new LoggedIn(settingsServer.Url);
            var invoices = new SmartConnectConfiguration { Header = new SmartConnectHeader { Guid = Guid.NewGuid(), Name = "Invoices", Active = true, IsValid = true,
                SourceWindow = new SourceWindowDef { WindowTitleMatchExpression = "*Invoice*" } } };
            var untitled = new SmartConnectConfiguration { Header = new SmartConnectHeader { Guid = Guid.NewGuid(), Name = "Untitled", Active = true, IsValid = true,
                SourceWindow = new SourceWindowDef { WindowTitleMatchExpression = "" } } };
            SynchronizationContext.SetSynchronizationContext(null);
            foreach (var configuration in new[] { invoices, untitled })
            {
                var saved = new ManualResetEvent(false);
                connection.SettingsServiceClient.SaveSmartConnectCompleted += (sender, e) => saved.Set();
                connection.SettingsServiceClient.SaveSmartConnectAsync(connection.SettingServiceSession, configuration, SaveFlags.New);
                Assert.True(saved.WaitOne(30000));
            }

            var cache = new ConfigurationCache(connection);
            cache.ReloadConfigurationsSource();

            Assert.Contains("Invoices", cache.GetAllHeaders().Select(h => h.Name));
            Assert.DoesNotContain("Untitled", cache.GetAllHeaders().Select(h => h.Name));
            Assert.Equal("*Invoice*", cache.GetConfigurationByID(invoices.Header.Guid).Header.SourceWindow.WindowTitleMatchExpression);
        }
    }
}
