namespace RalviVik.Desktop.Plugins.UI.SmartConnect
{
    using System;
    using System.ServiceModel;
    using System.Windows;
    using System.Windows.Input;

    using global::RalviVik.Desktop.Logging;
    using global::RalviVik.Desktop.Plugins.Contract;
    using global::RalviVik.Desktop.Plugins.SmartConnect.Contract;
    using global::RalviVik.Desktop.Plugins.UI.SmartConnect.Exceptions;
    using global::RalviVik.Desktop.Plugins.UI.SmartConnect.Properties;
    using global::RalviVik.WAFServices.DataContracts.SmartConnect;
    using global::RalviVik.Wpf.Controls;

    /// <summary>
    /// A smart search command whose configuration will be associated with the id :-).
    /// </summary>
    [CommandPlugin(Id = "SmartSearch", Order = 1, GroupId = "SmartSearches", GroupOrder = 200, Parent = "SmartSearches")]
    public class SmartSearchCommand : ICommandPlugin
    {
        /// <summary>
        /// The log
        /// </summary>
        private static ILogger logger;
        
        /// <summary>
        /// The smart connect service.
        /// </summary>
        private ISmartConnectService smartConnectService;

        /// <summary>
        /// Initializes static members of the <see cref="SmartSearchCommand"/> class.
        /// </summary>
        static SmartSearchCommand()
        {
            logger = Logger.GetLogger(typeof(SmartSearchCommand));

            Resources.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Gets or sets the config id.
        /// </summary>
        /// <remarks>Gets or sets the config id.</remarks>
        public Guid ConfigId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the configuration name.
        /// </summary>
        public string ConfigName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the hotkey string representation.
        /// </summary>
        public string HotKeyDisplay
        {
            get;
            set;
        }

        #region ICommand - Interface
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
        /// Execute for the ICommand interface.
        /// Checks whether it's possible to execute the command and if so executes it.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                try
                {
                    if (this.ServiceInstanceCache == null)
                    {
                        // Thrown inside the try, so this, like every non-fault failure, ends in
                        // the generic warning dialog rather than reaching the caller.
                        throw new ArgumentNullException("ServiceInstanceCache");
                    }

                    // An empty id means no configuration was assigned, so nothing is sent to the
                    // service.
                    if (Guid.Empty == this.ConfigId)
                    {
                        throw new ArgumentNullException("configurationGuid");
                    }

                    if (this.smartConnectService == null)
                    {
                        // Retrieved lazily and cached; once a service is found it is reused for
                        // every later Execute.
                        this.smartConnectService = ServiceInstanceCache.Retrieve("SmartConnectService") as ISmartConnectService;
                    }

                    if (this.smartConnectService == null)
                    {
                        throw new RetrieveSmartConnectServiceFailed();
                    }

                    this.smartConnectService.ExecuteSmartSearch(this.ConfigId);
                }
                catch (FaultException fe)
                {
                    ShowDWDialog(DWNotificationType.Warning, DWDialogButtons.Ok, Resources.MessageBoxTitle, fe.Message);
                }
                catch (Exception e)
                {
                    // Only the message is logged, without the stack trace; the user sees a fixed
                    // resource text.
                    logger.Error(e.Message);
                    ShowDWDialog(DWNotificationType.Warning, DWDialogButtons.Ok, Resources.MessageBoxTitle, Resources.ExecuteSmartSearchFailed);
                }
            }
        }
        #endregion CommandButton - Interface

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
                    // Name and hotkey are read once on first access; changing ConfigName or
                    // HotKeyDisplay afterwards does not update the menu item.
                    contextMenuItem = new ContextMenuItem(ConfigName, false);
                    contextMenuItem.HotkeyDisplay = HotKeyDisplay;
                }

                return contextMenuItem;
            }
        }
        private IContextMenuItem contextMenuItem;

        /// <summary>
        /// Defines whether the command should be added to the tray context menu or not.
        /// </summary>
        public Boolean Visible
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
            get;
            set;
        }
        #endregion Service Injection

        /// <summary>
        /// Shows a ralvivik dialogue 
        /// </summary>
        /// <param name="type">Notification type</param>
        /// <param name="buttons">Buttons to be shown in the dialogue</param>
        /// <param name="title">Dialog title</param>
        /// <param name="message">Message</param>
        private void ShowDWDialog(DWNotificationType type, DWDialogButtons buttons, string title, string message)
        {
            var dialog = new DWDialog(new DWDialogVM(type, buttons, title, message)
            {
                OkButtonText = Resources.Ok,
                YesButtonText = Resources.YesButton,
                NoButtonText = Resources.NoButton,
                CancelButtonText = Resources.Cancel
            })
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };

            // Modal; Execute does not return until the user closes the dialog.
            dialog.ShowDialog();
        }
    }

}
