/*
 * Builds the full type description for the graphical configurator: a model definition with its
 * tool palette and one link layouter, one graph definition with six node types, and one link type
 * with the rules for which nodes it may join. Each definition pairs a string key with the runtime,
 * view-model, view and data-model types for its element. The node type objects are created first
 * because the link connectabilities refer to those same instances. The graph definition is
 * attached to the model last, after all its node and link definitions have been added.
 */
namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
	using RalviVik.Silverlight.GraphicalEditing;
	using RalviVik.Silverlight.SmartConnectEditor;
	using RalviVik.WAFServices.DataContracts.SmartConnect;
	using Anchor = RalviVik.WAFServices.DataContracts.SmartConnect.Anchor;

	/// <summary>
	/// Adds nothing to ModelType beyond passing the definition through; GetModelTypeDefinition
	/// names this class as the model's RuntimeType.
	/// </summary>
	public class SCModelType : ModelType
	{
		public SCModelType(ModelTypeDefinition mtd)
			: base(mtd)
		{
		}

		/// <summary>
		/// Builds a new definition tree on every call; nothing is cached, so two calls return two
		/// independent trees.
		/// </summary>
		public static ModelTypeDefinition GetModelTypeDefinition()
		{
			ModelTypeDefinition modelTypeDefinition = new ModelTypeDefinition("SmartConnectModel");
			
			modelTypeDefinition.Name = "SmartConnectModelTypeDefinition";
			modelTypeDefinition.Description = "ModelTypeDefinition for the RalviVik SmartConnectEditor.";
			modelTypeDefinition.RuntimeType = typeof(SCModelType);
			modelTypeDefinition.ViewModelRuntimeType = typeof(SCEditorVM);
			modelTypeDefinition.ViewRuntimeType = typeof(SmartConnectEditor);
			modelTypeDefinition.ModelRuntimeType = typeof(SmartConnectConfiguration);

			// The default element tool key and the node tool keys below reuse the node type keys
			// ("ItemZone", "SmartButton", "ListZone", "SmartAnchor"), so keep both sides equal
			// when renaming one.
			modelTypeDefinition.EditorToolsDef.InitialToolType = ToolType.Select;
			modelTypeDefinition.EditorToolsDef.DefaultElementToolTypeKey = "ItemZone";
			// Nine tools are added, and only four of them create nodes, so Screenshot and
			// ValueTarget nodes get no drawing tool.
			modelTypeDefinition.EditorToolsDef.ToolDefs.Add(new ToolDefinition(ToolType.Select, "/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_select.png"));
			modelTypeDefinition.EditorToolsDef.ToolDefs.Add(new NodeToolDefinition("SmartButton", NodeCreationMode.Draw, "/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_createButton.png"));
			modelTypeDefinition.EditorToolsDef.ToolDefs.Add(new NodeToolDefinition("ItemZone", NodeCreationMode.Draw, "/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_createZone.png"));
			modelTypeDefinition.EditorToolsDef.ToolDefs.Add(new NodeToolDefinition("ListZone", NodeCreationMode.Draw, "/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_createTableZone.png"));
			modelTypeDefinition.EditorToolsDef.ToolDefs.Add(new NodeToolDefinition("SmartAnchor", NodeCreationMode.Draw, "/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_createAnchor.png"));
			// The two zoom tools differ only in their tool type, icon and final boolean argument.
			modelTypeDefinition.EditorToolsDef.ToolDefs.Add(new ZoomToolDefinition(ToolType.ZoomIn, "/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_zoomin.png", true, 500, true));
			modelTypeDefinition.EditorToolsDef.ToolDefs.Add(new ZoomToolDefinition(ToolType.ZoomOut, "/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_zoomout.png", true, 500, false));
			modelTypeDefinition.EditorToolsDef.ToolDefs.Add(new ToolDefinition(ToolType.Pan, "/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_hand.png"));
			modelTypeDefinition.EditorToolsDef.ToolDefs.Add(new ToolDefinition(ToolType.Delete, "/RalviVik.Silverlight.SCConfigurator;component/Icons/delete_32.png"));


			// The graph definition receives the model definition in its constructor, but it is
			// still registered with AddGraphTypeDefinition at the end of this method.
			GraphTypeDefinition graphTypeDefinition = new GraphTypeDefinition("SmartConnectGraph", modelTypeDefinition);
			graphTypeDefinition.Name = "SmartConnectGraphTypeDefinition";
			graphTypeDefinition.Description = "GraphTypeDefinition for the RalviVik SmartConnectEditor.";
			graphTypeDefinition.RuntimeType = typeof(SCGraphType);
			graphTypeDefinition.ViewModelRuntimeType = typeof(SCGraphVM);
			graphTypeDefinition.ViewRuntimeType = typeof(SCGraphView);
			graphTypeDefinition.ModelRuntimeType = typeof(SmartConnectConfiguration);
			// Seven zoom levels from 0.5 to 2 in steps of 0.25; the default of 1.0 is one of them.
			graphTypeDefinition.ZoomLevels = new System.Collections.Generic.List<double>() { 0.5, 0.75, 1, 1.25, 1.5, 1.75, 2 };
			graphTypeDefinition.DefaultZoomLevel = 1.0;


			// At most one Screenshot per graph, with zero default size and offsets; ScreenshotVM
			// takes its size from the image and fixes its position at 0,0.
			NodeTypeDefinition ntdModel = new NodeTypeDefinition("Screenshot");
			ntdModel.Name = "Screenshot";
			ntdModel.Description = "NodeTypeDefinition for the single Screenshot node of the SmartConnectEditor.";
			ntdModel.MaxInstancesInGraph = 1;
			ntdModel.RuntimeType = typeof(NodeType);
			ntdModel.ViewModelRuntimeType = typeof(ScreenshotVM);
			ntdModel.ViewRuntimeType = typeof(ScreenshotView);
			ntdModel.ModelRuntimeType = typeof(FaceSample);
			ntdModel.DefaultHeight = 0;
			ntdModel.DefaultWidth = 0;
			ntdModel.PlacementOffsetX = 0;
			ntdModel.PlacementOffsetY = 0;
			ntdModel.PositionOffsetX = 0;
			ntdModel.PositionOffsetY = 0;
			ntdModel.HostType = DrawingHostType.DrawingCanvas;
			// ZLevel 0 keeps the screenshot below zones (100), anchors (200) and the button (300),
			// and it stays at 0 even when selected.
			ntdModel.ZLevel = 0;
			ntdModel.ZLevelWhenSelected = 0;
			
			NodeTypeDefinition ntdItemZone = new NodeTypeDefinition("ItemZone");
			ntdItemZone.Name = "ItemZone";
			ntdItemZone.Description = "NodeTypeDefinition for ItemZone nodes of the SmartConnectEditor.";
			ntdItemZone.RuntimeType = typeof(NodeType);
			ntdItemZone.ViewModelRuntimeType = typeof(ItemZoneVM);
			ntdItemZone.ViewRuntimeType = typeof(ItemZoneView);
			ntdItemZone.ModelRuntimeType = typeof(ItemZone);
			// Placement offsets are minus half the default size: 200 by 24 gives -100 and -12;
			// ListZone (172 by 52 gives -86, -26) and SmartButton (120 by 32 gives -60, -16)
			// follow the same rule.
			ntdItemZone.DefaultWidth = 200;
			ntdItemZone.DefaultHeight = 24;
			ntdItemZone.MinWidth = 18;
			ntdItemZone.MinHeight = 9;
			ntdItemZone.PlacementOffsetX = -100;
			ntdItemZone.PlacementOffsetY = -12;
			ntdItemZone.PositionOffsetX = 0;
			ntdItemZone.PositionOffsetY = 0;
			ntdItemZone.HostType = DrawingHostType.DrawingCanvas;
			ntdItemZone.ZLevel = 100;
			ntdItemZone.ZLevelWhenSelected = 500;

			NodeTypeDefinition ntdListZone = new NodeTypeDefinition("ListZone");
			ntdListZone.Name = "ListZone";
			ntdListZone.Description = "NodeTypeDefinition for ListZone nodes of the SmartConnectEditor.";
			ntdListZone.RuntimeType = typeof(NodeType);
			ntdListZone.ViewModelRuntimeType = typeof(ListZoneVM);
			ntdListZone.ViewRuntimeType = typeof(ListZoneView);
			ntdListZone.ModelRuntimeType = typeof(ListZone);
			ntdListZone.DefaultWidth = 172;
			ntdListZone.DefaultHeight = 52;
			ntdListZone.MinWidth = 18;
			ntdListZone.MinHeight = 9;
			ntdListZone.PlacementOffsetX = -86;
			ntdListZone.PlacementOffsetY = -26;
			ntdListZone.PositionOffsetX = 0;
			ntdListZone.PositionOffsetY = 0;
			ntdListZone.HostType = DrawingHostType.DrawingCanvas;
			ntdListZone.ZLevel = 100;
			ntdListZone.ZLevelWhenSelected = 500;

			NodeTypeDefinition ntdSmartAnchor = new NodeTypeDefinition("SmartAnchor");
			// The display name is "Anchor" while the key, used by the tool and the palette, stays
			// "SmartAnchor".
			ntdSmartAnchor.Name = "Anchor";
			ntdSmartAnchor.Description = "NodeTypeDefinition for SmartAnchor nodes of the SmartConnectEditor.";
			ntdSmartAnchor.RuntimeType = typeof(NodeType);
			ntdSmartAnchor.ViewModelRuntimeType = typeof(SmartAnchorVM);
			ntdSmartAnchor.ViewRuntimeType = typeof(SmartAnchorView);
			ntdSmartAnchor.ModelRuntimeType = typeof(Anchor);
			ntdSmartAnchor.DefaultWidth = 300;
			ntdSmartAnchor.DefaultHeight = 20;
			// These offsets are not half of the 300 by 20 default size, and no minimum size is
			// set. PositionOffsetX/Y (-25, -30) is what SmartAnchorVM adds to the anchor's
			// absolute position.
			ntdSmartAnchor.PlacementOffsetX = -23;
			ntdSmartAnchor.PlacementOffsetY = -30;
			ntdSmartAnchor.PositionOffsetX = -25;
			ntdSmartAnchor.PositionOffsetY = -30;
			ntdSmartAnchor.HostType = DrawingHostType.DrawingCanvas;
			ntdSmartAnchor.ZLevel = 200;
			ntdSmartAnchor.ZLevelWhenSelected = 500;

			NodeTypeDefinition ntdSmartButton = new NodeTypeDefinition("SmartButton");
			ntdSmartButton.Name = "Smart Connect Button";
			ntdSmartButton.Description = "NodeTypeDefinition for SmartButton nodes of the SmartConnectEditor.";
			// Like the screenshot, a graph may hold at most one SmartButton.
			ntdSmartButton.MaxInstancesInGraph = 1;
			ntdSmartButton.RuntimeType = typeof(NodeType);
			ntdSmartButton.ViewModelRuntimeType = typeof(SmartButtonVM);
			ntdSmartButton.ViewRuntimeType = typeof(SmartButtonView);
			ntdSmartButton.ModelRuntimeType = typeof(SmartConnectButton);
			ntdSmartButton.DefaultWidth = 120;
			ntdSmartButton.DefaultHeight = 32;
			ntdSmartButton.MinWidth = 9;
			ntdSmartButton.MinHeight = 9;
			ntdSmartButton.PlacementOffsetX = -60;
			ntdSmartButton.PlacementOffsetY = -16;
			ntdSmartButton.PositionOffsetX = 0;
			ntdSmartButton.PositionOffsetY = 0;
			ntdSmartButton.HostType = DrawingHostType.DrawingCanvas;
			ntdSmartButton.ZLevel = 300;
			ntdSmartButton.ZLevelWhenSelected = 500;

			// ValueTarget nodes are hosted externally rather than on the drawing canvas and get no
			// default size. Their data model is a collection of Connection objects, and this is
			// the only node type paired with the zones in the link rules below.
			NodeTypeDefinition ntdValueTarget = new NodeTypeDefinition("ValueTarget");
			ntdValueTarget.Name = "Value Target";
			ntdValueTarget.Description = "NodeTypeDefinition for ValueTarget nodes within the Fields panel";
			ntdValueTarget.RuntimeType = typeof(NodeType);
			ntdValueTarget.ViewModelRuntimeType = typeof(Common.ValueTargetVM);
			ntdValueTarget.ViewRuntimeType = typeof(ValueTargetView);
			ntdValueTarget.ModelRuntimeType = typeof(System.Collections.ObjectModel.ObservableCollection<Connection>);
			ntdValueTarget.HostType = DrawingHostType.External;
			ntdValueTarget.PositionOffsetX = 0;
			ntdValueTarget.PositionOffsetY = 0;

	
			// Registered under its own key, which must equal ltdConnection.LayouterKey further
			// down so the link type can find it.
			OrthogonalDirectedLinkLayouterDefinition linkLayouter = new OrthogonalDirectedLinkLayouterDefinition("OrthogonalEastLinkLayouter", 
													OrthogonalDirection.East, OrthogonalDirection.East, 
													20.0, 60.0, 
													10, 10, 10, 10,
													double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity, 
													OrthogonalDirection.East, OrthogonalDirection.South);
			modelTypeDefinition.LinkLayouterDefs.Add(linkLayouter.Key, linkLayouter);


			LinkTypeDefinition ltdConnection = new LinkTypeDefinition("SmartConnection");
			ltdConnection.Name = "Smart Connection";
			ltdConnection.Description = "LinkTypeDefinition for SmartConnection links of the SmartConnectEditor.";
			ltdConnection.RuntimeType = typeof(LinkType);
			ltdConnection.ViewModelRuntimeType = typeof(SmartConnectionVM);
			ltdConnection.ViewRuntimeType = typeof(SmartConnectionView);
			ltdConnection.ModelRuntimeType = typeof(Connection);
			// Links sit on the root canvas. Their ZLevels (1000, and 1200 when selected) are above
			// every node level set here, including the 500 used for selected nodes.
			ltdConnection.HostType = DrawingHostType.RootCanvas;
			ltdConnection.CreationLayoutType = LinkLayoutType.Orthogonal;
			ltdConnection.RenderingLayoutType = LinkLayoutType.Orthogonal;
			ltdConnection.LayouterKey = "OrthogonalEastLinkLayouter";
			ltdConnection.ZLevel = 1000;
			ltdConnection.ZLevelWhenSelected = 1200;

			// Both connectabilities share this ValueTarget cardinality. Each pairs it with one
			// zone type, and the range 0 to uint.MaxValue sets no practical upper limit.
			// Screenshot, anchor and button node types appear in no pair.
			NodeCardinality targetFrom = new NodeCardinality(ntdValueTarget, new Cardinality(0, uint.MaxValue));
			NodeCardinality targetTo = new NodeCardinality(ntdItemZone, new Cardinality(0, uint.MaxValue));
			LinkConnectability linkConVal1 = new LinkConnectability(targetTo, targetFrom);
			ltdConnection.Connectabilities.Add(linkConVal1);

			NodeCardinality targetTo2 = new NodeCardinality(ntdListZone, new Cardinality(0, uint.MaxValue));
			LinkConnectability linkConVal2 = new LinkConnectability(targetTo2, targetFrom);
			ltdConnection.Connectabilities.Add(linkConVal2);
			

			// These are the same instances the connectabilities refer to, so the link rules and
			// the graph's node types stay in step.
			graphTypeDefinition.NodeTypeDefs.Add(ntdModel);
			graphTypeDefinition.NodeTypeDefs.Add(ntdItemZone);
			graphTypeDefinition.NodeTypeDefs.Add(ntdListZone);
			graphTypeDefinition.NodeTypeDefs.Add(ntdSmartAnchor);
			graphTypeDefinition.NodeTypeDefs.Add(ntdSmartButton);
			graphTypeDefinition.NodeTypeDefs.Add(ntdValueTarget);

			graphTypeDefinition.LinkTypeDefs.Add(ltdConnection);
			
			// Done last, once the graph holds all six node types and its link type.
			modelTypeDefinition.AddGraphTypeDefinition(graphTypeDefinition);

			
			return modelTypeDefinition;
		}

	}
}
