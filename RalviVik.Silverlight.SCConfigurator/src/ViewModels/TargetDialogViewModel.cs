/*
 * Drives the page where a connection's target dialog is chosen. It loads file cabinet and dialog
 * headers, lists the dialogs grouped by cabinet, shows the selected dialog and writes the chosen
 * one into the current configuration through Model.ChangeDialog. Loading works as request and
 * response: the view model raises its StartLoading events and carries on only when the matching
 * Loaded events arrive through EventService.Aggregator, which is subscribed once in the
 * constructor. Loaded dialogs are cached by header Guid, and the shown dialog sits in
 * Presenter.DP, a generic presenter read and written by reflection. The previous* fields keep the
 * selection from before a change so that SetDialog can restore it when the user declines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.Converters;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Desktop.SmartConnect.Common;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    public class TargetDialogViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds the presenter of the dialog now shown. DP is one of three DialogPresenter&lt;T&gt;
        /// types, so its Dialog property is always reached by reflection. Setting DP to null makes
        /// the name, label and field getters fall back to their defaults.
        /// </summary>
        public DPresenterWrapper Presenter { get; set; }
        /// <summary>
        /// Backing field of GroupedListSelectedItem. SelectedFileCabinet and
        /// OnGroupedListSelectionChanged read it directly, without going through the setter.
        /// </summary>
        private FCWrapper m_GroupedListSelectedItem;
        /// <summary>
        /// The previous* fields capture the selection from before the first of a run of list
        /// selections. They are filled only while null and are reset to null in ReloadData.
        /// SetDialog uses them to decide whether to ask the user, and to undo the change when the
        /// user declines.
        /// </summary>
        private FCWrapper previousGroupedListSelectedItem;
        /// <summary>
        /// Cabinet and dialog headers of the item last picked in the grouped list. AssignDialog
        /// passes selectedFileCabinet to the model.
        /// </summary>
        private FileCabinetHeader selectedFileCabinet;
        private FileCabinetHeader previousFileCabinet;
        private DialogHeader selectedDialog;
        private DialogHeader previousDialog;
        /// <summary>
        /// Loaded dialog objects keyed by their header Guid, so reselecting a dialog does not
        /// trigger another service request. OnDialogLoaded fills it, and LoadInitialData and
        /// OnConfigurationChanged empty it.
        /// </summary>
        private Dictionary<Guid, object> cachedDialogs;
        /// <summary>
        /// Set when a file cabinet header request is raised, and cleared in
        /// OnFileCabinetHeadersLoaded. While it is set, ReloadData does not raise a second request.
        /// </summary>
        private bool LoadingFCInProgress;

        // Delegate and events declarations
        #region Delegate and events
        public delegate void FileCabinetHeadersStartLoadingDelegate(object sender, FileCabinetHeadersLoadingEventArgs args);
        public delegate void DialogHeadersStartLoadingDelegate(object sender, DialogHeadersLoadingEventArgs args);
        /// <summary>
        /// One generic delegate serves the search, info and store loading events. T selects the
        /// header type carried in DialogLoadingArgs&lt;T&gt;.
        /// </summary>
        public delegate void DialogStartLoadingDelegate<T>(object sender, DialogLoadingArgs<T> args) where T : DialogHeader;
        public delegate void DialogAssignedDelegate(object sender, object dlg);

        /// <summary>
        /// These events only ask for work to start. This class reacts solely to the ...Loaded
        /// aggregator events subscribed in RegisterEvents, never to a return value from these
        /// events.
        /// </summary>
        public event FileCabinetHeadersStartLoadingDelegate FileCabinetHeadersStartLoading; 
        public event DialogHeadersStartLoadingDelegate DialogHeadersStartLoading; 
        public event DialogStartLoadingDelegate<SearchDialogHeader> SearchDialogStartLoading; 
        public event DialogStartLoadingDelegate<InfoDialogHeader> InfoDialogStartLoading; 
        public event DialogStartLoadingDelegate<StoreDialogHeader> StoreDialogStartLoading; 
        /// <summary>
        /// Raised by AssignDialog after the model has been updated. It carries the dialog object
        /// untyped.
        /// </summary>
        public event DialogAssignedDelegate DialogAssigned; 
        #endregion
        
        /// <summary>
        /// Constructor
        /// </summary>
        public TargetDialogViewModel(AppViewModel viewModel)
            : base(viewModel)
        {
            // Subscribing in the constructor means the aggregator handlers are in place before
            // LoadInitialData raises the first loading request.
            Presenter = new DPresenterWrapper();
            cachedDialogs = new Dictionary<Guid, object>();
            LoadingFCInProgress = false;
            RegisterEvents();
        }

        #region Overrides

        /// <summary>
        /// Empties the cache so dialogs are fetched fresh, then reloads. LoadedInitialData is set
        /// last, and OnConfigurationChanged ignores changes until it is true.
        /// </summary>
        public override void LoadInitialData()
        {
            cachedDialogs.Clear();
            ReloadData();
            LoadedInitialData = true;
        }

        /// <summary>
        /// Starts the loading chain, or reuses headers the model already holds, and then shows the
        /// dialog currently assigned to the configuration's target. It runs from LoadInitialData
        /// and from OnConfigurationChanged.
        /// </summary>
        private void ReloadData()
        {
            // A new header request is raised only when the model holds no file cabinet headers and
            // no request is running. With headers already present, the list is not rebuilt here. A
            // new request also clears the list selection and the saved previous* state.
            if (this.Model.FileCabinetHeaders.Count == 0
                && !LoadingFCInProgress)
            {
                if (FileCabinetHeadersStartLoading != null)
                    FileCabinetHeadersStartLoading(this, new FileCabinetHeadersLoadingEventArgs
                    {
                        LoadingStartedTime = DateTime.Now
                    });

                LoadingFCInProgress = true;

                GroupedListSelectedItem = null;
                previousDialog = null;
                previousFileCabinet = null;
                previousGroupedListSelectedItem = null;
            }

            // Without a configuration or a target there is nothing assigned to show, and only the
            // property notifications at the end run.
            if (this.Model.CurrentConfiguration != null
                && this.Model.CurrentConfiguration.Header.Target != null)
            {
                // Both the target and the configuration header are watched. Target_PropertyChanged
                // then refreshes AssignedFileCabinet and AssignedDialog when the dialog name,
                // cabinet name or whole target changes.
                this.Model.CurrentConfiguration.Header.Target.PropertyChanged += new PropertyChangedEventHandler(Target_PropertyChanged);
                this.Model.CurrentConfiguration.Header.PropertyChanged += new PropertyChangedEventHandler(Target_PropertyChanged);

                // A target whose header is missing or has an empty Guid has no dialog assigned, so
                // nothing is loaded.
                if (this.Model.CurrentConfiguration.Header.Target.Header != null
                    && this.Model.CurrentConfiguration.Header.Target.Header.Guid != Guid.Empty)
                {
                    var currDialog = this.Model.CurrentConfiguration.Header.Target.Header;

                    // On a cache miss the dialog arrives later through OnDialogLoaded. On a hit it
                    // is shown at once.
                    if (!cachedDialogs.ContainsKey(currDialog.Guid))
                    {
                        LoadDialogFromService(currDialog);
                    }
                    else
                    {
                        SetCurrentDialog(cachedDialogs[currDialog.Guid]);
                    }

                    // Clearing the saved state makes the currently assigned dialog the baseline.
                    // The replayed selection below then records it as the previous one.
                    previousDialog = null;
                    previousFileCabinet = null;
                    previousGroupedListSelectedItem = null;

                    // Replaying the current list item through OnGroupedListSelectionChanged sets
                    // selectedFileCabinet and selectedDialog from it and captures the fresh
                    // previous* values.
                    if (GroupedListSelectedItem != null)
                    {
                        var args = new GroupedListSelectionChangedEventArgs();

                        args.SelectedItem = GroupedListSelectedItem;
                        OnGroupedListSelectionChanged(args);
                    }

                    OnPropertyChanged("AssignedFileCabinet");
                    OnPropertyChanged("AssignedDialog");
                }
            }

            // Every bound property is computed from model state, so all of them are announced
            // after a reload.
            RaisePropertyChangedEvents();
        }

        /// <summary>
        /// All handlers run on the aggregator's events. The three DialogLoaded subscriptions share
        /// one generic handler, closed over each header type.
        /// </summary>
        private void RegisterEvents()
        {
            EventService.Aggregator.
                GetEvent<FileCabinetHeadersLoaded>().
                    Subscribe(OnFileCabinetHeadersLoaded);

            EventService.Aggregator.
                GetEvent<DialogHeadersLoaded>().
                    Subscribe(OnDialogHeadersLoaded);

            EventService.Aggregator.
                GetEvent<GroupedListSelectionChanged>().
                    Subscribe(OnGroupedListSelectionChanged);

            EventService.Aggregator.
                GetEvent<ConfigurationChanged>().
                    Subscribe(OnConfigurationChanged);

            EventService.Aggregator.
                GetEvent<DialogLoaded<SearchDialogHeader>>().
                    Subscribe(OnDialogLoaded<SearchDialogHeader>);

            EventService.Aggregator.
                GetEvent<DialogLoaded<StoreDialogHeader>>().
                    Subscribe(OnDialogLoaded<StoreDialogHeader>);

            EventService.Aggregator.
                GetEvent<DialogLoaded<InfoDialogHeader>>().
                    Subscribe(OnDialogLoaded<InfoDialogHeader>);
        }

        /// <summary>
        /// Wraps a loaded dialog as a grouped-list item. The cabinet header is a new object that
        /// carries only the dialog's FileCabinetGuid, not the model's cabinet header. A null dialog
        /// gives null.
        /// </summary>
        private FCWrapper ToFCWrapper<T>(Dialog<T> value) where T : DialogHeader
        {
            if (value != null)
            {
                var result = new FCWrapper(App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_txtInfoDialog"))
                {
                    FCHeader = new FileCabinetHeader
                    {
                        Guid = value.Header.FileCabinetGuid
                    },
                    SDHeader = value.Header
                };
                return result;
            }

            return null;
        }

        /// <summary>
        /// Lists every property the page binds to. None of them has a stored value that would
        /// announce itself, so callers use this after broad state changes.
        /// </summary>
        private void RaisePropertyChangedEvents()
        {
            OnPropertyChanged("AfterExecuteResult");
            OnPropertyChanged("txtAvailableDWDialogs");
            OnPropertyChanged("txtSelectInfo");
            OnPropertyChanged("TaskIconOpacity");
            OnPropertyChanged("DialogsIcon");
            OnPropertyChanged("AfterExecuteText");
            OnPropertyChanged("SelectedFileCabinet");
            OnPropertyChanged("SelectedSearchDialogName");
            OnPropertyChanged("SelectedDialogLabel");
            OnPropertyChanged("AssignedDialogLabel");
            OnPropertyChanged("DialogLabel");
            OnPropertyChanged("AvailableFields");
            OnPropertyChanged("AssignedFileCabinet");
            OnPropertyChanged("AssignedDialog");
            OnPropertyChanged("AfterExecuteResultEnabled");
            OnPropertyChanged("AfterExecuteResultVisibility");
        }

        /// <summary>
        /// Writes the dialog into the configuration through the ChangeDialog overload for its kind,
        /// using the cabinet from the last list selection. Each branch tests whether the runtime
        /// type of dlg is assignable from the concrete dialog class, in the order search, store,
        /// info, and the first match wins.
        /// </summary>
        private void AssignDialog(object dlg)
        {
            if (dlg.GetType().IsAssignableFrom(typeof(SearchDialog)))
            {
                this.Model.ChangeDialog(dlg as Dialog<SearchDialogHeader>, selectedFileCabinet);
            }
            else if (dlg.GetType().IsAssignableFrom(typeof(StoreDialog)))
            {
                this.Model.ChangeDialog(dlg as Dialog<StoreDialogHeader>, selectedFileCabinet);
            }
            else if (dlg.GetType().IsAssignableFrom(typeof(InfoDialog)))
            {
                this.Model.ChangeDialog(dlg as Dialog<InfoDialogHeader>, selectedFileCabinet);
            }

            // Listeners receive the assigned dialog as it is, whatever its kind.
            if (DialogAssigned != null)
                DialogAssigned(this, dlg);

            // The assigned labels and the after-execute options depend on the target's dialog
            // type, which ChangeDialog has just changed.
            OnPropertyChanged("AssignedDialogLabel");
            OnPropertyChanged("AfterExecuteResultEnabled");
            OnPropertyChanged("AfterExecuteResult");
            OnPropertyChanged("AfterExecuteResultVisibility");

            OnPropertyChanged("DialogLabel");
        }

        /// <summary>
        /// Reads the dialog shown in the presenter by reflection, because DP's generic type is
        /// known only at run time. Gives null when there is no presenter or nothing is shown.
        /// </summary>
        public object GetDialog()
        {
            if (Presenter != null &&
                Presenter.DP != null)
            {
                return Presenter.DP.GetType().GetProperty("Dialog").GetValue(Presenter.DP, null);
            }

            return null;
        }

        /// <summary>
        /// The cache is cleared even before the initial load, so no dialog from an older
        /// configuration survives. After the initial load, the grouped list is emptied by
        /// publishing a null source. The presenter is then dropped before ReloadData runs.
        /// </summary>
        public void OnConfigurationChanged(ConfigurationChangedEventArgs e)
        {
            cachedDialogs.Clear();

            if (!LoadedInitialData)
                return;

            EventService.Aggregator.
                GetEvent<GroupedListSourceChanged>().
                    Publish(new GroupedListSourceChangedEventArgs
                    {
                        SourceCollection = null
                    });

            // With DP null, the selected name, label and fields show their defaults until the new
            // configuration's dialog has loaded.
            Presenter.DP = null; ReloadData();
        }

        // Callback is called once the user response to the popup has been processed
        public void SetDialog(Action callback)
        {
            // When no dialog is shown, nothing is assigned and callback is never invoked.
            var dlg = GetDialog();
            if (dlg != null)
            {
                // The user is asked only when a previous dialog was recorded, the selected dialog
                // differs from it by Guid, and the configuration already has at least one
                // connection. Otherwise the dialog is assigned without a prompt.
                if (previousDialog != null
                    && !selectedDialog.Guid.Equals(previousDialog.Guid)
                    && DWSmartConnectConfigurationExtensions.GetAllConnections(this.Model.CurrentConfiguration).Count() > 0)
                {
                    MessageBoxService.ConfirmDialog(
                        new Common.MessageBoxArgs.ConfirmDialogArgs()
                        {
                            Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_WarnTargetDialogChange_MI"),
                            SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_WarnTargetDialogChange"),
                            Callback = (args) =>
                            {
                                // On Yes the shown dialog is assigned. Any other answer restores
                                // the cabinet, dialog, presenter and list selection saved in the
                                // previous* fields. The callback runs in both cases, after the
                                // state has been settled.
                                if (args.MessageResult == MessageBoxResult.Yes)
                                {
                                    AssignDialog(dlg);
                                    callback();
                                }
                                else
                                {
                                    selectedFileCabinet = previousFileCabinet;
                                    selectedDialog = previousDialog;

                                    // The previous dialog is taken from the cache, so the
                                    // presenter shows the old dialog again without a service call.
                                    SetCurrentDialog(cachedDialogs[previousDialog.Guid]);

                                    GroupedListSelectedItem = previousGroupedListSelectedItem;

                                    // Call property change events only after the GroupedList has been updated
                                    OnPropertyChanged("AssignedFileCabinet");
                                    OnPropertyChanged("AssignedDialog");
                                    callback();
                                }
                            }
                        });
                }
                else
                {
                    AssignDialog(dlg);
                    callback();
                }
            }
        }

        /// <summary>
        /// Only name or target changes alter the assigned cabinet and dialog texts, so all other
        /// property changes are ignored.
        /// </summary>
        void Target_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("DialogName")
                || e.PropertyName.Equals("FileCabinetName")
                || e.PropertyName.Equals("Target"))
            {
                OnPropertyChanged("AssignedFileCabinet");
                OnPropertyChanged("AssignedDialog");
            }
        }

        /// <summary>
        /// A SmartIndexEnhancement connection targets store and info dialogs. Every other type, and the case with
        /// no configuration, loads search dialogs. The running-load flag is cleared here, so
        /// ReloadData may request the headers again.
        /// </summary>
        public void OnFileCabinetHeadersLoaded(FileCabinetHeadersLoadedEventArgs args)
        {
            // The event's args are not read. The dialog kinds requested depend only on the
            // configuration's connection type.
            var dialogTypesToLoad = DialogTypes.SearchDialogs;

            if (this.Model.CurrentConfiguration != null
                    && this.Model.CurrentConfiguration.Header.SmartConnectType == SmartConnectType.SmartIndexEnhancement)
            {
                dialogTypesToLoad = DialogTypes.StoreDialogs | DialogTypes.InfoDialogs;
            }
            // Cleared before raising the dialog header request, so a ReloadData started by a
            // listener can raise a new cabinet request.
            LoadingFCInProgress = false;

            if (DialogHeadersStartLoading != null)
                DialogHeadersStartLoading(this, new DialogHeadersLoadingEventArgs
                {
                    LoadingStartedTime = DateTime.Now,
                    DialogTypesToLoad = dialogTypesToLoad
                });
        }

        /// <summary>
        /// Any loaded dialog is shown, whether or not it is the one last selected. A null dialog is
        /// ignored.
        /// </summary>
        public void OnDialogLoaded<T>(DialogLoadedArgs<T> args) where T : DialogHeader
        {
            if (args.LoadedDialog == null) return;

            SetCurrentDialog(args.LoadedDialog);

            // Only the first dialog loaded for a Guid is cached. A later load of the same Guid is
            // shown but does not replace the cached entry.
            if (!cachedDialogs.ContainsKey(args.LoadedDialog.Header.Guid))
                cachedDialogs.Add(args.LoadedDialog.Header.Guid, args.LoadedDialog);
        }

        /// <summary>
        /// Builds a new presenter matched to the dialog's runtime type, in the order search, store,
        /// info, and then hands it the dialog by reflection. A fresh presenter is created for each
        /// matching call, so nothing from the previous dialog is carried over.
        /// </summary>
        private void SetCurrentDialog(object dialog)
        {
            Type tp = dialog.GetType();

            if (tp.IsAssignableFrom(typeof(SearchDialog)))
            {
                Presenter.DP = new DialogPresenter<SearchDialogHeader>();
            }
            else if (tp.IsAssignableFrom(typeof(StoreDialog)))
            {
                Presenter.DP = new DialogPresenter<StoreDialogHeader>();
            }
            else if (tp.IsAssignableFrom(typeof(InfoDialog)))
            {
                Presenter.DP = new DialogPresenter<InfoDialogHeader>();
            }

            // The property name "Dialog" is resolved at run time, so renaming it on the presenter
            // type would break this line and every reflective read in this class.
            Presenter.DP.GetType().GetProperty("Dialog").SetValue(Presenter.DP, dialog, null);

            OnPropertyChanged("SelectedSearchDialogName");

            OnPropertyChanged("SelectedFileCabinet");
            OnPropertyChanged("SelectedDialogLabel");
            OnPropertyChanged("AssignedDialogLabel");
            OnPropertyChanged("DialogLabel");
            OnPropertyChanged("AvailableFields");
        }

        /// <summary>
        /// Linear search through all groups for the first wrapper whose dialog header has the given
        /// Guid. Gives null when none matches, for example when the assigned dialog is not in the
        /// loaded headers.
        /// </summary>
        private FCWrapper FindWrappedDialog(Guid guid, IEnumerable<IGrouping<FileCabinetHeader, FCWrapper>> combined)
        {
            foreach (var group in combined)
                foreach (var item in group)
                    if (item.SDHeader.Guid == guid)
                        return item;

            return null;
        }

        public void OnGroupedListSelectionChanged(GroupedListSelectionChangedEventArgs args)
        {
            // Selections that are not FCWrapper items are ignored.
            var selectedItem = args.SelectedItem as FCWrapper;

            if (selectedItem != null)
            {
                // Each previous value is captured only while empty. After selecting A, then B,
                // then C, the previous fields still hold the state from before A, so a declined
                // SetDialog returns to it.
                if (previousGroupedListSelectedItem == null)
                    previousGroupedListSelectedItem = m_GroupedListSelectedItem;

                if (previousFileCabinet == null)
                    previousFileCabinet = selectedFileCabinet;

                selectedFileCabinet = selectedItem.FCHeader;

                if (previousDialog == null)
                    previousDialog = selectedDialog;

                selectedDialog = selectedItem.SDHeader;

                // On a cache miss the service load is requested and the dialog is shown later by
                // OnDialogLoaded. On a hit it is shown at once.
                if (!cachedDialogs.ContainsKey(selectedItem.SDHeader.Guid))
                {
                    LoadDialogFromService(selectedItem.SDHeader);
                }
                else
                {
                    SetCurrentDialog(cachedDialogs[selectedItem.SDHeader.Guid]);
                }
            }
        }

        #region Starts load the dialog (store, search or info) from service.

        /// <summary>
        /// Headers that are null or have an empty Guid are ignored. Otherwise the loading event for
        /// the header's kind is raised with the header and its Guid. Each branch fires only when
        /// its event has a listener.
        /// </summary>
        private void LoadDialogFromService(DialogHeader header)
        {
            if (header == null) return;

            if (header.Guid == Guid.Empty) return;

            if (header.GetType().IsAssignableFrom(typeof(SearchDialogHeader)) && SearchDialogStartLoading != null)
            {
                SearchDialogStartLoading(this, new DialogLoadingArgs<SearchDialogHeader>
                {
                    LoadingStartTime = DateTime.Now,
                    Header = header as SearchDialogHeader,
                    Guid = header.Guid
                });
            }
            else if (header.GetType().IsAssignableFrom(typeof(StoreDialogHeader)) && StoreDialogStartLoading != null)
            {
                StoreDialogStartLoading(this, new DialogLoadingArgs<StoreDialogHeader>
                {
                    LoadingStartTime = DateTime.Now,
                    Header = header as StoreDialogHeader,
                    Guid = header.Guid
                });
            }
            else if (header.GetType().IsAssignableFrom(typeof(InfoDialogHeader)) && InfoDialogStartLoading != null)
            {
                InfoDialogStartLoading(this, new DialogLoadingArgs<InfoDialogHeader>
                {
                    LoadingStartTime = DateTime.Now,
                    Header = header as InfoDialogHeader,
                    Guid = header.Guid
                });
            }
        }
        #endregion

        /// <summary>
        /// The requested kinds are compared as an exact flag value. Search only, or store together
        /// with info, builds the list. Any other combination is ignored.
        /// </summary>
        public void OnDialogHeadersLoaded(DialogHeadersLoadedEventArgs args)
        {
            if (args.DialogTypesToLoad == DialogTypes.SearchDialogs)
            {
                List<System.Collections.IEnumerable> listHeaders = new List<System.Collections.IEnumerable>();
                listHeaders.Add(this.Model.SearchDialogHeaders);

                WrapDialogs(listHeaders);
            }
            else if (args.DialogTypesToLoad == (DialogTypes.StoreDialogs | DialogTypes.InfoDialogs))
            {
                // The store and info lists in the args are only tested for null. The wrapped
                // headers themselves come from the model's StoreDialogHeaders and
                // InfoDialogHeaders.
                if (args.InfoDialogHeaders != null
                    && args.StoreDialogHeaders != null)
                {
                    List<System.Collections.IEnumerable> listHeaders = new List<System.Collections.IEnumerable>();
                    listHeaders.Add(this.Model.StoreDialogHeaders);
                    listHeaders.Add(this.Model.InfoDialogHeaders);

                    WrapDialogs(listHeaders);
                }
            }
        }
        /// <summary>
        /// Wraps every header list into one sequence, groups it by file cabinet, publishes the
        /// groups with a colour each to the grouped list, and then selects the configuration's
        /// target dialog.
        /// </summary>
        private void WrapDialogs(List<System.Collections.IEnumerable> listHeaders)
        {
            IEnumerable<FCWrapper> wrappedDlgs = null;

            foreach (System.Collections.IEnumerable headers in listHeaders)
            {
                IEnumerable<FCWrapper> wrappedHeaders = WrapDialogHeaders(headers);

                // The lists are chained with Concat in the order given, so for index connections
                // store headers come before info headers before sorting.
                if (wrappedDlgs != null)
                    wrappedDlgs = wrappedDlgs.Concat(wrappedHeaders);
                else
                    wrappedDlgs = wrappedHeaders;
            }

            // Wrappers are sorted by SortCriteria before grouping. Grouping keeps source order
            // inside each group, so items in a group stay sorted. Groups are ordered by cabinet
            // name, and a null cabinet counts as an empty name, so it sorts before named cabinets.
            var grouped =
                from sh in wrappedDlgs.OrderBy(sh => sh.SortCriteria)
                group sh by sh.FCHeader into fc
                orderby fc.Key == null ? string.Empty : fc.Key.Name
                select fc;

            // The query is deferred and is enumerated again below. Because the wrappers come from
            // materialized lists, every pass yields the same FCWrapper instances, so the item
            // selected later is the very object published to the list.
            List<Tuple<IGrouping<FileCabinetHeader, FCWrapper>, Color>> groupedCollection = new List<Tuple<IGrouping<FileCabinetHeader, FCWrapper>, Color>>();

            // The "light" parameter passed to the converter selects the pale variant of a
            // cabinet's colour for the group background.
            FileCabinetColorToSolidColorBrushConverter conv = new FileCabinetColorToSolidColorBrushConverter();

            // The colour is read from grp.Key. A header whose cabinet was not found has a null
            // key, so that group is shown with a transparent colour.
            foreach (var grp in grouped)
                groupedCollection.Add(Tuple.Create(grp, grp.Key == null
                    ? Colors.Transparent
                    : ((SolidColorBrush)conv.Convert(grp.Key.ColorAsString, null, "light", null)).Color));

            // Sending the child treelist
            EventService.Aggregator.
                GetEvent<GroupedListSourceChanged>().
                    Publish(new GroupedListSourceChangedEventArgs
                    {
                        SourceCollection = groupedCollection
                    });

            // Selection is restored only when the configuration has a target header. The assigned
            // dialog is also loaded, or taken from the cache, before the list item is chosen.
            if (this.Model.CurrentConfiguration != null &&
                this.Model.CurrentConfiguration.Header.Target != null &&
                this.Model.CurrentConfiguration.Header.Target.Header != null)
            {
                DialogHeader currDialog = this.Model.CurrentConfiguration.Header.Target.Header;

                if (!cachedDialogs.ContainsKey(currDialog.Guid))
                {
                    LoadDialogFromService(currDialog);
                }
                else
                {
                    SetCurrentDialog(cachedDialogs[currDialog.Guid]);
                }

                // With a Guid set, the matching wrapper is selected, or null when it is not
                // listed. With an empty Guid, the first item of the first group is selected. Every
                // group holds at least one item, so First() on it has an element.
                if (currDialog.Guid != Guid.Empty)
                {
                    GroupedListSelectedItem =
                        FindWrappedDialog(currDialog.Guid, grouped);
                }
                else
                {
                    if (grouped.FirstOrDefault() != null)
                    {
                        GroupedListSelectedItem =
                            FindWrappedDialog(grouped.FirstOrDefault().First().SDHeader.Guid, grouped);
                    }
                }
            }
        }
        /// <summary>
        /// Builds one wrapper per header, labelled with the localized info-dialog text, and
        /// attaches the first model cabinet whose Guid equals the header's FileCabinetGuid. With
        /// cabinets A, B, C and a header pointing to B, the wrapper gets B. When no cabinet
        /// matches, the wrapper's FCHeader is not set. A null header list gives an empty list.
        /// </summary>
        private List<FCWrapper> WrapDialogHeaders(System.Collections.IEnumerable headers)
        {
            var result = new List<FCWrapper>();
            
            if (headers != null)
            {
                FCWrapper wrapper;
                
                foreach (object header in headers)
                {
                    wrapper = new FCWrapper(App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_txtInfoDialog"));
                   
                    wrapper.SDHeader = header as DialogHeader;
                    
                    foreach(var fc in this.Model.FileCabinetHeaders)
                    {
                        if(fc.Guid == ((DialogHeader)header).FileCabinetGuid)
                        {
                            wrapper.FCHeader = fc;
                            break; 
                        }
                    }

                    result.Add(wrapper);
                }
            }

            return result;
        }

        #region Property change notifications

        /// <summary>
        /// Heading text for the dialog list, per connection type. Var, any other type and the case
        /// with no configuration all give an empty string.
        /// </summary>
        public string txtAvailableDWDialogs
        {
            get
            {
                if (this.Model.CurrentConfiguration != null)
                {
                    switch (this.Model.CurrentConfiguration.Header.SmartConnectType)
                    {
                        case SmartConnectType.SmartSearch:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtAvailableDWDialogsSearch");
                        case SmartConnectType.SmartIndexEnhancement:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtAvailableDWDialogsIndex");
                        case SmartConnectType.Var:
                            return string.Empty;
                    }
                }

                return string.Empty;
            }
        }

        public string txtSelectInfo
        {
            get
            {
                if (this.Model.CurrentConfiguration != null)
                {
                    // The localized assign button text is passed into the index-connection message
                    // as its format argument.
                    string assignText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_groupedList_btnAssign");
                    var smType = this.Model.CurrentConfiguration.Header.SmartConnectType;

                    switch (smType)
                    {
                        case SmartConnectType.SmartSearch:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtSelectInfoSearch");
                        case SmartConnectType.SmartIndexEnhancement:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtSelectInfoIndex", assignText);
                        case SmartConnectType.Var:
                            return string.Empty;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Describes what happens after execution for each connection type. Var, other types and a
        /// missing configuration give an empty string.
        /// </summary>
        public string AfterExecuteText
        {
            get
            {
                if (this.Model.CurrentConfiguration != null)
                {
                    switch (this.Model.CurrentConfiguration.Header.SmartConnectType)
                    {
                        case SmartConnectType.SmartSearch:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtOpenRalviVikSearchDialog");
                        case SmartConnectType.SmartIndexEnhancement:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtStoreChangesImmediately");
                        case SmartConnectType.Var:
                            return string.Empty;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// The setter raises the change even when the same item is set again. It does not announce
        /// SelectedFileCabinet, which reads this value.
        /// </summary>
        public FCWrapper GroupedListSelectedItem
        {
            get
            {
                return m_GroupedListSelectedItem;
            }
            set
            {
                m_GroupedListSelectedItem = value;
                OnPropertyChanged("GroupedListSelectedItem");
            }
        }

        /// <summary>
        /// SmartSearch connections get the search icon. Every other type, and the case with no
        /// configuration, gets the store icon.
        /// </summary>
        public Uri DialogsIcon
        {
            get
            {
                if (this.Model.CurrentConfiguration != null &&
                    this.Model.CurrentConfiguration.Header.SmartConnectType == SmartConnectType.SmartSearch)
                {
                    return new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/file_cabinet_search_blue.png", UriKind.RelativeOrAbsolute);
                }
                else
                {
                    return new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/file_cabinet_store_blue.png", UriKind.RelativeOrAbsolute);
                }
            }
        }

        /// <summary>
        /// The task icon shows only for SmartIndexEnhancement connections. Otherwise it is fully transparent.
        /// </summary>
        public double TaskIconOpacity
        {
            get
            {
                if (this.Model.CurrentConfiguration != null &&
                    this.Model.CurrentConfiguration.Header.SmartConnectType == SmartConnectType.SmartIndexEnhancement)
                {
                    return 1.0;
                }
                else
                {
                    return 0.0;
                }
            }
        }

        /// <summary>
        /// The label is chosen by the declared type of the presenter's Dialog property, not by the
        /// dialog's value. Without a presenter, or with no match, the generic label is used.
        /// </summary>
        public string SelectedDialogLabel
        {
            get
            {
                if (Presenter.DP != null)
                {
                    Type tp = Presenter.DP.GetType().GetProperty("Dialog").PropertyType;

                    if (tp.IsAssignableFrom(typeof(Dialog<SearchDialogHeader>)))
                    {
                        return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtSelectedSearchDialog");
                    }
                    else if (tp.IsAssignableFrom(typeof(Dialog<StoreDialogHeader>)))
                    {
                        return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtSelectedStoreDialog");
                    }
                    else if (tp.IsAssignableFrom(typeof(Dialog<InfoDialogHeader>)))
                    {
                        return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtSelectedInfoDialog");
                    }
                }

                return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtSelectedDialog");
            }
        }

        /// <summary>
        /// The label follows the target's DWDialogTypes once a dialog name is assigned. With no
        /// configuration, an empty name or another dialog type, the generic label is used.
        /// </summary>
        public string AssignedDialogLabel
        {
            get
            {
                if (this.Model.CurrentConfiguration != null &&
                     !this.Model.CurrentConfiguration.Header.Target.DialogName.Equals(string.Empty))
                {
                    DWDialogTypes selectedDialogType = this.Model.CurrentConfiguration.Header.Target.DialogType;
                    switch (selectedDialogType)
                    {
                        case DWDialogTypes.Search:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtAssignedSearchDialog");
                        case DWDialogTypes.Store:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtAssignedStoreDialog");
                        case DWDialogTypes.InfoDialog:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtAssignedInfoDialog");

                    }
                }

                return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtAssignedDialog");
            }
        }

        /// <summary>
        /// Same rule as AssignedDialogLabel, but it gives the field-label text for the dialog kind.
        /// </summary>
        public string DialogLabel
        {
            get
            {
                if (this.Model.CurrentConfiguration != null &&
                     !this.Model.CurrentConfiguration.Header.Target.DialogName.Equals(string.Empty))
                {
                    DWDialogTypes selectedDialogType = this.Model.CurrentConfiguration.Header.Target.DialogType;
                    switch (selectedDialogType)
                    {
                        case DWDialogTypes.Search:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtSearchDialogLbl");
                        case DWDialogTypes.Store:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtStoreDialogLbl");
                        case DWDialogTypes.InfoDialog:
                            return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtInfoDialogLbl");
                    }

                }

                return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TargetDialogPage_txtDialogLbl");
            }
        }

        /// <summary>
        /// Name of the dialog shown in the presenter. An info dialog is shown as "{name}
        /// ({localized info-dialog text})". Gives "-" when no presenter is set or the type matches
        /// none of the three.
        /// </summary>
        public string SelectedSearchDialogName
        {
            get
            {
                if (Presenter.DP != null)
                {
                    Type tp = Presenter.DP.GetType().GetProperty("Dialog").PropertyType;

                    if (tp.IsAssignableFrom(typeof(Dialog<SearchDialogHeader>)))
                    {
                        return ((Dialog<SearchDialogHeader>)Presenter.DP.GetType().GetProperty("Dialog").GetValue(Presenter.DP, null)).Header.Name;
                    }
                    else if (tp.IsAssignableFrom(typeof(Dialog<StoreDialogHeader>)))
                    {
                        return ((Dialog<StoreDialogHeader>)Presenter.DP.GetType().GetProperty("Dialog").GetValue(Presenter.DP, null)).Header.Name;
                    }
                    else if (tp.IsAssignableFrom(typeof(Dialog<InfoDialogHeader>)))
                    {
                        var result = string.Format("{0} ({1})", 
                            ((Dialog<InfoDialogHeader>)Presenter.DP.GetType().GetProperty("Dialog").GetValue(Presenter.DP, null)).Header.Name,
                            App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_txtInfoDialog"));

                        return result;
                    }
                }

                return "-";
            }
        }

        /// <summary>
        /// Fields of the shown dialog. When nothing is shown, a new empty list is returned, so
        /// bindings always get a list.
        /// </summary>
        public List<DialogField> AvailableFields
        {
            get
            {
                if (Presenter.DP != null)
                {
                    Type tp = Presenter.DP.GetType().GetProperty("Dialog").PropertyType;

                    if (tp.IsAssignableFrom(typeof(Dialog<SearchDialogHeader>)))
                    {
                        return ((Dialog<SearchDialogHeader>)Presenter.DP.GetType().GetProperty("Dialog").GetValue(Presenter.DP, null)).Fields;
                    }
                    else if (tp.IsAssignableFrom(typeof(Dialog<StoreDialogHeader>)))
                    {
                        return ((Dialog<StoreDialogHeader>)Presenter.DP.GetType().GetProperty("Dialog").GetValue(Presenter.DP, null)).Fields;

                    }
                    else if (tp.IsAssignableFrom(typeof(Dialog<InfoDialogHeader>)))
                    {
                        return ((Dialog<InfoDialogHeader>)Presenter.DP.GetType().GetProperty("Dialog").GetValue(Presenter.DP, null)).Fields;

                    }
                }

                return new List<DialogField>();
            }
        }

        /// <summary>
        /// Comes from the grouped list selection, not from the presenter. It gives "-" when nothing
        /// is selected or the item has no cabinet.
        /// </summary>
        public string SelectedFileCabinet
        {
            get
            {
                if (m_GroupedListSelectedItem != null &&
                    m_GroupedListSelectedItem.FCHeader != null)
                {
                    return m_GroupedListSelectedItem.FCHeader.Name;
                }

                return "-";
            }
        }

        /// <summary>
        /// Comes from the configuration's target, so it shows what has been saved rather than what
        /// is selected in the list.
        /// </summary>
        public string AssignedFileCabinet
        {
            get
            {
                if (this.Model.CurrentConfiguration != null &&
                   !this.Model.CurrentConfiguration.Header.Target.FileCabinetName.Equals(string.Empty))
                {
                    return this.Model.CurrentConfiguration.Header.Target.FileCabinetName;
                }

                return "-";
            }
        }

        /// <summary>
        /// The saved dialog name, with the localized info-dialog text in parentheses for info
        /// dialogs. Gives "-" when no dialog is assigned.
        /// </summary>
        public string AssignedDialog
        {
            get
            {
                if (this.Model.CurrentConfiguration != null &&
                    !this.Model.CurrentConfiguration.Header.Target.DialogName.Equals(string.Empty))
                {
                    if (this.Model.CurrentConfiguration.Header.Target.DialogType == DWDialogTypes.InfoDialog)
                    {
                        return string.Format("{0} ({1})",
                            this.Model.CurrentConfiguration.Header.Target.DialogName,
                            App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_txtInfoDialog"));
                    }

                    return this.Model.CurrentConfiguration.Header.Target.DialogName;
                }

                return "-";
            }
        }

        /// <summary>
        /// Reading this property also writes to the model. When the assigned dialog is a store
        /// dialog, the getter sets ProcessConfigAfterExecutionStep to false and returns false, even
        /// after the setter stored true.
        /// </summary>
        public bool AfterExecuteResult
        {
            get
            {
                if (this.Model.CurrentConfiguration != null &&
                    !this.Model.CurrentConfiguration.Header.Target.DialogName.Equals(string.Empty))
                {
                    if (this.Model.CurrentConfiguration.Header.Target.DialogType == DWDialogTypes.Store)
                    {
                        this.Model.ProcessConfigAfterExecutionStep = false;
                    }
                }
                return this.Model.ProcessConfigAfterExecutionStep;
            }
            set
            {
                this.Model.ProcessConfigAfterExecutionStep = value;
                OnPropertyChanged("AfterExecuteResult");
            }
        }

        /// <summary>
        /// Store targets disable the option, matching the getter above that forces it off. Every
        /// other case leaves it enabled.
        /// </summary>
        public bool AfterExecuteResultEnabled
        {
            get
            {
                if (this.Model.CurrentConfiguration != null &&
                    !this.Model.CurrentConfiguration.Header.Target.DialogName.Equals(string.Empty))
                {
                    if (this.Model.CurrentConfiguration.Header.Target.DialogType == DWDialogTypes.Store)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// The after-execute option is hidden for SmartSearch connections.
        /// </summary>
        public  Visibility AfterExecuteResultVisibility
        {
            get
             {
                 if (this.Model.CurrentConfiguration != null &&
                    this.Model.CurrentConfiguration.Header.SmartConnectType == SmartConnectType.SmartSearch)
                {
                    return Visibility.Collapsed;
                }
                 return Visibility.Visible;
             }
        }
        #endregion

        #endregion
    }
}
