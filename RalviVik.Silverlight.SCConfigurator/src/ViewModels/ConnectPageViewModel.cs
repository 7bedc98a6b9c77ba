/*
 * Backs the Connect page of the configurator, where a user draws zones, anchors and controls on a
 * sample image and links them to target fields. A SCEditorVM is built when the first configuration
 * arrives, and this class reads its first graph for elements, selection and connections. A
 * FieldWrapper list is built from the target's recognition fields and kept in step with graph
 * selection in both directions. Aggregator events drive most work: configuration changes rebuild
 * the editor, node and selection events update the property panel and tabs, and the fixed-value
 * and format events open dialogs that write back to the model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Controls4;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.Silverlight.Localization;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.FormatDialogs;
using RalviVik.Silverlight.SCConfigurator.Controls;
using RalviVik.Silverlight.SCConfigurator.Controls.DefineFormatDialogs;
using RalviVik.Silverlight.SCConfigurator.Controls.FixedValueDialogs;
using RalviVik.Silverlight.SCConfigurator.Model;
using RalviVik.Silverlight.SmartConnectEditor;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    /// <summary>
    /// View model that turns aggregator events and model change events into property-change
    /// notifications, and reaches the graphical editor through EditorViewModel, which is null until
    /// the first configuration arrives.
    /// </summary>
    public class ConnectPageViewModel : BaseViewModel
    {
        #region ctor

        public ConnectPageViewModel(AppViewModel viewModel)
            : base(viewModel)
        {
            // Subscriptions are made first, so aggregator events are received even before the
            // editor view model exists; handlers that use EditorViewModel or CurrentGraph assume a
            // configuration has already arrived.
            RegisterEvents();

            ModelTypeDefinition modelTypeDefinition = SCModelType.GetModelTypeDefinition();

            // The runtime type named by the definition is created with the definition as its only
            // constructor argument; the `as` cast leaves m_ModelType null if that type is not a
            // ModelType.
            m_ModelType = Activator.CreateInstance(modelTypeDefinition.RuntimeType, new[] { modelTypeDefinition }) as ModelType;
        }

        ~ConnectPageViewModel()
        {
            // Removes the same thirteen subscriptions that RegisterEvents adds, in the same order,
            // when the object is finalized.
            UnregisterEvents();
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised from LoadInitialData only while the model has no OCR headers; the loaded headers
        /// come back through the OCRHeadersLoaded aggregator event.
        /// </summary>
        public event StartLoadingOCRHeadersDelegate StartLoadingOCRHeaders;

        public delegate void StartLoadingOCRHeadersDelegate(object sender, OCRHeadersLoadingEventArgs args);

        /// <summary>
        /// The three dialog events start with an empty handler, so they can be raised without a
        /// null check.
        /// </summary>
        public event StartLoadingDialogDelegate<SearchDialogHeader> StartLoadingSearchDialog = (param0, param1) => { };

        public event StartLoadingDialogDelegate<SearchDialogHeader> StartLoadingStoreDialog = (param0, param1) => { };

        public event StartLoadingDialogDelegate<SearchDialogHeader> StartLoadingInfoDialog = (param0, param1) => { };

        public delegate void StartLoadingDialogDelegate<T>(object sender, DialogLoadingArgs<T> args) where T : DialogHeader;

        #endregion

        #region Operations

        public override void LoadInitialData()
        {
            // Setting the tab index runs the SelectedTabIndex setter, which publishes the tab
            // event and refreshes the property panel, so every load starts on the fields tab.
            SelectedTabIndex = 0;

            // Publish LanguageStringsChangedEvent to guarantee updated strings
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<LanguageStringsChanged>().Publish(new LanguageStringsChangedEventArgs(App.Instance.SCC.LangWrapper));

            // OCR headers are requested only while the model has none, and LoadedInitialData is
            // set only on that path; later calls skip both.
            if (Model.OCRHeaders.Count == 0)
            {
                // Load OCR Headers
                if (StartLoadingOCRHeaders != null)
                {
                    StartLoadingOCRHeaders(this, new OCRHeadersLoadingEventArgs { LoadingStartedTime = DateTime.Now });
                }

                LoadedInitialData = true;
            }

            SetButtonAvailability();
            
            // IsInitialization is true only for the first call on this instance, because the flag
            // is cleared right after publishing.
            EventService.Aggregator.GetEvent<Common.Events.OnExternalNodeViewsAvailable>().Publish(new ExternalNodeViewsAvailableEventArgs{ IsInitialization = m_IsInitialization});
            m_IsInitialization = false;
        }


        /// <summary>
        /// Each handler added here has a matching Unsubscribe in UnregisterEvents; a subscription
        /// added here without one there stays registered after finalization.
        /// </summary>
        private void RegisterEvents()
        {
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ScreenshotLoaded>().Subscribe(OnScreenshotLoaded);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ConfigurationChanged>().Subscribe(OnConfigurationChanged);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<OCRHeadersLoaded>().Subscribe(OnOCRHeadersLoaded);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ScreenshotChanged>().Subscribe(OnScreenshotChanged);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ElementViewsRegisteredEvent>().Subscribe(OnElementViewsRegistered);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<TargetDialogChanged>().Subscribe(OnTargetDialogChanged);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<SelectElementEvent>().Subscribe(OnSelectedElementChanged);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<CreateNodeEvent>().Subscribe(OnCreateNodeEventFired);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<AddFixedValue>().Subscribe(OnAddFixedValue);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<EditFormat>().Subscribe(OnEditFormatRaised);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ClearFocusEvent>().Subscribe(OnClearFocus);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<NodeCreatedEvent>().Subscribe(OnNodeCreated);

            // ElementSelectionClearedEvent is checked against the current graph in its handler, so
            // clears raised by other graphs are ignored.
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ElementSelectionClearedEvent>().Subscribe(OnElementSelectionCleared);
        }

        private void UnregisterEvents()
        {
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ScreenshotLoaded>().Unsubscribe(OnScreenshotLoaded);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ConfigurationChanged>().Unsubscribe(OnConfigurationChanged);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<OCRHeadersLoaded>().Unsubscribe(OnOCRHeadersLoaded);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ScreenshotChanged>().Unsubscribe(OnScreenshotChanged);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ElementViewsRegisteredEvent>().Unsubscribe(OnElementViewsRegistered);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<TargetDialogChanged>().Unsubscribe(OnTargetDialogChanged);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<SelectElementEvent>().Unsubscribe(OnSelectedElementChanged);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<CreateNodeEvent>().Unsubscribe(OnCreateNodeEventFired);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<AddFixedValue>().Unsubscribe(OnAddFixedValue);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<EditFormat>().Unsubscribe(OnEditFormatRaised);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ClearFocusEvent>().Unsubscribe(OnClearFocus);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<NodeCreatedEvent>().Unsubscribe(OnNodeCreated);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ElementSelectionClearedEvent>().Unsubscribe(OnElementSelectionCleared);
        }

        /// <summary>
        /// Re-notifies every binding that depends on the graph or configuration, so views re-read
        /// computed properties such as WrappedElements and WrappedAnchors, which rebuild their
        /// contents on each read.
        /// </summary>
        private void RaiseAllUIEvents()
        {
            OnPropertyChanged("ImageData");
            OnPropertyChanged("ImageWidth");
            OnPropertyChanged("ImageHeight");
            OnPropertyChanged("EditorViewModel");
            OnPropertyChanged("Elements");
            OnPropertyChanged("WrappedElements");
            OnPropertyChanged("WrappedAnchors");
            OnPropertyChanged("CurrentGraph");
            OnPropertyChanged("IsElementsCollectionEmpty");
            OnPropertyChanged("ConfiguratorTabsheetHelpTitle");
            OnPropertyChanged("ConfiguratorTabsheetHelpSecondTitle");
            OnPropertyChanged("HelpElementVisible");
        }

        #region Field Assignment

        /// <summary>
        /// Only ZoneVM elements are changed; each zone's AssignedFields is recomputed from the
        /// model by its definition Guid, and other element kinds are skipped.
        /// </summary>
        private void UpdateAssignedFields(IEnumerable<SCElementVM> elements)
        {
            foreach (SCElementVM element in elements)
            {
                // If we have a Zone, then get all the connections for it, and then
                // update the assigned fields property, based on the connections
                if (element is ZoneVM)
                {
                    ((ZoneVM)element).AssignedFields = PropertyPanelVM.GetAssignedFields(((ZoneVM)element).ElementDefinition.Guid, Model);
                }
            }
        }

        /// <summary>
        /// Keeps the elements whose ElementDefinition is of type T and copies them into a new
        /// observable collection, so later changes to the source are not reflected.
        /// </summary>
        private ObservableCollection<SCElementVM> GetTypedElementsByDef<T>(IEnumerable<SCElementVM> elements)
        {
            IEnumerable<SCElementVM> foundElements = from element in elements where element.ElementDefinition is T select element;
            return foundElements.ToObservableCollection();
        }

        /// <summary>
        /// Returns the first dialog field whose DBName and Type both match, or null when the list
        /// is null or nothing matches.
        /// </summary>
        private DialogField GetDialogField(List<DialogField> dlgFields, String fldName, DWFieldType fldType)
        {
            DialogField DlgField = null;
            if (dlgFields != null)
            {
                foreach (DialogField df1 in dlgFields)
                {
                    if (df1.DBName == fldName && df1.Type == fldType)
                    {
                        DlgField = df1;
                        break;
                    }
                }
            }
            return DlgField;
        }

        /// <summary>
        /// Same search keyed on FieldGuid; null list or no match gives null.
        /// </summary>
        private DialogField GetDialogField(List<DialogField> dlgFields, Guid fieldGuid)
        {
            DialogField DlgField = null;
            if (dlgFields != null)
            {
                foreach (DialogField df1 in dlgFields)
                {
                    if (df1.FieldGuid == fieldGuid)
                    {
                        DlgField = df1;
                        break;
                    }
                }
            }
            return DlgField;
        }

        /// <summary>
        /// The fields list is rebuilt only when a configuration with a target exists; otherwise
        /// m_FieldsList keeps its earlier contents, or stays null if it was never built.
        /// </summary>
        private void PopulateFieldsList()
        {
            if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Header.Target != null)
            {
                GetFieldsWrapped(Model.CurrentConfiguration.Header.Target.Fields);
            }
        }

        /// <summary>
        /// Rebuilds m_FieldsList in place so bindings to the same collection instance see the
        /// change; wrappers are gathered in a temporary list and added with one AddRange.
        /// </summary>
        private void GetFieldsWrapped(ObservableCollection<RecognitionField> list)
        {
            if (list == null)
            {
                return;
            }

            // The collection is created once and afterwards only cleared and refilled, which keeps
            // the instance FieldsList returns stable.
            if (m_FieldsList == null)
            {
                m_FieldsList = new BulkObservableCollection<FieldWrapper>();
            }

            List<DialogField> allDialogFields = MainViewModel.TargetDialogViewModel.AvailableFields;
            List<FieldWrapper> fieldWrappers = new List<FieldWrapper>();

            // Handlers are detached from the old wrappers before clearing, so discarded wrappers
            // no longer drive connection selection.
            if (m_FieldsList.Count > 0)
            {
                foreach (FieldWrapper existingFieldWrp in m_FieldsList)
                {
                    existingFieldWrp.PropertyChanged -= fieldWrapper_PropertyChanged;
                }
            }

            m_FieldsList.Clear();

            foreach (RecognitionField recFld in list)
            {
                // Fields without value targets get no wrapper. Example: fields with 0, 1 and 2
                // targets give 0, 1 and 2 wrappers, three in all.
                if (recFld.ValueTargets.Count > 0)
                {
                    DialogField dialogFld = GetDialogField(allDialogFields, recFld.DBFieldName, recFld.DWFieldType);
                    Field field = null;
                    DWFileCabinet fileCabinet = MainViewModel.TargetDialogViewModel.Model.FileCabinet;
                    field = GetFileCabinetField(fileCabinet, recFld.DBFieldName, recFld.DWFieldType);

                    // The recognition field is enriched only when both the dialog field and the
                    // file cabinet field were found; otherwise the wrapper is built with whatever
                    // field lookup returned, possibly null.
                    if (dialogFld != null && field != null)
                    {
                        DialogChanger.EnrichRecognitionField(recFld, dialogFld, field);
                    }

                    // Create a Fieldwrapper for the field in the source
                    FieldWrapper firstWrapper = new FieldWrapper(field, recFld, recFld.ValueTargets.Count == 2 ? PrefixType.NoPrefix : PrefixType.Dialog, Model);
                    firstWrapper.PropertyChanged += fieldWrapper_PropertyChanged;
                    firstWrapper.Resources = Resources;
                    fieldWrappers.Add(firstWrapper);

                    // If we have 2 value targets, a second wrapper is created
                    if (recFld.ValueTargets.Count == 2)
                    {
                        FieldWrapper secondWrapper = new FieldWrapper(field, recFld, PrefixType.System, Model);
                        secondWrapper.Resources = Resources;
                        secondWrapper.PropertyChanged += fieldWrapper_PropertyChanged;
                        fieldWrappers.Add(secondWrapper);
                    }
                }
            }

            m_FieldsList.AddRange(fieldWrappers);
        }

        /// <summary>
        /// Linear search of the file cabinet's fields for the first one with the same DBName and
        /// DWType; a null cabinet or no match gives null.
        /// </summary>
        private Field GetFileCabinetField(DWFileCabinet fileCabinet, string fieldName, DWFieldType fieldType)
        {
            if (fileCabinet == null)
            {
                return null;
            }

            Field fileCabinetField = null;
            foreach (Field fld in fileCabinet.Fields)
            {
                if (fld.DBName == fieldName && fld.DWType == fieldType)
                {
                    fileCabinetField = fld;
                    break;
                }
            }

            return fileCabinetField;
        }

        /// <summary>
        /// Guid-keyed variant of the lookup above, with the same null results.
        /// </summary>
        private Field GetFileCabinetField(DWFileCabinet fileCabinet, Guid fieldGuid)
        {
            if (fileCabinet == null)
            {
                return null;
            }

            Field fileCabinetField = null;
            foreach (Field fld in fileCabinet.Fields)
            {
                if (fld.Guid == fieldGuid)
                {
                    fileCabinetField = fld;
                    break;
                }
            }

            return fileCabinetField;
        }

        #endregion

        #region model events

        /// <summary>
        /// Hooks the anchor, zone and control collections of the face layout, and connection add,
        /// move and remove, to a full UI refresh; the chain of properties from CurrentConfiguration
        /// down to FaceLayout must be non-null.
        /// </summary>
        private void RegisterModelEvents()
        {
            Model.CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Anchors.CollectionChanged += Defs_CollectionChanged;
            Model.CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Zones.CollectionChanged += Defs_CollectionChanged;
            Model.CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Controls.CollectionChanged += Defs_CollectionChanged;

            Model.ConnectionAdded += Model_ConnectionModified;
            Model.ConnectionMoved += Model_ConnectionModified;
            Model.ConnectionRemoved += Model_ConnectionModified;

            // Header changes rebuild the fields list when Target changes and recheck the help-page
            // state and tool buttons on any change.
            Model.CurrentConfiguration.Header.PropertyChanged += Header_PropertyChanged;
        }

        private void Model_ConnectionModified(object sender, Connection connection)
        {
            RaiseAllUIEvents();
        }

        /// <summary>
        /// When a wrapper's SelectedSource changes, the graph link whose Connection Guid equals
        /// that source's connection Guid becomes the selected connection, so choosing a source in
        /// the field list highlights its line in the editor.
        /// </summary>
        private void fieldWrapper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This code selects the matching connection if a source of the field wrapper was selected.
            FieldWrapper fldWrapper = sender as FieldWrapper;
            if (fldWrapper == null)
            {
                return;
            }

            if (e.PropertyName.Equals("SelectedSource") && fldWrapper.SelectedSource != null)
            {
                // Only the first matching link is selected; a null graph, null link list or empty
                // list leaves the selection unchanged.
                if (CurrentGraph != null && CurrentGraph.Links != null && CurrentGraph.Links.Count > 0)
                {
                    foreach (LinkVM link in CurrentGraph.Links)
                    {
                        if (link is SmartConnectionVM && ((SmartConnectionVM)link).Connection.Guid == fldWrapper.SelectedSource.ConnectionSource.Guid)
                        {
                            // Setting SelectedConnection writes the graph's SelectedElement and
                            // raises SelectedElement change.
                            SelectedConnection = link as SmartConnectionVM;
                            break;
                        }
                    }
                }
            }
        }

        private void Defs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaiseAllUIEvents();
        }

        #endregion

        #region event handler

        public void OnScreenshotLoaded(ScreenshotLoadedEventArgs args)
        {
            RaiseAllUIEvents();
        }

        /// <summary>
        /// Passed straight to the editor view model, which needs a configuration to have arrived
        /// before this event.
        /// </summary>
        public void OnScreenshotChanged(ScreenshotChangedEventArgs args)
        {
            EditorViewModel.OnScreenshotChanged(args);
        }

        public void OnOCRHeadersLoaded(OCRHeadersLoadedEventArgs args)
        {
            // The panel is asked to re-notify OCRHeaders so its bound lists pick up the newly
            // loaded headers.
            if (PropPanelVM != null)
            {
                PropPanelVM.RaiseNotifyEvent("OCRHeaders");
            }
        }

        private void Header_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Target"))
            {
                PopulateFieldsList();
            }

            OnPropertyChanged("IsElementsCollectionEmpty");
            SetButtonAvailability();
        }

        /// <summary>
        /// With the Synview engine the ItemZone, ListZone and SmartAnchor tools are switched off
        /// through a node-type map; for any other engine null is passed instead of a map.
        /// </summary>
        private void SetButtonAvailability()
        {
            if (Model.CurrentConfiguration.Header.DefaultExtractionEngine == ExtractionEngine.Synview)
            {
                NodeType itemZoneNodeType = EditorViewModel.ModelType.GetNodeType("ItemZone");
                NodeType listZoneNodeType = EditorViewModel.ModelType.GetNodeType("ListZone");
                NodeType smartAnchorNodeType = EditorViewModel.ModelType.GetNodeType("SmartAnchor");

                Dictionary<NodeType, bool> configuration = new Dictionary<NodeType, bool>();
                configuration.Add(itemZoneNodeType, false);
                configuration.Add(listZoneNodeType, false);
                configuration.Add(smartAnchorNodeType, false);
                EditorViewModel.ConfigureElementToolButtonAvailability(configuration);
            }
            else
            {
                EditorViewModel.ConfigureElementToolButtonAvailability(null);
            }
        }

        #endregion

        #region events

        /// <summary>
        /// Ignored while the model has no configuration. ElementViewsRegistered drops to false and
        /// becomes true again only when ElementViewsRegisteredEvent arrives.
        /// </summary>
        public void OnConfigurationChanged(ConfigurationChangedEventArgs args)
        {
            if (Model.CurrentConfiguration != null)
            {
                ElementViewsRegistered = false;

                // The first configuration creates the editor view model; later ones update it in
                // place and rebuild the fields list, which the first path leaves to FieldsList's
                // lazy getter.
                if (m_editorViewModel == null)
                {
                    // Initialize once or re-initialize if it is still null
                    m_editorViewModel = new SCEditorVM(ModelType, Model);
                }
                else
                {
                    // Update the existing editor VM from the updated model
                    m_editorViewModel.UpdateFromModel();
                    PopulateFieldsList();
                }

                RegisterModelEvents();
                // Assigning the property to itself runs the getter, which rebuilds the anchor
                // list, and then the setter, which raises WrappedAnchors change.
                WrappedAnchors = WrappedAnchors; //to refresh wrapped anchors list
                RaiseAllUIEvents();
                
                // The editor tool is reset to Select after each configuration change.
                RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<SetCurrentToolEvent>().
                    Publish(new SetCurrentToolEventArgs(ToolType.Select));
            }
        }

        /// <summary>
        /// The fields list is rebuilt against the new target dialog, and the graph is flagged; the
        /// cast assumes the current graph is an SCGraphVM.
        /// </summary>
        public void OnTargetDialogChanged(TargetDialogChangedEventArgs args)
        {
            PopulateFieldsList();

            SCGraphVM graphVM = EditorViewModel.CurrentGraph as SCGraphVM;
            graphVM.TargetDialogChanged = true;
        }

        public void OnSelectedElementChanged(SelectElementEventArgs e)
        {
            // Only transitions into Selected or SelectedDragged update the panel and field list;
            // other selection states are ignored here.
            if (e.ToSelectionState == SelectionState.Selected || e.ToSelectionState == SelectionState.SelectedDragged)
            {
                PropPanelVM.Element = SelectedElement;
                OnPropertyChanged("SelectedElement");

                // Force screen refresh for better responsiveness
                if (CurrentGraph.SelectedElement is SmartConnectionVM)
                {
                    OnPropertyChanged("SelectedConnection");
                }

                // Expand and select the required Connections
                SetSelectedElement(CurrentGraph.SelectedElement);
            }
        }

        public void OnClearFocus(ClearFocusEventArgs e)
        {
            // Only a clear that also drops the selection empties the property panel; a plain focus
            // clear changes nothing.
            if (e.AlsoClearSelection)
            {
                // Force screen refresh for better responsiveness
                OnPropertyChanged("SelectedElement");

                if (CurrentGraph.SelectedElement is SmartConnectionVM)
                {
                    OnPropertyChanged("SelectedConnection");
                }

                PropPanelVM.Element = null;
            }
        }

        public void OnElementSelectionCleared(ElementSelectionClearedEventArgs e)
        {
            // Clears from other graphs are ignored; for the current graph the field list collapses
            // unless the selection lock is set.
            if (e.GraphVM == EditorViewModel.CurrentGraph)
            {
                SetSelectedElement(null);
            }
        }

        public void OnNodeCreated(NodeCreatedEventArgs e)
        {
            OnPropertyChanged("IsElementsCollectionEmpty");
            // A new property panel is built so it receives the element and anchor lists that now
            // include the created node.
            PropPanelVM = new PropertyPanelVM(WrappedElements, WrappedAnchors, MainViewModel);
            PropPanelVM.Element = SelectedElement;

            OnPropertyChanged("WrappedElements");
            OnPropertyChanged("WrappedAnchors");

            // Force screen refresh for better responsiveness
            if (CurrentGraph.SelectedElement is SmartConnectionVM)
            {
                OnPropertyChanged("SelectedConnection");
            }
            else
            {
                OnPropertyChanged("SelectedElement");
            }

            // A newly selected smart anchor or smart button switches to tab 1, which the
            // SelectedTabIndex setter reports as ConfigureElements.
            if (CurrentGraph.SelectedElement is SmartAnchorVM || CurrentGraph.SelectedElement is SmartButtonVM)
            {
                SelectedTabIndex = 1;
            }
        }

        public void OnCreateNodeEventFired(CreateNodeEventArgs e)
        {
        }

        public override void NavigatedOut()
        {
            // Leaving the page warns about mandatory fields with no connection, but base
            // navigation is still called afterwards, so the warning does not block it.
            List<string> fieldWhichMayNotBeEmpty = FieldsWhichMayNotRemainEmpty;
            if (fieldWhichMayNotBeEmpty.Count > 0)
            {
                ShowMissingFieldEntriesDialog(fieldWhichMayNotBeEmpty);
            }
            base.NavigatedOut();
        }

        public override void NavigatedTo()
        {
            base.NavigatedTo();
        }

        /// <summary>
        /// Builds a localized warning with an intro line and one indented symbol-prefixed line per
        /// field label, and publishes it through ShowMessageBox.
        /// </summary>
        private void ShowMissingFieldEntriesDialog(List<string> fieldsWhichMayNotBeEmpty)
        {
            LocalizationHandler tmpLangHandler = App.Instance.SCC.LanguageHandler;
            string caption = tmpLangHandler.GetLocalizedString("Configurator_ConnectPage_MissingFieldEntries");
            string text = tmpLangHandler.GetLocalizedString("Configurator_ConnectPage_MissingFieldEntries_sec1") + "\n";
            // With more than one field the singular intro is replaced by the second text. Example:
            // two labels give the second intro followed by two bullet lines.
            if (fieldsWhichMayNotBeEmpty.Count > 1)
            {
                text = tmpLangHandler.GetLocalizedString("Configurator_ConnectPage_MissingFieldEntries_sec2") + "\n";
            }
            var symbol = Convert.ToChar(0x25CF);
            foreach (string fldLabel in fieldsWhichMayNotBeEmpty)
            {
                text += $"\n\t{symbol} {fldLabel}";
            }

            var msgBoxEventArgs = new ShowMessageBoxEventArgs(this, MessageType.Warning, caption, text);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(msgBoxEventArgs);
        }

        #region Fixed / Dynamic Value

        /// <summary>
        /// Opens an entry dialog for a new fixed value; ValueTypeIndex 1 is the fixed-value choice,
        /// as in EditFixedOrDynamicValue where system variables use 0.
        /// </summary>
        public void OnAddFixedValue(FixedValueEventArgs e)
        {
            FixedValueDialogVM vm = new FixedValueDialogVM(e, LanguageHandler);
            

            vm.ValueTypeIndex = 1;

            // DlgLabel is passed into the localized popup title as its format argument.
            string fieldName = e.FieldDef.DlgLabel;

            // Each type sets a starting value and a dialog; Keywords alone uses SystemVarIndex -1
            // and the misc dialog. Field types not listed here open no dialog.
            switch (e.FieldDef.DWFieldType)
            {
                case DWFieldType.Numeric:
                    e.Value = string.Empty;
                    vm.SystemVarIndex = 0;
                    ShowFixedValuePopup(fieldName, new NumericValueDialog(vm), OnFixedValueDialogClosed);
                    break;
                case DWFieldType.Date:
                    e.Value = DateTime.Now;
                    vm.SystemVarIndex = 0;
                    ShowFixedValuePopup(fieldName, new DateValueDialog(vm), OnFixedValueDialogClosed);
                    break;
                case DWFieldType.StringA:
                case DWFieldType.StringW:
                    e.Value = string.Empty;
                    vm.SystemVarIndex = 0;
                    ShowFixedValuePopup(fieldName, new TextValueDialog(vm), OnFixedValueDialogClosed);
                    break;
                case DWFieldType.Keywords:
                    e.Value = string.Empty;
                    vm.SystemVarIndex = -1;
                    ShowFixedValuePopup(fieldName, new MiscValueDialog(vm), OnFixedValueDialogClosed);
                    break;
            }
        }

        /// <summary>
        /// Reopens the value dialog for an existing connection, copying the format event's data
        /// into FixedValueEventArgs so OnFixedValueDialogClosed can handle new and edited values
        /// the same way.
        /// </summary>
        public void EditFixedOrDynamicValue(FormatDialogEventArgs e)
        {
            var fle = new FixedValueEventArgs
            {
                FieldDef = e.FieldDef,
                Wrapper = e.Wrapper,
                Value = e.Value,
                Connection = e.ConnectionToModify
            };

            string fieldName = e.FieldDef.DlgLabel;

            FixedValueDialogVM vm = new FixedValueDialogVM(fle, LanguageHandler);

            // Fixed values open with ValueTypeIndex 1 and their current value; IsNew false makes
            // the close handler replace the connection's source instead of adding one.
            if (e.ConnectionToModify.Source is FixedValue)
            {
                vm.ValueTypeIndex = 1;
                vm.IsNew = false;

                FixedValue source = e.ConnectionToModify.Source as FixedValue;
                // StringValue sources on a Keywords field use the misc dialog with SystemVarIndex
                // -1, matching OnAddFixedValue; other string fields use the text dialog.
                if (source is StringValue)
                {
                    StringValue str = source as StringValue;
                    vm.Value = str.Value;
                    if (e.FieldDef.DWFieldType == DWFieldType.Keywords)
                    {
                        vm.SystemVarIndex = -1;
                        ShowFixedValuePopup(fieldName, new MiscValueDialog(vm), OnFixedValueDialogClosed);
                    }
                    else
                    {
                        ShowFixedValuePopup(fieldName, new TextValueDialog(vm), OnFixedValueDialogClosed);
                    }
                }
                else if (source is NumericValue)
                {
                    NumericValue numVal = source as NumericValue;
                    vm.Value = numVal.Value;
                    ShowFixedValuePopup(fieldName, new NumericValueDialog(vm), OnFixedValueDialogClosed);
                }
                else if (source is DateValue)
                {
                    DateValue dateValue = source as DateValue;
                    vm.Value = dateValue.Value;
                    ShowFixedValuePopup(fieldName, new DateValueDialog(vm), OnFixedValueDialogClosed);
                }
            }
            else if (e.ConnectionToModify.Source is DWSystemVariable)
            {
                vm.ValueTypeIndex = 0;
                vm.IsNew = false;

                DWSystemVariable systemVar = e.ConnectionToModify.Source as DWSystemVariable;
                vm.SystemVar = systemVar.Name;
                switch (e.FieldDef.DWFieldType)
                {
                    case DWFieldType.Date:
                        ShowFixedValuePopup(fieldName, new DateValueDialog(vm), OnFixedValueDialogClosed);
                        break;
                    case DWFieldType.Numeric:
                        ShowFixedValuePopup(fieldName, new NumericValueDialog(vm), OnFixedValueDialogClosed);
                        break;
                    case DWFieldType.StringA:
                    case DWFieldType.StringW:
                    case DWFieldType.Keywords:
                        ShowFixedValuePopup(fieldName, new TextValueDialog(vm), OnFixedValueDialogClosed);
                        break;
                }
            }
        }

        /// <summary>
        /// Wraps a value dialog in a popup without a close button, so the dialog's own closed event
        /// is the way out; ParentPopup lets the callback close the popup through the sender.
        /// </summary>
        private void ShowFixedValuePopup(string fieldName, IFixedValueDialog dialog, PublicDelegates.FixedValueDialogClosedDelegate callback)
        {
            DWPopup popup = new DWPopup();
            popup.HasCloseButton = false;
            dialog.ParentPopup = popup;
            popup.Content = dialog;

            dialog.FixedValueDialogClosed += callback;

            popup.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_txtEntryForField", new object[] { fieldName });
            popup.Show();
        }

        /// <summary>
        /// Called when editing the format of something
        /// </summary>
        public void OnEditFormatRaised(FormatDialogEventArgs e)
        {
            // Fixed values and system variables go to the value dialog; zone sources get a format
            // dialog; any other source is ignored.
            if (e.ConnectionToModify.Source is FixedValue || e.ConnectionToModify.Source is DWSystemVariable)
            {
                EditFixedOrDynamicValue(e);
            }
            else if (e.ConnectionToModify.Source is ZoneSource)
            {
                // The popup is stored in e.Tag so OnFormatDialogClosed can close it from the event
                // args alone.
                e.CurrentAppCulture = App.Instance.SCC.CurrentCulture;
                WAFChildWindow popup = new WAFChildWindow();
                e.Tag = popup;
                // Only Date and Numeric fields get a format dialog; for other types the popup is
                // created but never shown.
                switch (e.FieldDef.DWFieldType)
                {
                    case DWFieldType.Date:
                        popup.TitlebarIcon = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/edit_date_16.png", UriKind.RelativeOrAbsolute);

                        DateFormatDialogVM dateVM = new DateFormatDialogVM(e, App.Instance.SCC.AvailableCultures);
                        // The zone's recognised text is offered as a sample so the user can check
                        // the format against real input.
                        dateVM.TrySetSampleValue(e.ConnectionToModify.SourceZone.Text);
                        ShowFormatDialogPopup(popup, new DateFormatDialog(dateVM), OnFormatDialogClosed, App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_DefineDateFormatDialog_txtTitle"));
                        break;
                    case DWFieldType.Numeric:
                        popup.TitlebarIcon = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/edit_number_16.png", UriKind.RelativeOrAbsolute);

                        NumberFormatDialogVM numVM = new NumberFormatDialogVM(e, App.Instance.SCC.AvailableCultures);
                        numVM.TrySetSampleValue(e.ConnectionToModify.SourceZone.Text);
                        ShowFormatDialogPopup(popup, new NumberFormatDialog(numVM), OnFormatDialogClosed, App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_DefineNumberDialog_txtTitle"));
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern as ShowFixedValuePopup, except the callback is attached to the dialog's
        /// view model rather than to the dialog.
        /// </summary>
        private void ShowFormatDialogPopup(WAFChildWindow popup, IFormatDialog dialog, PublicDelegates.FormatDialogClosedDelegate callback, string Title)
        {
            popup.HasCloseButton = false;
            dialog.ParentPopup = popup;
            popup.Content = dialog;
            dialog.VM.FormatDialogClosed += callback;
            popup.Title = Title;
            popup.Show();
        }

        /// <summary>
        /// The popup is closed before the result is checked, so it closes on Cancel too; only
        /// non-cancel results reach the model.
        /// </summary>
        private void OnFixedValueDialogClosed(object sender, FixedValueEventArgs e)
        {
            IFixedValueDialog dialog = sender as IFixedValueDialog;
            dialog.ParentPopup.Close();
            if (e.Result == MessageBoxResult.Cancel)
                return;

            // e.Tag is expected to carry the dialog's view model; when it is null the switch on
            // the field type below is used.
            FixedValueDialogVM vm = e.Tag as FixedValueDialogVM;
            ConnectionSource source = null;

            // A dynamic value becomes a system variable holding only the chosen name, whatever the
            // field type.
            if (vm != null && vm.IsDynamicValue)
            {
                source = new DWSystemVariable();
                ((DWSystemVariable)source).Name = vm.SystemVar;
            }
            else
            {
                switch (e.FieldDef.DWFieldType)
                {
                    case DWFieldType.Date:
                        if (e.Value != null)
                        {
                            source = new DateValue();
                            ((DateValue)source).Value = (DateTime)e.Value;
                        }
                        break;
                    case DWFieldType.StringA:
                    case DWFieldType.StringW:
                    case DWFieldType.Keywords:
                        // Null or empty strings yield no source, so saving an empty text dialog
                        // leaves the model unchanged.
                        if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                        {
                            source = new StringValue();
                            ((StringValue)source).Value = e.Value as string;
                        }
                        break;
                    case DWFieldType.Numeric:
                        // Numeric text is parsed with decimal.TryParse, which uses the current
                        // culture; an entry that fails to parse, such as letters, yields no source
                        // and changes nothing.
                        if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                        {
                            decimal result;
                            bool success = decimal.TryParse(e.Value.ToString(), out result);
                            if (success)
                            {
                                source = new NumericValue();
                                ((NumericValue)source).Value = result;
                            }
                        }
                        break;
                }
            }

            if (source != null)
            {
                // New values are added to the wrapper's current value target and the wrapper
                // re-reads its connections; edits replace the existing connection's source and ask
                // the wrapper to refresh that connection.
                if (vm.IsNew) // new
                {
                    Model.AddNewFixedValue(source, e.Wrapper.CurrentValueTarget);

                    e.Wrapper.WrapConnections();
                }
                else // edit
                {
                    vm.EventArgs.Connection.Source = source;

                    e.Wrapper.EditConnection(vm.EventArgs.Connection);
                }
            }
        }

        private void OnFormatDialogClosed(object sender, FormatDialogEventArgs e)
        {
            WAFChildWindow popup = e.Tag as WAFChildWindow;

            if (popup != null)
            {
                popup.Close();
            }

            // Formats are written to the model only on Yes; any other result just closes the
            // popup.
            if (e.Result == MessageBoxResult.Yes)
            {
                Model.ChangeConnectionFormats(e.ConnectionToModify);
            }
        }

        #endregion

        #endregion

        #endregion

        #region properties

        private bool elementViewsRegistered = false;
        private PropertyPanelVM m_PropPanelVM;
        private BulkObservableCollection<FieldWrapper> m_FieldsList;
        private SCEditorVM m_editorViewModel;
        private ModelType m_ModelType;
        private int m_SelectedTabIndex;
        private BulkObservableCollection<SCElementVM> m_WrappedAnchors;
        /// <summary>
        /// Read and reset by SetSelectedElement when the selection is cleared; while true, one
        /// clear leaves the field list's expansion untouched.
        /// </summary>
        private bool m_fieldListSelectionLocked;
        /// <summary>
        /// True until the first LoadInitialData call publishes it, then false for the rest of this
        /// instance's life.
        /// </summary>
        private bool m_IsInitialization = true;


        public int SelectedTabIndex
        {
            get
            {
                return m_SelectedTabIndex;
            }
            // Index 0 (the Fields tab) maps to MapFields and any other value to ConfigureElements. SelectedElement
            // changed is raised later through the dispatcher, so the view has already switched
            // tabs when it rebinds.
            set
            {
                m_SelectedTabIndex = value;

                // Publish Event, that the TabSheet tab was selected
                RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<EditorTabsheetTabSelected>().
                        Publish(new TabSelectedEventArgs() { SelectedTabType = value == 0 ? TabsheetTabType.MapFields : TabsheetTabType.ConfigureElements });
                OnPropertyChanged("SelectedTabIndex");
                
                // The panel gets the current selection at once; only the SelectedElement
                // notification is deferred.
                PropPanelVM.Element = SelectedElement; //update PropertyPanelVM
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        OnPropertyChanged("SelectedElement");
                    });
            }
        }

        /// <summary>
        /// Returns "help" or "tabsheet". Example: a non-Synview configuration with no
        /// non-screenshot elements gives "help", and after one zone is drawn it gives "tabsheet".
        /// </summary>
        public string IsElementsCollectionEmpty
        {
            get
            {
                // If we have Synview, dont show the Helppage, because this is not needed!
                // We should always show the tabsheet in this case.
                if (Model.CurrentConfiguration.Header.DefaultExtractionEngine == ExtractionEngine.Synview)
                {
                    return "tabsheet";
                }
                else
                {
                    return WrappedElements.Count() == 0 ? "help" : "tabsheet";
                }
            }
        }

        /// <summary>
        /// Created lazily from the current element and anchor lists; OnNodeCreated replaces it with
        /// a fresh instance when a node is added.
        /// </summary>
        public PropertyPanelVM PropPanelVM
        {
            get
            {
                if (m_PropPanelVM == null)
                {
                    m_PropPanelVM = new PropertyPanelVM(WrappedElements, WrappedAnchors, MainViewModel);
                }
                return m_PropPanelVM;
            }
            set
            {
                m_PropPanelVM = value;
                OnPropertyChanged("PropPanelVM");
            }
        }

        /// <summary>
        /// The screenshot element is excluded from the list. The query is lazy, so each enumeration
        /// re-reads Elements.
        /// </summary>
        public IEnumerable<SCElementVM> WrappedElements
        {
            get
            {
                IEnumerable<SCElementVM> convertedElementCollection =
                    Elements.Where(e => !(e is ScreenshotVM)).Cast<SCElementVM>();

                // Update the Assigned Field Property (Needed to show the Green Colors in the Zones List on the Right hand side)
                UpdateAssignedFields(convertedElementCollection);

                return convertedElementCollection;
            }
        }

        /// <summary>
        /// Each read clears and refills the same collection instance, so bound views see one reset
        /// and one bulk add rather than a new object.
        /// </summary>
        public BulkObservableCollection<SCElementVM> WrappedAnchors
        {
            get
            {
                if (m_WrappedAnchors == null)
                {
                    m_WrappedAnchors = new BulkObservableCollection<SCElementVM>();
                }

                m_WrappedAnchors.Clear();
                m_WrappedAnchors.AddRange(GetAnchorsWrapped());

                return m_WrappedAnchors;
            }
            set
            {
                m_WrappedAnchors = value;
                OnPropertyChanged("WrappedAnchors");
            }
        }

        /// <summary>
        /// The five fixed anchor placeholders always come first, followed by the graph's anchor
        /// elements. Example: two AnchorDef elements give seven entries.
        /// </summary>
        private BulkObservableCollection<SCElementVM> GetAnchorsWrapped()
        {
            // Adds the available anchorTypes
            var anchorsVMList = new BulkObservableCollection<SCElementVM>();
            var mailAnchor = new EmptyElementVM(null, AnchorType.Mail);
            anchorsVMList.Add(mailAnchor);
            var targetAnchor = new EmptyElementVM(null, AnchorType.Target);
            anchorsVMList.Add(targetAnchor);
            var classificationBaseAnchor = new EmptyElementVM(null, AnchorType.ClassificationBase);
            anchorsVMList.Add(classificationBaseAnchor);
            var classificationCustomerAnchor = new EmptyElementVM(null, AnchorType.ClassificationCustomer);
            anchorsVMList.Add(classificationCustomerAnchor);
            var emailListItemAnchor = new EmptyElementVM(null, AnchorType.EmailListItem);
            anchorsVMList.Add(emailListItemAnchor);

            anchorsVMList.AddRange(GetTypedElementsByDef<AnchorDef>(WrappedElements));
            
            return anchorsVMList;
        }

        /// <summary>
        /// Never returns null to bindings: no selection yields a new EmptyElementVM; a selected
        /// element that is not an SCElementVM yields null from the `as` cast.
        /// </summary>
        public SCElementVM SelectedElement
        {
            get
            {
                if (CurrentGraph.SelectedElement == null)
                {
                    return new EmptyElementVM(null);
                }
                else
                {
                    return CurrentGraph.SelectedElement as SCElementVM;
                }
            }
            set
            {
                PropPanelVM.Element = value;
                OnPropertyChanged("SelectedElement");

                // Force screen refresh for better responsiveness
                if (CurrentGraph.SelectedElement is SmartConnectionVM)
                {
                    OnPropertyChanged("SelectedConnection");
                }

                // This view model subscribes to both events in RegisterEvents, so the publication
                // here also reaches its own OnSelectedElementChanged or OnClearFocus handler.
                if (value != null)
                {
                    RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<SelectElementEvent>().
                        Publish(new SelectElementEventArgs(value.Key, SelectionState.Selected, false));
                }
                else
                {
                    RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ClearFocusEvent>().
                        Publish(new ClearFocusEventArgs(true));
                }
            }
        }

        /// <summary>
        /// A placeholder SmartConnectionVM with null is returned when nothing, or something other
        /// than a connection, is selected, so bindings always get an object.
        /// </summary>
        public SmartConnectionVM SelectedConnection
        {
            get
            {
                if (CurrentGraph.SelectedElement == null)
                {
                    return new SmartConnectionVM(null);
                }

                SmartConnectionVM stConn = CurrentGraph.SelectedElement as SmartConnectionVM;
                return stConn ?? new SmartConnectionVM(null);
            }
            set
            {
                CurrentGraph.SelectedElement = value;
                OnPropertyChanged("SelectedElement");
            }
        }

        public SmartConnectConfiguration CurrentConfiguration
        {
            get
            {
                return Model.CurrentConfiguration;
            }
            set
            {
                Model.CurrentConfiguration = value;
                OnPropertyChanged("CurrentConfiguration");
            }
        }

        /// <summary>
        /// Built on first access; while no configuration with a target exists it returns null.
        /// </summary>
        public BulkObservableCollection<FieldWrapper> FieldsList
        {
            get
            {
                if (m_FieldsList == null)
                {
                    PopulateFieldsList();
                }

                return m_FieldsList;
            }
        }

        /// <summary>
        /// Collects labels of fields that may not be empty and have no incoming connection.
        /// Example: a mandatory field with zero InConnections is listed; a mandatory field with
        /// one, or an optional one, is not.
        /// </summary>
        public List<String> FieldsWhichMayNotRemainEmpty
        {
            get {
                List<String> listOfMissingFieldEntries = new List<String>();
                foreach (FieldWrapper fieldWrapper in FieldsList)
                {
                    if (fieldWrapper.FieldMayBeEmpty == false && fieldWrapper.InConnections.Count == 0)
                    {
                        listOfMissingFieldEntries.Add(fieldWrapper.FieldDefinition.DlgLabel);
                    }
                }

                return listOfMissingFieldEntries;
            }
        }

        /// <summary>
        /// Expands and selects the field wrappers matching the selected element
        /// </summary>
        private void SetSelectedElement(ElementVM e)
        {
            // A null element collapses every field and clears source selection unless the lock is
            // set; the lock is then cleared either way, so it affects only one clear.
            if (e == null)
            {
                if (!m_fieldListSelectionLocked)
                {
                    ExpandField(null);
                }
                m_fieldListSelectionLocked = false;
                return;
            }

            if (e is LinkVM)
            {
                LinkVM link = e as LinkVM;
                if (link is SmartConnectionVM)
                {
                    SmartConnectionVM scon = link as SmartConnectionVM;
                    Connection con = scon.WrappedLink as Connection;
                    // For a connection, its field is expanded alone and the matching connection in
                    // that field is selected.
                    FieldWrapper fdwrp = GetFieldWrapper(con);
                    if (fdwrp != null)
                    {
                        ExpandField(fdwrp);
                        fdwrp.SelectConnection(con.Guid);
                    }
                }
            }
            else if (e is NodeVM)
            {
                NodeVM n = e as NodeVM;
                // For a zone, every field fed by any of its connections is expanded, and all
                // source selections are cleared first.
                if (n is ZoneVM && EditorViewModel.CurrentGraph != null)
                {
                    ZoneVM zone = n as ZoneVM;
                    Zone z = zone.WrappedNode as Zone;
                    SCGraphVM grvm = EditorViewModel.CurrentGraph as SCGraphVM;
                    IEnumerable<Connection> apCons = grvm.Configuration.GetAllConnectionsForZone(z.Guid);

                    ExpandFields(apCons, true);
                    return;
                }
                // Anchors and buttons feed no single field, so the list is collapsed.
                if (n is SmartAnchorVM || n is SmartButtonVM)
                {
                    ExpandField(null);
                    return;
                }
            }
        }

        /// <summary>
        /// Maps connections to their field wrappers, dropping duplicates, so a zone feeding one
        /// field through several connections expands it once.
        /// </summary>
        private void ExpandFields(IEnumerable<Connection> connections, bool clearAllConnectionSelections)
        {
            //search for all fieldWrappers with matching connections
            FieldWrapper fieldWrapper;
            List<FieldWrapper> fieldList = new List<FieldWrapper>();
            foreach (Connection con in connections)
            {
                fieldWrapper = GetFieldWrapper(con);
                if (fieldWrapper != null)
                {
                    if (!fieldList.Contains(fieldWrapper))
                    {
                        fieldList.Add(fieldWrapper);
                    }
                }
            }

            ExpandFields(fieldList, clearAllConnectionSelections);
        }

        /// <summary>
        /// Wrappers in the set are expanded and others collapsed and deselected; with
        /// clearAllConnectionSelections true the expanded ones also lose their selected source.
        /// </summary>
        private void ExpandFields(IEnumerable<FieldWrapper> fieldsToExpand, bool clearAllConnectionSelections)
        {
            //set all Other fieldWrappers to not selected
            foreach (FieldWrapper fieldWrapper in FieldsList)
            {
                if (clearAllConnectionSelections)
                {
                    fieldWrapper.SelectedSourceIndex = -1;
                }

                if (fieldsToExpand.Contains(fieldWrapper))
                {
                    fieldWrapper.IsExpanded = true;
                }
                else
                {
                    fieldWrapper.SelectedSourceIndex = -1;
                    fieldWrapper.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// The break only leaves the inner loop, so the scan continues through later wrappers, and
        /// if several hold the connection the last one in FieldsList is returned; null if none
        /// holds it.
        /// </summary>
        private FieldWrapper GetFieldWrapper(Connection connection)
        {
            FieldWrapper fdwrp = null;
            //search for fieldWrapper with that connection
            foreach (FieldWrapper fieldWrapper in FieldsList)
            {
                foreach (SourceWrapper sourceWrapper in fieldWrapper.InConnections)
                {
                    if (sourceWrapper.ConnectionSource == connection)
                    {
                        fdwrp = fieldWrapper;
                        break;
                    }
                }
            }
            return fdwrp;
        }

        /// <summary>
        /// Expands the given wrapper, keeping its selected source, and collapses and deselects all
        /// others; null collapses every wrapper.
        /// </summary>
        private void ExpandField(FieldWrapper fieldWrp)
        {
            //set all Other fieldWrappers to not selected
            foreach (FieldWrapper fieldWrapper in FieldsList)
            {
                if (fieldWrapper == fieldWrp)
                {
                    fieldWrapper.IsExpanded = true;
                }
                else
                {
                    fieldWrapper.SelectedSourceIndex = -1;
                    fieldWrapper.IsExpanded = false;
                }
            }
        }

        public byte[] ImageData
        {
            get
            {
                return null;
            }
        }

        public uint ImageWidth
        {
            get
            {
                // Size is 0 when there is no configuration or no face sample; the chain from Body
                // down to FaceSamples must be non-null.
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    uint w = Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Width;
                    return w;
                }

                return 0;
            }
        }

        public uint ImageHeight
        {
            get
            {
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    return Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Height;
                }

                return 0;
            }
        }

        public ModelType ModelType
        {
            get
            {
                return m_ModelType;
            }

        }

        public SCEditorVM EditorViewModel
        {
            get
            {
                return m_editorViewModel;
            }
        }

        /// <summary>
        /// Only the first graph is used; without an editor or graph a new empty collection is
        /// returned, so callers can enumerate it safely.
        /// </summary>
        public ObservableCollection<ElementVM> Elements
        {
            get
            {
                ObservableCollection<ElementVM> elements = new ObservableCollection<ElementVM>();
                if (EditorViewModel != null && EditorViewModel.Graphs.Count > 0)
                {
                    elements = EditorViewModel.Graphs[0].Elements;
                }

                return elements;
            }
        }

        /// <summary>
        /// Null until the editor exists and has a graph; many members dereference it directly.
        /// </summary>
        public GraphVM CurrentGraph
        {
            get
            {
                GraphVM graph = null;
                if (EditorViewModel != null && EditorViewModel.Graphs.Count > 0)
                {
                    graph = EditorViewModel.Graphs[0];
                }

                return graph;
            }
        }

        public Boolean ElementViewsRegistered
        {
            get { return elementViewsRegistered; }
            set 
            {
                elementViewsRegistered = value;
                OnPropertyChanged("ElementViewsRegistered");
            }
        }

        /// <summary>
        /// Restores the flag that OnConfigurationChanged cleared, once the element views report
        /// they are registered.
        /// </summary>
        public void OnElementViewsRegistered(ElementViewsRegisteredEventArgs e)
        {
            ElementViewsRegistered = true;
        }


        public bool SelectToolButtonEnabled
        {
            get
            {
                return true;
            }
        }

        public bool PanToolButtonEnabled
        {
            get
            {
                return false;
            }
        }

        public bool ZoomToolButtonEnabled
        {
            get
            {
                return false;
            }
        }

        public bool DeleteToolButtonEnabled
        {
            get
            {
                List<string> tooltipMessages = new List<string>();
                // CanDeleteAnyElement fills tooltip messages, which are discarded here; only the
                // boolean reaches the binding.
                bool canDelete = EditorViewModel.CanDeleteAnyElement(ref tooltipMessages);
                return canDelete;
            }
        }

        public bool AddItemZoneToolButtonEnabled
        {
            get
            {
                List<string> tooltipMessages = new List<string>();
                // Each add-tool property asks the editor whether one more node of the named type
                // may be added; messages are discarded as above.
                NodeType nodeType = EditorViewModel.ModelType.GetNodeType("ItemZone");
                bool canAdd = EditorViewModel.CanAddNodeOfType(nodeType, ref tooltipMessages);
                return canAdd;
            }
        }

        public bool AddListZoneToolButtonEnabled
        {
            get
            {
                List<string> tooltipMessages = new List<string>();
                NodeType nodeType = EditorViewModel.ModelType.GetNodeType("ListZone");
                bool canAdd = EditorViewModel.CanAddNodeOfType(nodeType, ref tooltipMessages);
                return canAdd;
            }
        }

        public bool AddSmartAnchorToolButtonEnabled
        {
            get
            {
                List<string> tooltipMessages = new List<string>();
                NodeType nodeType = EditorViewModel.ModelType.GetNodeType("SmartAnchor");
                bool canAdd = EditorViewModel.CanAddNodeOfType(nodeType, ref tooltipMessages);
                return canAdd;
            }
        }

        public bool AddSmartButtonToolButtonEnabled
        {
            get
            {
                List<string> tooltipMessages = new List<string>();
                NodeType nodeType = EditorViewModel.ModelType.GetNodeType("SmartButton");
                bool canAdd = EditorViewModel.CanAddNodeOfType(nodeType, ref tooltipMessages);
                return canAdd;
            }
        }

        #region ConfigurationContextHelp

        public string ConfiguratorTabsheetHelpTitle
        {
            get
            {
                // The title depends only on the configuration's SmartConnectType, read on each
                // access.
                string title = String.Empty;
                // Types other than SmartIndexEnhancement and SmartSearch get an empty title.
                if (Model.CurrentConfiguration.Header.SmartConnectType == SmartConnectType.SmartIndexEnhancement)
                {
                    title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TabsheetHelp_SmartIndex_txtTitle");
                }
                else if (Model.CurrentConfiguration.Header.SmartConnectType == SmartConnectType.SmartSearch)
                {
                    title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TabsheetHelp_txtTitle");
                }

                return title;
            }
        }

        public string ConfiguratorTabsheetHelpSecondTitle
        {
            get
            {
                string title = String.Empty;
                // Mirrors ConfiguratorTabsheetHelpTitle with the second-part resource keys, so
                // both halves switch together.
                if (Model.CurrentConfiguration.Header.SmartConnectType == SmartConnectType.SmartIndexEnhancement)
                {
                    title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TabsheetHelp_SmartIndex_txtTitle_SecondPart");
                }
                else if (Model.CurrentConfiguration.Header.SmartConnectType == SmartConnectType.SmartSearch)
                {
                    title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_TabsheetHelp_txtTitle_SecondPart");
                }

                return title;
            }
        }

        /// <summary>
        /// The help element is visible only for SmartSearch configurations.
        /// </summary>
        public Visibility HelpElementVisible
        {
            get
            {
                Visibility ret = Visibility.Collapsed;
                if (Model.CurrentConfiguration.Header.SmartConnectType == SmartConnectType.SmartSearch)
                {
                    ret = Visibility.Visible;
                }

                return ret;
            }
        }

        #endregion // ConfigurationContextHelp
        #endregion
    }
}
