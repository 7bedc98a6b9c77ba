using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using RalviVik.Desktop.Plugins.Base;
using RalviVik.Desktop.Plugins.Contract;
using RalviVik.Desktop.Plugins.SmartConnect;
using RalviVik.Wcf;

namespace RalviVik.Desktop.TrayHost
{
    /// <summary>
    /// The tray application's part: finds the plug-in classes by their attributes, gives them this tray
    /// application and service instance cache, starts the service plug-ins, hosts the services that
    /// installation-info plug-ins name, creates the view plug-ins with its framework facade, shows them when a
    /// command asks, and builds the tray menu from the command plug-ins.
    /// </summary>
    public class TrayHost : ITrayApplication, IServiceInstanceCache
    {
        private readonly ConcurrentDictionary<string, object> instances = new ConcurrentDictionary<string, object>();
        private readonly List<IServicePlugin> servicePlugins = new List<IServicePlugin>();
        private readonly List<ServiceHost> serviceHosts = new List<ServiceHost>();
        private readonly Dictionary<string, BaseViewPlugin> viewPlugins = new Dictionary<string, BaseViewPlugin>();
        private IFrameworkFacade frameworkFacade;
        private BaseViewPlugin shownView;

        public TrayHost()
        {
            Dispatcher = new QueueDispatcher();
        }

        public IDispatcher Dispatcher { get; private set; }

        public List<ToolStripMenuItem> Menu { get; } = new List<ToolStripMenuItem>();

        public Dictionary<string, Uri> Endpoints { get; } = new Dictionary<string, Uri>();

        public void Start(IEnumerable<Assembly> plugins, Uri baseUrl)
        {
            var types = plugins.SelectMany(LoadableTypes).ToList();
            // As the desktop does: the desktop service's services manager names the addresses of the services there.
            var servicesManagerUrl = ConfigurationManager.AppSettings["ServicesManagerUrl"];
            if (servicesManagerUrl != null)
                DesktopServiceConnection.ServicesManager = Services.ClientFactory.CreateManagerClient(servicesManagerUrl);

            if (types.Contains(typeof(ApplicationHolder)))
            {
                // SmartConnect's start-up: its static holder needs the tray application and its dispatcher,
                // and waits for the user's configuration.
                ApplicationHolder.TrayApp = this;
                ApplicationHolder.RetrieveDispatcher = () => Dispatcher;
                try
                {
                    ApplicationHolder.Initialize();
                }
                catch (Exception ex)
                {
                    // The window hook needs user32; the services run without it.
                    Console.Error.WriteLine("SmartConnect start-up incomplete: " + ex);
                }
            }

            foreach (var type in types)
            {
                var attribute = Attribute<ServicePluginAttribute>(type);
                if (attribute == null)
                    continue;
                var plugin = (IServicePlugin)Activator.CreateInstance(type);
                plugin.Dependencies = new ConcurrentDictionary<string, object>();
                plugin.Dependencies["TrayApplication"] = this;
                plugin.Dependencies["ServiceInstanceCache"] = this;
                var url = new Uri(baseUrl, attribute.Id);
                plugin.StartMeAgain += (s, e) => plugin.Start(url);
                plugin.Start(url);
                servicePlugins.Add(plugin);
                if (plugin.State == ServiceState.Started)
                    Endpoints[attribute.Id] = url;
            }

            foreach (var type in types)
            {
                var attribute = Attribute<InstallationInfoPluginAttribute>(type);
                if (attribute == null || string.IsNullOrEmpty(attribute.ServiceName))
                    continue;
                var serviceType = types.First(t => t.Assembly == type.Assembly && t.Name == attribute.ServiceName);
                var contract = serviceType.GetInterfaces().First(i => i.Name == "I" + attribute.ServiceName);
                var service = Activator.CreateInstance(serviceType, true);
                var url = new Uri(baseUrl, attribute.ServiceName);
                serviceHosts.Add(HttpServiceHostFactory.Create(service, new[] { url }, "http://dev.vendor.example/desktopConfig", contract.FullName, false, null, false));
                Register(attribute.ServiceName, service);
                Endpoints[attribute.ServiceName] = url;
            }

            foreach (var type in types)
            {
                var attribute = Attribute<ViewPluginAttribute>(type);
                if (attribute == null)
                    continue;
                try
                {
                    AddViewPlugin(attribute.Id, type);
                }
                catch (Exception ex) when (ex is TypeLoadException || ex is FileNotFoundException)
                {
                    // A view plug-in and the framework facade use WPF types, which Mono lacks.
                    Console.WriteLine("view " + attribute.Id + " cannot be created here, WPF is missing: " + ex.Message);
                }
            }

            foreach (var type in types.Where(t => Attribute<CommandPluginAttribute>(t) != null)
                .OrderBy(t => Attribute<CommandPluginAttribute>(t).GroupOrder).ThenBy(t => Attribute<CommandPluginAttribute>(t).Order))
            {
                // Entries with a parent are created by their parent command.
                if (!string.IsNullOrEmpty(Attribute<CommandPluginAttribute>(type).Parent))
                    continue;
                var command = (ICommandPlugin)Activator.CreateInstance(type);
                if (command.Visible)
                    Menu.Add(CreateMenuItem(command));
            }
        }

