/*
 * View model for the indexing page of a printer configuration editor. It builds a list of field
 * view models, sorted by order number, from the recognize activity's target fields and the file
 * cabinet. It keeps the expanded and selected state of that list in step with the graphical
 * editor's selection. Messenger messages drive most of its work: a configuration change rebuilds
 * the editor model, a target picked in the field list selects the matching link in the graph
 * (switching graph if needed), and a metadata change recreates the graphs and rewraps field
 * connections. Navigating in reloads the index config and fields. Navigating out warns, after a
 * delay on a background thread, about required fields left unconnected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Navigation;
using System.Threading;

using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Printer.Configurator.ViewModel.GraphicalEditor;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Popups;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.ViewModel
{
    /// <summary>
    /// Derives from IndexingBaseVM and supplies EditorModel and ModelVM from IndexingEditorVM, so
    /// the base-class logic runs against the indexing editor.
    /// </summary>
    public class IndexingVM : IndexingBaseVM
    {
        #region private fields
        /// <summary>
        /// Backing list for Fields; PopulateFieldsList clears and refills this same instance, so
        /// bound views see a Clear followed by one bulk AddRange.
        /// </summary>
        private BulkObservableCollection<FieldVM> fields = new BulkObservableCollection<FieldVM>();
        /// <summary>
        /// Set when a target without a usable connection is picked and the graph selection is
        /// cleared, so that the null selection this causes does not collapse every field; the next
        /// null selection in SetSelectedElement resets it.
        /// </summary>
        private bool fieldListSelectionLocked = false;
        #endregion
        #region construction and initialization
        public IndexingVM(MainViewModel main) 
            : base(main)
        {
            // Requires main.CurrentConfiguration to be non-null at construction, because the
            // editor model is built from its Model.
            IndexingEditorModel iem = new IndexingEditorModel(main.CurrentConfiguration.Model, this);
            IndexingEditorVM = new ModelVM(iem);
        }

        /// <summary>
        /// Each handler registered here is matched by an Unregister call in Cleanup.
        /// </summary>
        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            Messenger.Default.Register<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
            Messenger.Default.Register<RemoveIndexAssignmentEventArgs>(this, OnRemoveIndexAssignment);
            Messenger.Default.Register<TargetSelectedEventArgs>(this, OnTargetSelected);
            Messenger.Default.Register<MetadataSetEventArgs>(this, OnMetadataSet);
        }

        public override void Cleanup()
        {
            // Removes the same four message handlers before base cleanup, so this instance stops
            // reacting to messenger traffic.
            Messenger.Default.Unregister<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
            Messenger.Default.Unregister<RemoveIndexAssignmentEventArgs>(this, OnRemoveIndexAssignment);
            Messenger.Default.Unregister<TargetSelectedEventArgs>(this, OnTargetSelected);
            Messenger.Default.Unregister<MetadataSetEventArgs>(this, OnMetadataSet);
            base.Cleanup();
        }
        #endregion
        
        /// <summary>
        /// Passed as a delegate to ElementsPanelVM in OnNavigatedTo; turns the given graph elements
        /// into element-panel view models, one per zone or smart anchor node.
        /// </summary>
        internal override IEnumerable<PCElementBaseVM> WrapElements(System.Collections.IList elementList)
        {
            List<PCElementBaseVM> wrappedElements = new List<PCElementBaseVM>();
            ProcessDefAccessor procDefAccessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.BusinessProcess);
            
            uint graphIndex = (uint)ModelVM.CurrentGraphIndex;
            // When the editor model contains a virtual page, the count is reduced by one; for
            // example, three graph view models with a virtual page give maxGraphIndex 2.
            uint maxGraphIndex = (uint)ModelVM.GraphVMs.Count;
            if ((EditorModel as IndexingEditorModel).ContainsVirtualPage)
            {
                maxGraphIndex--;
            }
            foreach (Object element in elementList)
            {
                // The ECM templates contain zones and anchors on virtual faces. These nodes are no
                // NodeModels.
                NodeVM elementNodeVM = element as NodeVM;
                PCElementBaseVM epe = null;
                if (elementNodeVM != null)
                {
                    if (elementNodeVM.Node is ZoneNode)
                    {
                        ZoneElementM zeM = new ZoneElementM(EPanelVM, (elementNodeVM.Node as ZoneNode).Zone.Definition as ZoneDef, 
                            (elementNodeVM.Node as ZoneNode).Zone, elementNodeVM, true);
                        // Zone and anchor entries both receive the recognize activity's target
                        // field list, so the panel can offer the same fields for either kind.
                        epe = new PCElementVM<ZoneDef, Zone>(zeM, procDefAccessor.RecognizeActConfig.Header.Target.Fields,
                            graphIndex, maxGraphIndex, EPanelVM);
                    }
                    else if (elementNodeVM.Node is SmartAnchorNode)
                    {
                        AnchorElementM aeM = new AnchorElementM((elementNodeVM.Node as SmartAnchorNode).Anchor.Definition as AnchorDef,
                            (elementNodeVM.Node as SmartAnchorNode).Anchor, elementNodeVM);
                        epe = new PCElementVM<AnchorDef, Anchor>(aeM, procDefAccessor.RecognizeActConfig.Header.Target.Fields, 
                            graphIndex, maxGraphIndex, EPanelVM);
                    }
                }

                // Items that are not NodeVMs, or whose node is neither a zone nor a smart anchor,
                // yield null and are skipped, so the result can be shorter than the input or
                // empty.
                if (epe != null)
                {
                    wrappedElements.Add(epe);
                }
            }
            return wrappedElements;
        }

        public void OnMetadataSet(MetadataSetEventArgs args)
        {
            // Graphs are recreated first; each field then rewraps its connections afterwards, so
            // the wrapping runs against the recreated graphs.
            EditorModel.RecreateGraphs();
            foreach (FieldVM fieldVM in Fields)
            {
                fieldVM.WrapConnections();
            }
        }

        protected override void OnNavigatedOut(NavigationEventArgs navigationEventArgs)
        {
            // Marks the editor as switching while the page is left; OnNavigatedTo sets the flag
            // back to false.
            IndexingEditorVM.IsSwitchingGraphs = true;
            List<string> fieldsWhichMayNotBeEmpty = FieldsWhichMayNotRemainEmpty;
            // The list is computed here only to decide whether to warn; the delayed dialog reads
            // it again when it is shown, so it reflects the state at that moment.
            if (fieldsWhichMayNotBeEmpty.Count > 0)
            {
                // The dialog has to be shown after switching from the current tab to a new tab.
                // This is necessary for the translator tool. Otherwise there will be an exception
                // if the user stays on the index page and clicks on "localize page".
                ShowMissingFieldEntriesDlgWithDelay(100);
            }
            base.OnNavigatedOut(navigationEventArgs);
        }
        
        /// <summary>
        /// Each call starts a new thread that sleeps for the given number of milliseconds and then
        /// posts the dialog to the UI thread; the delay travels as a boxed int.
        /// </summary>
        internal void ShowMissingFieldEntriesDlgWithDelay(int delay)
        {
            Thread thread = new Thread(ShowMissingFieldEntriesDlgDelayed);
            thread.Start(delay);
        }

        private void ShowMissingFieldEntriesDlgDelayed(Object parameter)
        {
            // The thread parameter must be an int, since it is unboxed with a direct cast.
            int delay = (int)parameter;
            Thread.Sleep(delay);
            // The dialog is built through the deployment dispatcher because UI objects may only be
            // touched on the UI thread, not on the sleeping worker thread.
            Deployment.Current.Dispatcher.BeginInvoke(() => ShowMissingFieldEntriesDialog(FieldsWhichMayNotRemainEmpty));
        }
        
        protected override void OnNavigatedTo(NavigationEventArgs e)        
        {
            // Order matters: base navigation first, then the switching flag is cleared and
            // IndexConfig is loaded before the field list is rebuilt from the same process
            // definition.
            base.OnNavigatedTo(e);
            IndexingEditorVM.IsSwitchingGraphs = false;
            ProcessDefAccessor procDefAccessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.BusinessProcess);
            IndexConfig = procDefAccessor.IndexActConfig;
            PopulateFieldsList();
            // The elements panel is created only on the first visit; its elements are wrapped
            // right away only if a graph is already current.
            if (EPanelVM == null)
            {
                EPanelVM = new ElementsPanelVM(IndexingEditorVM,                    
                    procDefAccessor.RecognizeActConfig.Header.Target.Fields, WrapElements);
                if (EPanelVM.CurrentGraphVM != null)
                {
                    EPanelVM.WrapElements(); 
                }
            }
            CheckForMissingSampleDocument();   
        }

        private void ShowMissingFieldEntriesDialog(List<string> fieldsWhichMayNotBeEmpty)
        {
            // Show a window with the names of the fields.
            string caption = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Warning");
            string headerText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_MissingFieldEntries");
            string mainText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_MissingFieldEntries_sec1") + "\n";
            // With more than one field, the second text replaces the single-field text rather than
            // being appended.
            if (fieldsWhichMayNotBeEmpty.Count > 1)
            {
                mainText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_MissingFieldEntries_sec2") + "\n";
            }
            foreach (string fieldName in fieldsWhichMayNotBeEmpty)
            {
                // Each field name goes on its own line, indented by a tab and prefixed with the
                // BlackCircle constant; for fields A and B the text ends with "\n\t" plus the
                // bullet and " A", then the same for B.
                mainText += "\n\t" + Constants.BlackCircle + " " + fieldName;
            }
            string btnOkText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
            Locator.DialogService.ShowWarning(caption, headerText, mainText, btnOkText);
        }
        
        private void OnTargetSelected(TargetSelectedEventArgs e)
        {
            // A null target is ignored entirely; otherwise every other field first drops its own
            // target selection.
            if (e.SelectedTarget != null)
            {
                // Clear the selection in all other fields.
                foreach (FieldVM fieldVM in Fields)
                {
                    fieldVM.ClearDifferentSelection(e.SelectedTarget);
                }
                if (IndexingEditorVM.CurrentGraph != null )
                {
                    IndexingGraph curGraph = IndexingEditorVM.CurrentGraph.Graph as IndexingGraph;
                    // A target with no zone connection has nothing to show in the graph: the field
                    // list is locked, the graph selection cleared, other fields collapsed and
                    // links redrawn.
                    if (!e.SelectedTarget.IsConnectedToZone || e.SelectedTarget.Connection == null)
                    {
                        fieldListSelectionLocked = true;
                        curGraph.GraphVM.ClearSelection();
                        CollapseOtherFields(e.SelectedTarget);
                        IndexingEditorVM.UpdateLinks();
                        return;
                    }
                    Connection selectedConnection = e.SelectedTarget.Connection;
                    // The connection is contained in the graph with the zones of the faceModel or in a other graph.
                    LinkBase selectedLink = curGraph.GetConnectionLink(selectedConnection);
                    // The link is first looked up in the current graph; if it is found there, it
                    // is selected without changing graphs.
                    if (selectedLink != null)
                    {
                        curGraph.GraphVM.SelectElement(new SelectElementEventArgs(
                            selectedLink.LinkVM.Key, SelectionState.Selected, false));
                        return;
                    }
                    else
                    {
                        // Otherwise the editor model searches all graphs and reports which graph
                        // holds the link.
                        IndexingEditorModel iem = IndexingEditorVM.Model as IndexingEditorModel;
                        IndexingBaseGraph graph;
                        selectedLink = iem.GetConnectionLink(selectedConnection, out graph);
                        if (selectedLink != null)
                        {
                            // The switching flag is raised around the graph change and selection,
                            // then lowered again, so the switch is treated as one programmatic
                            // step.
                            IndexingEditorVM.IsSwitchingGraphs = true;
                            IndexingEditorVM.CurrentGraphIndex = graph.Index;
                            IndexingEditorVM.CurrentGraph.SelectElement(new SelectElementEventArgs(
                                selectedLink.LinkVM.Key, SelectionState.Selected, false));
                            IndexingEditorVM.IsSwitchingGraphs = false;
                        }
                    }
                }
            }

        }

        protected override void OnCurrentGraphChanged(PropertyChangedMessage<GraphVM> e)
        {
            base.OnCurrentGraphChanged(e);
            // Nothing happens before the elements panel exists, that is, before the first
            // OnNavigatedTo.
            if (e.NewValue != null && EPanelVM != null)
            {
                IndexingGraph newGraph = e.NewValue.Graph as IndexingGraph;
                if (newGraph != null)
                {
                    // Virtual faces have no elements tab, so the indexing fields tab is forced and
                    // the elements tab hidden; any other face shows it again.
                    if (newGraph.FaceLayout.IsVirtual)
                    {
                        // 0 is the index of the TabItem with the indexing fields.
                        SelectedTabIndex = 0;
                        EPanelVM.ElementsTabVisibility = Visibility.Collapsed;
                    }
                    else
                    {
                        EPanelVM.ElementsTabVisibility = Visibility.Visible;
                    }
                }
            }
        }
        
        protected override void SetSelectedElement(ElementVM e)
        {
            if (IndexingEditorVM == null)
            {
                return;
            }
            // A null selection collapses every field unless the lock from OnTargetSelected is set;
            // the lock is cleared either way.
            if (e == null)
            {
                // Don't expand all fields if the selection changes, because double click on a element 
                // expands all fields (dependent on the selection state of a field, the click point and the field that should
                // be expanded (gui item which is under the point))
                if (!fieldListSelectionLocked)
                {
                    ExpandField(null);
                }
                fieldListSelectionLocked = false;
                return;
            }

            // For a smart connection link, only the field owning that connection is expanded and
            // its matching target is selected.
            if (e is LinkVM)
            {
                LinkVM lvm = e as LinkVM;
                if (lvm.Link is SmartConnectionLink)
                {
                    SmartConnectionLink scl = lvm.Link as SmartConnectionLink;
                    FieldVM fvm = GetFieldVM(scl.Connection);
                    if (fvm != null)
                    {
                        ExpandField(fvm);
                        ValueTargetVM vtVM = fvm.GetValueTargetVM(scl.Connection);
                        if (vtVM != null)
                        {
                            fvm.SelectConnection(vtVM);
                        }
                    }
                }
            }
            else if (e is NodeVM)
            {
                NodeVM nvm = e as NodeVM;
                // For a zone, every field with a connection to that zone is expanded, and all
                // target selections are cleared.
                if (nvm.Node is ZoneNode && IndexingEditorVM.CurrentGraph != null)
                {
                    ZoneNode zn = nvm.Node as ZoneNode;
                    Zone zone = zn.Zone;
                    IndexingGraph iGraph = IndexingEditorVM.CurrentGraph.Graph as IndexingGraph;
                    IEnumerable<Connection> connections = iGraph.RecognizeActConfig.GetAllConnectionsForZone(zone);
                    ExpandFields(connections, true);
                }
                else if (nvm.Node is SmartAnchorNode)
                {
                    // An anchor selection collapses every field; other element kinds leave the
                    // field list unchanged.
                    ExpandField(null);
                }
            }
        }
        
        /// <summary>
        /// Scans every field's connections using ==; break leaves only the inner loop, so if
        /// several fields hold the same connection the last one wins. Returns null when no field
        /// matches.
        /// </summary>
        private FieldVM GetFieldVM(Connection connection)
        {
            FieldVM fvmFound = null;
            foreach (FieldVM fvm in Fields)
            {
                foreach (ValueTargetVM targetVM in fvm.Connections)
                {
                    if (targetVM.Connection == connection)
                    {
                        fvmFound = fvm;
                        break;
                    }
                }
            }
            return fvmFound;
        }

        /// <summary>
        /// Fields holding the selected target keep their current expanded state; this method never
        /// expands any field.
        /// </summary>
        private void CollapseOtherFields(ValueTargetVM selectedTarget)
        {
            foreach (FieldVM fieldVM in Fields)
            {
                if (!fieldVM.Connections.Contains(selectedTarget))
                {
                    fieldVM.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Expands only the given field and collapses the rest; passing null collapses every field.
        /// </summary>
        private void ExpandField(FieldVM fieldVM)
        {
            foreach (FieldVM field in Fields)
            {
                if (field == fieldVM)
                {
                    field.IsExpanded = true;
                }
                else
                {
                    // SelectedTargetIndex must be set to -1 for the case that a zone with a target was opened. Then
                    // the index would be 0. And after the first element was expanded is the changes done to expand the next one.
                    // (with setting the flag to expanded and not expanding all choosen fields) with the old value of the selecetdTargetIndex.
                    field.SelectedTargetIndex = -1;
                    field.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Maps connections to their owning fields without duplicates; connections that belong to
        /// no field are skipped.
        /// </summary>
        private void ExpandFields(IEnumerable<Connection> connections, bool clearAllConnectionSelections)
        {
            List<FieldVM> fieldVMsToExpand = new List<FieldVM>();
            FieldVM fieldVM;
            foreach (Connection conn in connections)
            {
                fieldVM = GetFieldVM(conn);
                if (fieldVM != null && !fieldVMsToExpand.Contains(fieldVM))
                {
                    fieldVMsToExpand.Add(fieldVM);
                }
            }
            ExpandFields(fieldVMsToExpand, clearAllConnectionSelections);
        }

        /// <summary>
        /// Fields outside the set always lose their target selection; expanded fields keep theirs
        /// unless clearAllConnectionSelections is true.
        /// </summary>
        private void ExpandFields(IEnumerable<FieldVM> fieldsToExpand, bool clearAllConnectionSelections)
        {
            foreach (FieldVM field in Fields)
            {
                if (clearAllConnectionSelections)
                {
                    field.SelectedTargetIndex = -1;
                }
                if (fieldsToExpand.Contains(field))
                {
                    field.IsExpanded = true;
                }
                else
                {
                    field.SelectedTargetIndex = -1;
                    field.IsExpanded = false;
                }
            }
        }
        
        protected override Connection HandleFixedValueDialogResult(FixedValueDialogVM vm)
        {
            // A null result from the base dialog handling is returned unchanged with no side
            // effects.
            Connection result = base.HandleFixedValueDialogResult(vm);

            if (result != null)
            {
                if (vm.IsNew)
                {
                    // For a new connection on a FieldVM, the assignment list is created if
                    // missing, then an index assignment is added for the field's recognition
                    // field.
                    if (IndexConfig != null && vm.Field is FieldVM)
                    {
                        FieldVM fieldVM = vm.Field as FieldVM;
                        if (IndexConfig.Assignments == null)
                        {
                            IndexConfig.Assignments = new System.Collections.ObjectModel.ObservableCollection<IndexAssignment>();
                        }
                        RecognitionField rField = fieldVM.Model;
                        IndexConfig.AddAssignment(rField);
                    }
                    // The connection is added to the field even when no assignment was made; both
                    // activity statuses are then refreshed.
                    vm.Field.AddConnection(result);
                    EditorModel editorModel = (EditorModel)IndexingEditorVM.Model;
                    editorModel.UpdateIndexActivityStatus();
                    editorModel.UpdateRecognizeActivityStatus();
                }
                else
                {
                    // An existing connection is updated on its field; no assignment or status
                    // change happens.
                    vm.Field.EditConnection(result);
                }
            }
            return result;
        }



        private void OnRemoveIndexAssignment(RemoveIndexAssignmentEventArgs args)
        {
            // Relies on IndexConfig having been loaded in OnNavigatedTo; statuses are refreshed
            // only when the last assignment has been removed.
            IndexConfig.DeleteAssignment(args.Field);
            if (IndexConfig.Assignments.Count == 0)
            {
                EditorModel editorModel = (EditorModel)IndexingEditorVM.Model;
                editorModel.UpdateIndexActivityStatus();
                editorModel.UpdateRecognizeActivityStatus();
            }
        }

        public void OnCurrentConfigurationChanged(PropertyChangedMessage<PrinterConfigurationVM> propertyChangedMessage)
        {
            if (propertyChangedMessage.NewValue == null)
            {
                // A null configuration empties the editor.
                IndexingEditorVM.Clear();
            }
            else
            {
                // Otherwise a new model is built and loaded into the existing ModelVM, so the
                // IndexingEditorVM instance and anything bound to it stay the same.
                IndexingEditorModel model = new IndexingEditorModel(propertyChangedMessage.NewValue.Model, this);
                IndexingEditorVM.BuildFromModel(model);
            }
        }

        /// <summary>
        /// Index activity configuration loaded in OnNavigatedTo; null until the first navigation.
        /// </summary>
        private IndexActConfig IndexConfig
        {
            get;
            set;
        }
        
        private void CompleteRecognitionFieldsMetaData()
        {
            ProcessDefAccessor procDefAccessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.BusinessProcess);
            if (procDefAccessor.RecognizeActConfig != null && procDefAccessor.RecognizeActConfig.Header.Target != null)
            {
                foreach (RecognitionField rField in procDefAccessor.RecognizeActConfig.Header.Target.Fields)
                {
                    // Only fields with at least one value target take the decimal digits and
                    // maximum length from the file cabinet field with the same Guid.
                    if (rField.ValueTargets.Count > 0)
                    {
                        Field fileCabinetField = GetFileCabinetField(Main.CurrentConfiguration.FileCabinet, rField.Guid);
                        if (fileCabinetField != null)
                        {
                            rField.DigitsAfterDecimalPoint = fileCabinetField.DigitsAfterDecimalPoint;
                            rField.MaxLength = fileCabinetField.DWLength;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the first dialog field with the given Guid, or null for a null dialog or no
        /// match.
        /// </summary>
        private DialogField GetDialogField(StoreDialog storeDlg, Guid fieldGuid)
        {
            DialogField dlgField = null;
            if (storeDlg != null)
            {
                foreach (DialogField field in storeDlg.Fields)
                {
                    if (field.FieldGuid == fieldGuid)
                    {
                        dlgField = field;
                        break;
                    }
                }
            }
            return dlgField;
        }

        internal void PopulateFieldsList()
        {
            StoreDialog indexFieldsDialog = Locator.General.AssignedDialog;
            
            ProcessDefAccessor procDefAccessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.BusinessProcess);
            // If the recognize config or its target is missing, Fields is left as it was, because
            // the Clear is inside this check.
            if (procDefAccessor.RecognizeActConfig != null && procDefAccessor.RecognizeActConfig.Header.Target != null)
            {
                List<FieldVM> fvms = new List<FieldVM>();
                Fields.Clear();
                foreach (RecognitionField recField in procDefAccessor.RecognizeActConfig.Header.Target.Fields)
                {
                    // Only fields with at least one value target appear in the list.
                    if (recField.ValueTargets.Count > 0)
                    {
                        DialogField dlgField = GetDialogField(indexFieldsDialog, recField.Guid);
                        Field fileCabinetField = null;
                        // Fields with a Guid are matched in the file cabinet by Guid; fields with
                        // an empty Guid fall back to matching database name and field type.
                        if (recField.Guid != Guid.Empty)
                        {
                            fileCabinetField = GetFileCabinetField(Main.CurrentConfiguration.FileCabinet, recField.Guid);
                        }
                        else
                        {
                            fileCabinetField = GetFileCabinetField(Main.CurrentConfiguration.FileCabinet, recField.DBFieldName, recField.DWFieldType);
                        }
                        DialogChanger.EnrichRecognitionField(recField, dlgField, fileCabinetField);
                        FieldVM fieldVM = new FieldVM(fileCabinetField, recField, procDefAccessor.RecognizeActConfig);
                        fvms.Add(fieldVM);
                    }
                }
                // Fields are added in a single bulk call after sorting.
                List<FieldVM> fieldVMs = SortFieldVMsByOrderNumber(fvms);
                Fields.AddRange(fieldVMs);
            }
        }

        /// <summary>
        /// Insertion sort by the model's OrderNumber; building a new list leaves the input
        /// unchanged.
        /// </summary>
        private List<FieldVM> SortFieldVMsByOrderNumber(List<FieldVM> fields)
        {
            List<FieldVM> list = new List<FieldVM>();
            foreach (FieldVM fvm in fields)
            {
                AddFieldVMSorted(fvm, list);
            }
            
            return list;
        }

        private void AddFieldVMSorted(FieldVM fieldVM, List<FieldVM> list)
        {
            int index = 0; 
            // Because <= passes over equal numbers, ties keep their input order; for orders 2, 1,
            // 2' the list grows as [2], then [1, 2], then [1, 2, 2'].
            while (index < list.Count && list[index].Model.OrderNumber <= fieldVM.Model.OrderNumber)
            {
                index++;
            }
            list.Insert(index, fieldVM);
        }


        internal Field GetFileCabinetField(Guid fieldGuid)
        {
            // Looks the Guid up in the current configuration's file cabinet.
            return GetFileCabinetField(Main.CurrentConfiguration.FileCabinet, fieldGuid);
        }

        /// <summary>
        /// Returns the first file cabinet field whose database name and type both match, or null
        /// for a null cabinet or no match.
        /// </summary>
        private Field GetFileCabinetField(DWFileCabinet fileCabinet, string fieldName, DWFieldType fieldType)
        {
            if (fileCabinet == null)
            {
                return null;
            }
            Field field = null;
            foreach (Field fcField in fileCabinet.Fields)
            {
                if (fcField.DBName == fieldName && fcField.DWType == fieldType)
                {
                    field = fcField;
                    break;
                }
            }
            return field;
        }

        /// <summary>
        /// Returns the first file cabinet field with the given Guid, or null for a null cabinet or
        /// no match.
        /// </summary>
        private Field GetFileCabinetField(DWFileCabinet fileCabinet, Guid fieldGuid)
        {
            if (fileCabinet == null)
            {
                return null;
            }
            Field field = null;
            foreach (Field fcField in fileCabinet.Fields)
            {
                if (fcField.Guid == fieldGuid)
                {
                    field = fcField;
                    break;
                }
            }
            return field;
        }

        /// <summary>
        /// Deletes zones, overlay nodes and elements with no connected fields.
        /// </summary>
        public void PruneRecognizeActConfig()
        {
            if (IndexingEditorVM != null)
            {
                // Each graph of the editor model is treated as a RecognitionGraph and has overlay,
                // zone and smart anchor nodes pruned in that order; nothing happens without an
                // editor view model.
                foreach (RecognitionGraph rGraph in IndexingEditorVM.Model.Graphs)
                {
                    rGraph.DeleteOverlayNodes();
                    rGraph.DeleteZoneNodes();
                    rGraph.DeleteSmartAnchorNodes();
                }
            }
        }
        #region public properties
        public const string FieldsPropertyName = "Fields";
        public BulkObservableCollection<FieldVM> Fields
        {
            get
            {
                return fields;
            }
            set
            {
                // Setting the same instance raises no change notification.
                if (fields == value)
                {
                    return;
                }
                fields = value;
                RaisePropertyChanged(FieldsPropertyName);
            }
        }
        
        public List<String> FieldsWhichMayNotRemainEmpty
        {
            get
            {
                // Built anew on each read: the labels of fields that may not be empty and have no
                // connection; an empty list means there is nothing to warn about.
                List<String> resultList = new List<string>();
                foreach (FieldVM fieldVM in Fields)
                {
                    if (!fieldVM.FieldMayBeEmpty && fieldVM.Connections.Count == 0)
                    {
                        resultList.Add(fieldVM.Model.DlgLabel);
                    }
                }
                return resultList;
            }
        }
        #endregion public properties


        public override EditorModel EditorModel
        {
            get
            {
                EditorModel result = null;
                // Null until the editor view model and its model exist, or when the model is not
                // an EditorModel.
                if (IndexingEditorVM != null && IndexingEditorVM.Model != null)
                {
                    result = IndexingEditorVM.Model as EditorModel;
                }
                return result;
            }
        }
        
        public override ModelVM ModelVM
        {
            get
            {
                // Same instance as IndexingEditorVM, exposed so base-class code can reach it.
                return IndexingEditorVM;
            }
        }

        private ModelVM _indexingEditorVM;
        public ModelVM IndexingEditorVM
        {
            get
            {
                return _indexingEditorVM;
            }
            set
            {
                // Assigning the same instance raises no change notification.
                if (_indexingEditorVM == value)
                {
                    return;
                }
                _indexingEditorVM = value;
                RaisePropertyChanged(IndexingEditorVMPropertyName);                
            }
        }
        public const string IndexingEditorVMPropertyName = "IndexingEditorVM";

    }
}
