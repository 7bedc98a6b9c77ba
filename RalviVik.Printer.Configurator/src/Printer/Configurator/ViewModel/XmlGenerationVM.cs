namespace RalviVik.Printer.Configurator.ViewModel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure;
    using RalviVik.Printer.Configurator.Infrastructure.Metadata;
    using RalviVik.Printer.Configurator.Model;
    using RalviVik.Printer.Configurator.Popups;
    using RalviVik.Printer.Configurator.ViewModel.GraphicalEditor;
    using RalviVik.Printer.Configurator.Wrappers;
    using RalviVik.Silverlight.GraphicalEditing4;
    using RalviVik.WAFServices.DataContracts.Common;
    using GalaSoft.MvvmLight.Messaging;
    using RalviVik.Silverlight.Localization; 
    using System.Windows.Navigation;
    using Anchor = RalviVik.Jobs.Config.Anchor;

    /// <summary>
    /// XmlGenerationVM
    /// </summary>
    public class XmlGenerationVM : IndexingBaseVM
    {
        #region Constants

        /// <summary>
        /// The <see cref="ElementsGridVisibility" /> property's name.
        /// </summary>
        public const string ElementsGridVisibilityPropertyName = "ElementsGridVisibility";

        /// <summary>
        /// The <see cref="XmlGenerationEditorVM" /> property's name.
        /// </summary>
        public const string XmlGenerationEditorVMPropertyName = "XmlGenerationEditorVM";

        #endregion

        #region Members

        /// <summary>
        /// Do not serialize this setting (no change)
        /// </summary>
        private ObservableCollection<ItemVM> xmlItems;

        private bool xmlTargetSelectionLocked = false;

        private Guid currentConfig = Guid.Empty;

        private ModelVM _xmlGenerationEditorVM;

        #endregion

        #region Contructor

        /// <summary>
        /// Initializes a new instance of the XmlGenerationVM class.
        /// </summary>
        public XmlGenerationVM(MainViewModel main)
            : base(main)
        {
            var modelGG = new XmlGenerationEditorModel(main.CurrentConfiguration.Model, this);

            var modelVM = new ModelVM(modelGG);

            this.XmlGenerationEditorVM = modelVM;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sets and gets the XmlGenerationEditorVM property.
        /// </summary>
        public override ModelVM ModelVM
        {
            get
            {
                return this.XmlGenerationEditorVM;
            }
        }

        #endregion

        #region Other Methods

        public void PerformBeforeSaveOperations()
        {
            // This assumes the editor model is an IndexingBaseEditorModel. If it is not, the cast
            // gives null and the next call throws.
            var indexingEditorModel = this.EditorModel as IndexingBaseEditorModel;
            indexingEditorModel.UpdateAllTableBottomAndRightValues();
        }

        /// <summary>
        /// Note: only called for this page.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            ModelVM.IsSwitchingGraphs = false;
     
            // The stored guid is only tracked here. Nothing in this class reads it.
            if (this.currentConfig != this.Main.CurrentConfiguration.Model.Header.Guid)
            {
                this.currentConfig = this.Main.CurrentConfiguration.Model.Header.Guid;
            }

            ProcessDefAccessor access = new ProcessDefAccessor(this.Main.CurrentConfiguration.Model.BusinessProcess);
            // The elements panel is created once per configuration. A configuration change sets it
            // to null, so it is built again on the next visit.
            if (this.EPanelVM == null)
            {
                EPanelVM = new ElementsPanelVM(ModelVM, access.RecognizeMetadataActConfig.Header.Target.Fields, WrapElements, null);
                if (this.EPanelVM.CurrentGraphVM != null)
                    this.EPanelVM.WrapElements();
            }

            // Items are built only when the list is empty. This avoids adding duplicate view
            // models on each return to the page.
            if (this.Items.Count == 0)
            {
                //this function has preprocessing logic so it has to be called
                //every time we navigate to page.
                this.WrapItems();
            }

            CheckForMissingSampleDocument();
        }

        internal override IEnumerable<PCElementBaseVM> WrapElements(IList elementList)
        {
            var newElements = new List<PCElementBaseVM>();
            ProcessDefAccessor access = new ProcessDefAccessor(this.Main.CurrentConfiguration.Model.BusinessProcess);
            // Page index and page count are taken once, so every element wrapped in this call gets
            // the same values.
            var crntPageIndex = (uint)ModelVM.CurrentGraphIndex;
            var ttlPageCount = (uint)ModelVM.GraphVMs.Count;

            foreach (var obj in elementList)
            {
                var node = obj as NodeVM;
                PCElementBaseVM newElement = null;

                if (node != null)
                {
                    if (node.Node is ZoneNode)
                    {
                        var ep = new ZoneElementM(this.EPanelVM, (node.Node as ZoneNode).Zone.Definition as ZoneDef, (node.Node as ZoneNode).Zone, node, true);
                        newElement = new PCElementVM<ZoneDef, Zone>(ep, access.RecognizeActConfig.Header.Target.Fields, crntPageIndex, ttlPageCount, this.EPanelVM);
                    }
                    else if (node.Node is SmartAnchorNode)
                    {
                        var anchor = (node.Node as SmartAnchorNode).Anchor;
                        var anchorDef = (node.Node as SmartAnchorNode).Anchor.Definition as AnchorDef;

                        //Overlay can never be modified by user, so we do not show it in the panel
                        if (!anchorDef.IsTransient)
                        {
                            var ep = new AnchorElementM(anchorDef, anchor, node);
                            newElement = new PCElementVM<AnchorDef, Anchor>(ep, access.RecognizeActConfig.Header.Target.Fields, crntPageIndex, ttlPageCount, this.EPanelVM);
                        }
                    }
                }

                if (newElement != null)
                {
                    newElements.Add(newElement);
                }
            }

            return newElements;
        }
        #endregion

        #region ItemCollection Related Methods
        /// <summary>
        /// Clear the items selections
        /// </summary>
        public void ClearItemsSelection()
        {
            ClearItemsSelection_Recursive(this.Items);
        }

        /// <summary>
        /// Recursive method for clearing item selections.
        /// </summary>
        /// <param name="items"></param>
        void ClearItemsSelection_Recursive(ObservableCollection<ItemVM> items)
        {
            // Expansion is cleared along with selection, so every item ends collapsed.
            foreach (var item in items)
            {
                item.IsSelected = false;
                item.IsExpanded = false;

                if (item is ItemGroupVM)
                {
                    ClearItemsSelection_Recursive((item as ItemGroupVM).ChildItems);
                }
            }
        }
        #endregion

        /// <summary>
        /// A new connection is added to the field, and the recognize metadata activity status is
        /// then refreshed. An edited connection only replaces the existing one.
        /// </summary>
        protected override Connection HandleFixedValueDialogResult(FixedValueDialogVM vm)
        {            
            var connection =  base.HandleFixedValueDialogResult(vm);

            if (connection != null)
            {
                if (vm.IsNew)
                {
                    vm.Field.AddConnection(connection);

                    var indexingEditorModel = XmlGenerationEditorVM.Model as EditorModel;
                    indexingEditorModel.UpdateRecognizeMetadataActivityStatus();
                }
                else
                {
                    //conditions are not stored on the dialogue
                    vm.Field.EditConnection(connection);
                }
            }

            return connection;
        }

        /// <summary>
        /// Raises PropertyChanged for all VM properties that commands are binded to.
        /// </summary>
        public void RaiseAllPropertiesChanged()
        {
            this.RaisePropertyChanged(ElementsGridVisibilityPropertyName);
        }

        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();

            Messenger.Default.Register<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
            Messenger.Default.Register<TargetSelectedEventArgs>(this, OnTargetSelected);
        }

        public override void Cleanup()
        {
            Messenger.Default.Unregister<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
            Messenger.Default.Unregister<TargetSelectedEventArgs>(this, OnTargetSelected);

            base.Cleanup();
        }

        /// <summary>
        /// Disables the other selected Targets excepting the selectedTarget.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="selectedTarget"></param>
        void ClearDifferentTargetSelection(ObservableCollection<ItemVM> items, ValueTargetVM selectedTarget)
        {
            foreach (ItemVM vm in items)
            {
                if (vm is XmlItemVM)
                {
                    XmlItemVM item = vm as XmlItemVM;
                    if (item.SelectedTarget != null && item.SelectedTarget != selectedTarget)
                    {
                        item.SelectedTargetIndex = -1;
                    }
                }
                else
                {
                    // Anything that is not an XmlItemVM is cast to a group. A null cast result
                    // here would throw, so the tree may hold only these two kinds.
                    ClearDifferentTargetSelection((vm as ItemGroupVM).ChildItems, selectedTarget);
                }
            }
        }

        private void OnTargetSelected(TargetSelectedEventArgs e)
        {
            if (e.SelectedTarget != null)
            {
                // Only one target may be selected across the whole tree. Every other item's target
                // index is reset to -1 first.
                this.ClearDifferentTargetSelection(this.Items, e.SelectedTarget);

                if (XmlGenerationEditorVM.CurrentGraph != null)
                {
                    var xmlGenGraph = XmlGenerationEditorVM.CurrentGraph.Graph as XmlGenerationGraph;

                    //clean selection
                    if(!e.SelectedTarget.IsConnectedToZone || e.SelectedTarget.Connection == null)
                    {
                        // The lock makes the next null selection in SetSelectedElement skip its
                        // ExpandXmlItem(null) call. Without it, clearing the graph selection would
                        // collapse the item the user just targeted.
                        xmlTargetSelectionLocked = true;
                        xmlGenGraph.GraphVM.ClearSelection();
                        CollapseOtherXmlItems(e.SelectedTarget);
                        XmlGenerationEditorVM.UpdateLinks();
                        return;
                    }

                    //connection selection
                    var connection = e.SelectedTarget.Connection;
                    var conLink = xmlGenGraph.GetConnectionLink(connection);
                    if (conLink != null)
                    {
                        xmlGenGraph.GraphVM.SelectElement(new SelectElementEventArgs((conLink.LinkVM as LinkVM).Key, SelectionState.Selected, false));
                    }
                    else
                    {
                        // The link is not on the current page, so every page is searched. The page
                        // that holds it becomes current before its link is selected.
                        var indexingEditorModel = XmlGenerationEditorVM.Model as XmlGenerationEditorModel;
                        IndexingBaseGraph graph;
                        conLink = indexingEditorModel.GetConnectionLink(connection, out graph);

                        if (conLink != null)
                        {
                            // IsSwitchingGraphs is raised around the page change so the switch is
                            // treated as programmatic, then lowered again. If SelectElement
                            // throws, the flag stays raised.
                            XmlGenerationEditorVM.IsSwitchingGraphs = true;
                            XmlGenerationEditorVM.CurrentGraphIndex = (int)graph.Index;
                            XmlGenerationEditorVM.CurrentGraph.SelectElement(new SelectElementEventArgs((conLink.LinkVM as LinkVM).Key,
                                SelectionState.Selected, false));
                            XmlGenerationEditorVM.IsSwitchingGraphs = false;
                        }
                    }
                }
            }
        }
        #region Methods for ElementsPanel Logic

        public void OnCurrentConfigurationChanged(PropertyChangedMessage<PrinterConfigurationVM> propertyChangedMessage)
        {
            // A null configuration clears the editor, drops the panel and empties the tree. A new
            // one rebuilds the editor model and wraps the items again.
            if(propertyChangedMessage.NewValue == null)
            {
                XmlGenerationEditorVM.Clear();
                this.EPanelVM = null;
                this.Items.Clear();
            }
            else
            {
                XmlGenerationEditorModel modelGG = new XmlGenerationEditorModel(propertyChangedMessage.NewValue.Model, this);
                XmlGenerationEditorVM.BuildFromModel(modelGG);

                //reload items
                this.Items.Clear();
                this.WrapItems();
            }
        }

        #endregion

        #region Treeview related Methods

        /// <summary>
        /// Returns the XmlItemVM wrapping a Connection.
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public XmlItemVM GetXmlItemVM(Connection connection)
        {
            //search the xml tree for the xml item that holds the connection
            var xmlItem = GetXmlItemVM_Recursively(this.Items, connection);
            return xmlItem;
        }

        private XmlItemVM GetXmlItemVM_Recursively(ObservableCollection<ItemVM> items, Connection connection)
        {
            XmlItemVM foundItem = null;

            foreach (var itemVM in items)
            {
                if (itemVM is XmlItemVM)
                {
                    var xmlItem = itemVM as XmlItemVM;
                    // Connections are compared by reference, so a copy of a connection is not
                    // found.
                    foreach (var connectionItem in xmlItem.Connections)
                    {
                        if (connectionItem.Connection == connection)
                        {
                            foundItem = xmlItem;
                            break;
                        }
                    }
                }
                else if (foundItem == null)
                {
                    var grp = itemVM as ItemGroupVM;
                    foundItem = GetXmlItemVM_Recursively(grp.ChildItems, connection);
                    if (foundItem != null)
                        break;
                }
            }
            return foundItem;
        }

        /// <summary>
        /// Expand the xml item, bring into view and collapse all other items.
        /// If null, just collapse all other items.
        /// </summary>
        /// <param name="item"></param>
        public void ExpandXmlItem(XmlItemVM item)
        {
            // The item may be null, which means collapse all. The bring into view message is still
            // sent with null.
            Messenger.Default.Send(new BringItemIntoViewEventArgs(this, item));

            // With a null item the list holds one null entry, so no tree item matches and all of
            // them collapse.
            var items = new List<XmlItemVM>();
            items.Add(item);
            ExpandXmlItems(items, false);
        }

        /// <summary>
        /// Collapses all items and then expands only those
        /// holding the given connections.
        /// </summary>
        /// <param name="connections"></param>
        public void ExpandXmlItems(IEnumerable<Connection> connections, bool clearAllConnectionSelections)
        {
            var xmlItems = new List<XmlItemVM>();

            foreach (var connection in connections)
            {
                var xmlItem = this.GetXmlItemVM(connection);
                // Several connections can belong to the same item, so each item is added once.
                // Connections with no owning item are skipped.
                if (xmlItem != null && !xmlItems.Contains(xmlItem))
                {
                    xmlItems.Add(xmlItem);
                }
            }

            this.ExpandXmlItems(xmlItems, clearAllConnectionSelections);
        }

        /// <summary>
        /// Collapses all items and then expands only the given ones.
        /// </summary>
        /// <param name="itemsToExpand"></param>
        private void ExpandXmlItems(IEnumerable<XmlItemVM> itemsToExpand, bool clearAllConnectionSelections)
        {
            ExpandXmlItems_Recursively(this.Items, itemsToExpand, clearAllConnectionSelections);
            Messenger.Default.Send(new TreeViewItemsExpandedEventArgs(this, itemsToExpand));
        }

        private void ExpandXmlItems_Recursively(IEnumerable<ItemVM> items, IEnumerable<XmlItemVM> itemsToExpand, bool clearAllConnectionSelections)
        {
            foreach (var itemVM in items)
            {
                if (itemVM is XmlItemVM)
                {
                    var item = itemVM as XmlItemVM;
                    if (clearAllConnectionSelections)
                        item.SelectedTargetIndex = -1;

                    // Items to expand keep their target selection unless a full clear was asked
                    // for. Every other item loses its selection and is collapsed.
                    if (itemsToExpand.Contains(item))
                    {
                        // The branch is opened only when the item changes from collapsed to
                        // expanded. An item that is already expanded keeps its parents as they
                        // are.
                        if (!item.IsExpanded)
                        {
                            item.IsExpanded = true;
                            this.ExpandTreeViewBranch(item);
                        }
                    }
                    else
                    {
                        item.SelectedTargetIndex = -1;
                        item.IsExpanded = false;
                    }
                }
                else
                {
                    var grp = itemVM as ItemGroupVM;
                    ExpandXmlItems_Recursively(grp.ChildItems, itemsToExpand, clearAllConnectionSelections);
                }
            }
        }

        /// <summary>
        /// Walks up through the parents and opens each tree view node, so a deeply nested item
        /// becomes visible.
        /// </summary>
        private void ExpandTreeViewBranch(ItemVM childItem)
        {
            if (childItem.ParentGroup != null)
            {
                childItem.ParentGroup.IsTreeViewItemExpanded = true;
                this.ExpandTreeViewBranch(childItem.ParentGroup);
            }
        }

        /// <summary>
        /// Collapses all XmlItemVMs which are not wrapping the selectedConnection
        /// </summary>
        /// <param name="selectedTarget">The selected target neede to prevent collapsing of the target item itself.</param>
        public void CollapseOtherXmlItems(ValueTargetVM selectedTarget)
        {
            CollapseOtherXmlItems_Recursively(Items, selectedTarget);
        }

        private void CollapseOtherXmlItems_Recursively(ObservableCollection<ItemVM> items, ValueTargetVM selectedTarget)
        {
            foreach (var item in items)
            {
                if (item is XmlItemVM)
                {
                    // Contains compares the item's connection entries with the selected target.
                    // The item that holds this target keeps its expansion state.
                    if (!(item as XmlItemVM).Connections.Contains(selectedTarget))
                    {
                        // collapse everything but the xmlitem that has this selected target in its connectionlist
                        (item as XmlItemVM).IsExpanded = false;
                    }
                }
                else
                {
                    CollapseOtherXmlItems_Recursively((item as ItemGroupVM).ChildItems, selectedTarget);
                }
            }
        }

        protected override void SetSelectedElement(ElementVM e)
        {
            if (XmlGenerationEditorVM == null)
                return;
            
            if (e == null)
            {
                //exception: if null and new target lock is true -> dont expand here and reset lock flag.
                if (!xmlTargetSelectionLocked)
                {
                    this.ExpandXmlItem(null);
                }

                xmlTargetSelectionLocked = false;
            }
            else if (e is LinkVM)
            {
                var linkVM = e as LinkVM;
                if (linkVM.Link is SmartConnectionLink)
                {
                    var scl = linkVM.Link as SmartConnectionLink;

                    // BUG 1549 - First and Last Name is not generated
                    // Bug was that the connection in the link being selected here was one that did not exist on the target xml item for the target.
                    // There is something funky going with synchronizing shared links everywhere (ALL of the graphs)
                    // so that when you modify connections, the links will be pointing to the correct ones.
                    // Needed to highlight and scroll the correct item into view, but for the wrong connection...
                    // So here we try to get the xml item for the connection in the link being selected proactively (instead of later on).
                    // This fixes the bug because the Target will be found and selected here if it is in the link's connection.
                    // Note, we do not have test-cases for setting selected connection that do not exist on the link, so for now thats not being supported.
                    var xmlItem = GetXmlItemVM(scl.Connection);
                    if (xmlItem != null)
                    {
                        ExpandXmlItem(xmlItem);

                        // The target is looked up on the item found from the link's own
                        // connection. This way the highlighted target matches that connection and
                        // not one held elsewhere.
                        var target = xmlItem.GetValueTargetVM(scl.Connection);
                        if (target != null)
                            xmlItem.SelectConnection(target);
                    }
                }
            }
            else if (e is NodeVM)
            {
                var nodeVM = e as NodeVM;
                if (nodeVM.Node is ZoneNode && XmlGenerationEditorVM.CurrentGraph != null)
                {
                    var zoneNode = nodeVM.Node as ZoneNode;
                    var zone = zoneNode.Zone;
                    var xmlGenGraph = XmlGenerationEditorVM.CurrentGraph.Graph as XmlGenerationGraph;
                    // Selecting a zone expands every item connected to it. The true flag also
                    // resets the target selection on all items.
                    var items = xmlGenGraph.RecognizeActConfig.GetAllConnectionsForZone(zone);
                    this.ExpandXmlItems(items, true);
                }
                else if (nodeVM.Node is SmartAnchorNode)
                {
                    // An anchor has no XML item to show, so all items are collapsed.
                    this.ExpandXmlItem(null);
                }
            }
        }

        #endregion

        #region EditorModel Related Properties and Methods

        public override EditorModel EditorModel
        {
            get
            {
                EditorModel model = null;
                if (XmlGenerationEditorVM != null && XmlGenerationEditorVM.Model != null)
                {
                    model = XmlGenerationEditorVM.Model as EditorModel;
                }

                return model;
            }
        }

        /// <summary>
        /// Used for helping with (un)selecting connections.
        /// </summary>
        public PrinterProcessDef BusinessProcess
        {
            get { return Main.CurrentConfiguration.Model.BusinessProcess; }
        }

        /// <summary>
        /// Returns the RecognizeModelConfig from the ProcessDef.
        /// </summary>
        RecognizeActConfig RecognizeMetadataActConfig
        {
            get
            {
                ProcessDefAccessor pda = new ProcessDefAccessor(BusinessProcess as ProcessDef);
                return pda.RecognizeMetadataActConfig;
            }
        }

        #endregion

        #region Page and Group Level Localization

        public string MainInstructionText
        {
            get
            {
                return Locator.CurrentMode.GetLocalizedString("DWPC_XmlGenerationPage_txtInfo");
            }
        }

        public string CurrentPageID
        {
            get
            {
                if (Main.CurrentConfiguration != null && this.XmlGenerationEditorVM != null)
                {
                    var fs = Main.CurrentConfiguration.Model.GetFaceSample(this.XmlGenerationEditorVM.CurrentGraphIndex);
                    if (fs != null)
                    {
                        return fs.Guid.ToString();
                    }
                }
                // An empty string means there is no configuration, no editor or no face sample for
                // the current page.
                return "";
            }
        }

        public Visibility ElementsGridVisibility
        {
            get
            {
                var result = Visibility.Visible;
                // Before the first navigation, or after the configuration is cleared, EPanelVM is
                // null and the grid is collapsed.
                if(this.EPanelVM == null || this.EPanelVM.WrappedElements.Count == 0)
                {
                    result = Visibility.Collapsed;
                }
 
                return result;
            }
        }

        #endregion

        /// <summary>
        /// Sets and gets the XmlGenerationEditorVM property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public ModelVM XmlGenerationEditorVM
        {
            get
            {
                return _xmlGenerationEditorVM;
            }

            set
            {
                if (_xmlGenerationEditorVM == value)
                {
                    return;
                }

                _xmlGenerationEditorVM = value;
                RaisePropertyChanged(XmlGenerationEditorVMPropertyName);
            }
        }

        /// <summary>
        /// Overlay, zone and smart anchor nodes are removed from every recognition graph. Every
        /// graph in the model must be a RecognitionGraph, or the cast in the loop throws.
        /// </summary>
        public void PruneRecognizeActConfig()
        {
            if (this.XmlGenerationEditorVM != null)
            {
                foreach (RecognitionGraph recognitionGraph in this.XmlGenerationEditorVM.Model.Graphs)
                {
                    recognitionGraph.DeleteOverlayNodes();
                    recognitionGraph.DeleteZoneNodes();
                    //smart anchors are not saved
                    recognitionGraph.DeleteSmartAnchorNodes();
                }
            }
        }

        public ObservableCollection<ItemVM> Items
        {
            get
            {
                // The collection is created on first read and filled right away, so callers never
                // see null. It may still be empty if there is no configuration.
                if (this.xmlItems == null)
                {
                    this.xmlItems = new ObservableCollection<ItemVM>();

                    this.WrapItems();
                }

                return this.xmlItems;
            }
        }

        /// <summary>
        /// Wraps the all ValueTranslations
        /// </summary>
        internal void WrapItems()
        {
            // With no configuration, no metadata config or no XML target metadata, nothing is
            // added and the tree stays empty.
            if (Main.CurrentConfiguration != null)
            {
                ProcessDefAccessor pda = new ProcessDefAccessor(Main.CurrentConfiguration.Model.BusinessProcess);

                if (pda.RecognizeMetadataActConfig != null)
                {
                    RecognitionXmlTarget xmlTarget = pda.RecognizeMetadataActConfig.Header.XmlTarget;
                    if (xmlTarget != null && xmlTarget.Metadata != null && xmlTarget.Metadata.Items != null)
                        WrapItemsRecursively(null, xmlTarget.Metadata.Items, null, this.xmlItems);
                }
            }
        }

        /// <summary>
        /// Recursive method to wrap items.
        /// </summary>
        /// <param name="parentGroup"></param>
        /// <param name="sourceItems"></param>
        /// <param name="parentGroupVM"></param>
        /// <param name="generatedItemVMs"></param>
        private void WrapItemsRecursively(ItemGroup parentGroup, ObservableCollection<Item> sourceItems, ItemGroupVM parentGroupVM, ObservableCollection<ItemVM> generatedItemVMs)
        {
            foreach (var item in sourceItems)
            {
                if (item is ItemGroup)
                {
                    var itemGroup = item as ItemGroup;

                    ItemGroupVM grpVM = null;
                    XmlItemVM rowItemVM;

                    switch (itemGroup.GroupType)
                    {
                        case ItemGroupType.Element:
                            grpVM = new ElementGroupVM(itemGroup, parentGroupVM, RecognizeMetadataActConfig);
                            break;
                        case ItemGroupType.TableColumns:
                            grpVM = new TableColumnsGroupVM(itemGroup, parentGroupVM, RecognizeMetadataActConfig);

                            bool isSingleColumnTable = MetadataProcessor.IsSingleColumnTable(itemGroup);
                            (grpVM as TableColumnsGroupVM).IsSingleColumnTable = isSingleColumnTable;

                            // A columns table with no rows gets a row synthesized into the model
                            // itself, so the tree and the saved structure keep a row to connect
                            // to. This is skipped when the group prefers columns or already has
                            // rows.
                            if (itemGroup.EditorOptions != "PreferColumns" && MetadataProcessor.CountTableChildRows(itemGroup) == 0)
                            {
                                if (isSingleColumnTable)
                                {
                                    //data model mismatch when we do not wrap the row
                                    var clone = MetadataProcessor.Clone(itemGroup.Items[0] as XmlItem);
                                    var newRow = new ItemGroup();
                                    newRow.GroupType = ItemGroupType.TableRow;
                                    newRow.Items = new ObservableCollection<Item>();
                                    newRow.Name = itemGroup.Name;
                                    newRow.Items.Add(clone);
                                    itemGroup.Items.Add(newRow);
                                }
                                else
                                {
                                    //if there are no rows, but has columns, then when you turn off 'PreferColumns',
                                    //we still create a Row (so '1-1' type scenario) will continue to work
                                    ItemGroup rowGrpVM = MetadataProcessor.CreateRowFromColumns(itemGroup, RecognizeMetadataActConfig);
                                    itemGroup.Items.Add(rowGrpVM);
                                }
                            }

                            break;
                        case ItemGroupType.TableRow:
                            // this is special, because if we are in a 'Row Header' or 'Column Header' cell (within loop,but not table-level loop)
                            // then we do not want to show the TableRow tag, because we have just designated a new header value.  This isnt a "real" row
                            // containing columns that the user would see in the output, it is just a container.
                            // so in this case, treat the TableRow as an XmlItem and do not create the group.  Meaning, we're in a cell
                            // that is a header cell and has no Table Loop specially assigned, so we create a "fake" tablerow around the Xml item assigned to the connector that has an overridden header,
                            // and we just add the XmlItem directly.
                            if (parentGroupVM != null && parentGroupVM is TableColumnsGroupVM && (parentGroupVM as TableColumnsGroupVM).IsSingleColumnTable)
                            {
                                rowItemVM = MetadataProcessor.WrapXmlItem(itemGroup.Items[0] as XmlItem, parentGroupVM, RecognizeMetadataActConfig);
                                generatedItemVMs.Add(rowItemVM);
                            }
                            else
                                grpVM = new TableRowsGroupVM(itemGroup, parentGroupVM, RecognizeMetadataActConfig);

                            break;
                    }

                    // grpVM stays null for the single column row case and for any group type not
                    // in the switch. Those groups and their children get no view model.
                    if (grpVM != null)
                    {
                        generatedItemVMs.Add(grpVM);
                        WrapItemsRecursively(itemGroup, itemGroup.Items, grpVM, grpVM.ChildItems);
                    }
                }
                else
                {
                    XmlItemVM xmlItemVM = null;

                    //if the parentGroup is a TableColumn, and its not the single column table special case,
                    //do not process the xmlitems (they just stay in the xml structure)
                    if (parentGroup == null || (parentGroup != null &&
                        !(parentGroup.GroupType == ItemGroupType.TableColumns && parentGroup.EditorOptions != "PreferColumns")))
                    {
                        // 1. This is the logic that puts details / debug info on
                        // each XmlItemVM's IndexingProcVM so user can see connection details (but not change them).
                        //1.a - create the connection target if null
                        XmlItem xmlItem = item as XmlItem;
                        // An empty connection list is created first, so the wrapped item and later
                        // connection edits never meet a null ConnectionTarget.
                        if (xmlItem.ConnectionTarget == null)
                        {
                            xmlItem.ConnectionTarget = new ObservableCollection<Connection>();
                        }

                        xmlItemVM = MetadataProcessor.WrapXmlItem(xmlItem, parentGroupVM, RecognizeMetadataActConfig);
                        if (xmlItemVM != null)
                        {
                            //2. add the wrapped item to the output collection
                            generatedItemVMs.Add(xmlItemVM);
                        }
                    }
                }
            }
        }

        public ItemVM GetItemVM(Item wrappedItem)
        {
            ItemVM item = null;

            item = GetItemVM_Recursively(this.Items, wrappedItem);

            return item;
        }

        private ItemVM GetItemVM_Recursively(ObservableCollection<ItemVM> items, Item wrappedItem)
        {
            ItemVM foundItem = null;

            foreach (var itemVM in items)
            {
                // Wrapped items are compared by reference, and the first match in depth-first
                // order is returned.
                if (itemVM.WrappedItem == wrappedItem)
                {
                    foundItem = itemVM;
                    break;
                }
                else if( itemVM is ItemGroupVM)
                {
                    foundItem = GetItemVM_Recursively((itemVM as ItemGroupVM).ChildItems, wrappedItem);
                    if (foundItem != null)
                        break;

                }
            }
            return foundItem;
        }

        public bool IsItemWithinExpandedTreeBranch(XmlItem item)
        {
            bool isItemWithinExpandedTreeBranch = false;
            var itemVm = this.GetItemVM(item);
            if (itemVm != null)
            {
                var par = itemVm.ParentGroup;
                isItemWithinExpandedTreeBranch = this.IsItemWithinExpandedTreeBranch_Recursive(par);
            }
            return isItemWithinExpandedTreeBranch;
        }

        /// <summary>
        /// A null parent means the root has been reached. Every group above the item was expanded,
        /// so the result is true.
        /// </summary>
        private bool IsItemWithinExpandedTreeBranch_Recursive(ItemGroupVM parentGrp)
        {
            bool isItemWithinExpandedTreeBranch = false;

            if (parentGrp == null)
            {
                isItemWithinExpandedTreeBranch = true;
                return isItemWithinExpandedTreeBranch;
            }

            isItemWithinExpandedTreeBranch = parentGrp.IsTreeViewItemExpanded;

            if (isItemWithinExpandedTreeBranch)
            {
                // check this parent's parent in the chain.
                isItemWithinExpandedTreeBranch = IsItemWithinExpandedTreeBranch_Recursive(parentGrp.ParentGroup);
            }

            return isItemWithinExpandedTreeBranch;
        }
    }
}
