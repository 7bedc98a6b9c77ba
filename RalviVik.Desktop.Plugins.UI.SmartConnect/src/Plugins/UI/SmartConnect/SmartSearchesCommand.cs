namespace RalviVik.Desktop.Plugins.UI.SmartConnect
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Input;

    using global::RalviVik.Desktop.Logging;
    using global::RalviVik.Desktop.Plugins.Contract;
    using global::RalviVik.Desktop.Plugins.SmartConnect.Contract;
    using global::RalviVik.Desktop.Plugins.SmartConnect.Contract.Exceptions;
    using global::RalviVik.Desktop.Plugins.UI.SmartConnect.Common;
    using global::RalviVik.Desktop.Plugins.UI.SmartConnect.Properties;
    using global::RalviVik.WAFServices.DataContracts.SmartConnect;

    /// <summary>
    /// The smart seraches plugin.
    /// </summary>
    [CommandPlugin(Id = "SmartSearches", Order = 4, GroupId = "Desktop", GroupOrder = 100, Parent = "")]
    public class SmartSearchesCommand : IHierarchicalCommandPlugin, IDisposable
    {
        /// <summary>
        /// The log
        /// </summary>
        private static ILogger logger;
        
        /// <summary>
        /// The task factory which should create the initialize task
        /// </summary>
        private readonly ITaskFactory taskFactory;

        /// <summary>
        /// the smart connect service to be retrieved via plugin architecture
        /// </summary>
        private ISmartConnectService smartConnectService;

        /// <summary>
        /// Contains a legacy runtime exception.
        /// </summary>
        /// <remarks>This is used if a legacy runtime was detected.</remarks>
        private LegacyRuntimeDetectedException legacyRuntimeDetectedException;

        /// <summary>
        /// The lock object.
        /// </summary>
        /// <remarks>This is needed to lock if in the initialize function accesses will occur which should not be interrupted with other threads.</remarks>
        private readonly object lockObject = new object();

        /// <summary>
        /// Defines whether the initialization already has been performed.
        /// </summary>
        private bool isInitialized;

        /// <summary>
        /// Identifies the current language requested.
        /// </summary>
        static SmartSearchesCommand()
        {
            // Resources.Culture is set once per type from the thread that first touches the class,
            // so later culture changes are not picked up.
            logger = Logger.GetLogger(typeof(SmartSearchesCommand));

            Resources.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SmartSearchesCommand"/> class.
        /// </summary>
        public SmartSearchesCommand()
        {
            this.taskFactory = new TaskFactory();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SmartSearchesCommand"/> class.
        /// </summary>
        /// <param name="smartConnectService">The smart connect service.</param>
        /// <param name="taskFactory">The task factory.</param>
        /// <remarks>Using constructor injection for testing</remarks>
        public SmartSearchesCommand(ISmartConnectService smartConnectService, ITaskFactory taskFactory)
        {
            // Initialize runs in this constructor only because the service is already supplied;
            // the parameterless path waits for ServiceInstanceCache to be set.
            this.smartConnectService = smartConnectService;
            this.taskFactory = taskFactory;

            Initialize();
        }

        /// <summary>
        /// Event for raising the MenuItemsInformation event.
        /// </summary>
        public event EventHandler<ItemListChangedEventArgs> ItemListChanged;

        /// <summary>
        /// Gets MenuItemsInformation.
        /// </summary>
        /// <value>
        /// A list of ToolStripMenuItem which can be added for this command plugin.
        /// </value>
        public IEnumerable<object> MenuItemsInformation
        {
            get
            {
                // Always empty; menu entries are delivered through ItemListChanged instead.
                return new List<object>();
            }
        }

        /// <summary>
        /// Event if the can execute status of the the menu item has changed.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Checks whether a command can return.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        /// <returns>True if command can execute, false otherwise.</returns>
        public bool CanExecute(object parameter)
        {
            return TrayApp != null;
        }

        /// <summary>
        /// Execute function of the ICommand interface.
        /// Checks whether it's possible to execute the command and if so executes it.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        public void Execute(object parameter)
        {
            // The result is ignored, so Execute has no effect of its own.
            this.CanExecute(parameter);
        }

        /// <summary>
        /// Gets or sets an instance to the tray application.
        /// </summary>
        public ITrayApplication TrayApp
        {
            get
            {
                return trayApp;
            }
            set
            {
                trayApp = value;

                // Notifies listeners so the menu can re-evaluate CanExecute, which depends only on
                // TrayApp being non-null.
                this.CanExecuteChanged?.Invoke(this, null);
            }
        }
        private ITrayApplication trayApp;

        /// <summary>
        /// Gets the item representing this command in the context menu.
        /// </summary>
        public IContextMenuItem ContextMenuItem
        {
            get
            {
                if (contextMenuItem == null)
                {
                    contextMenuItem = new ContextMenuItem(Resources.TrayLabelSmartSearches, false);
                }

                return contextMenuItem;
            }
        }
        private IContextMenuItem contextMenuItem;

        /// <summary>
        /// Defines whether the command should be added to the tray context menu or not.
        /// </summary>
        public bool Visible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Event when the visible status of the button has changed.
        /// </summary>
        public event EventHandler VisibilityChanged;

        /// <summary>
        /// Event when the context menu item's label has changed.
        /// </summary>
        public event EventHandler LabelChanged;

        #region Service Injection

        /// <summary>
        /// Gets or sets the service instance cache.
        /// </summary>
        public IServiceInstanceCache ServiceInstanceCache
        {
            get
            {
                return serviceInstanceCache;
            }

            set
            {
                this.serviceInstanceCache = value;

                if (this.serviceInstanceCache != null)
                {
                    // Each non-null assignment starts another initialize task; the lock and
                    // isInitialized flag make repeat runs return early once one has succeeded.
                    Initialize();
                }
            }
        }
        private IServiceInstanceCache serviceInstanceCache;
        private bool isDisposing;

        /// <summary>
        /// Initializes the smart searches command.
        /// </summary>
        private void Initialize()
        {
            // Runs on a background task so the up to two-minute wait below never blocks the thread
            // that set the cache.
            IMockableTask initializeTask = this.taskFactory.Create(
                () =>
                {
                    // Serializes concurrent initialize tasks so only one polls for the service and
                    // subscribes to ConfigurationsChanged.
                    lock (this.lockObject)
                    {
                        // return if the plugin was already initialized
                        if (this.isInitialized)
                        {
                            return;
                        }

                        try
                        {
                            int waitingTime = 0;

                            // crude attempt to wait for at least 120 seconds until the smart connect service is 
                            // properly retrieved.
                            while (this.smartConnectService == null && !this.isDisposing)
                            {
                                if (this.ServiceInstanceCache != null)
                                {
                                    this.smartConnectService = this.ServiceInstanceCache.Retrieve("SmartConnectService") as ISmartConnectService;
                                    // Runs only while the service is still null; if the cache
                                    // holds a legacy-runtime exception instead of a service, this
                                    // throws and ends the loop.
                                    this.ThrowIfLegacyRuntimeWasDetected();
                                }

                                if (this.smartConnectService == null)
                                {
                                    Thread.Sleep(1000);
                                    waitingTime++;
                                }

                                // waitingTime counts one-second sleeps, so the timeout fires on
                                // the 121st failed attempt, about 121 seconds in.
                                if (waitingTime > 120)
                                {
                                    throw new TimeoutException(string.Format("SmartConnectService instance could not be retrieved. ServiceInstanceCache is null: {0}.", this.ServiceInstanceCache == null));
                                }
                            }

                            // Also false when the loop ended by disposal, so isInitialized stays
                            // false and a later call may retry.
                            if (this.smartConnectService != null)
                            {
                                this.smartConnectService.ConfigurationsChanged += this.smartConnectService_ConfigurationsChanged;
                                this.UpdateConfigurations();

                                // Set only after the subscription and first menu build, so a
                                // failure in UpdateConfigurations is swallowed there and still
                                // counts as initialized.
                                this.isInitialized = true;
                            }
                        }
                        catch (LegacyRuntimeDetectedException)
                        {
                            // Logged at debug level only, since OnServiceInstanceChanged will
                            // retry initialization when a new service instance arrives.
                            logger.Debug("Failed to initialize SmartConnect SmartSearches plugin because legacy runtime was found.");
                        }
                        catch (Exception e)
                        {
                            logger.Error("Failed to initialize SmartConnect SmartSearches plugin.", e);
                        }
                    }
                });
            initializeTask.Start();
        }

        /// <summary>
        /// Throws an exception if a legacy runtime was detected.
        /// </summary>
        private void ThrowIfLegacyRuntimeWasDetected()
        {
            if (this.ServiceInstanceCache != null && this.smartConnectService == null)
            {
                this.legacyRuntimeDetectedException = this.ServiceInstanceCache.Retrieve("SmartConnectService") as LegacyRuntimeDetectedException;
                if (this.legacyRuntimeDetectedException != null)
                {
                    // Subscribing before throwing lets a later service swap restart
                    // initialization.
                    this.legacyRuntimeDetectedException.ServiceInstanceChanged += this.OnServiceInstanceChanged;

                    throw legacyRuntimeDetectedException;
                }
            }
        }

        /// <summary>
        /// To be called if a change of the service instance has been detected.
        /// </summary>
        /// <param name="o">The sender.</param>
        /// <param name="args">The event arguments.</param>
        private void OnServiceInstanceChanged(object o, UpdatedServiceInstanceEventArgs args)
        {
            this.legacyRuntimeDetectedException.ServiceInstanceChanged -= this.OnServiceInstanceChanged;
            // Runs on whatever thread raises the event; Initialize then starts a fresh task that
            // takes the lock.
            this.smartConnectService = args.ServiceInstance;
            this.legacyRuntimeDetectedException = null;
            logger.Debug("Service instance was update. ReInitialize...");
            this.Initialize();
        }

        /// <summary>
        /// To be called if a change of the configurations has been detected.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void smartConnectService_ConfigurationsChanged(object sender, ConfigurationsChangedEventArgs e)
        {
            this.UpdateConfigurations();
        }

        /// <summary>
        /// Updates the configurations by requesting the configurations and the recently used configurations.
        /// Afterwards the new context menu entries will be created.
        /// </summary>
        private void UpdateConfigurations()
        {
            logger.Debug("Updating configurations for context menu. SmartConnectService is available: {0}.", this.smartConnectService != null);

            try
            {
                if (this.smartConnectService != null)
                {
                    // Both queries are lazy; GetConfigurations and GetRecentlyUsedConfigurations
                    // are only called when the menu items are enumerated inside
                    // CreateSmartSearchMenuItemInformation, so their exceptions are caught below.
                    var smartSearchesConfigurations =
                        from item in this.smartConnectService.GetConfigurations()
                        where item.Type == SmartConnectType.SmartSearch
                        orderby item.Name
                        select item;

                    // Recently used entries are also sorted by name, not by recency.
                    var recentlyUsedSmartSearchesConfigurations =
                        from item in this.smartConnectService.GetRecentlyUsedConfigurations()
                        where item.Type == SmartConnectType.SmartSearch
                        orderby item.Name
                        select item;

                    List<object> menuInformation = this.CreateSmartSearchMenuItemInformation(smartSearchesConfigurations, recentlyUsedSmartSearchesConfigurations);

                    this.OnSmartSearchItemsChanged(this, new ItemListChangedEventArgs(menuInformation));
                }
            }
            catch (Exception e)
            {
                // Any failure leaves the previous menu in place and raises no ItemListChanged.
                logger.Debug("Exception when trying to get the smart search configurations.", e);
            }
        }

        /// <summary>
        /// Handles the SmartSearchItemsChanged - event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OnSmartSearchItemsChanged(object sender, ItemListChangedEventArgs e)
        {
            // Copying the delegate first avoids a null reference if the last subscriber detaches
            // between the check and the call.
            EventHandler<ItemListChangedEventArgs> itemListChanged = this.ItemListChanged;
            if (itemListChanged != null)
            {
                itemListChanged(this, e);
            }
        }

        /// <summary>
        /// Creates a ToolStripMenuItem for the given configurations.
        /// </summary>
        /// <param name="smartSearchConfigurations">The smart search configurations.</param>
        /// <param name="recentlyUsedConfigurations">The recently used configurations.</param>
        /// <returns>The ToolStripMenuItem conatining the control identifiers.</returns>
        private List<object> CreateSmartSearchMenuItemInformation(IEnumerable<SmartConnectConfigurationEssentials> smartSearchConfigurations, IEnumerable<SmartConnectConfigurationEssentials> recentlyUsedConfigurations)
        {
            // Order is fixed: header, recent entries, separator, header, all entries; the headers
            // and separator appear even when both lists are empty.
            List<object> menuItemContainers = new List<object>();

            // Header: recently used smart searches
            AddTextItem(menuItemContainers,  Resources.RecentlyUsedSmartSearches);

            // Entries: smart searches which have been used the most
            this.AddConfigurationItem(menuItemContainers, recentlyUsedConfigurations);

            // Separator: separate the recently used and the available smart searches
            menuItemContainers.Add(new ToolStripSeparator());

            // Header: available smart searches
            AddTextItem(menuItemContainers, Resources.AllSmartSearches);

            // Entries: All smart searches
            this.AddConfigurationItem(menuItemContainers, smartSearchConfigurations);

            return menuItemContainers;
        }

        /// <summary>
        /// Create a text item 
        /// </summary> 
        /// <param name="itemPluginContainer">The list which contains the item controls.</param>
        /// <param name="text">The item text.</param>
        private static void AddTextItem(List<object> itemPluginContainer, string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            // Disabled so the header shows as a label and cannot be clicked.
            item.Enabled = false;
            itemPluginContainer.Add(item);
        }

        /// <summary>
        /// Creates a command for every configuration.
        /// </summary>
        /// <param name="itemPluginContainer">The list which contains the item controls.</param>
        /// <param name="configurations">The smart connect configurations.</param>
        /// <remarks>The name of the configuration is used as display name.</remarks>
        private void AddConfigurationItem(List<object> itemPluginContainer, IEnumerable<SmartConnectConfigurationEssentials> configurations)
        {
            foreach (var c in configurations)
            {
                var smartSearchCommand =
                    new SmartSearchCommand
                    {
                        ConfigId = c.Id,
                        ConfigName = c.Name,
                        HotKeyDisplay = c.HotKeyString,
                        TrayApp = this.trayApp
                    };
                
                itemPluginContainer.Add(smartSearchCommand);
            }
        }

        /// <summary>
        /// To be called if the command plugin is to be disposed.
        /// </summary>
        public void Dispose()
        {
            // Only stops the polling loop; the ConfigurationsChanged subscription is kept.
            this.isDisposing = true;
        }
        #endregion Service Injection
    }
}
