/*
 * A view model for a start page that lists configuration headers in a grid, and also lists a
 * recently used subset of them. It turns grid clicks and page buttons into load, edit and delete
 * requests. It subscribes to aggregator events when it is built and raises its own C# events for
 * header loading, configuration loading, deleting and header saving. Results come back through the
 * subscribed events, such as ConfigurationLocked and SmartConnectConfigurationDeleted.
 * SelectedHeader picks the target of every button action, LockingConfig ties a lock request to its
 * later lock result, and IsoManager's recent list filters RecentHeaders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Windows;
using RalviVik.WAFServices.DataContracts.Common;
using Telerik.Windows;

using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.ViewModels;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Model;
using RalviVik.Silverlight.SCConfigurator.Infrastructure;
using Microsoft.Practices.Prism.Commands;
using Telerik.Windows.Controls.GridView;



namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    /// <summary>
    /// This is the VM for the start page with a DataGrid showing header elements 
    /// 
    /// </summary>
    public class ConfigGridVM : BaseViewModel
    {
        #region Member fields
        /// <summary>
        /// The header that button actions work on. The row-button handlers set it, and the button
        /// dispatch, lock, edit-close and delete-confirm handlers read it.
        /// </summary>
        private SmartConnectHeader m_SelectedHeader;
        private bool m_LoginCompleted;
        /// <summary>
        /// True only between an edit request calling LockConfiguration and the next
        /// ConfigurationLocked event. This lets OnConfigurationLocked ignore lock results this
        /// instance did not ask for.
        /// </summary>
        private bool LockingConfig;
        #endregion

        #region Events


        public event PublicDelegates.SmartConnectConfigurationStartLoadingDelegate SmartConnectConfigurationStartLoading;
        public event PublicDelegates.SmartConnectHeadersStartLoadingDelegate SmartConnectHeadersStartLoading;
        /// <summary>
        /// This event starts with an empty delegate, so it can be raised without a null check. Each
        /// of the other events shown here is null-checked before it is raised.
        /// </summary>
        public event PublicDelegates.SmartConnectConfigurationDefaultStartLoadingDelegate SmartConnectConfigurationDefaultStartLoading = delegate { };
        public event PublicDelegates.SmartConnectConfigurationStartDeletingDelegate SmartConnectConfigurationStartDeleting;
        public event PublicDelegates.SmartConnectHeaderSaveStartDelegate SmartConnectHeaderSaveStart;

        #endregion


        #region DelegateCommands

        /// <summary>
        /// Bound to the grid's selection gesture. It forwards the routed event args to
        /// OnDataGridItemSelectionChanged.
        /// </summary>
        public DelegateCommand<RadRoutedEventArgs> DataGridItemSelected { get; set; }

        #endregion

        #region Ctor
        public ConfigGridVM(AppViewModel viewModel)
            : base(viewModel)
        {
            DataGridItemSelected = new DelegateCommand<RadRoutedEventArgs>(OnDataGridItemSelectionChanged);
            
            // The recent-configurations list is loaded before the event subscriptions, because
            // OnSmartConnectLoaded, OnSaveConfigurationStarted and RecentHeaders all use
            // IsoManager.
            IsoManager = new ISManager("recentConfigs.xml");
            IsoManager.Load();
            RegisterEvents();
        }

        private void RegisterEvents()
        {
            // These six subscriptions are made once per instance. ClearEventHandlers removes only
            // the headers-loaded one.
            EventService.Aggregator.GetEvent<SmartConnectHeadersLoaded>().Subscribe(OnSmartConnectHeadersLoaded);
            EventService.Aggregator.GetEvent<ButtonClickedEvent>().Subscribe(OnStartPageButtonClicked);
            EventService.Aggregator.GetEvent<SmartConnectLoaded>().Subscribe(OnSmartConnectLoaded);
            EventService.Aggregator.GetEvent<SaveConfigurationStarted>().Subscribe(OnSaveConfigurationStarted);
            EventService.Aggregator.GetEvent<ConfigurationLocked>().Subscribe(OnConfigurationLocked);
            EventService.Aggregator.GetEvent<SmartConnectConfigurationDeleted>().Subscribe(OnConfigurationDeleted);
        }

        /// <summary>
        /// Stamps the request with the current time and raises it. Nothing happens when no handler
        /// is attached.
        /// </summary>
        private void StartLoadingHeaders()
        {
            var arg = new SmartConnectHeadersLoadingEventArgs
            {
                LoadingStartedTime = DateTime.Now
            };
            if (SmartConnectHeadersStartLoading != null)
                SmartConnectHeadersStartLoading(this, arg);
        }
        #endregion

        #region EventHandling
        public override void ClearEventHandlers()
        {
            EventService.Aggregator.GetEvent<SmartConnectHeadersLoaded>().Unsubscribe(OnSmartConnectHeadersLoaded);
        }

        public override void LoadInitialData()
        {
            base.LoadInitialData();
            // If the user is already logged in, headers load at once. Otherwise the load waits for
            // SCC_LoginSuccessful, which also sets LoginCompleted. On the immediate path
            // LoginCompleted is not set here.
            if (App.Instance.SCC.IsLoggedIn)
            {
                StartLoadingHeaders();
            }
            else
            {
                // The handler is attached on each call to LoadInitialData made while logged out.
                App.Instance.SCC.LoginSuccessful += SCC_LoginSuccessful;
            }
        }
        #endregion

        #region Events and Callbacks
        /// <summary>
        /// Acts only when the event source is a grid cell, so clicks elsewhere in the grid are
        /// ignored. It loads using the row item's Guid directly and leaves SelectedHeader
        /// unchanged.
        /// </summary>
        private void OnDataGridItemSelectionChanged(RadRoutedEventArgs e)
        {
            if (e.Source is GridViewCellBase)
            {
                var cell = (GridViewCellBase)e.Source;
                // SmartConnectHeaderExt items can be assigned to SelectedHeader, so the grid's Ext
                // rows pass this cast. Items of other types give null and are skipped.
                var rowItem = cell.ParentRow.Item as SmartConnectHeader;
                if (rowItem != null)
                    RaiseSmartConnectLoadEvent(rowItem.Guid);
            }
        }

        /// <summary>
        /// Each row-button handler sets SelectedHeader from the row's item and then fakes a
        /// page-button click. That way row actions and page buttons share the switch in
        /// OnStartPageButtonClicked. The row Edit button maps to "btnLoad", which loads the
        /// configuration.
        /// </summary>
        private void OnDataGridEditButtonPressed(object param)
        {
            SelectedHeader = (param as SmartConnectHeaderExt);
            // The Guid comparison runs on the value just assigned, so only the null test decides.
            // A param that is not a SmartConnectHeaderExt clears SelectedHeader and does nothing
            // else.
            if (SelectedHeader != null && (param as SmartConnectHeaderExt).Guid == SelectedHeader.Guid)
            {
                // Only the Name is read by the dispatcher. The Button is never shown.
                Button btn = new Button() { Name = "btnLoad" };
                var args = new ButtonClickedEventArgs
                {
                    Sender = btn
                };
                OnStartPageButtonClicked(args);
            }
        }

        private void OnDataGridPropertiesButtonPressed(object param)
        {
            SelectedHeader = (param as SmartConnectHeaderExt);
            if (SelectedHeader != null && (param as SmartConnectHeaderExt).Guid == SelectedHeader.Guid)
            {
                // The row Properties button maps to "btnEdit", which locks the configuration and
                // then opens the properties dialog.
                Button btn = new Button() { Name = "btnEdit" };
                var args = new ButtonClickedEventArgs
                {
                    Sender = btn
                };
                OnStartPageButtonClicked(args);
            }
        }

        private void OnDataGridDeleteButtonPressed(object param)
        {
            SelectedHeader = (param as SmartConnectHeaderExt);
            if (SelectedHeader != null && (param as SmartConnectHeaderExt).Guid == SelectedHeader.Guid)
            {
                Button btn = new Button() { Name = "btnDelete" };
                var args = new ButtonClickedEventArgs
                {
                    Sender = btn
                };
                OnStartPageButtonClicked(args);
            }
        }


        /// <summary>
        /// Reports the Guid and the start time of the load. Nothing is raised without subscribers.
        /// </summary>
        private void RaiseSmartConnectLoadEvent(Guid gid)
        {
            if (SmartConnectConfigurationStartLoading != null)
            {
                var args = new SmartConnectLoadingEventArgs { LoadingConfigurationGuid = gid, LoadingStartedTime = System.DateTime.Now };
                SmartConnectConfigurationStartLoading(this, args);
            }
        }

        /// <summary>
        /// Dispatches on Button.Name. A sender that is not a Button, an unknown name, or a null
        /// SelectedHeader leads to no action.
        /// </summary>
        public void OnStartPageButtonClicked(ButtonClickedEventArgs args)
        {
            var button = args.Sender as Button;
            if (button == null)
                return;

            if (SelectedHeader != null)
            {
                switch (button.Name)
                {
                    case "btnLoad":
                        RaiseSmartConnectLoadEvent(SelectedHeader.Guid);
                        break;
                    case "btnEdit":
                        // Locking finishes later: the edit dialog opens in OnConfigurationLocked,
                        // and only because LockingConfig marks this request as ours.
                        Model.LockConfiguration(SelectedHeader.Guid);
                        LockingConfig = true;
                        break;
                    case "btnDelete":
                        var confirmArgs = new ConfirmDialogArgs
                        {
                            Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_AskToDeleteConfiguration_MI")
                        };
                        confirmArgs.SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_AskToDeleteConfigurationWithParam", new object[] { SelectedHeader.Name });
                        // Deletion continues in OnConfirmDeleteConfiguration after the user
                        // answers.
                        confirmArgs.Callback = OnConfirmDeleteConfiguration;
                        MessageBoxService.ConfirmDialog(confirmArgs);
                        break;
                }
            }
        }

        /// <summary>
        /// Records the opened configuration in the recent list, with its LastModified and an access
        /// time of now. This makes it appear in RecentHeaders.
        /// </summary>
        public void OnSmartConnectLoaded(SmartConnectLoadedEventArgs e)
        {
            if (e.LoadedConfiguration != null)
                IsoManager.AddConfigurationToList(e.LoadedConfiguration.Header.Guid, e.LoadedConfiguration.Header.LastModified, System.DateTime.Now);
        }

        public void OnSaveConfigurationStarted(SaveConfigurationStartedEventArgs e)
        {
            // On save, both the modified time and the accessed time are set to now.
            IsoManager.AddConfigurationToList(e.SavedConfiguration.Header.Guid, System.DateTime.Now, System.DateTime.Now);
        }

        /// <summary>
        /// Deletion is finished, so LoginCompleted goes back to true after being cleared when
        /// deletion started. Raising both notifications makes bindings rebuild the lists from
        /// Model.Headers.
        /// </summary>
        public void OnConfigurationDeleted(SmartConnectDeletingEventArgs e)
        {
            LoginCompleted = true;
            OnPropertyChanged("Headers");
            OnPropertyChanged("RecentHeaders");
        }

        public void OnConfigurationLocked(ConfigurationLockedEventArgs e)
        {
            // Are we the ones that locked the config, and has the locking been successfull?
            if (LockingConfig && e.LockSuccessfull)
            {
                // EditProperties is true, so OnEditConfigClosed will unlock the configuration when
                // the dialog closes.
                var saveArgs = new SaveAsDialogArgs
                {
                    Header = SelectedHeader,
                    Callback = OnEditConfigClosed,
                    EditProperties = true
                };
                MessageBoxService.ShowEditConfigurationsDialog(saveArgs);
            }
            // Reset after every lock result, failures included. A later lock event that no edit
            // request here started is then ignored.
            LockingConfig = false;
        }

        // This method is called when Save as Dialog is closed - so handle the save
        private void OnEditConfigClosed(SaveAsDialogArgs e)
        {
            // Only OK writes the changes back. Cancel still unlocks the configuration and closes
            // the window.
            if (e.MessageResult == MessageBoxResult.OK)
            {
                PrivateHeader head = e.PrivHeader;

                int idx = 0;
                // A linear search by Guid. idx is declared outside the loop so the matched index
                // can be used after it. Example: with three headers and a match at index 1, idx
                // stays 1 and that header is sent in the save event.
                for (idx = 0; idx < Model.Headers.Count; idx++)
                {
                    if (Model.Headers[idx].Guid == SelectedHeader.Guid)
                    {
                        Model.Headers[idx].Description = head.Description;
                        Model.Headers[idx].Active = head.IsActive;
                        Model.Headers[idx].Hotkey.Key = head.MainKey;
                        Model.Headers[idx].Hotkey.Modifiers = head.ModKey;
                        break;
                    }
                }
                // The updated model header, not the dialog's PrivateHeader, is passed on to save
                // subscribers.
                if (SmartConnectHeaderSaveStart != null)
                {
                    var evArgs = new SmartConnectHeaderSaveEventArgs
                    {
                        SavingStartTime = DateTime.Now,
                        Header = Model.Headers[idx]
                    };
                    SmartConnectHeaderSaveStart(this, evArgs);
                }
            }
            // Unlocking follows the dialog's own EditProperties flag, which OnConfigurationLocked
            // set to true.
            if (e.EditProperties)
                Model.UnLockConfiguration(e.Header.Guid);
            // This handler closes the dialog window itself after handling the result.
            e.Window.Close();
        }

        private void OnConfirmDeleteConfiguration(ConfirmDialogArgs e)
        {
            if (e.MessageResult == MessageBoxResult.Yes)
            {
                // The delete is raised only if the selected header is still in Model.Headers. If
                // it is not found, nothing is raised and LoginCompleted is left unchanged.
                for (int idx = 0; idx < Model.Headers.Count; idx++)
                {
                    if (Model.Headers[idx].Guid == SelectedHeader.Guid)
                    {
                        // LoginCompleted stays false while the deletion runs;
                        // OnConfigurationDeleted sets it back to true.
                        LoginCompleted = false;

                        if (SmartConnectConfigurationStartDeleting != null)
                        {
                            var args = new SmartConnectDeletingEventArgs
                            {
                                ConfigID = Model.Headers[idx].Guid
                            };
                            SmartConnectConfigurationStartDeleting(this, args);
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Headers and RecentHeaders are computed on each read, so raising a change notification is
        /// enough to make bindings pick up the new Model.Headers.
        /// </summary>
        public void OnSmartConnectHeadersLoaded(SmartConnectHeadersLoadedEventArgs args)
        {
            OnPropertyChanged("Headers");
            OnPropertyChanged("RecentHeaders");
        }

        private void SCC_LoginSuccessful(object sender, LoginFinishedEventArgs e)
        {
            LoginCompleted = true;
            StartLoadingHeaders();
        }
        #endregion

        #region Properties

        public ISManager IsoManager { get; set; }

        /// <summary>
        /// Each read builds a new deferred projection that wraps every model header in a
        /// SmartConnectHeaderExt. Each wrapper gets its own Edit, Delete and Properties commands
        /// bound to this view model. Enumerating the result twice creates new wrappers each time.
        /// An empty collection is returned when the model has no headers.
        /// </summary>
        public IEnumerable<SmartConnectHeaderExt> Headers
        {
            get
            {
                if (Model.Headers != null)
                {
                    IEnumerable<SmartConnectHeaderExt> result = Model.Headers.Select(header => new SmartConnectHeaderExt
                    {
                        Active = header.Active,
                        DefaultOCRSettingsGuid = header.DefaultOCRSettingsGuid,
                        DefaultRecognitionTechnology = header.DefaultRecognitionTechnology,
                        Description = header.Description,
                        Guid = header.Guid,
                        Hotkey = header.Hotkey,
                        IsValid = header.IsValid,
                        LastModified = header.LastModified,
                        Name = header.Name,
                        SmartConnectType = header.SmartConnectType,
                        SourceWindow = header.SourceWindow,
                        Target = header.Target,
                        EditCommand = new DelegateCommand<object>(OnDataGridEditButtonPressed),
                        DeleteCommand = new DelegateCommand<object>(OnDataGridDeleteButtonPressed),
                        PropertiesCommand = new DelegateCommand<object>(OnDataGridPropertiesButtonPressed)
                    });
                    if (result != null) return result;
                }
                return new ObservableCollection<SmartConnectHeaderExt>();
            }

            // The setter keeps only the incoming headers whose Guid is in IsoManager's recent list
            // and copies them into plain SmartConnectHeader objects. Example: setting four
            // headers, two of which are in the recent list, leaves Model.Headers with those two.
            // Both list properties are then notified.
            set
            {
                IEnumerable<SmartConnectHeader> recentHeaders = value.Where(header => IsoManager.headers.ContainsKey(header.Guid))
                        .Select(header => new SmartConnectHeader
                    {
                        Active = header.Active,
                        DefaultOCRSettingsGuid = header.DefaultOCRSettingsGuid,
                        DefaultRecognitionTechnology = header.DefaultRecognitionTechnology,
                        Description = header.Description,
                        Guid = header.Guid,
                        Hotkey = header.Hotkey,
                        IsValid = header.IsValid,
                        LastModified = header.LastModified,
                        Name = header.Name,
                        SmartConnectType = header.SmartConnectType,
                        SourceWindow = header.SourceWindow,
                        Target = header.Target
                    });

                BulkObservableCollection<SmartConnectHeader> Converted = new BulkObservableCollection<SmartConnectHeader>();
                foreach (var h in recentHeaders)
                {
                    Converted.Add(h);
                }

                // The new collection replaces the model's list rather than merging into it.
                Model.Headers = Converted;
                OnPropertyChanged("Headers");
                OnPropertyChanged("RecentHeaders");
            }
        }

        /// <summary>
        /// The subset of Headers whose Guid appears in the recent list, with LastAccessed taken
        /// from that entry. Because it reads Headers, each enumeration builds two layers of
        /// wrappers and commands. The order follows Model.Headers, not access time.
        /// </summary>
        public IEnumerable<SmartConnectHeaderExt> RecentHeaders
        {
            get
            {
                if (Headers != null)
                {
                    IEnumerable<SmartConnectHeaderExt> result = Headers
                        .Where(header => IsoManager.headers.ContainsKey(header.Guid))
                        .Select(header => new SmartConnectHeaderExt
                        {
                            Active = header.Active,
                            DefaultOCRSettingsGuid = header.DefaultOCRSettingsGuid,
                            DefaultRecognitionTechnology = header.DefaultRecognitionTechnology,
                            Description = header.Description,
                            Guid = header.Guid,
                            Hotkey = header.Hotkey,
                            IsValid = header.IsValid,
                            LastModified = header.LastModified,
                            Name = header.Name,
                            SmartConnectType = header.SmartConnectType,
                            SourceWindow = header.SourceWindow,
                            Target = header.Target,
                            LastAccessed = IsoManager.headers[header.Guid].LastAccessed,
                            EditCommand = new DelegateCommand<object>(OnDataGridEditButtonPressed),
                            DeleteCommand = new DelegateCommand<object>(OnDataGridDeleteButtonPressed),
                            PropertiesCommand = new DelegateCommand<object>(OnDataGridPropertiesButtonPressed)
                        });
                    if (result != null) return result;
                }
                return new ObservableCollection<SmartConnectHeaderExt>();
            }
        }

        /// <summary>
        /// The notification is raised on every assignment, including when the same header is
        /// assigned again.
        /// </summary>
        public SmartConnectHeader SelectedHeader
        {
            get
            {
                return m_SelectedHeader;
            }
            set
            {
                m_SelectedHeader = value;
                OnPropertyChanged("SelectedHeader");
            }
        }

        /// <summary>
        /// Bindable flag. It becomes true after login or after a deletion finishes, and false while
        /// a deletion runs.
        /// </summary>
        public bool LoginCompleted
        {
            get
            {
                return m_LoginCompleted;
            }
            set
            {
                m_LoginCompleted = value;
                OnPropertyChanged("LoginCompleted");
            }
        }
        #endregion
    }
}