        /// <summary>
        /// A menu entry that runs the command; a hierarchical command fills its submenu whenever its item list
        /// changes, and the host joins each command in it as it does the top-level ones.
        /// </summary>
        private ToolStripMenuItem CreateMenuItem(ICommandPlugin command)
        {
            var item = new ToolStripMenuItem(command.ContextMenuItem.Label);
            item.Click += (s, e) => command.Execute(null);
            var hierarchical = command as IHierarchicalCommandPlugin;
            if (hierarchical != null)
            {
                hierarchical.ItemListChanged += (s, e) =>
                {
                    lock (item)
                    {
                        item.DropDownItems.Clear();
                        foreach (var entry in e.MenuItemInformation)
                        {
                            var child = entry as ICommandPlugin;
                            item.DropDownItems.Add(child != null ? CreateMenuItem(child) : (ToolStripItem)entry);
                        }
                    }
                };
            }
            command.TrayApp = this;
            command.ServiceInstanceCache = this;
            return item;
        }

        private void AddViewPlugin(string id, Type type)
        {
            var plugin = (BaseViewPlugin)Activator.CreateInstance(type);
            plugin.FrameworkFacade = frameworkFacade ?? (frameworkFacade = new FrameworkFacade());
            plugin.ServiceInstanceCache = this;
            viewPlugins[id] = plugin;
            Console.WriteLine("view " + id + ": " + plugin.Label + " (icon " + plugin.Icon + ")");
        }

        /// <summary>
        /// On the UI thread: closes the window of the view shown before, reads the view asked for, prints what it shows
        /// and puts it in the facade's window. A fault while the view is built is reported and the host goes on.
        /// </summary>
        public void Show(string viewName)
        {
            Console.WriteLine("show " + viewName);
            if (!viewPlugins.ContainsKey(viewName))
            {
                Console.WriteLine("view " + viewName + " is not loaded");
                return;
            }
            Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    var facade = (FrameworkFacade)frameworkFacade;
                    facade.DesktopMainWindow?.Close();
                    shownView = viewPlugins[viewName];
                    var view = shownView.View;
                    Console.WriteLine("view " + shownView.Label + " shows " + view);
                    facade.ShowInWindow(shownView, view);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("view " + viewName + " cannot be shown: " + ex);
                }
            }));
        }

        public void Stop()
        {
            if (shownView != null)
                Dispatcher.Invoke(new Action(() => ((FrameworkFacade)frameworkFacade).DesktopMainWindow?.Close()));
            foreach (var plugin in servicePlugins)
                plugin.Stop();
            foreach (var host in serviceHosts)
                host.Abort();
            ((QueueDispatcher)Dispatcher).Shutdown();
        }

        private static T Attribute<T>(Type type) where T : Attribute
        {
            try
            {
                return type.GetCustomAttribute<T>();
            }
            catch (System.IO.FileNotFoundException)
            {
                // Under Mono the attributes of WPF classes cannot be read; those are no plug-in classes.
                return null;
            }
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }

        public void Register(string id, object serviceInstance)
        {
            instances[id] = serviceInstance;
        }

        public object Retrieve(string id)
        {
            object instance;
            return instances.TryGetValue(id, out instance) ? instance : null;
        }

        public void Notify(string title, string message, int displayMilliseconds, ToolTipIcon toolTipIcon)
        {
            Console.WriteLine("notify " + title + ": " + message);
        }

        public void Notify(Notification notification)
        {
            Notify(notification.Title, notification.Message, notification.Milliseconds, ToolTipIcon.Info);
        }

        /// <summary>
        /// The UI thread, a foreground thread as the desktop's is, until Shutdown: where WPF loads it runs WPF's
        /// dispatcher, which runs the delegates handed to it; elsewhere it runs them one after another from its own queue.
        /// </summary>
        private class QueueDispatcher : IDispatcher
        {
            private static readonly bool wpfLoads = Type.GetType("System.Windows.Window, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") != null;
            private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
            private readonly Thread thread;
            private readonly System.Windows.Threading.Dispatcher wpf;

            public QueueDispatcher()
            {
                thread = new Thread(() => { if (wpfLoads) System.Windows.Threading.Dispatcher.Run(); else foreach (var action in queue.GetConsumingEnumerable()) action(); });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                while (wpfLoads && (wpf = System.Windows.Threading.Dispatcher.FromThread(thread)) == null)
                    Thread.Sleep(10);
            }

            public object Invoke(Delegate method, params object[] args)
            {
                if (wpf != null)
                    return wpf.Invoke(method, args);
                if (Thread.CurrentThread == thread)
                    return method.DynamicInvoke(args);
                object result = null;
                Exception error = null;
                using (var done = new ManualResetEventSlim())
                {
                    queue.Add(() =>
                    {
                        try { result = method.DynamicInvoke(args); }
                        catch (TargetInvocationException ex) { error = ex.InnerException; }
                        finally { done.Set(); }
                    });
                    done.Wait();
                }
                if (error != null)
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
                return result;
            }

            public void Shutdown()
            {
                if (wpf != null)
                    wpf.InvokeShutdown();
                else
                    queue.CompleteAdding();
                thread.Join();
            }

            public object BeginInvoke(Delegate method, params object[] args)
            {
                if (wpf != null)
                    return wpf.BeginInvoke(method, args);
                queue.Add(() => method.DynamicInvoke(args));
                return null;
            }
        }
    }
}
