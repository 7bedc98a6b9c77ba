/*
 * Serves as the main view model of a page-by-page printer configuration editor. It tracks the open
 * printer configuration, the selected page of a navigation panel, busy indicators and the running
 * operation. Setting CurrentConfiguration resets navigation, recomputes which pages are enabled
 * and requeries every command. The menu commands do no work themselves: each sends a null payload
 * with a MessageToken through the MVVM Light Messenger, and whatever is registered for that token
 * acts on it. Two incoming messages are also handled. One adapts the open configuration to a
 * changed set of imported document types and reports pruned or enabled activities in a dialog. The
 * other moves the selection off a page that is disabled after a save.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Silverlight.Controls4;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using FileInfo = System.IO.FileInfo;
using Topics = RalviVik.WebClientSettings.Help.Topics;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class MainViewModel : VM
    {
        /// <summary>
        /// These names are passed to RaisePropertyChanged and must match the property names
        /// exactly, or bindings miss the update; PageHelpTopic is raised with a literal string
        /// instead of a constant.
        /// </summary>
        public const string SelectedNavIndexPropertyName = "SelectedNavIndex";
        public const string IsSetQuotaEnabledPropertyName = "IsSetQuotaEnabled";
        public const string CurrentErrorPropertyName = "CurrentError";
        public const string CurrentErrorVisibilityPropertyName = "CurrentErrorVisibility";
       
        public const string CurrentOperationNamePropertyName = "CurrentOperationName";
        public const string CurrentConfigurationPropertyName = "CurrentConfiguration";
        public const string SettingsServiceProcessingIndicatorVisibilityPropertyName = "SettingsServiceProcessingIndicatorVisibility";
        public const string RecognitionServiceProcessingIndicatorVisibilityPropertyName = "RecognitionServiceProcessingIndicatorVisibility";
        public const string CurrentOperationNameVisibilityPropertyName = "CurrentOperationNameVisibility";
        public const string ButtonNextContentPropertyName = "ButtonNextContent";
        public const string NavVMPropertyName = "NavVM";

        private int selectedNavIndex;
        private string currentError;
        private Visibility currentErrorVisibility;
        private PCOperation currentOperation;
        /// <summary>
        /// Both indicators start collapsed; every command predicate that reads the settings
        /// indicator therefore starts out not blocked by it.
        /// </summary>
        private Visibility _settingsServiceProcessingIndicatorVisibility  = Visibility.Collapsed;
        private Visibility _recognitionServiceProcessingIndicatorVisibility = Visibility.Collapsed;
        private Visibility currentOperationNameVisibility = Visibility.Collapsed;
        /// <summary>
        /// Reset to false by the CurrentConfiguration setter each time the configuration changes;
        /// its own setter raises no change notification.
        /// </summary>
        private bool missingSampleDocDlgShownForCurrentConfiguration;
        private PrinterConfigurationVM _currentConfiguration;
        private NavPanelVM navVM = new NavPanelVM();

        /// <summary>
        /// Initializes a new instance of the MainViewModel class.
        /// </summary>
        public MainViewModel()
        {
            // No configuration is open at construction, so the navigation items start in their
            // closed-configuration state.
            NavVM.EnableItemsForClosedConfiguration();
        }

        /// <summary>
        /// Reads the help topic name configured for the selected page in the current mode and maps
        /// it through GetHelpTopic. It yields null when the index is not below the page count, when
        /// the name is null or empty, or when the name is unknown. For example, with 3 pages and
        /// SelectedNavIndex 3 the result is null.
        /// </summary>
        public object PageHelpTopic
        {
            get
            {
                int selectedPageIdx = this.SelectedNavIndex;
                var pageConfigs = Locator.CurrentMode.Config.Pages;

                if (selectedPageIdx < pageConfigs.Count 
                    && !String.IsNullOrEmpty(pageConfigs[selectedPageIdx].HelpTopic))
                {
                    object result = this.GetHelpTopic(pageConfigs[selectedPageIdx].HelpTopic);
                    return result;
                }
                return null;
            }
        }

        private object GetHelpTopic(string topicName)
        {
            // Matching is exact and case-sensitive; any name outside the sixteen listed cases
            // gives null rather than an error.
            switch (topicName)
            {
                case "PrinterConfigurator_Start":
                    return Topics.PrinterConfigurator_Start;
                case "PrinterConfigurator_General":
                    return Topics.PrinterConfigurator_General;
                case "PrinterConfigurator_Indexation":
                    return Topics.PrinterConfigurator_Indexation;
                case "PrinterConfigurator_Overlays":
                    return Topics.PrinterConfigurator_Overlays;
                case "PrinterConfigurator_Processing":
                    return Topics.PrinterConfigurator_Processing;
                case "PrinterConfigurator_Identification":
                    return Topics.PrinterConfigurator_Identification;
                case "PrinterConfigurator_Separation":
                    return Topics.PrinterConfigurator_Separation;
                case "PrinterConfigurator_Permissions":
                    return Topics.PrinterConfigurator_Permissions;

                case "ImportConfigs_Start":
                    return Topics.ImportConfigs_Start;
                case "ImportConfigs_General":
                    return Topics.ImportConfigs_General;
                case "ImportConfigs_Document":
                    return Topics.ImportConfigs_Document;
                case "ImportConfigs_Splitting":
                    return Topics.ImportConfigs_Splitting;
                case "ImportConfigs_DirectIndex":
                    return Topics.ImportConfigs_DirectIndex;
                case "ImportConfigs_FormLetter":
                    return Topics.ImportConfigs_FormLetter;
                case "ImportConfigs_Processing":
                    return Topics.ImportConfigs_Processing;
                case "ImportConfigs_Permissions":
                    return Topics.ImportConfigs_Permissions;


                default:
                    return null;
            }
        }

        public int SelectedNavIndex
        {
            get
            {
                return this.selectedNavIndex;
            }

            set
            {
                // An unchanged value returns early, so no notifications fire and the close check
                // below is not repeated.
                if (this.selectedNavIndex == value)
                {
                    return;
                }            

                this.selectedNavIndex = value;
                // Previous/Next availability depends on the index, so both are requeried before
                // bindings are told the index, the Next/Finish label and the help topic changed.
                this.ButtonNextClick.RaiseCanExecuteChanged();
                this.ButtonPreviousClick.RaiseCanExecuteChanged();
                this.RaisePropertyChanged(SelectedNavIndexPropertyName);
                this.RaisePropertyChanged(ButtonNextContentPropertyName);
                this.RaisePropertyChanged("PageHelpTopic");

                // Navigating back to the first page while a configuration is open sends the close
                // request; this is only a message, and the configuration stays set until the
                // recipient clears it.
                if (selectedNavIndex == 0 && CurrentConfiguration != null)
                {
                    CloseCurrentConfiguration();
                }
            }
        }

        public bool IsSetQuotaEnabled
        {
            get {
                // True only while no configuration is open; its change is raised from
                // RaiseCanExecuteChangedForAllCommands.
                return (CurrentConfiguration == null);
            }
        }

        public string CurrentError
        {
            get
            {
                return this.currentError;
            }

            set
            {
                // No equality check: every assignment raises a notification, even for the same
                // text.
                this.currentError = value;
                this.RaisePropertyChanged(CurrentErrorPropertyName);
            }
        }

        public Visibility CurrentErrorVisibility
        {
            get {
                return this.currentErrorVisibility;
            }
            // Like CurrentError, every assignment notifies without comparing values.
            set {
                this.currentErrorVisibility = value;
                this.RaisePropertyChanged(CurrentErrorVisibilityPropertyName);
            }
        }

        public string CurrentOperationName
        {
            get
            {
                // Computed on every read from the current operation; None, and any value not
                // listed, gives an empty string.
                string description = string.Empty;

                switch (this.CurrentOperation)
                {
                    case PCOperation.CreateConfig:
                        description = App.Instance.Localization.GetLocalizedString("DWPC_MainPage_operationCreateConfig");
                        break;
                    case PCOperation.OpenConfig:
                        description = App.Instance.Localization.GetLocalizedString("DWPC_MainPage_operationOpenConfig");
                        break;
                    case PCOperation.CopyConfig:
                        description = App.Instance.Localization.GetLocalizedString("DWPC_MainPage_operationCopyConfig");
                        break;
                    case PCOperation.EditConfig:
                        description = App.Instance.Localization.GetLocalizedString("DWPC_MainPage_operationEditConfig");
                        break;
                    case PCOperation.SaveConfig:
                        description = App.Instance.Localization.GetLocalizedString("DWPC_MainPage_operationSaveConfig");
                        break;
                    case PCOperation.DeleteConfig:
                        description = App.Instance.Localization.GetLocalizedString("DWPC_MainPage_operationDeleteConfig");
                        break;
                    case PCOperation.ExportConfig:
                        description = App.Instance.Localization.GetLocalizedString("DWPC_MainPage_operationExportConfig");
                        break;
                    case PCOperation.ImportConfig:
                        description = App.Instance.Localization.GetLocalizedString("DWPC_MainPage_operationImportConfig");
                        break;
                    case PCOperation.GetConfigHeaders:
                        description = App.Instance.Localization.GetLocalizedString("DWPC_MainPage_operationGetConfigHeaders");
                        break;

                    case PCOperation.None:
                    default:
                        description = string.Empty;
                        break;
                }
                return description;
            }
        }

        public PCOperation CurrentOperation
        {
            get
            {
                return this.currentOperation;
            }

            set
            {
                // Only the derived display text is announced; bindings on CurrentOperation itself
                // get no notification.
                if (value != this.currentOperation)
                {
                    this.currentOperation = value;
                    this.RaisePropertyChanged(CurrentOperationNamePropertyName);
                }
            }
        }

        public bool MissingSampleDocDlgShownForCurrentConfiguration
        {
            get { return this.missingSampleDocDlgShownForCurrentConfiguration; }
            set { this.missingSampleDocDlgShownForCurrentConfiguration = value; }
        }

        public PrinterConfigurationVM CurrentConfiguration
        {
             get
            {
                return this._currentConfiguration;
            }

            set
            {
                // Assigning the same instance again does nothing, so the page reset and flag
                // clearing below happen only on a real change.
                if (this._currentConfiguration == value)
                {
                    return;
                }

                PrinterConfigurationVM oldCurrentConfig = this._currentConfiguration;
                this._currentConfiguration = value;
                // The selection goes to page 0 first, then the page enablement is recomputed for
                // the new configuration, whether null or not.
                SelectedNavIndex = 0;
                SetNavItemsState();

                MissingSampleDocDlgShownForCurrentConfiguration = false;

                // Pending activity-clearing entries belonged to the previous configuration and are
                // dropped.
                Locator.CurrentMode.ClearActivityConfigsToClearOnSave();

                // Passes the old and new configuration along with the property name.
                this.RaisePropertyChanged(CurrentConfigurationPropertyName, oldCurrentConfig, value, true);
             

                this.RaiseCanExecuteChangedForAllCommands();
                // After all state is refreshed, an open configuration lands on page 1 and a closed
                // one stays on page 0. Opening a configuration goes 0 then 1; closing leaves the
                // selection at 0.
                SelectedNavIndex = CalculateNavPosition(SelectedNavIndex);
            }
        }

        private int CalculateNavPosition(int current)
        {
            // Returns 1 whenever a configuration is open, regardless of the current value;
            // otherwise the given index is returned unchanged.
            if (this.CurrentConfiguration != null)
            {
                return 1;
            }
            else
            {
                return current;
            }
        }

        public Visibility SettingsServiceProcessingIndicatorVisibility
        {
            get { return this._settingsServiceProcessingIndicatorVisibility; }
            // The command predicates in this class read this value to block actions while the
            // settings service is busy.
            set
            {
                if (this._settingsServiceProcessingIndicatorVisibility == value)
                {
                    return;
                }

                this._settingsServiceProcessingIndicatorVisibility = value;
                // The operation name is shown and hidden together with the settings indicator.
                this.CurrentOperationNameVisibility = value;

                this.RaisePropertyChanged(SettingsServiceProcessingIndicatorVisibilityPropertyName);
            }
        }

        public Visibility RecognitionServiceProcessingIndicatorVisibility
        {
            get { return this._recognitionServiceProcessingIndicatorVisibility; }
            set
            {
                // Only notifies; no command predicate in this class reads this indicator.
                if (this._recognitionServiceProcessingIndicatorVisibility == value)
                {
                    return;
                }

                this._recognitionServiceProcessingIndicatorVisibility = value;
                this.RaisePropertyChanged(RecognitionServiceProcessingIndicatorVisibilityPropertyName);
            }
        }

        public Visibility CurrentOperationNameVisibility
        {
            get {
                return this.currentOperationNameVisibility;
            }
            set {
                if (this.currentOperationNameVisibility == value)
                {
                    return;
                }

                this.currentOperationNameVisibility = value;
                this.RaisePropertyChanged(CurrentOperationNameVisibilityPropertyName);
            }
        }

        public string ButtonNextContent
        {
            get
            {
                // The label is "Finish" on the last navigation item and "Next" elsewhere. With 7
                // items, index 6 shows Finish and index 5 shows Next.
                if (this.selectedNavIndex != this.NavVM.Items.Count - 1)
                {
                    return App.Instance.Localization.GetLocalizedString("DWPC_MainPage_btnNext");
                }
                else
                {
                    return App.Instance.Localization.GetLocalizedString("DWPC_MainPage_btnFinish");
                }
            }
        }

       public NavPanelVM NavVM
        {
            get { return this.navVM; }

            set
            {
                // Replacing the panel only notifies. Enablement is not reapplied until
                // SetNavItemsState runs again.
                if (this.navVM == value)
                {
                    return;
                }

                this.navVM = value;
                this.RaisePropertyChanged(NavVMPropertyName);
            }
        }

        #region RelayCommands

        /// <summary>
        /// Gets the SaveCurrentConfigurationCmd.
        /// </summary>
        public RelayCommand SaveCurrentConfigurationCmd { get; private set; }

        /// <summary>
        /// Gets the SaveCurrentConfigurationAsCmd.
        /// </summary>
        public RelayCommand SaveCurrentConfigurationAsCmd { get; private set; }

        /// <summary>
        /// Gets the CloseCurrentConfigurationCmd.
        /// </summary>
        public RelayCommand CloseCurrentConfigurationCmd { get; private set; }

        /// <summary>
        /// Gets the SaveAndCloseCurrentConfigurationCmd.
        /// </summary>
        public RelayCommand SaveAndCloseCurrentConfigurationCmd { get; private set; }

        /// <summary>
        /// Gets the CreateNewConfigurationCmd.
        /// </summary>
        public RelayCommand CreateNewConfigurationCmd { get; private set; }

        /// <summary>
        /// Gets the ImportConfigurationCmd.
        /// </summary>
        public RelayCommand ImportConfigurationCmd { get; private set; }

        /// <summary>
        /// Gets the ExportConfigurationCmd.
        /// </summary>
        public RelayCommand ExportConfigurationCmd { get; private set; }

        /// <summary>
        /// Both navigation commands stay null until InitializeCommands runs. The SelectedNavIndex
        /// setter and SetNavItemsState call into them, so those must not run earlier.
        /// </summary>
        public RelayCommand ButtonPreviousClick
        {
            get;
            private set;
        }

        public RelayCommand ButtonNextClick
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// Subscribes to document-type changes and saved-configuration messages; Cleanup
        /// unregisters exactly these two pairs.
        /// </summary>
        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();

            Messenger.Default.Register<ImportedDocTypesChangedEventArgs>(this, OnImportedDocTypesChanged);
            Messenger.Default.Register<ConfigurationSavedEventArgs>(this, OnConfigurationSaved);
        }

        public override void Cleanup()
        {
            // Without unregistering, the Messenger would keep delivering both messages to this
            // instance.
            Messenger.Default.Unregister<ImportedDocTypesChangedEventArgs>(this, OnImportedDocTypesChanged);
            Messenger.Default.Unregister<ConfigurationSavedEventArgs>(this, OnConfigurationSaved);
        
            base.Cleanup();
        }

        private void OnConfigurationSaved(ConfigurationSavedEventArgs args)
        {
            // The payload is ignored; only the enabled state of the current page matters after a
            // save.
            var currentNavItem = this.NavVM.Items[this.SelectedNavIndex];

            if (!currentNavItem.IsEnabled)
            {
                // move to the next enabled page, otherwise to the previous one
                int next = this.NavVM.GetNextEnabledItemIndex(this.SelectedNavIndex);
                // A result of 0 or less is treated as no following enabled page, so the previous
                // enabled page is tried. If that result is negative too, the selection stays where
                // it is.
                if (next > 0)
                {
                    this.SelectedNavIndex = next;
                }
                else
                {
                    int prev = this.NavVM.GetPreviousEnabledItemIndex(this.SelectedNavIndex);
                    if (prev >= 0)
                    {
                        this.SelectedNavIndex = prev;
                    }
                }
            }
        }

        private void OnImportedDocTypesChanged(ImportedDocTypesChangedEventArgs args)
        {
            // Runs only when a configuration is open and at least one document type arrived; an
            // empty list leaves the configuration untouched.
            if (this.CurrentConfiguration != null && args.AllCurrentDocTypes.Count > 0)
            {
                List<Tuple<string, string>> activitiesToBeClearedOnSave;
                List<Tuple<string, string>> enabledActivities;

                // The incoming document types are copied into a new list before being passed on.
                List<string> list = new List<string>(args.AllCurrentDocTypes);
                // Outputs two lists of (process type name, activity type name) pairs: activities
                // that will be removed on save, and activities that were enabled.
                Locator.CurrentMode.AdaptConfigurationToImportDocTypes(this.CurrentConfiguration.Model, list,
                   out activitiesToBeClearedOnSave, out enabledActivities);

                // The dialog appears only if the adaptation changed something.
                if (activitiesToBeClearedOnSave.Count > 0 || enabledActivities.Count > 0)
                {
                    ShowEnablingDisablingDialog(activitiesToBeClearedOnSave, enabledActivities);
                }
            }
        }

        private void ShowEnablingDisablingDialog(List<Tuple<string, string>> activitiesToBeClearedOnSave, List<Tuple<string, string>> enabledActivities)
        {
            string msgHeader = string.Empty;
            string msgBody = string.Empty;
            string msgSecondaryBody = string.Empty;

            // The same empty check as the caller, so a direct call with two empty lists shows
            // nothing.
            if (activitiesToBeClearedOnSave.Count == 0 && enabledActivities.Count == 0)
            {
                return;
            }

            // Removals take precedence. If anything will be cleared, the dialog is a warning
            // listing removals first, then any enabled activities after a blank line. With 2
            // cleared and 1 enabled, one warning shows both sections.
            if (activitiesToBeClearedOnSave.Count > 0)
            {
                msgHeader = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Warning");
                msgBody = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_ConfigWillBePruned");
                msgSecondaryBody = GetSecondaryTextForActivitiesToBeCleared(activitiesToBeClearedOnSave);
                if (enabledActivities.Count > 0)
                {
                    msgSecondaryBody += "\n\n";
                    msgSecondaryBody += GetSecondaryTextForEnabledActivities(enabledActivities);
                }
            }
            else
            {
                // Only enabled activities: an informational dialog lists them.
                msgHeader = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");
                msgBody = App.Instance.Localization.GetLocalizedString("DWPC_InfoMsg_ActivitiesEnabled");
                msgSecondaryBody = GetSecondaryTextForEnabledActivities(enabledActivities);
            }

            string btnLabel = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

            if (activitiesToBeClearedOnSave.Count > 0)
            {
                Locator.DialogService.ShowWarning(msgHeader, msgBody, msgSecondaryBody, btnLabel);
            }
            else
            {
                Locator.DialogService.ShowInfo(msgHeader, msgBody, msgSecondaryBody, btnLabel, null);
            }
        }

        private string GetSecondaryTextForActivitiesToBeCleared(List<Tuple<string, string>> activitiesToBeClearedOnSave)
        {
            // Builds an intro line, then the bullet list, then a closing text after a blank line.
            // Each list entry starts with its own newline, so a blank line separates the intro
            // from the first bullet.
            string result = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_ConfigWillBePruned_sec");

            result += "\n";
            result += GetActivityList(activitiesToBeClearedOnSave);

            result += "\n\n" + App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_ConfigWillBePruned_sec2");

            return result;
        }

        private string GetSecondaryTextForEnabledActivities(List<Tuple<string, string>> enabledActivities)
        {
            // Builds an intro line followed by the bullet list, with no closing text.
            string result = App.Instance.Localization.GetLocalizedString("DWPC_InfoMsg_ActivitiesEnabled_sec");

            result += "\n";
            result += GetActivityList(enabledActivities);

            return result;
        }

        private string GetActivityList(List<Tuple<string, string>> activities)
        {
            string tmpActName;
            string tmpProcName;
            string tmpHint;
            string result = string.Empty;

            // Each pair becomes one bullet line. Item1 is the process type name and Item2 the
            // activity type name.
            foreach (var activity in activities)
            {
                tmpProcName = string.Empty;
                tmpHint = string.Empty;
                // A process hint is added only for activities outside the job process. For
                // (RecognizePrinterProcess, Index), the line is a newline, the bullet constant,
                // two spaces, the localized Index name, a space and the hint built from the
                // localized recognition process name.
                if (activity.Item1 != ProcessType.JobProcess.ToString())
                {
                    tmpProcName = GetLocalizedProcessName(activity.Item1);
                    tmpHint = App.Instance.Localization.GetLocalizedString("DWPC_ProcessNameHint", tmpProcName);
                }
                tmpActName = GetLocalizedActivityName(activity.Item2);

                // For job-process activities the hint is empty, so the line ends with a trailing
                // space.
                result += "\n" + Constants.BlackCircle + "  " + tmpActName + " " + tmpHint;
            }
            return result;
        }

        private string GetLocalizedProcessName(string processType)
        {
            string result = string.Empty;
            // Compares against enum names produced by ToString, so the incoming string must match
            // an enum member name exactly.
            if (processType == ProcessType.RecognizePrinterProcess.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ProcessName_RecognizePrinterProcess");
            }
            else if (processType == ProcessType.SeparatePrinterProcess.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ProcessName_SeparatePrinterProcess");
            }
            else if (processType == ProcessType.JobProcess.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ProcessName_PrinterProcess");
            }
            else
            {
                // An unknown process name throws, and nothing here catches it, so it propagates
                // out of the dialog building and the imported doc types handler.
                throw new System.ArgumentException(string.Format("No process known of type '{0}'. You may have to extend the GetLocalizedProcessName() method.", processType));
            }
            return result;
        }

        private string GetLocalizedActivityName(string actType)
        {
            string result = string.Empty;

            // The resource keys do not always match the enum names: RecognizePrint, SetProcess and
            // Start use differently named keys. Each activity therefore needs its own explicit
            // branch.
            if (actType == ProcessType.AddOverlay.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_AddOverlay");
            }
            else if (actType == ProcessType.Convert.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_Convert");
            }
            else if (actType == ProcessType.DoSubProcess.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_DoSubProcess");
            }
            else if (actType == ProcessType.Email.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_Email");
            }
            else if (actType == ProcessType.EvaluateRule.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_EvaluateRule");
            }
            else if (actType == ProcessType.ExternalIndex.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_ExternalIndex");
            }
            else if (actType == ProcessType.Import.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_Import");
            }
            else if (actType == ProcessType.Improve.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_Improve");
            }
            else if (actType == ProcessType.Index.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_Index");
            }
            else if (actType == ProcessType.IndexAndStore.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_IndexAndStore");
            }
            else if (actType == ProcessType.NotifyUser.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_NotifyUser");
            }
            else if (actType == ProcessType.PluginIndex.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_PluginIndex");
            }
            else if (actType == ProcessType.Print.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_Print");
            }
            else if (actType == ProcessType.RecognizePrint.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_Recognize");
            }
            else if (actType == ProcessType.SetProcess.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_SelectProcess");
            }
            else if (actType == ProcessType.Separate.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_Separate");
            }
            else if (actType == ProcessType.Sign.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_Sign");
            }
            else if (actType == ProcessType.Start.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_StartIntellix");
            }
            else if (actType == ProcessType.Store.ToString())
            {
                result = App.Instance.Localization.GetLocalizedString("DWPC_ActivityName_Store");
            }
            else
            {
                // As with process names, an unrecognized activity type throws ArgumentException to
                // the caller.
                throw new System.ArgumentException(string.Format("No activity known of type '{0}'. You may have to extend the GetLocalizedActivityName() method.", actType));
            }

            return result;
        }

        internal override void RaiseCanExecuteChangedForAllCommands()
        {
            // Requeries all seven menu commands and the quota flag. SetNavItemsState then
            // recomputes page enablement and requeries Previous and Next.
            this.CloseCurrentConfigurationCmd.RaiseCanExecuteChanged();
            this.SaveCurrentConfigurationCmd.RaiseCanExecuteChanged();
            this.CreateNewConfigurationCmd.RaiseCanExecuteChanged();
            this.SaveAndCloseCurrentConfigurationCmd.RaiseCanExecuteChanged();
            this.SaveCurrentConfigurationAsCmd.RaiseCanExecuteChanged();
            this.ImportConfigurationCmd.RaiseCanExecuteChanged();
            this.ExportConfigurationCmd.RaiseCanExecuteChanged();
            this.RaisePropertyChanged(IsSetQuotaEnabledPropertyName);
            SetNavItemsState();
        }

        private void SetNavItemsState()
        {
            // With no configuration, pages fall back to the closed state; otherwise enablement
            // depends on the open configuration's recognize process.
            if (this.CurrentConfiguration == null)
            {
                this.NavVM.EnableItemsForClosedConfiguration();
            }
            else
            {
                ObservableCollection<string> filterWhiteDocTypes = null;
                // Reads the import activity of the recognize process. Its document-type white list
                // restricts the pages, and a null list is passed when there is no import activity.
                var processAccessor = new ProcessDefAccessor(this.CurrentConfiguration.Model.RecognizeProcess);
                 
                if (processAccessor.ImportActConfig != null)
                {
                    filterWhiteDocTypes = processAccessor.ImportActConfig.Filter.WhiteList.DocTypes;
                }

                this.NavVM.EnableItemsForOpenConfiguration(filterWhiteDocTypes);
            }

            // Page enablement changes what Previous and Next can reach, so both are requeried
            // after every recomputation.
            this.ButtonNextClick.RaiseCanExecuteChanged();
            this.ButtonPreviousClick.RaiseCanExecuteChanged();
        }

        internal override void InitializeCommands()
        {
            // Base commands are created first. Each RelayCommand pairs an action with a predicate
            // that bound controls query through CanExecute.
            base.InitializeCommands();

            this.SaveCurrentConfigurationCmd = new RelayCommand(
                this.SaveCurrentConfiguration, this.CanSaveCurrentConfiguration);

            this.SaveCurrentConfigurationAsCmd = new RelayCommand(
                this.SaveCurrentConfigurationAs, this.CanSaveCurrentConfigurationAs);

            this.CloseCurrentConfigurationCmd = new RelayCommand(
                this.CloseCurrentConfiguration, this.CanCloseCurrentConfiguration);

            this.SaveAndCloseCurrentConfigurationCmd = new RelayCommand(
                this.SaveAndCloseCurrentConfiguration, this.CanSaveAndCloseCurrentConfiguration);

            this.CreateNewConfigurationCmd = new RelayCommand(
                this.CreateNewConfiguration, this.CanCreateNewConfiguration);

            this.ImportConfigurationCmd = new RelayCommand(
                this.ImportConfiguration, this.CanImportConfiguration);

            this.ExportConfigurationCmd = new RelayCommand(
                this.ExportConfiguration, this.CanExportConfiguration);

            this.ButtonPreviousClick = new RelayCommand(
                this.OnButtonPreviousClicked, this.CanButtonPreviousClick);

            this.ButtonNextClick = new RelayCommand(
                this.OnButtonNextClicked, this.CanButtonNextClick);
        }

        private void OnButtonPreviousClicked()
        {
            int previous = this.NavVM.GetPreviousEnabledItemIndex(this.SelectedNavIndex);
            // -1 means no enabled page before the current one; the selection then stays put.
            if (previous > -1)
            {
                this.SelectedNavIndex = previous;
            }
        }

        private bool CanButtonPreviousClick()
        {
            // Previous is disabled while the settings service is busy and on the first page;
            // otherwise it depends on an enabled page existing before the current one.
            if (SettingsServiceProcessingIndicatorVisibility == Visibility.Visible)
            {
                return false;
            }
            if (this.SelectedNavIndex == 0)
            {
                return false;
            }
            return this.NavVM.ExistsEnabledItemBeforeIndex(this.SelectedNavIndex);
        }

        private void OnButtonNextClicked()
        {
            // Off the last page, Next moves to the following enabled page, but only if it lies
            // strictly after the current index. On the last page it sends save-and-close. With 5
            // items, index 4 triggers save-and-close.
            if (this.SelectedNavIndex != this.NavVM.Items.Count - 1)
            {
                int next = this.NavVM.GetNextEnabledItemIndex(this.SelectedNavIndex);
                if (next > this.SelectedNavIndex)
                {
                    this.SelectedNavIndex = next;
                    return;
                }
            }
            else
            {
                this.SaveAndCloseCurrentConfiguration();
            }
        }

        private bool CanButtonNextClick()
        {
            // While busy, Next is always disabled.
            if (SettingsServiceProcessingIndicatorVisibility == Visibility.Visible)
            {
                return false;
            }
            // allow closing config
            if (this.SelectedNavIndex == this.NavVM.Items.Count - 1)
            {
                // On the last page the button acts as Finish, so it stays enabled even with no
                // later page.
                return true;
            }
            return this.NavVM.ExistsEnabledItemAfterIndex(this.SelectedNavIndex);

        }

        #region SaveCurrentConfiguration
        /// <summary>
        /// Saving needs an open configuration and an idle settings service; Save As, Close, Save
        /// and Close and Export use the same rule.
        /// </summary>
        public bool CanSaveCurrentConfiguration()
        {
            return (this.CurrentConfiguration != null && SettingsServiceProcessingIndicatorVisibility != Visibility.Visible);
        }

        private void SaveCurrentConfiguration()
        {
            // Casting null to object makes the message type object, so it reaches recipients
            // registered for object with this token.
            Messenger.Default.Send((object)null, MessageToken.SaveCurrentConfiguration);
        }
	    #endregion

        #region SaveCurrentConfigurationAs
        public bool CanSaveCurrentConfigurationAs()
        {
            return (this.CurrentConfiguration != null && SettingsServiceProcessingIndicatorVisibility != Visibility.Visible);
        }

        private void SaveCurrentConfigurationAs()
        {
            Messenger.Default.Send((object)null, MessageToken.SaveCurrentConfigurationAs);
        }
	    #endregion

        #region CloseCurrentConfiguration
        public bool CanCloseCurrentConfiguration()
        {
            return (this.CurrentConfiguration != null && SettingsServiceProcessingIndicatorVisibility != Visibility.Visible);
        }

        private void CloseCurrentConfiguration()
        {
            Messenger.Default.Send((object)null, MessageToken.CloseCurrentConfiguration);
        }
	    #endregion

        #region  SaveAndCloseCurrentConfiguration
        public bool CanSaveAndCloseCurrentConfiguration()
        {
            return (this.CurrentConfiguration != null && SettingsServiceProcessingIndicatorVisibility != Visibility.Visible);
        }

        private void SaveAndCloseCurrentConfiguration()
        {
            Messenger.Default.Send((object)null, MessageToken.SaveAndCloseCurrentConfiguration);
        }
	    #endregion

        #region CreateNewConfiguration
        public bool CanCreateNewConfiguration()
        {
            // Creating and importing are the opposite case: they need no configuration open and
            // the settings service idle.
            return (this.CurrentConfiguration == null && SettingsServiceProcessingIndicatorVisibility != Visibility.Visible);
        }

        private void CreateNewConfiguration()
        {
            Messenger.Default.Send((object)null, MessageToken.CreateNewConfiguration);
        }
	    #endregion

        #region ImportConfiguration
        public bool CanImportConfiguration()
        {
            return (this.CurrentConfiguration == null && SettingsServiceProcessingIndicatorVisibility != Visibility.Visible);
        }

        /// <summary>
        /// Only sends the import request; reading the files is left to the token's recipient.
        /// </summary>
        public void ImportConfiguration()
        {
            Messenger.Default.Send((object)null, MessageToken.ImportConfiguration);
        }
	    #endregion

        #region ExportConfiguration
        public bool CanExportConfiguration()
        {
            return (this.CurrentConfiguration != null && SettingsServiceProcessingIndicatorVisibility != Visibility.Visible);
        }

        public void ExportConfiguration()
        {
            // Only sends the export request; the recipient performs the export.
            Messenger.Default.Send((object)null, MessageToken.ExportConfiguration);
        }
	    #endregion

        /// <summary>
        /// Copies the given process definition files into isolated storage, then asks for the
        /// configuration list to be reloaded. The reload request is sent only if the copy did not
        /// throw.
        /// </summary>
        public void ImportProcessDefsToIsolatedStorage(IEnumerable<FileInfo> fileInfos)
        {
            try
            {
                IsolatedStorageHelper.ImportProcessDefsToIsolatedStorage(fileInfos);

                Messenger.Default.Send((object)null, MessageToken.GetConfigurations);
            }
            catch (Exception exc)
            {
                // On any failure the configurations directory is cleared before the error is
                // reported.
                IsolatedStorageHelper.ClearConfigurationsDirectory();

                string header = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                string msg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ImportToIS");
                // The exception message is formatted into the secondary text shown to the user.
                string msgSec = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsgSec_ImportToIS", exc.Message);
                string btnTxt = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                // Falls back to a plain MessageBox with the same text when no dialog service is
                // available.
                if (Locator != null && Locator.DialogService != null)
                {
                    Locator.DialogService.ShowError(header, msg, msgSec, btnTxt, null);
                }
                else
                {
                    MessageBox.Show(msg + "\n" + msgSec, header, MessageBoxButton.OK);
                }
            }
        }
    }
}
