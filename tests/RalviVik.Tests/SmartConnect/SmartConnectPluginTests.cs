/*
 * Tests the SmartConnect plug-ins against a real TrayHost. The debug-service test runs its plug-in
 * in a separate AppDomain whose configuration file is written per case, so the plug-in reads that
 * case's appSettings, and only a result string comes back across the domain boundary. The page and
 * tray-menu tests share SmartConnectService, an in-memory ISmartConnectService registered in the
 * host under "SmartConnectService". That class records the runtime mode and the ids it executes,
 * and raises ConfigurationsChanged when its list is replaced. The tray-menu test polls the submenu
 * with WaitForEntries because the entries arrive after Start returns.
 */
namespace RalviVik.Tests.SmartConnect
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;
    using RalviVik.Desktop.Plugins.Contract;
    using RalviVik.Desktop.Plugins.SmartConnect;
    using RalviVik.Desktop.Plugins.SmartConnect.Contract;
    using RalviVik.Desktop.Plugins.UI.SmartConnect;
    using RalviVik.Desktop.TrayHost;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using Xunit;

    public class SmartConnectPluginTests
    {
        /// <summary>
        /// Probes the port by opening a TCP connection and disposing it at once: a connection means
        /// something is listening.
        /// </summary>
        private static bool Listening(Uri url)
        {
            try
            {
                using (new TcpClient(url.Host, url.Port))
                    return true;
            }
            catch (SocketException)
            {
                // Only a refused or failed socket counts as "not listening"; any other exception
                // reaches the caller.
                return false;
            }
        }

        /// <summary>Starts the debug service plug-in with the host as its dependencies, in a domain whose settings are given.</summary>
        public class DebugPluginRun : MarshalByRefObject
        {
            /// <summary>
            /// Returns "State Registered Listening", for example "Started True True", with every
            /// part taken while the plug-in is still started.
            /// </summary>
            public string Run(string url)
            {
                // The one host fills both dependency slots, so a service the plug-in registers
                // through the cache can be read back with host.Retrieve.
                var host = new TrayHost();
                var plugin = new SmartConnectDbgServicePlugin
                {
                    Dependencies = new ConcurrentDictionary<string, object> { ["TrayApplication"] = host, ["ServiceInstanceCache"] = host }
                };
                plugin.Start(new Uri(url));
                try
                {
                    return plugin.State + " " + (host.Retrieve("SmartConnectDbgService") is ISmartConnectDbgService) + " " + Listening(new Uri(url));
                }
                finally
                {
                    // Stopping in finally frees the port even when a probe throws, before the
                    // caller unloads the domain.
                    plugin.Stop();
                }
            }
        }

        /// <summary>The debug service plug-in hosts its service and registers it only when its setting is "visible".</summary>
        [Theory]
        [InlineData("Visible", "Started True True")]
        [InlineData("hidden", "Offline False False")]
        public void DebugServicePlugin_HostsItsServiceOnlyWhenItsSettingIsVisible(string setting, string expected)
        {
            // A fresh Guid gives each case its own temporary file, so repeated or parallel runs do
            // not overwrite each other's setting.
            string config = Path.Combine(Path.GetTempPath(), "dbgplugin-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"SmartConnectDbgVisibility\" value=\"" + setting + "\" /></appSettings></configuration>");
            // Setting ConfigurationFile makes the written file this domain's app configuration,
            // and sharing ApplicationBase lets the domain load the test assembly.
            var domain = AppDomain.CreateDomain("dbg", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // DebugPluginRun derives from MarshalByRefObject, so this returns a proxy and Run
                // executes inside the new domain.
                var run = (DebugPluginRun)domain.CreateInstanceAndUnwrap(typeof(DebugPluginRun).Assembly.FullName, typeof(DebugPluginRun).FullName);
                Assert.Equal(expected, run.Run(new Uri(new Uri(ProgramRunner.FreeUrl("")), SmartConnectDbgServicePlugin.id).ToString()));
            }
            finally
            {
                // Unloading in finally disposes of the domain even when the assertion fails, and
                // the file is deleted afterwards.
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        /// <summary>
        /// Keeps configurations, mode and executed ids in fields the tests read directly; members
        /// the tests never reach throw NotSupportedException.
        /// </summary>
        private class SmartConnectService : ISmartConnectService
        {
            public SmartConnectConfigurationEssentials[] Configurations;
            public RuntimeMode Mode;
            /// <summary>
            /// ExecuteSmartSearch appends to this list, one id per call, in call order.
            /// </summary>
            public readonly List<Guid> Executed = new List<Guid>();

            public event EventHandler<ConfigurationsChangedEventArgs> ConfigurationsChanged;

            /// <summary>
            /// The event is raised without a null check, so Change must only be called once a
            /// handler is subscribed.
            /// </summary>
            public void Change(params SmartConnectConfigurationEssentials[] configurations)
            {
                Configurations = configurations;
                ConfigurationsChanged(this, new ConfigurationsChangedEventArgs(true, false));
            }

            public SmartConnectConfigurationEssentials[] GetConfigurations() { return Configurations; }
            public SmartConnectConfigurationEssentials[] GetRecentlyUsedConfigurations() { return new SmartConnectConfigurationEssentials[0]; }
            public void ExecuteSmartSearch(Guid configurationId) { Executed.Add(configurationId); }
            public void SetRuntimeMode(RuntimeMode mode) { Mode = mode; }
            public RuntimeMode GetRuntimeMode() { return Mode; }
            public void PrepareFeedbackMail(Guid configurationId) { throw new NotSupportedException(); }
            public SmartIndexResult ExecuteSmartIndexJS(string dialogGuid, string culture) { throw new NotSupportedException(); }
            public FaceSampleEx CaptureWindow(bool isClipboardOnly) { throw new NotSupportedException(); }
            public void NotifyConfigurationChanged(Guid configurationId) { throw new NotSupportedException(); }
            public ExecutionResultType ExecuteConfiguration(SmartConnectConfiguration configuration, bool isTest) { throw new NotSupportedException(); }
            public ExchangeType FindRegionFromPoint(ExchangeType exType) { throw new NotSupportedException(); }
            public ExchangeType FindAnchors(ExchangeType exType) { throw new NotSupportedException(); }
            public ExchangeType ClipAndRecognizeRegions(ExchangeType exType) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Each call draws a new Guid, so two configurations with the same name stay distinct; the
        /// hotkey and source window are left as empty instances.
        /// </summary>
        private static SmartConnectConfigurationEssentials Configuration(string name, SmartConnectType type)
        {
            return new SmartConnectConfigurationEssentials(new SmartConnectHeader { Guid = Guid.NewGuid(), Name = name, SmartConnectType = type, Hotkey = new RalviVik.WAFServices.DataContracts.Common.KeyDef(), SourceWindow = new SourceWindowDef() });
        }

        /// <summary>
        /// Polls every 100 ms, up to 600 times (about 60 s), until the last item's text is
        /// expectedLast. It returns the last snapshot even if that never happens, so the caller's
        /// assertions report the mismatch.
        /// </summary>
        private static string[] WaitForEntries(ToolStripMenuItem submenu, string expectedLast)
        {
            string[] entries = null;
            // Because entries starts null, the loop always takes at least one snapshot.
            for (int i = 0; i < 600 && (entries == null || entries.LastOrDefault() != expectedLast); i++)
            {
                Thread.Sleep(100);
                // Items are read under a lock on the submenu, the same object the test locks
                // before clicking an entry.
                lock (submenu)
                    entries = submenu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
            }
            return entries;
        }

        /// <summary>The SmartConnect page's model, made as 026's view plug-in makes it, from the host's service instance
        /// cache, lists the service's smart searches and its smart indexes (the runtime's dialog enhancements) by name,
        /// and its diagnostic-mode box reads and sets the service's runtime mode. Mono cannot create the view plug-in
        /// (its view is WPF), so the model is made by reflection.</summary>
        [Fact]
        public void SmartConnectPage_ListsTheServiceSmartSearchesAndSmartIndexes_AndSwitchesItsRuntimeMode()
        {
            // The expected lists are Invoices before Orders, even though Orders is given first,
            // and they leave out the SmartStore entry.
            var service = new SmartConnectService
            {
                Mode = RuntimeMode.Diagnostic,
                Configurations = new[] { Configuration("Orders", SmartConnectType.SmartSearch), Configuration("Index", SmartConnectType.SmartIndexEnhancement), Configuration("Store", SmartConnectType.SmartStore), Configuration("Invoices", SmartConnectType.SmartSearch) }
            };
            var host = new TrayHost();
            host.Register("SmartConnectService", service);
            var type = typeof(SmartSearchesCommand).Assembly.GetType("RalviVik.Desktop.Plugins.UI.SmartConnect.ViewModels.PluginMainVM");
            // The constructor takes the host's Retrieve as its resolver, plus a null second
            // argument.
            var model = Activator.CreateInstance(type, new Func<string, object>(host.Retrieve), null);
            // Initialize is a non-public instance method and is invoked here to fill the lists.
            type.GetMethod("Initialize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(model, null);

            // Reads the named list property by reflection and projects the configuration names, in
            // the model's order.
            Func<string, string[]> names = list => ((IEnumerable<SmartConnectConfigurationEssentials>)type.GetProperty(list).GetValue(model)).Select(c => c.Name).ToArray();
            Assert.Equal(new[] { "Invoices", "Orders" }, names("SmartSearches"));
            Assert.Equal(new[] { "Index" }, names("SmartIndexes"));

            var diagnosticMode = type.GetProperty("IsDiagnosticModeEnabled");
            // The mode starts as Diagnostic, so the box reads true. Setting it to false must reach
            // the service as RuntimeMode.Normal, and the re-read then reflects the service's mode.
            Assert.True((bool)diagnosticMode.GetValue(model));
            diagnosticMode.SetValue(model, false);
            Assert.Equal(RuntimeMode.Normal, service.Mode);
            Assert.False((bool)diagnosticMode.GetValue(model));
        }

        /// <summary>Through the host's tray menu, the Smart searches submenu lists the service's smart searches, follows
        /// ConfigurationsChanged, and an entry runs its smart search.</summary>
        [Fact]
        public void TrayMenu_SmartSearchesSubmenuFollowsTheServiceConfigurations_AndAnEntryRunsItsSearch()
        {
            var service = new SmartConnectService
            {
                Configurations = new[] { Configuration("Orders", SmartConnectType.SmartSearch), Configuration("Index", SmartConnectType.SmartIndexEnhancement), Configuration("Invoices", SmartConnectType.SmartSearch) }
            };
            var host = new TrayHost();
            host.Register("SmartConnectService", service);
            // Loads the plug-ins from the assembly that holds SmartSearchesCommand and starts the
            // host at a free URL.
            host.Start(new[] { typeof(SmartSearchesCommand).Assembly }, new Uri(ProgramRunner.FreeUrl("")));

            Assert.Equal(new[] { "Manage SmartConnect apps", "Launch SmartConnect apps" }, host.Menu.Select(item => item.Text));
            ToolStripMenuItem submenu = host.Menu[1];
            // The searches are expected sorted, with Orders last. Indexing from the end leaves
            // room for any items the submenu places before them.
            string[] entries = WaitForEntries(submenu, "Orders");
            Assert.Equal("Invoices", entries[entries.Length - 2]);
            Assert.DoesNotContain("Index", entries);

            var contracts = Configuration("Contracts", SmartConnectType.SmartSearch);
            // Replaces the whole list with Contracts alone; the submenu is expected to rebuild
            // from ConfigurationsChanged.
            service.Change(contracts);
            Assert.Equal("Contracts", WaitForEntries(submenu, "Contracts").Last());

            // The assertion follows the click directly, so the entry's handler must call
            // ExecuteSmartSearch before PerformClick returns.
            lock (submenu)
                submenu.DropDownItems.Cast<ToolStripItem>().Last().PerformClick();
            Assert.Equal(new[] { contracts.Id }, service.Executed);
        }
    }
}
