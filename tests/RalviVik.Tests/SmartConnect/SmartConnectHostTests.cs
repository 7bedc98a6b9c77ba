

namespace RalviVik.Tests.SmartConnect
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Linq;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Threading;
    using System.Threading.Tasks;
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

    /// <summary>The example tray host, started as the README starts it, hosts SmartConnectService and runs its menu.</summary>
    public class SmartConnectHostTests : IClassFixture<SettingsServerFixture>
    {
        private readonly SettingsServerFixture settingsServer;

        public SmartConnectHostTests(SettingsServerFixture settingsServer)
        {
            this.settingsServer = settingsServer;
        }

        /// <summary>An active smart search of the user's, saved in the stand-in.</summary>
        private Guid SaveSmartSearch()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            var client = settingsServer.NewClient();
            var configuration = new SmartConnectConfiguration();
            configuration.Header.Name = "Invoice lookup";
            configuration.Header.Active = true;
            configuration.Header.IsValid = true;
            configuration.Header.SmartConnectType = SmartConnectType.SmartSearch;
            configuration.Header.SourceWindow.WindowTitleMatchExpression = "Invoice*";
            var saved = new ManualResetEvent(false);
            Exception error = null;
            client.SaveSmartConnectCompleted += (s, e) => { error = e.Error; saved.Set(); };
            client.SaveSmartConnectAsync(client.Login("admin", "secret", "Org"), configuration, SaveFlags.New);
            Assert.True(saved.WaitOne(30000) && error == null, error?.ToString());
            return configuration.Header.Guid;
        }

        /// <summary>SmartConnectService answers on the host's endpoint; the runtime mode is kept; without a licence
        /// the user's configurations are refused, also after a configuration change is announced. A line naming a
        /// menu entry runs it as a click would.</summary>
        [Fact]
        public void HostedService_KeepsTheRuntimeMode_AndRefusesTheConfigurations_AndTheMenuRunsFromTheInput()
        {
            Guid smartSearch = SaveSmartSearch();
            string work = Path.Combine(Path.GetTempPath(), "trayhost-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            Uri baseUrl = new Uri(ProgramRunner.FreeUrl(""));
            string hostExe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "RalviVik.Tests"), Path.Combine("examples", "RalviVik.Desktop.TrayHost")), "RalviVik.Desktop.TrayHost.exe"));
            var info = new ProcessStartInfo("mono", "\"" + hostExe + "\" " + baseUrl + " " + settingsServer.Url + " admin secret Org")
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
                    var startup = new System.Collections.Generic.List<string>();
                    var ready = Task.Run(() =>
                    {
                        string line;
                        while ((line = host.StandardOutput.ReadLine()) != null && line != "ready")
                            startup.Add(line);
                        return line;
                    });
                    Assert.True(ready.Finish("the tray host's start") == "ready", errors.ToString());
                    // Mono has no WPF: the host cannot create 026's and 049's view plug-ins, says so and goes on.
                    Assert.Contains(startup, l => l.StartsWith("view SmartConnect cannot be created here"));
                    Assert.Contains(startup, l => l.StartsWith("view Scanner cannot be created here"));
                    Assert.Contains("menu Manage SmartConnect apps", startup);

                    // The client as the desktop's own client factory makes it.
                    var service = RalviVik.Wcf.ClientFactory.CreatePoxClient<ISmartConnectService>(new Uri(baseUrl, "SmartConnectService").ToString());

                    service.SetRuntimeMode(RuntimeMode.Diagnostic);
                    Assert.Equal(RuntimeMode.Diagnostic, service.GetRuntimeMode());
                    service.SetRuntimeMode(RuntimeMode.Normal);
                    Assert.Equal(RuntimeMode.Normal, service.GetRuntimeMode());

                    // The configurations are refused with a fault (not yet loaded, then the licence's): no list comes back,
                    // neither before the login is refused nor after, when an announced change would reload them.
                    for (int i = 0; i < 16; i++, Thread.Sleep(500))
                    {
                        Assert.ThrowsAny<FaultException>(() => service.NotifyConfigurationChanged(Guid.Empty));
                        Assert.ThrowsAny<FaultException>(() => service.GetConfigurations());
                    }

                    // The saved smart search stops at the refused login with a declared fault (which one depends on how far
                    // the refused login has come), which reaches the client as that fault, and the host goes on answering.
                    var fault = Assert.ThrowsAny<FaultException>(() => service.ExecuteSmartSearch(smartSearch));
                    Assert.Contains(fault.GetType().GetGenericArguments().Single(), typeof(ISmartConnectService).GetMethod("ExecuteSmartSearch")
                        .GetCustomAttributes(typeof(FaultContractAttribute), false).Cast<FaultContractAttribute>().Select(f => f.DetailType));
                    Assert.Equal(RuntimeMode.Normal, service.GetRuntimeMode());

                    host.StandardInput.WriteLine("Manage SmartConnect apps");
                    host.StandardInput.WriteLine("Manage apps");
                    Assert.Equal(new[] { "show SmartConnect", "view SmartConnect is not loaded", "no menu entry Manage apps" },
                        Task.Run(() => new[] { host.StandardOutput.ReadLine(), host.StandardOutput.ReadLine(), host.StandardOutput.ReadLine() }).Finish("the menu entries"));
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

        /// <summary>The steps behind the service: the login reaches the licence check, which stops it, and leaves no
        /// session through which a reload (NotifyConfigurationChanged) or a smart search could read the configurations.</summary>
        [Fact]
        public void ConnectionManager_LogsIn_ThenTheRefusedLicenceLeavesNoSessionToReadWith()
        {
            Guid smartSearch = SaveSmartSearch();
            var manager = new ConnectionManager(ApplicationHolder.SettingsServiceClientFactory, new Updater { CurrentTargetSystem = TargetSystem() });
            bool logged = false;
            manager.Logged += sender => logged = true;
            manager.LoginDelayed();
            for (int i = 0; i < 600 && manager.LastLoginException.GetType().Name == "ConfigurationsNotYetLoadedException"; i++)
                Thread.Sleep(100);

            Assert.Null(manager.SettingServiceSession);
            Assert.Equal("No license found.", manager.LastLoginException.Message);
            Assert.Equal(ConnectionStatus.Disconected, manager.Status);
            Assert.False(logged);

            var cache = new ConfigurationCache(manager);
            Assert.Throws<EntryPointNotFoundException>(() => cache.ReloadConfigurationsSource());
            Assert.Empty(cache.GetAllHeaders());
            Assert.ThrowsAny<FaultException>(() => cache.GetConfigurationByID(smartSearch));
            Assert.Equal("No license found.", manager.LastLoginException.Message);
        }
    }
}
