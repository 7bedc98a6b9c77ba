/*
 * Wraps a Model as the view-model of a multi-graph editor. It builds one GraphVM per model graph,
 * keeps that list in step with the model's Graphs collection, and tracks which graph is current,
 * copying that choice into Model.CurrentGraph. Editor gestures arrive as Messenger messages.
 * Handlers pass them to the current GraphVM, re-evaluate tool-button enablement through the
 * Validator, or start deletions that go through the model's confirmation dialogs. The confirmation
 * handlers and the delete-from-any-graph methods remove an element from the model graph first and
 * update the view-model only when that succeeds. Link visibility can be shown, hidden or limited
 * to selected links, with a remembered set used to restore it after a temporary hide.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Resources;
using System.IO.IsolatedStorage;

using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

using RalviVik.Silverlight.GraphicalEditing4.Rules;


namespace RalviVik.Silverlight.GraphicalEditing4 {

	public class ModelVM : VM {

		#region constructors

		/// <summary>
		/// Construction order is significant. The graph list and tools must exist before
		/// BuildFromModel, which adds graphs and sets the tool type. Message handlers are
		/// registered only after the graphs are built, so messages sent during building are not
		/// handled here. Commands stay null until InitializeCommands runs last.
		/// </summary>
		public ModelVM(Model model) {
			this.model = model;
			model.ModelVM = this;
			validator = model.CreateValidator();
			graphVMs = new ObservableCollection<GraphVM>();
			tools = new EditorToolsVM(this);  // must be called before BuildFromModel but after Model and GraphVMs assignement

			visibleLinksBeforeHide = new System.Collections.Generic.List<LinkVM>();
			random = new Random(DateTime.Now.Millisecond);
			BuildFromModel(model);
			AttachEventHandlers();
			InitializeCommands();
		}

		/// <summary>
		/// Resets the editor to an empty state. The model reference is dropped, auto-fit is
		/// switched off, every GraphVM is removed and there is no current graph.
		/// GraphVMsPropertyName is raised so bindings re-read the emptied list.
		/// </summary>
		public void Clear() {
			model = null;
			Tools.AutoFitMode = AutoPageFitMode.None;
			graphVMs.Clear();
			CurrentGraph = null;
			RaisePropertyChanged(GraphVMsPropertyName);
		}


		/// <summary>
		/// Rebuilds every GraphVM from the model. It asks the model to build its graphs, then
		/// builds each graph's elements and wraps it in a GraphVM. AddGraph may reject a graph
		/// through the validator. In each graph, the node picked by GetNodeForAutoSelection is
		/// preselected. The first graph then becomes current, and its selected element becomes
		/// focused.
		/// </summary>
		public void BuildFromModel(Model model) {
			this.model = model;
			model.ModelVM = this;
			graphVMs.Clear();
			model.BuildGraphs();
			// Subscribes here so graphs added to or removed from the model later are mirrored into
			// GraphVMs by Graphs_CollectionChanged.
			model.Graphs.CollectionChanged += new NotifyCollectionChangedEventHandler(Graphs_CollectionChanged);
			model.PropertyChanged += new PropertyChangedEventHandler(model_PropertyChanged);

			foreach (Graph graph in model.Graphs) {
				graph.BuildElements();
				GraphVM graphVM = new GraphVM(graph, this);
				AddGraph(graphVM);
				if (graph.Nodes.Count > 0) {
					Node node = graph.GetNodeForAutoSelection();
					if (node != null) {
						NodeVM nodeVM = graphVM.GetNodeVM(node);
						if (nodeVM != null) {
							graphVM.SelectedElement = nodeVM;
						}
					}
				}
			}
			RaisePropertyChanged(GraphVMsPropertyName);
			if (GraphVMs.Count > 0) {
				GotoGraph(0);
				if (CurrentGraph.SelectedElement != null) {
					CurrentGraph.FocusedElement = CurrentGraph.SelectedElement;
					CurrentGraph.FocusedElement.IsFocused = true;
				}
				// Fit mode and zoom come from the first graph's type definition and apply to the
				// whole editor. The zoom level is written to every graph only when no auto-fit
				// mode is set, because an auto-fit mode computes its own scale.
				AutoPageFitMode autoPageFitMode = GraphVMs[0].Graph.Type.TypeDefinition.DefaultFitMode;
				double defaultZoomLevel = GraphVMs[0].Graph.Type.TypeDefinition.DefaultZoomLevel;
				Tools.AutoFitMode = autoPageFitMode;
				if (autoPageFitMode == AutoPageFitMode.None) {
					foreach (GraphVM graphVM in GraphVMs) {
						graphVM.CanvasScaleRate = defaultZoomLevel;
					}
				}
				Tools.CurrentToolType = Model.Type.TypeDefinition.EditorToolsDef.InitialToolType;
			} else {
				CurrentGraph = null;
				Model.CurrentGraph = null;
			}
		}

		/// <summary>
		/// Forwards two model notifications. A change of GotoGraphIndex switches the current graph.
		/// A change of NoSampleDocGridVisibility is re-raised under the same name, because this
		/// class exposes that value by reading it from the model.
		/// </summary>
		private void model_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "GotoGraphIndex") {
				GotoGraph(model.GotoGraphIndex);
			}
			if (e.PropertyName == "NoSampleDocGridVisibility") {
				RaisePropertyChanged("NoSampleDocGridVisibility");
			}
		}

		/// <summary>
		/// An index equal to or beyond the number of graphs is ignored, leaving the current graph
		/// unchanged. For example, with 3 graphs, GotoGraph(3) does nothing. Setting
		/// CurrentGraphIndex already updates CurrentGraph and Model.CurrentGraph, so the two lines
		/// that follow assign the same values again.
		/// </summary>
		public void GotoGraph(int graphIndex) {
			if (GraphVMs.Count > graphIndex) {
				CurrentGraphIndex = graphIndex;
				CurrentGraph = GraphVMs[graphIndex];
				Model.CurrentGraph = GraphVMs[graphIndex].Graph;
			}
		}

		#endregion constructors

		#region model

		/// <summary>
		/// Mirrors the model's Graphs collection. Only Remove and Add are handled; other actions,
		/// such as Reset or Replace, leave GraphVMs as it is. A removed graph that never got a
		/// GraphVM, for example one that AddGraph rejected, is skipped. Added null entries are
		/// ignored.
		/// </summary>
		private void Graphs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			GraphVM graphVM;
			if (e.Action == NotifyCollectionChangedAction.Remove) {
				foreach (Graph wrappedGraph in e.OldItems) {
					graphVM = GetGraphVM(wrappedGraph);
					if (graphVM != null) {
						GraphVMs.Remove(graphVM);
					}
				}
			} else if (e.Action == NotifyCollectionChangedAction.Add) {
				foreach (Graph wrappedGraph in e.NewItems) {
					if (wrappedGraph != null) {
						wrappedGraph.BuildElements();
						graphVM = new GraphVM(wrappedGraph, this);
						AddGraph(graphVM);
					}
				}
			}
		}

		/// <summary>
		/// Finds the GraphVM wrapping a model graph by reference comparison, scanning in list
		/// order. It returns null when no GraphVM wraps that graph.
		/// </summary>
		protected GraphVM GetGraphVM(Graph wrappedGraph) {
			GraphVM result = null;
			foreach (GraphVM graphVM in GraphVMs) {
				if (graphVM.Graph == wrappedGraph) {
					result = graphVM;
					break;
				}
			}
			return result;
		}

		#endregion model

		#region commands

		public RelayCommand SetSampleDocumentCmd { get; private set; }

		public RelayCommand SetSampleDocFromWebBasketCmd { get; private set; }

		public RelayCommand RefreshGraphCmd { get; private set; }

		/// <summary>
		/// Binds each command to its action and its can-execute check. All three checks are
		/// forwarded to the Model. Both sample-document commands share CanSetSampleDocument and
		/// differ only in whether the model prompts for an update.
		/// </summary>
		internal void InitializeCommands() {
			SetSampleDocumentCmd = new RelayCommand(SetSampleDocument, CanSetSampleDocument);
			SetSampleDocFromWebBasketCmd = new RelayCommand(SetSampleDocFromWebBasket, CanSetSampleDocument);
			RefreshGraphCmd = new RelayCommand(RefreshGraph, CanRefreshGraph);
		}

		public bool CanRefreshGraph() {
			return Model.CanRefreshGraph();
		}

		public void RefreshGraph() {
			Model.RefreshGraph(CurrentGraph);
		}

		public bool CanSetSampleDocument() {
			return Model.CanSetSampleDocument();
		}

		public void SetSampleDocument() {
			Model.SetSampleDocument(promptForUpdate: false);
		}

		public void SetSampleDocFromWebBasket() {
			Model.SetSampleDocument(promptForUpdate: true);
		}

		#endregion commands

		#region event handling

		/// <summary>
		/// The finalizer unregisters the same message subscriptions that AttachEventHandlers
		/// created, using this instance as the recipient key.
		/// </summary>
		~ModelVM() {
			DetachEventHandlers();
		}

		/// <summary>
		/// Every registration uses this instance as recipient. Each subscription must have a
		/// matching Unregister call in DetachEventHandlers.
		/// </summary>
		private void AttachEventHandlers() {
			Messenger.Default.Register<ClearFocusEventArgs>(this, OnClearFocus);
			Messenger.Default.Register<SelectElementEventArgs>(this, OnSelectElement);
			Messenger.Default.Register<DragNodeEventArgs>(this, OnDragElement);
			Messenger.Default.Register<ResizeNodeEventArgs>(this, OnResizeNode);
			Messenger.Default.Register<ExternalNodesChangedEventArgs>(this, OnExternalNodesChanged);
			Messenger.Default.Register<LinkDeletedExternallyEventArgs>(this, OnLinkDeletedExternally);
			Messenger.Default.Register<ShowLinksEventArgs>(this, OnShowLinks);
			Messenger.Default.Register<HideLinksEventArgs>(this, OnHideLinks);
			Messenger.Default.Register<DeleteLinkEventArgs>(this, OnDeleteLink);
			Messenger.Default.Register<ElementViewsRegisteredEventArgs>(this, OnElementViewsRegistered);
			Messenger.Default.Register<NodeViewCreatedEventArgs>(this, OnNodeViewCreated);
			Messenger.Default.Register<ZoomingCompletedEventArgs>(this, OnZoomingCompleted);
			Messenger.Default.Register<RefreshGraphEventArgs>(this, OnRefreshGraph);
			Messenger.Default.Register<DeleteElementEventArgs>(this, OnDeleteElement);

			Messenger.Default.Register<ResizeFinishedEventArgs>(this, OnNodeResizeFinished);
		}

		private void DetachEventHandlers() {
			Messenger.Default.Unregister<ClearFocusEventArgs>(this, OnClearFocus);
			Messenger.Default.Unregister<SelectElementEventArgs>(this, OnSelectElement);
			Messenger.Default.Unregister<DragNodeEventArgs>(this, OnDragElement);
			Messenger.Default.Unregister<ResizeNodeEventArgs>(this, OnResizeNode);
			Messenger.Default.Unregister<ExternalNodesChangedEventArgs>(this, OnExternalNodesChanged);
			Messenger.Default.Unregister<LinkDeletedExternallyEventArgs>(this, OnLinkDeletedExternally);
			Messenger.Default.Unregister<ShowLinksEventArgs>(this, OnShowLinks);
			Messenger.Default.Unregister<HideLinksEventArgs>(this, OnHideLinks);
			Messenger.Default.Unregister<DeleteLinkEventArgs>(this, OnDeleteLink);
			Messenger.Default.Unregister<ElementViewsRegisteredEventArgs>(this, OnElementViewsRegistered);
			Messenger.Default.Unregister<NodeViewCreatedEventArgs>(this, OnNodeViewCreated);
			Messenger.Default.Unregister<ZoomingCompletedEventArgs>(this, OnZoomingCompleted);
			Messenger.Default.Unregister<RefreshGraphEventArgs>(this, OnRefreshGraph);
			Messenger.Default.Unregister<DeleteElementEventArgs>(this, OnDeleteElement);

			Messenger.Default.Unregister<ResizeFinishedEventArgs>(this, OnNodeResizeFinished);
		}

		/// <summary>
		/// The Messenger is shared by every editor, so the event is acted on only when the resized
		/// view belongs to one of this instance's graphs. Only composite nodes are passed on to the
		/// model.
		/// </summary>
		private void OnNodeResizeFinished(ResizeFinishedEventArgs eventArgs) {
			if (eventArgs.GraphView.GraphVM.ModelVM == this 
				&& eventArgs.ResizeInfo.DrawnNodeView.Node is CompositeNodeVM) {
				CompositeNodeVM compositeNodeVM = eventArgs.ResizeInfo.DrawnNodeView.Node as CompositeNodeVM;
				Model.OnCompositeNodeResized(compositeNodeVM, eventArgs);
			}
		}

		/// <summary>
		/// A refresh for a graph that this instance does not wrap finds no GraphVM and is ignored.
		/// </summary>
		private void OnRefreshGraph(RefreshGraphEventArgs args) {
			GraphVM graphVM = GetGraphVM(args.Graph);
			if (graphVM != null) {
				Model.RefreshGraph(graphVM);
			}
		}

		public void OnClearFocus(ClearFocusEventArgs e) {
			if (CurrentGraph != null) {
				CurrentGraph.ClearFocus(e);
			}
		}

		public void OnSelectElement(SelectElementEventArgs e) {
			if (CurrentGraph != null) {
				CurrentGraph.SelectElement(e);
			}
		}

		/// <summary>
		/// Drags start and end only while the Select tool is active. IsStartDrag chooses between
		/// the start and end handler of the current graph.
		/// </summary>
		public void OnDragElement(DragNodeEventArgs e) {
			if (Tools.CurrentToolType == ToolType.Select && CurrentGraph != null) {
				if (e.IsStartDrag) {
					CurrentGraph.StartDragElement(e);
				} else {
					CurrentGraph.EndDragElement(e);
				}
			}
		}

		/// <summary>
		/// Uses the same Select-tool and start/end routing as OnDragElement, but for node resizing.
		/// </summary>
		public void OnResizeNode(ResizeNodeEventArgs e) {
			if (Tools.CurrentToolType == ToolType.Select && CurrentGraph != null) {
				if (e.IsStartDrag) {
					CurrentGraph.StartResizeElement(e);
				} else {
					CurrentGraph.EndResizeElement(e);
				}
			}
		}

		public void OnExternalNodesChanged(ExternalNodesChangedEventArgs e) {
			UpdateElementToolButtons();
		}

		public void OnElementViewsRegistered(ElementViewsRegisteredEventArgs e) {
			UpdateElementToolButtons();
		}

		/// <summary>
		/// Unlike the other tool-button refresh handlers, this one filters by owner, so only node
		/// views created in this editor's graphs trigger a refresh.
		/// </summary>
		public void OnNodeViewCreated(NodeViewCreatedEventArgs e) {
			if (e.ContainerGraphVM.ModelVM == this) {
				UpdateElementToolButtons();
			}
		}

		public void OnZoomingCompleted(ZoomingCompletedEventArgs e) {
			UpdateElementToolButtons();
		}

		/// <summary>
		/// Removes the link's view-model from the current graph first, then removes the model link
		/// from the model's current graph.
		/// </summary>
		public void OnDeleteLink(DeleteLinkEventArgs e) {
			DeleteLink(e.LinkVM);
			ModelDeleteLink(e.LinkVM.Link.Type, e.LinkVM.Link);
		}

		#endregion event handling

		#region localization

		/// <summary>
		/// This value is read from the model on every access. model_PropertyChanged re-raises its
		/// change so bindings pick up the new value.
		/// </summary>
		public Visibility NoSampleDocGridVisibility {
			get {
				return Model.NoSampleDocGridVisibility;
			}
		}

		/// <summary>
		/// Each localized text is fetched through Model.GetTranslation on every read, so a change
		/// of language in the model shows once the binding re-reads the property.
		/// </summary>
		public string CurrentZoomRateTooltip {
			get {
				return Model.GetTranslation(StringName.CurrentZoomRateTooltip);
			}
		}

		public string CurrentZoomRateTooltipSecText {
			get {
				return Model.GetTranslation(StringName.CurrentZoomRateTooltipSecText);
			}
		}

		public string RefreshGraphTooltip {
			get {
				return Model.GetTranslation(StringName.RefreshGraphTooltip);
			}
		}

		public string RefreshGraphTooltipSecText {
			get {
				return Model.GetTranslation(StringName.RefreshGraphTooltipSecText);
			}
		}

		public string SetSampleDocumentTooltip {
			get {
				return Model.GetTranslation(StringName.SetSampleDocumentTooltip);
			}
		}

		public string SetSampleDocumentTooltipSecText {
			get {
				return Model.GetTranslation(StringName.SetSampleDocumentTooltipSecText);
			}
		}

		public string AddFromWebBasketMenuItemText {
			get {
				return Model.GetTranslation(StringName.AddFromWebBasketMenuItemText);
			}
		}

		public string AddFromFileSystemMenuItemText {
			get {
				return Model.GetTranslation(StringName.AddFromFileSystemMenuItemText);
			}
		}

		public string NoSampleDocAssignedText {
			get {
				return Model.GetTranslation(StringName.NoSampleDocAssignedText);
			}
		}

		public string NoSampleDocAssignedLinkText {
			get {
				return Model.GetTranslation(StringName.NoSampleDocAssignedLinkText);
			}
		}

		/// <summary>
		/// The icon bytes are loaded from the assembly resources again on every read of the
		/// property.
		/// </summary>
		public byte[] OpenFromFileIcon {
			get {
				return LoadImageFromResources(@"Icons/open_file_16.png");
			}
		}

		public byte[] OpenFromBasketIcon {
			get {
				return LoadImageFromResources(@"Icons/basket_blue_full16.png");
			}
		}

		/// <summary>
		/// Builds a component resource URI from the fixed assembly name and a relative path. For
		/// example, Icons/open_file_16.png becomes
		/// RalviVik.Silverlight.GraphicalEditing4;component/Icons/open_file_16.png. The whole
		/// resource stream is then read into a byte array sized by the stream's length.
		/// </summary>
		private byte[] LoadImageFromResources(string relativeUri) {
			string thisAssemblyName = "RalviVik.Silverlight.GraphicalEditing4";

			StreamResourceInfo streamInfo =
				Application.GetResourceStream(
					new Uri(
						string.Format("{0};component/{1}", thisAssemblyName, relativeUri),
						UriKind.Relative));

			BinaryReader br = new BinaryReader(streamInfo.Stream);
			byte[] image = br.ReadBytes((int) streamInfo.Stream.Length);

			br.Close();
			return image;
		}

		#endregion localization

		public object WrappedModel {
			get {
				return model;
			}
		}

		protected void ClearGraphs() {
			graphVMs.Clear();
		}

		/// <summary>
		/// Returns true only when there is a current graph that has at least one element. Otherwise
		/// it appends a reason to the caller's messages list and returns false.
		/// </summary>
		public bool CanDeleteAnyElement(ref System.Collections.Generic.List<string> messages) {
			bool result = false;

			if (CurrentGraph != null) {
				if (CurrentGraph.ElementCount > 0) {
					result = true;
				} else {
					messages.Add("Current graph does not contain any element.");
				}
			} else {
				messages.Add("No current graph.");
			}
			return result;
		}

		public Validator Validator {
			get {
				return validator;
			}
		}

		/// <summary>
		/// Returns the position of graphVM in GraphVMs, compared by reference, or -1 when it is not
		/// in the list.
		/// </summary>
		public int GetGraphVMIndex(GraphVM graphVM) {
			int result = -1;
			for (int index = 0; index < GraphVMs.Count; index++) {
				if (GraphVMs[index] == graphVM) {
					result = index;
					break;
				}
			}
			return result;
		}

		public const string CurrentGraphPropertyName = "CurrentGraph";

		/// <summary>
		/// The setter only acts when the graph actually changes. It raises the change with the old
		/// and new values, turns off zoom animation, and asks the new graph to re-raise its canvas
		/// size properties so the view lays out the newly shown canvas.
		/// </summary>
		public GraphVM CurrentGraph {
			get {
				return currentGraph;
			}
			set {
				if (value != currentGraph) {
					GraphVM oldValue = currentGraph;
					currentGraph = value;
					RaisePropertyChanged(CurrentGraphPropertyName, oldValue, value, true);
					Tools.AnimateZooming = false;

					if (currentGraph != null) {
						currentGraph.RaiseCanvasSizePropertiesChanged();
					}
				}
			}
		}

		/// <summary>
		/// Copies the current graph's scale to every other graph. It writes the canvasScaleRate
		/// field rather than the CanvasScaleRate property used elsewhere, so code in that
		/// property's setter does not run for the other graphs.
		/// </summary>
		internal void SetAllCanvasScaleRatesToCurrent() {
			double currentScaleRate = CurrentGraph.CanvasScaleRate;
			foreach (GraphVM graphVM in GraphVMs) {
				if (graphVM != CurrentGraph) {
					graphVM.canvasScaleRate = currentScaleRate;
				}
			}
		}

		public const string GraphVMsPropertyName = "GraphVMs";

		public EditorToolsVM Tools {
			get {
				return tools;
			}
		}

		/// <summary>
		/// In show-all mode every link of the current graph is made visible. Otherwise only
		/// unselected links are collapsed, and selected links keep whatever visibility they already
		/// had.
		/// </summary>
		public void UpdateLinks() {
			if (ShowAllLinks) {
				ShowLinks();
			} else {
				HideUnselectedLinks();
			}
		}

		public bool ShowAllLinks {
			get {
				return showAllLinks;
			}
			// The new mode is applied to the current graph's links before the change is announced.
			set {
				showAllLinks = value;
				UpdateLinks();
				RaisePropertyChanged("ShowAllLinks");
			}
		}

		internal void ShowLinks() {
			if (CurrentGraph != null) {
				foreach (LinkVM linkVM in CurrentGraph.Links) {
					linkVM.Visibility = Visibility.Visible;
				}
			}
		}

		internal void HideLinks() {
			if (CurrentGraph != null) {
				foreach (LinkVM linkVM in CurrentGraph.Links) {
					linkVM.Visibility = Visibility.Collapsed;
				}
			}
		}

		/// <summary>
		/// Collapses only links whose selection state is Unselected. Links in any other selection
		/// state are left unchanged.
		/// </summary>
		internal void HideUnselectedLinks() {
			if (CurrentGraph != null) {
				foreach (LinkVM linkVM in CurrentGraph.Links) {
					if (linkVM.SelectionState == SelectionState.Unselected) {
						linkVM.Visibility = Visibility.Collapsed;
					}
				}
			}
		}

		/// <summary>
		/// Computed on each read as the sum of ElementCount over all graphs.
		/// </summary>
		public int ElementCount {
			get {
				int result = 0;
				foreach (GraphVM graphVM in GraphVMs) {
					result += graphVM.ElementCount;
				}
				return result;
			}
		}

		public Model Model {
			get {
				return model;
			}
		}

		public ObservableCollection<GraphVM> GraphVMs {
			get {
				return graphVMs;
			}
		}

		public const string CurrentGraphIndexPropertyName = "CurrentGraphIndex";
		public int CurrentGraphIndex {
			get {
				return _currentGraphIndex;
			}
			// First collapses the drawing canvas of the graph at the old index, if that index is
			// valid. A negative value clears the current graph in both the view-model and the
			// model. An index beyond the list is stored but leaves CurrentGraph unchanged. For
			// example, with 2 graphs, setting 5 stores 5, and the next set collapses nothing,
			// because 5 is out of range.
			set {
				if (_currentGraphIndex >= 0 && GraphVMs.Count > _currentGraphIndex) {
					GraphVMs[_currentGraphIndex].DrawingCanvasVisibility = Visibility.Collapsed;
				}
				_currentGraphIndex = value;
				if (value < 0) {
					CurrentGraph = null;
					Model.CurrentGraph = null;
				} else if (GraphVMs.Count > value) {
					CurrentGraph = GraphVMs[value];
					Model.CurrentGraph = CurrentGraph.Graph;
					UpdateLinks();
				}
				RaisePropertyChanged(CurrentGraphIndexPropertyName);
			}
		}

		public RuleSet CanAddGraph(GraphVM graphVM) {
			return validator.CanAddGraph(graphVM.Graph.Type, Model.Type);
		}

		/// <summary>
		/// A graph is added only when the validator's rules for its graph type within the model
		/// type are fulfilled. A rejected graph gets no owner assignment and is not listed.
		/// </summary>
		public virtual void AddGraph(GraphVM graphVM) {
			RuleSet rules = CanAddGraph(graphVM);
			if ((bool) rules.IsFulfilled) {
				graphVM.ModelVM = this;
				graphVMs.Add(graphVM);
			}
		}

		/// <summary>
		/// Default false means a newly built editor starts by hiding unselected links.
		/// </summary>
		private bool showAllLinks = false;
		public bool IsSwitchingGraphs = false;
		private RalviVik.Silverlight.GraphicalEditing4.Validator validator;
		private Model model;
		private ObservableCollection<GraphVM> graphVMs;
		private GraphVM currentGraph;
		private EditorToolsVM tools;

		/// <summary>
		/// The rules are evaluated against the current graph. The result is null when there is no
		/// current graph.
		/// </summary>
		public RuleSet CanAddNodeOfType(NodeType nodeType) {
			RuleSet result = null;
			if (CurrentGraph != null) {
				result = validator.CanAddNode(nodeType, CurrentGraph);
			}
			return result;
		}

		public RuleSet CanAddLinkOfType(LinkType linkType) {
			RuleSet result = null;
			if (CurrentGraph != null) {
				result = validator.CanAddLinkOfType(linkType, CurrentGraph);
			}
			return result;
		}

		/// <summary>
		/// With no current graph every element tool button is disabled. Otherwise each node type
		/// and link type of the current graph's type enables or disables its button according to
		/// the validator. Types without a button are skipped. Buttons that match no type of the
		/// current graph are left in their previous state.
		/// </summary>
		public void UpdateElementToolButtons() {
			if (CurrentGraph == null) {
				foreach (ElementToolButtonVM toolButtonVM in Tools.ElementToolButtonsVM) {
					toolButtonVM.IsEnabled = false;
				}
			} else {
				ElementToolButtonVM toolButtonVM = null;
				foreach (NodeType nodeType in CurrentGraph.Graph.Type.NodeTypes.Values) {
					toolButtonVM = Tools.FindElementToolButtonVM(nodeType.NodeTypeDefinition.Key);
					if (toolButtonVM != null) {
						toolButtonVM.IsEnabled = (bool) CanAddNodeOfType(nodeType).IsFulfilled;
					}
				}
				foreach (LinkType linkType in CurrentGraph.Graph.Type.LinkTypes.Values) {
					toolButtonVM = Tools.FindElementToolButtonVM(linkType.LinkTypeDefinition.Key);
					if (toolButtonVM != null) {
						toolButtonVM.IsEnabled = (bool) CanAddLinkOfType(linkType).IsFulfilled;
					}
				}
			}
		}

		/// <summary>
		/// Re-evaluates a single tool button, using the same rules as UpdateElementToolButtons. It
		/// does nothing when there is no current graph or the element type is neither a node type
		/// nor a link type.
		/// </summary>
		public void UpdateElementToolButton(ElementType elementType) {
			if (CurrentGraph != null) {
				ElementToolButtonVM toolButtonVM = null;
				if (elementType is NodeType) {
					toolButtonVM = Tools.FindElementToolButtonVM((elementType as NodeType).NodeTypeDefinition.Key);
					if (toolButtonVM != null) {
						toolButtonVM.IsEnabled = (bool) CanAddNodeOfType(elementType as NodeType).IsFulfilled;
					}
				} else if (elementType is LinkType) {
					toolButtonVM = Tools.FindElementToolButtonVM((elementType as LinkType).LinkTypeDefinition.Key);
					if (toolButtonVM != null) {
						toolButtonVM.IsEnabled = (bool) CanAddLinkOfType(elementType as LinkType).IsFulfilled;
					}
				}
			}
		}

		/// <summary>
		/// Disables the matching button unconditionally, without asking the validator. An element
		/// type without a button is ignored.
		/// </summary>
		internal void DisableElementToolButton(ElementType elementType) {
			ElementToolButtonVM elementToolButtonVM = null;
			if (elementType is NodeType) {
				elementToolButtonVM = Tools.FindElementToolButtonVM((elementType as NodeType).NodeTypeDefinition.Key);
			} else if (elementType is LinkType) {
				elementToolButtonVM = Tools.FindElementToolButtonVM((elementType as LinkType).LinkTypeDefinition.Key);
			}
			if (elementToolButtonVM != null) {
				elementToolButtonVM.IsEnabled = false;
			}
		}

		internal void EnableElementToolButton(ElementType elementType) {
			ElementToolButtonVM elementToolButtonVM = null;
			if (elementType is NodeType) {
				elementToolButtonVM = Tools.FindElementToolButtonVM((elementType as NodeType).NodeTypeDefinition.Key);
			} else if (elementType is LinkType) {
				elementToolButtonVM = Tools.FindElementToolButtonVM((elementType as LinkType).LinkTypeDefinition.Key);
			}
			if (elementToolButtonVM != null) {
				elementToolButtonVM.IsEnabled = true;
			}
		}

		/// <summary>
		/// Counts elements of the given type across all graphs, not just the current one. It
		/// returns 0 for element types that are neither node types nor link types.
		/// </summary>
		public int CountElementsOfType(ElementType elementType) {
			if (elementType is NodeType) {
				NodeType nodeType = elementType as NodeType;
				return CountNodesOfType(nodeType);
			} else if (elementType is LinkType) {
				LinkType linkType = elementType as LinkType;
				return CountLinksOfType(linkType);
			}
			return 0;
		}

		private int CountNodesOfType(NodeType nodeType) {
			int count = 0;
			foreach (GraphVM graphVM in GraphVMs) {
				count += graphVM.CountNodesOfType(nodeType.NodeTypeDefinition);
			}
			return count;
		}

		private int CountLinksOfType(LinkType linkType) {
			int count = 0;
			foreach (GraphVM graphVM in GraphVMs) {
				count += graphVM.CountLinksOfType(linkType.LinkTypeDefinition);
			}
			return count;
		}

		/// <summary>
		/// Passes the validator's rules for nodeType on the current graph back through rules. The
		/// returned NodeVM is null on both branches here, and AddNode calls DoAddNode only when a
		/// non-null view-model comes back.
		/// </summary>
		public virtual NodeVM CanAddNode(NodeType nodeType, double canvasLeft, double canvasTop, out RuleSet rules) {
			NodeVM result = null;
			rules = CanAddNodeOfType(nodeType);
			if ((bool) rules.IsFulfilled) {
				result = null;
			}
			return result;
		}

		public virtual NodeVM AddNode(NodeType nodeType, double canvasLeft, double canvasTop, out RuleSet rules) {
			NodeVM result = CanAddNode(nodeType, canvasLeft, canvasTop, out rules);
			if (result != null) {
				DoAddNode(result, canvasLeft, canvasTop);
			}
			return result;
		}

		/// <summary>
		/// Do all steps to add a node to this container, except model validation which 
		/// must be done in 'CanAddNode(NodeType nodeType, double canvasLeft, double canvasTop, out RuleSet rules)'.
		/// </summary>
		protected virtual void DoAddNode(NodeVM node, double canvasLeft, double canvasTop) {
			CurrentGraph.DoAddNode(node, canvasLeft, canvasTop);
		}

		/// <summary>
		/// The model graph creates the link first. A view-model is made only when the model returns
		/// a link. The link is registered according to its type's host type, then selected and
		/// focused, and the editor switches back to the Select tool.
		/// </summary>
		public void CreateLink(NodeVM sourceNodeVM, NodeVM targetNodeVM, LinkType linkType, GraphVM graphVM) {
			LinkVM linkVM = CreateLinkVM(linkType, graphVM, sourceNodeVM, targetNodeVM);
			if (linkVM != null) {
				if (linkVM.Link.Type.LinkTypeDefinition.HostType == DrawingHostType.InternalElement) {
					graphVM.RegisterElement(linkVM);
				} else if (linkVM.Link.Type.LinkTypeDefinition.HostType == DrawingHostType.ExternalLink) {
					graphVM.RegisterExternalLink(linkVM);
				}
				// Cannot localize these statements because they belong to custom_03 and custom_10!
				graphVM.MouseDownOnElement = true;
				graphVM.SelectElement(new SelectElementEventArgs(linkVM.Key, SelectionState.Selected, focusElement: true));
				Tools.CurrentToolType = ToolType.Select;
			}
		}

		public RuleSet CanDeleteNode(NodeVM nodeVM) {
			RuleSet result = null;
			if (CurrentGraph != null) {
				result = validator.CanDeleteNode(nodeVM, CurrentGraph);
			}
			return result;
		}

		/// <summary>
		/// A node is removed from the current graph only when the validator allows it. The tool
		/// buttons are re-evaluated right after the removal.
		/// </summary>
		public virtual bool DeleteNode(NodeVM nodeVM, out RuleSet rules) {
			rules = CanDeleteNode(nodeVM);
			bool result = (bool) rules.IsFulfilled;
			if (result) {
				CurrentGraph.DoDeleteNode(nodeVM);
				UpdateElementToolButtons();  // must be called in right order because Canvas has a sensitive layout
			}
			return result;
		}

		/// <summary>
		/// Ignores requests with no graph, no key, or a graph this instance does not own.
		/// Validation runs before the dialog, and its result and rules travel in the request. The
		/// dialog is shown even when validation fails, and the confirmation callback decides from
		/// request.DoDelete.
		/// </summary>
		private void OnDeleteElement(DeleteElementEventArgs args) {
			if (args.TargetGraph == null || args.ElementKey == null || !GraphVMs.Contains(args.TargetGraph)) {
				return;
			}
			RuleSet rules;
			bool result;
			ElementVM elementVM = args.TargetGraph.FindElementVM(args.ElementKey);
			if (elementVM != null) {
				if (elementVM is NodeVM) {
					NodeVM nodeVM = elementVM as NodeVM;
					NodeType type = nodeVM.Node.Type;
					rules = Validator.CanDeleteNode(nodeVM, args.TargetGraph);
					result = (bool) rules.IsFulfilled;

					DeleteNodeRequest deleteNodeRequest = new DeleteNodeRequest(args.TargetGraph, nodeVM, result, rules);
					Model.ShowNodeDeletionDialog(deleteNodeRequest, OnDeleteNodeConfirmed);
				} else if (elementVM is LinkVM) {
					LinkVM linkVM = elementVM as LinkVM;
					LinkType type = linkVM.Link.Type;
					rules = Validator.CanDeleteLink(linkVM, args.TargetGraph);
					result = (bool) rules.IsFulfilled;

					DeleteLinkRequest deleteLinkRequest = new DeleteLinkRequest(args.TargetGraph, linkVM, result, rules);
					Model.ShowLinkDeletionDialog(deleteLinkRequest, OnDeleteLinkConfirmed);
				}
			}
		}

		/// <summary>
		/// The Delete tool goes through the same validated dialog path as a delete message. The
		/// AddNode tool places a node of the chosen type with zero size and empty text and name. A
		/// link type there only shows a message, and any other element type throws. The AddLink
		/// tool does nothing here.
		/// </summary>
		public virtual void ExecuteCurrentTool(object elementKey, double canvasLeft, double canvasTop, bool mouseDownOnElement) {
			switch (Tools.CurrentToolType) {
			case ToolType.Delete:
				DeleteElementEventArgs deleteElementArgs = new DeleteElementEventArgs(CurrentGraph, elementKey);
				OnDeleteElement(deleteElementArgs);
				break;
			case ToolType.AddNode:
				if (CurrentGraph == null) {
					return;
				}
				if (Tools.CurrentElementType is NodeType) {
					NodeType currentNodeType = Tools.CurrentElementType as NodeType;
					CreateNode(currentNodeType, CurrentGraph, 
							   canvasLeft, canvasTop, 
							   0, 0, string.Empty, string.Empty, 
							   NodeCreationMode.Place);
				} else if (Tools.CurrentElementType is LinkType) {
					LinkType currentLinkType = Tools.CurrentElementType as LinkType;
					// Cannot localize because of custom_25, linkTest.prj
					MessageBox.Show("You want to add a link of type " + currentLinkType.LinkTypeDefinition.ModelRuntimeType.ToString());
				} else {
                    throw new ModelTypeException(
                        "Cannot add an element of type " + Tools.CurrentElementType.ToString()
                        + " because it is neither a Node nor a Link type.");
				}
				break;
			case ToolType.AddLink:
				break;
			}
		}

		/// <summary>
		/// The model deletes each node first; the view-model is updated only when the model reports
		/// success. Children of a composite whose definition asks for it are marked
		/// AboutToDeleteParent and deleted before the parent. Deleting the last child of a parent
		/// marked DeleteWhenLastChildIsDeleted also deletes that parent.
		/// </summary>
		public void OnDeleteNodeConfirmed(DeleteNodeRequest request) {
			if (request.DoDelete) {
				if (request.NodeToBeDeleted is CompositeNodeVM) {
					CompositeNodeVM compositeNodeVM = request.NodeToBeDeleted as CompositeNodeVM;
					if (compositeNodeVM.Node.Type.NodeTypeDefinition.DeleteChildsWhenDeleted) {
						// The children are copied into a separate list so the loop does not
						// iterate Childs while those children are being deleted.
						System.Collections.Generic.List<ChildNodeVM> childs = new System.Collections.Generic.List<ChildNodeVM>();
						childs.AddRange(compositeNodeVM.Childs);
						foreach (ChildNodeVM childNodeVM in childs) {
							childNodeVM.AboutToDeleteParent = true;
							if (request.GraphToDeleteFrom.Graph.DeleteNode(childNodeVM.Node)) {
								request.GraphToDeleteFrom.DoDeleteNode(childNodeVM);
							}
						}
					}
				}
				if (request.GraphToDeleteFrom.Graph.DeleteNode(request.NodeToBeDeleted.Node)) {
					request.GraphToDeleteFrom.DoDeleteNode(request.NodeToBeDeleted);
				}

				if (request.NodeToBeDeleted is ChildNodeVM) {
					ChildNodeVM childNodeVM = request.NodeToBeDeleted as ChildNodeVM;
					CompositeNodeVM parentNodeVM = childNodeVM.Parent;
					if (parentNodeVM.Node.Type.NodeTypeDefinition.DeleteWhenLastChildIsDeleted && parentNodeVM.Childs.Count == 0) {
						if (request.GraphToDeleteFrom.Graph.DeleteNode(parentNodeVM.Node)) {
							// in this moment the Select tool is current!
							request.GraphToDeleteFrom.DoDeleteNode(parentNodeVM);
						}
					}
				}
			} else {
				if (request.GraphToDeleteFrom.SelectedElement != null) {
					// must be done due to the change of the background color
					request.GraphToDeleteFrom.SelectedElement.IsFocused = false;
					request.GraphToDeleteFrom.SelectedElement.IsFocused = true;
				}
			}
		}

		/// <summary>
		/// The link is removed from the view-model only after the model graph reports that it
		/// deleted it.
		/// </summary>
		public void OnDeleteLinkConfirmed(DeleteLinkRequest request) {
			if (request.DoDelete) {
				if (request.GraphToDeleteFrom.Graph.DeleteLink(request.LinkToBeDeleted.Link)) {
					request.GraphToDeleteFrom.DoDeleteLink(request.LinkToBeDeleted);
				}
			} else {
				if (request.GraphToDeleteFrom.SelectedElement != null) {
					// must be done due to the change of the background color
					request.GraphToDeleteFrom.SelectedElement.IsFocused = false;
					request.GraphToDeleteFrom.SelectedElement.IsFocused = true;
				}
			}
		}

		/// <summary>
		/// Restores visibility after a temporary hide. In show-all mode every link of the current
		/// graph is shown. Otherwise only the links remembered by OnHideLinks are made visible
		/// again, and the remembered set is emptied.
		/// </summary>
		public void OnShowLinks(ShowLinksEventArgs e) {
			if (ShowAllLinks) {
				ShowLinks();
				return;
			}
			foreach (LinkVM linkVM in visibleLinksBeforeHide) {
				linkVM.Visibility = Visibility.Visible;
			}
			visibleLinksBeforeHide.Clear();
		}

		/// <summary>
		/// Outside show-all mode, the currently visible links are remembered before all links are
		/// collapsed. For example, if 1 of 3 links is visible, hiding collapses all 3, and
		/// OnShowLinks later restores only that 1.
		/// </summary>
		public void OnHideLinks(HideLinksEventArgs e) {
			if (!ShowAllLinks) {
				RememberVisibleLinks();
			}
			HideLinks();
		}

		private void RememberVisibleLinks() {
			visibleLinksBeforeHide.Clear();

			// With no current graph there is nothing to remember.
			if (CurrentGraph == null) {
				return;
			}
			foreach (LinkVM linkVM in CurrentGraph.Links) {
				if (linkVM.Visibility == Visibility.Visible) {
					visibleLinksBeforeHide.Add(linkVM);
				}
			}
		}

		/// <summary>
		/// Searches every graph, not just the current one, for the key and takes the first match.
		/// Only a link is deleted. The current graph then always re-raises its connection states,
		/// even when nothing matched.
		/// </summary>
		public virtual void OnLinkDeletedExternally(LinkDeletedExternallyEventArgs e) {
			if (CurrentGraph != null) {
				GraphVM graphVM = null;
				ElementVM elementVM = null;
				foreach (GraphVM iteratorGraphVM in GraphVMs) {
					elementVM = iteratorGraphVM.FindElementVM(e.Key);
					if (elementVM != null) {
						graphVM = iteratorGraphVM;
						break;
					}
				}
				if (elementVM != null && elementVM is LinkVM) {
					DeleteLink(graphVM, elementVM as LinkVM);
				}
				CurrentGraph.RaiseConnectionStatesChanged();
			}
		}

		/// <summary>
		/// If the link was selected, focus and selection are cleared and its source node is
		/// unselected. The link is always unregistered as an element, and it is also unregistered
		/// from the external-link list when its host type is ExternalLink.
		/// </summary>
		public void DeleteLink(GraphVM graphVM, LinkVM linkVM) {
			// must be before removing from Eums collection
			if (graphVM.SelectedElement == linkVM) {
				graphVM.ClearFocus(new ClearFocusEventArgs(alsoClearSelection: true));
				linkVM.Source.SelectionState = SelectionState.Unselected;
			}

			graphVM.UnregisterElement(linkVM);
			if (linkVM.Link.Type.LinkTypeDefinition.HostType == DrawingHostType.ExternalLink) {
				graphVM.UnregisterExternalLink(linkVM);
			}
		}

		public void DeleteLink(LinkVM linkVM) {
			if (CurrentGraph != null) {
				DeleteLink(CurrentGraph, linkVM);
			}
		}

		/// <summary>
		/// Deletes the first node view-model found under the key, scanning graphs in list order and
		/// skipping graphs where the key belongs to a link. The model graph deletes first; the
		/// view-model is removed only on success.
		/// </summary>
		public void DeleteNodeFromAnyGraph(object key) {
			GraphVM graphVMToDeleteFrom = null;
			ElementVM elementVMToBeDeleted = null;
			foreach (GraphVM graphVM in GraphVMs) {
				elementVMToBeDeleted = graphVM.FindElementVM(key);
				if (elementVMToBeDeleted != null && elementVMToBeDeleted is NodeVM) {
					graphVMToDeleteFrom = graphVM;
					break;
				}
			}
			if (graphVMToDeleteFrom != null) {
				NodeVM nodeVM = elementVMToBeDeleted as NodeVM;
				if (graphVMToDeleteFrom.Graph.DeleteNode(nodeVM.Node)) {
					graphVMToDeleteFrom.DoDeleteNode(nodeVM);
				}
			}
		}

		/// <summary>
		/// Works like DeleteNodeFromAnyGraph, but for a link.
		/// </summary>
		public void DeleteLinkFromAnyGraph(object key) {
			GraphVM graphVMToDeleteFrom = null;
			var elementVMToBeDeleted = (ElementVM) null;
			foreach (var graphVM in GraphVMs) {
				elementVMToBeDeleted = graphVM.FindElementVM(key);
				if (elementVMToBeDeleted != null && elementVMToBeDeleted is LinkVM) {
					graphVMToDeleteFrom = graphVM;
					break;
				}
			}
			if (graphVMToDeleteFrom != null) {
				LinkVM linkVM = elementVMToBeDeleted as LinkVM;
				if (graphVMToDeleteFrom.Graph.DeleteLink(linkVM.Link)) {
					graphVMToDeleteFrom.DoDeleteLink(linkVM);
				}
			}
		}

		/// <summary>
		/// Only the model graph is asked to add the node. MouseDownOnElement is set on CurrentGraph
		/// rather than on the graphVM argument, and the tool switches back to Select.
		/// </summary>
		internal void CreateNode(NodeType nodeType, GraphVM graphVM, double canvasLeft, double canvasTop, double width, double height, string nodeText, string nodeName, NodeCreationMode creationMode) {
			graphVM.Graph.AddNode(nodeType, canvasLeft, canvasTop, width, height, nodeText, nodeName, creationMode, null);
			CurrentGraph.MouseDownOnElement = true;
			Tools.CurrentToolType = ToolType.Select;
		}

		/// <summary>
		/// Returns null when the model graph declines to add the link, and CreateLink then does
		/// nothing further.
		/// </summary>
		private LinkVM CreateLinkVM(LinkType linkType, GraphVM graphVM, NodeVM sourceNodeVM, NodeVM targetNodeVM) {
			LinkVM result = null;
			Link link = graphVM.Graph.AddLink(linkType, sourceNodeVM.Node, targetNodeVM.Node);
			if (link != null) {
				result = new LinkVM(link, graphVM, sourceNodeVM, targetNodeVM);
			}
			return result;
		}

		/// <summary>
		/// The link object is cast to Link and removed from the model's current graph only when
		/// that graph contains it.
		/// </summary>
		protected virtual void ModelDeleteLink(LinkType type, object link) {
			Model model = this.model;
			if (model.CurrentGraph.Links.Contains(link as Link)) {
				model.CurrentGraph.Links.Remove(link as Link);
			}
		}

		/// <summary>
		/// Starts at 0, so the first CurrentGraphIndex set collapses graph 0's canvas if that graph
		/// exists.
		/// </summary>
		private int _currentGraphIndex = 0;

		public RuleSet CanDeleteLink(LinkVM linkVM) {
			RuleSet result = null;
			if (CurrentGraph != null) {
				result = validator.CanDeleteLink(linkVM, CurrentGraph);
			}
			return result;
		}

		/// <summary>
		/// Links that were visible before OnHideLinks ran; OnShowLinks consumes this list.
		/// </summary>
		System.Collections.Generic.List<LinkVM> visibleLinksBeforeHide;
		private Random random;

		/// <summary>
		/// Builds between 3 and 29 random graphs, since the upper bound of Random.Next is
		/// exclusive. Each graph gets between 1 and 9 attempted nodes. A node that overlaps a node
		/// already placed is dropped, so a graph can end up with fewer nodes. The first node is
		/// always kept because the list is still empty.
		/// </summary>
		public void AddTestGraphs(GraphType graphType) {
			NodeType nodeType = graphType.GetElementType("Node") as NodeType;
			Node node;
			Graph graph;
			GraphVM graphVM;
			int nodeCount, positionX, positionY, width, height;

			int graphCount = GetRandomNumber(3, 30);
			graphVMs.Clear();
			for (int graphIndex = 0; graphIndex < graphCount; graphIndex++) {
				nodeCount = GetRandomNumber(1, 10);
				graph = new Graph(Model);
				for (int nodeIndex = 0; nodeIndex < nodeCount; nodeIndex++) {
					positionX = GetRandomNumber(0, 500);
					positionY = GetRandomNumber(0, 800);
					width = GetRandomNumber(50, 200);
					height = GetRandomNumber(20, 40);
					node = new Node(graph, positionX, positionY, width, height);
					if (!NodeIntersectsSomeNode(node, graph.Nodes)) {
						graph.Nodes.Add(node);
					}
				}
				graphVM = new GraphVM(graph, this);
				AddGraph(graphVM);
			}
			CurrentGraph = graphVMs[0];
			CurrentGraph.CanvasScaleRate = 1;
		}

		protected bool NodeIntersectsSomeNode(Node node, ObservableCollection<Node> nodeList) {
			bool result = false;

			foreach (Node checkedNode in nodeList) {
				if (NodesIntersect(node, checkedNode)) {
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// The bounds are inclusive, so nodes that only touch count as intersecting. For example, a
		/// node at Left 0 with Width 50 and a node at Left 50 overlap horizontally because 0 + 50
		/// &gt;= 50.
		/// </summary>
		protected bool NodesIntersect(Node node1, Node node2) {
			return (node1.Left + node1.Width >= node2.Left &&
					node1.Left <= node2.Left + node2.Width &&
					node1.Top + node1.Height >= node2.Top &&
					node1.Top <= node2.Top + node2.Height);
		}

		/// <summary>
		/// Returns a value from min up to max - 1. For example, GetRandomNumber(3, 30) yields 3
		/// through 29.
		/// </summary>
		protected int GetRandomNumber(int min, int max) {
			return random.Next(min, max);
		}
	}
}
