/*
 * Binds the main window to an ILogFileCollector and an IDialogService. The constructor first
 * settles any manual configuration changes through a dialog, then loads the last used log level.
 * Bound properties pass log-level and module-logging settings straight to the collector. The two
 * commands run collection or deletion on a background task. The collector's PropertyChanged events
 * are mirrored into Progress and CurrentAction, or shown as error dialogs. Errors always pass
 * through the UI dispatcher captured at construction, because collector events can arrive from the
 * background task.
 */
namespace RalviVik.LogCollector.Client.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;

    using RalviVik.LogCollector.Client.Properties;

    /// <summary>
    /// This Class wraps the ILogFileCollector Interface
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Choices offered in the log-level list. "DEFAULT" is never passed to the collector. The
        /// CurrentLogLevel setter sends an empty string for it.
        /// </summary>
        private readonly List<string> allowedLogLevels = new List<string>
        {
            "DEFAULT",
            "INFO",
            "DEBUG",
            "VERBOSE"
        };
        private readonly IDialogService dialogService;
        /// <summary>
        /// Captured in the constructor, which runs on the UI thread in App.OnStartup. ShowError
        /// uses it to open dialogs from background threads.
        /// </summary>
        private readonly Dispatcher dispatcher;

        private ICommand collectFilesCommand;
        private ICommand deleteFilesCommand;

        private readonly ILogFileCollector logCollector;

        private bool buttonsEnabled;
        private string currentAction;
        private string currentLogLevel;
        private string customerID;
        private double progress;
        private bool sendToCFS;
                
        #endregion
        #region Constructors and Destructors

        public MainViewModel(ILogFileCollector logFileCollector, IDialogService dialogService)
        {
            this.dispatcher = Dispatcher.CurrentDispatcher;
            this.dialogService = dialogService;
            this.logCollector = logFileCollector;
            // Subscribes before any other collector call, so events raised while settling manual
            // changes or collecting are already forwarded.
            this.logCollector.PropertyChanged += this.OnPropertyChange;

            if (this.logCollector.HasManualChanges())
            {
                // Happens in the constructor, before the window is shown, so the user decides on
                // manual changes before anything else. Closing the dialog without choosing keeps them.
                bool answer = this.dialogService.ShowInformationDialog(
                    Resources.ManualChangesTitleText, 
                    this, 
                    Resources.ManualChangesConfirmationText, 
                    Resources.ManualChangesConfirmationButton, 
                    Resources.ManualChangesCancelationButton) == true;
                if (answer)
                {
                    // Only an explicit confirm reverts. False or null from the dialog both lead to
                    // KeepManualChanges.
                    this.logCollector.RevertManualChanges();
                }
                else
                {
                    this.logCollector.KeepManualChanges();
                }
            }

            this.buttonsEnabled = true; 
            // Read after manual changes are settled, so the level reflects the state that was kept
            // or restored.
            this.currentLogLevel = this.logCollector.GetLastUsedLogLevel();
            this.customerID = string.Empty;
        }

        #endregion
        #region Public Properties

        public List<string> AllowedLogLevels
        {
            get
            {
                return this.allowedLogLevels;
            }
        }

        public bool ControlsEnabled
        {
            get
            {
                return this.buttonsEnabled;
            }

            private set
            {
                this.buttonsEnabled = value;
                // The setter's method name is "set_ControlsEnabled", and Substring(4) strips
                // "set_", giving "ControlsEnabled". The other setters use the same trick.
                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        public string CurrentAction
        {
            get
            {
                return this.currentAction;
            }

            set
            {
                this.currentAction = value;
                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        public string CurrentLogLevel
        {
            get
            {
                // An empty stored level shows as "DEFAULT", so the list always has a selection.
                if (!this.currentLogLevel.Equals(string.Empty))
                {
                    return this.currentLogLevel;
                }
                
                return "DEFAULT";
            }

            set
            {
                // Stored in upper case. For example, "debug" becomes "DEBUG" and is sent to the
                // collector as is, while "default" becomes "DEFAULT" and is sent as an empty
                // string.
                this.currentLogLevel = value.ToUpper();
                if (!this.currentLogLevel.Equals("DEFAULT"))
                {
                    this.logCollector.UpdateAllComponentsLogLevels(this.currentLogLevel);
                }
                else
                {
                    this.logCollector.UpdateAllComponentsLogLevels(string.Empty);
                }

                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        public string CustomerID
        {
            get
            {
                return this.customerID;
            }

            set
            {
                this.customerID = value;
                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        public bool RalviVikPrinterLoggingEnabled
        {
            get
            {
                return this.logCollector.IsModuleLoggingEnabled("RalviVik Printer");
            }

            // The assigned value is not used. Each set flips the module's logging through
            // ToggleModuleLogging, and the getter reads the state back from the collector.
            set
            {
                this.logCollector.ToggleModuleLogging("RalviVik Printer");
                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        public bool PrinterPSAvailable
        {
            get
            {
                // Lets the view show the PrinterPS option only when the collector reports that
                // module.
                return this.logCollector.ModuleExists("PrinterPS");
            }
        }

        public bool PrinterPSLoggingEnabled
        {
            get
            {
                return this.logCollector.IsModuleLoggingEnabled("PrinterPS");
            }

            set
            {
                this.logCollector.ToggleModuleLogging("PrinterPS");
                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        public double Progress
        {
            get
            {
                return this.progress;
            }

            set
            {
                this.progress = value;
                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        public bool SendToCFS
        {
            get
            {
                return this.sendToCFS;
            }

            set
            {
                this.sendToCFS = value;
                this.NotifyPropertyChanged(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        #endregion

        #region Public Methods and Operators

        public ICommand CollectFilesCommand
        {
            get
            {
                if (this.collectFilesCommand == null)
                {
                    // Created on first read and then reused, so bindings keep the same command
                    // instance.
                    this.collectFilesCommand = new RelayCommand(p => { this.CollectFiles(); });
                }

                return this.collectFilesCommand;
            }
        }

        public ICommand DeleteFilesCommand
        {
            get
            {
                if (this.deleteFilesCommand == null)
                {
                    this.deleteFilesCommand = new RelayCommand(p => { this.DeleteLogFiles(); });
                }

                return this.deleteFilesCommand;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs on the UI thread as the collect command's handler. Every path that returns
        /// re-enables the controls and resets CurrentAction to the ready text. The steps are: check
        /// the customer ID, get confirmation, choose a destination folder, show the progress
        /// dialog, then run the collector on a background task.
        /// </summary>
        private async void CollectFiles()
        {
            if (this.SendToCFS)
            {
                // The ID is checked only when sending is on. It must be digits only and at least
                // three characters long: "123" passes, while "12" and "12a" are rejected.
                if (string.IsNullOrEmpty(this.customerID) || !Regex.IsMatch(this.customerID, @"^\d*[0-9](\d*[0-9])?$")
                    || this.customerID.Length <= 2)
                {
                    this.ShowError(Resources.CustomerIDMissing);
                    this.CurrentAction = Resources.ReadyMessage;

                    this.ControlsEnabled = true;
                    return;
                }
            }

            // Anything other than an explicit OK, including closing the dialog, cancels the
            // collection.
            if (this.dialogService.ShowInformationDialog(string.Empty, this, Resources.CollectionInformationMessage, Resources.ButtonOK, Resources.ButtonCancel, Application.Current?.MainWindow) != true)
            {
                this.CurrentAction = Resources.ReadyMessage;

                this.ControlsEnabled = true;
                return;
            }
            
            // An empty path means the folder picker was cancelled.
            string destination = this.dialogService.ShowFolderDialog();

            if (string.IsNullOrEmpty(destination))
            {
                this.CurrentAction = Resources.ReadyMessage;

                this.ControlsEnabled = true;
                return;
            }

            this.ControlsEnabled = false;

            try
            {
                // Returns at once, since the dialog is queued. The collector's work below
                // therefore runs while the dialog is open.
                this.dialogService.ShowWorkInProgressDialog(
                    string.Empty, 
                    this, 
                    Resources.WorkingDialogText, 
                    Application.Current.MainWindow);
                // Execute runs on a thread-pool thread, so collector events during it arrive off
                // the UI thread. Its exceptions surface at the await and are shown as errors.
                await Task.Factory.StartNew(() => this.logCollector.Execute(destination, this.SendToCFS, this.customerID));
            }
            catch (Exception exception)
            {
                this.ShowError(exception.Message);
            }
            finally
            {
                // Closes the progress dialog whether the collection succeeded or failed, which
                // also removes the main window overlay.
                this.dialogService.CloseCurrentDialog();
            }
            
            this.CurrentAction = Resources.ReadyMessage;

            this.ControlsEnabled = true;
        }

        /// <summary>
        /// Runs only after a yes answer. The deletion runs on a background task, and its exceptions
        /// are shown as error dialogs.
        /// </summary>
        private async void DeleteLogFiles()
        {
            if (this.dialogService.ShowInformationDialog(string.Empty, this, Properties.Resources.ConfirmDeleteMessage, Properties.Resources.ButtonYes, Properties.Resources.ButtonNo, Application.Current.MainWindow) != true)
            {
                return;
            }

            try
            {
                await Task.Factory.StartNew(() => this.logCollector.DeleteLogFiles());
            }
            catch (Exception exception)
            {
                this.ShowError(exception.Message);
            }
        }

        /// <summary>
        /// Maps collector property names to view-model updates. The value is read by name through
        /// TypeDescriptor. Names the collector does not expose, and any other names, are ignored.
        /// CurrentProgress must hold a double for the cast to succeed.
        /// </summary>
        private void OnPropertyChange(object sender, PropertyChangedEventArgs e)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(sender)[e.PropertyName];

            if (property != null && e.PropertyName.Equals("CurrentProgress"))
            {
                this.Progress = (double)property.GetValue(sender);
            }
            else if (property != null && e.PropertyName.Equals("CurrentAction"))
            {
                this.CurrentAction = (string)property.GetValue(sender);
            }
            else if (property != null && e.PropertyName.Equals("ErrorMessage"))
            {
                // Reporting an error closes any open progress dialog, since ShowErrorDialog closes
                // it first.
                this.ShowError(property.GetValue(sender).ToString());
            }
        }

        private void ShowError(string message)
        {
            // Invoke blocks the calling thread until the user closes the error dialog. A
            // background collection that raises ErrorMessage therefore waits at that point.
            this.dispatcher.Invoke(
                () =>
                    {
                        this.dialogService.ShowErrorDialog(Resources.ErrorTitleText, this, message, Application.Current.MainWindow);
                        });
        }

        #endregion
    }
}
