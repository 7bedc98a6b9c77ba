using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using Anchor = RalviVik.WAFServices.DataContracts.SmartConnect.Anchor;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using System.Windows.Controls;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
  public class SCGraphVM : GraphVM
  {

    #region Member Variables

    SmartConnectConfiguration configuration;

    // Store references of all available NodeType objects within the NodeLibrary

    NodeType screenshotNodeType;
    NodeType itemZoneNodeType;
    NodeType listZoneNodeType;
    NodeType anchorNodeType;
    NodeType buttonNodeType;
    NodeType valueTargetNodeType;

    LinkType connectionLinkType;

    bool targetDialogChanged;


    #endregion


    #region Constructor

    public SCGraphVM(GraphType graphType) : base(graphType)
    {
      // Store references of all available NodeType objects within the NodeLibrary
      screenshotNodeType = graphType.GetNodeType("Screenshot");
      itemZoneNodeType = graphType.GetNodeType("ItemZone");
      listZoneNodeType = graphType.GetNodeType("ListZone");
      anchorNodeType = graphType.GetNodeType("SmartAnchor");
      buttonNodeType = graphType.GetNodeType("SmartButton");
      valueTargetNodeType = graphType.GetNodeType("ValueTarget");

      connectionLinkType = graphType.GetLinkType("SmartConnection");

      RegisterEvents();
    }

    /// <summary>
    /// Initializes a new instance of GraphVM class
    /// </summary>
    /// <param name="model">The model of GraphVM</param>
    /// <param name="type">The GraphicalEditing type</param>
    public SCGraphVM(ModelVM model, GraphType type, SmartConnectConfiguration configuration) : this(type)
    {
      this.Model = model;
      this.configuration = configuration;
      BuildFromConfiguration();
    }

    #endregion


    #region Methods / EventHandling

    void RegisterEvents()
    {
      EventService.Aggregator.GetEvent<ElementProcessingStarted>().Subscribe(OnElementProcessingStarted);
      EventService.Aggregator.GetEvent<ElementProcessingFinished>().Subscribe(OnElementProcessingFinished);
      EventService.Aggregator.GetEvent<NodeCreatedEvent>().Subscribe(OnNodeCreated);
    }

    /// <summary>
    /// Called when GraphVM needs to build a graph from model.
    /// </summary>
    public void UpdateFromModel()
    {
      this.UpdateFromModel(configuration);
    }

    /// <summary>
    /// Called when GraphVM needs to build a graph from model.
    /// </summary>
    public void UpdateFromModel(SmartConnectConfiguration configuration)
    {
      // The graph is cleared before the new configuration is stored and rebuilt, so no VMs from
      // the previous configuration remain.
      Clear();
      this.configuration = configuration;
      BuildFromConfiguration();
      // The canvas size is recalculated after the rebuild because it depends on the new
      // screenshot.
      CanvasSizeAtScale1 = CalculateRequiredCanvasSize();
      this.RaisePropertyChanged("Elements");
    }

    /// <summary>
    /// DEPRECATED!! Has a bug when items are not ordered correctly from the server.
    /// </summary>
    void OldBuildFromConfiguration()
    {
      // This method builds a new graph from an existing RalviVik configuration

      // Create the ScreenshotVM and add it as first element to our graph
      RegisterScreenshotVM();

      // Define the elements that should be registered based on the SmartConnectConfiguration
      IEnumerable<Element> elements = Configuration.GetAllElements();

      // Iterate over all founded elements
      foreach (Element element in elements)
      {
        // Create a specific instance based on their type
        if (element is ItemZone)
        {
          ItemZoneVM itemZoneVM = new ItemZoneVM(itemZoneNodeType, this, element as ItemZone);
          RegisterElement(itemZoneVM);
        }
        else if (element is ListZone)
        {
          ListZoneVM listZoneVM = new ListZoneVM(listZoneNodeType, this, element as ListZone);
          RegisterElement(listZoneVM);
        }
        else if (element is Anchor)
        {
          SmartAnchorVM anchorVM = new SmartAnchorVM(anchorNodeType, this, element as Anchor);
          RegisterElement(anchorVM);
        }
        else if (element is SmartConnectButton)
        {
          SmartButtonVM buttonVM = new SmartButtonVM(buttonNodeType, this, element as SmartConnectButton);
          RegisterElement(buttonVM);
        }
      }

      // Define all ConnectionTargets -> ValueTargets
      foreach (RecognitionField recoField in Configuration.Header.Target.Fields)
        foreach (ConnectionTarget connectionTarget in recoField.ValueTargets)
        {
          ValueTargetVM valueTargetVM = new ValueTargetVM(valueTargetNodeType, this, connectionTarget.IncomingConnection, recoField);
          RegisterExternalNode(valueTargetVM);
        }

      // Define connections based on the SourceZones
      foreach (Connection connection in Configuration.GetAllConnections())
      {
        if (connection.Source is ZoneSource)
        {
          // find the VM's on Source and Target side of the connection
          Zone currentZone = connection.SourceZone;
          ObservableCollection<Connection> valueTarget = connection.ValueTarget;

          if (currentZone != null && valueTarget != null)
          {
            // find NodeVM's of Source and Target side of the connection
            NodeVM sourceNodeVM = FindElementVM(currentZone.Guid) as NodeVM;
            NodeVM targetNodeVM = FindExternalNodeVM(valueTarget);

            if (sourceNodeVM != null && targetNodeVM != null)
            {
              // Create the connection
              SmartConnectionVM smartConnectionVM = new SmartConnectionVM(connectionLinkType, this, sourceNodeVM, targetNodeVM, connection);
              // Register it
              RegisterExternalLink(smartConnectionVM);
            }
          }
        }
      }
    }


    /// <summary>
    /// Builds the graph from the RalviVik configuration.
    /// </summary>
    void BuildFromConfiguration()
    {
      // Collect all elements in the graph that are not external. 
      // Because of the first call to RegisterScreenshotVM, the 
      // result will have lower indices than the other elements in the graph.
      ObservableCollection<ElementVM> elementCollection = new ObservableCollection<ElementVM>();

      // This method builds a new graph from an existing RalviVik configuration

      // Create the ScreenshotVM and add it as first element to our graph
      RegisterScreenshotVM(elementCollection);

      // Define the elements that should be registered based on the SmartConnectConfiguration
      IEnumerable<Element> elements = Configuration.GetAllElements();

      // Iterate over all founded elements
      foreach (Element element in elements)
      {
        // Create a specific instance based on their type
        if (element is ItemZone)
        {
          ItemZoneVM itemZoneVM = new ItemZoneVM(itemZoneNodeType, this, element as ItemZone);
          RegisterElement(itemZoneVM, elementCollection);
        }
        else if (element is ListZone)
        {
          ListZoneVM listZoneVM = new ListZoneVM(listZoneNodeType, this, element as ListZone);
          RegisterElement(listZoneVM, elementCollection);
        }
        else if (element is Anchor)
        {
          SmartAnchorVM anchorVM = new SmartAnchorVM(anchorNodeType, this, element as Anchor);
          RegisterElement(anchorVM, elementCollection);
        }
        else if (element is SmartConnectButton)
        {
          SmartButtonVM buttonVM = new SmartButtonVM(buttonNodeType, this, element as SmartConnectButton);
          RegisterElement(buttonVM, elementCollection);
        }
      }

      // Assigning the whole collection at once keeps the screenshot at index 0, ahead of every
      // zone, anchor and button, regardless of the order in which the server returns elements.
      Elements = elementCollection;

      // Define all ConnectionTargets -> ValueTargets
      RegisterExternalNodes();

      // Define connections based on the SourceZones
      foreach (Connection connection in Configuration.GetAllConnections())
      {
        if (connection.Source is ZoneSource)
        {
          // find the VM's on Source and Target side of the connection
          Zone currentZone = connection.SourceZone;
          ObservableCollection<Connection> valueTarget = connection.ValueTarget;

          if (currentZone != null && valueTarget != null)
          {
            // find NodeVM's of Source and Target side of the connection
            NodeVM sourceNodeVM = FindElementVM(currentZone.Guid) as NodeVM;
            NodeVM targetNodeVM = FindExternalNodeVM(valueTarget);

            if (sourceNodeVM != null && targetNodeVM != null)
            {
              // Create the connection
              SmartConnectionVM smartConnectionVM = new SmartConnectionVM(connectionLinkType, this, sourceNodeVM, targetNodeVM, connection);
              // Register it
              RegisterExternalLink(smartConnectionVM);
            }
          }
        }
      }

      // Auto-selection runs only once at least one node exists.
      if (Nodes.Count > 0)
      {
        NodeVM selectedNode = GetNodeForAutoSelection();
        if (selectedNode != null)
          SelectedElement = selectedNode;
      }
    }

    /// <summary>
    /// Creates the VMs for the external nodes and registers them. All existing external nodes will be unregistered first.
    /// A use case for external nodes is the ValueTargetVM, that represent the targets of SmartConnection.
    /// External nodes are not visible unless the configurator is not switched to a mode, where canvas items are visible.
    /// </summary>
    public override void RegisterExternalNodes()
    {
      // Existing external nodes are removed first, so calling this repeatedly does not duplicate
      // value targets.
      UnregisterExternalNodes();

      // Define all ConnectionTargets -> ValueTargets
      foreach (RecognitionField recoField in Configuration.Header.Target.Fields)
        foreach (ConnectionTarget connectionTarget in recoField.ValueTargets)
        {
          ValueTargetVM valueTargetVM = new ValueTargetVM(valueTargetNodeType, this, connectionTarget.IncomingConnection, recoField);
          RegisterExternalNode(valueTargetVM);
        }
    }

    /// <summary>
    /// Called during process of drawing by user when a button on toolbox
    /// is pressed. Determines whether its possible to create a node of nodeType.
    /// </summary>
    /// <param name="nodeType">Node type of node to create.</param>
    /// <param name="messages">
    /// Reference to list of strings that specify why node creation is not possible.
    /// If no node creation is possible, messages outline why. Otherwise, its length
    /// equals 0.
    /// </param>
    /// <returns>True if its possible to create a node of nodeType.</returns>
    public override bool CanAddNodeOfType(NodeType nodeType, ref List<string> messages)
    {
      bool result = base.CanAddNodeOfType(nodeType, ref messages);

      // Button creation is not AT ALL possible in Advanced Mode since we have to keep manual button detection disabled in Advanced mode
      if (nodeType.TypeDefinition.ViewModelRuntimeType == typeof(SmartButtonVM) && Configuration.Header.SmartConnectType != SmartConnectType.None)
      {
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Called during process of drawing by user when a link on toolbox
    /// is pressed. Determines whether its possible to create a link between
    /// source and target. This method checks the linked values of an external
    /// ValueTargetVM to enable or disable a manualy SmartConnection and writing
    /// to the target inside the SmartConnection.
    /// </summary>
    /// <param name="linkType">Type of link that should be created.</param>
    /// <param name="source">Source node of link.</param>
    /// <param name="target">Target node of the link.</param>
    /// <param name="messages">
    /// Reference to list of strings that specify why link creation is not possible.
    /// If no link creation is possible, messages outline why.
    /// </param>
    /// <returns>True, if its possible to create a link between source and target</returns>
    public override bool CanAddLink(LinkType linkType, NodeVM source, NodeVM target, ref List<string> messages)
    {
      bool result = base.CanAddLink(linkType, source, target, ref messages);

      // If target is a ValueTargetVM
      if (target is ValueTargetVM)
      {
        ValueTargetVM valueTargetVM = target as ValueTargetVM;
        ObservableCollection<Connection> connection = valueTargetVM.WrappedNode as ObservableCollection<Connection>;

        int targetIndex;
        // GetField also returns which of the field's value targets this connection collection is,
        // and targetIndex is used below to inspect that target's existing connections.
        RecognitionField field = Configuration.GetField(connection, out targetIndex);
        ISCModelProvider model = (Model as SCEditorVM).Model;

        // find FormField by Guid
        Field fcField = model.GetFileCabinetField(field.Guid);

        // disable SmartConnection for fields that are not visible and writable in the file cabinet and for fields that have the "Must not change" flag set
        if (Configuration.Header.SmartConnectType != SmartConnectType.None)
        {
          if (fcField != null && !fcField.Writable)
          {
            result = false;
          }
          if (field != null && field.Locked)
          {
            result = false;
          }
        }

        // Only a list is the right source for a table
        if (source is ListZoneVM)
        {
          // only field that is multivalue is the right target for a list
          if (field == null || field.DWFieldType != DWFieldType.Table)
          {
            result = false;
          }
        }

        // only single value fields can be taget for a button, and they have to be empty
        if (field.DWFieldType == DWFieldType.Decimal ||
          field.DWFieldType == DWFieldType.Long)
        {
          if (field.ValueTargets[targetIndex].IncomingConnection.Count > 0)
            result = false;
        }

      }

      return result;
    }


    /// <summary>
    /// Calculate the point of node GUI representation that should be aligned with links.
    /// For zones this is the position of their anchor or the corner of the client area
    /// they are anchored to. For all other nodes this method returns (0,0).
    /// </summary>
    /// <param name="nodeVM">
    /// View model of node that should be used to calculate link anchor point.
    /// </param>
    /// <returns>
    /// Anchor point which should be connected by links in canvas coordinates.
    /// </returns>
    public override Point GetAnchorPoint(NodeVM nodeVM)
    {
      Point point = new Point(0, 0);

      ScreenshotVM ssVM = FindScreenshotVM();

      if (nodeVM is ZoneVM && ssVM != null)
      {
        DWRectangle boundingRect = (ssVM.WrappedNode as FaceSample).ClientArea;

        AnchorType anchorType;
        SmartAnchorVM anchorVM = GetAnchorOfZone(nodeVM as ZoneVM, out anchorType);

        // A linked anchor element takes precedence; otherwise a fixed corner of the client area is
        // used, and TopLeft or None keep (0,0).
        if (anchorVM != null)
        {
          // anchor is linked to zone
          point = new Point(anchorVM.Left, anchorVM.Top);
        }
        else if (anchorType != AnchorType.None)
        {
          // anchor is linked to a static type (max width/height)
          if (anchorType == AnchorType.TopRight)
            point = new Point(boundingRect.Width, 0);
          else if (anchorType == AnchorType.BottomRight)
            point = new Point(boundingRect.Width, boundingRect.Height);
          else if (anchorType == AnchorType.BottomLeft)
            point = new Point(0, boundingRect.Height);
        }
      }

      return point;
    }

    /// <summary>
    /// Calculate the size of input image.
    /// </summary>
    /// <returns>
    /// Screenshot size without zooming. So its actually mis-named as its not canvas size but
    /// screenshot size, represented in default size ratio 1.
    /// </returns>
    public override Point GetGraphSize()
    {
      Point point = new Point(0, 0);

      ScreenshotVM ssVM = FindScreenshotVM();

      if (ssVM != null)
      {
        point = new Point(ssVM.Width, ssVM.Height);
      }

      return point;
    }

    /// <summary>
    /// Calculates rectangle of client area of target screenshot. Which is in fact
    /// a subarea of input image.
    /// </summary>
    /// <returns>
    /// Calculated rectangle on image in image coordinates and image scale,
    /// or default rectangle (bounding coordinates at point (0,0)) with width 0 and height 0.
    /// </returns>
    public override Rect GetClientArea()
    {
      Rect rect = base.GetClientArea();

      ScreenshotVM ssVM = FindScreenshotVM();

      if (ssVM != null)
      {
        DWRectangle clientArea = (ssVM.WrappedNode as FaceSample).ClientArea;
        rect = new Rect(clientArea.Left, clientArea.Top, clientArea.Width, clientArea.Height);
      }

      return rect;
    }

    /// <summary>
    /// Retrieves the VM of the screenshot is available within the graph.
    /// </summary>
    /// <returns>ScreenshotVM reference or null</returns>
    ScreenshotVM FindScreenshotVM()
    {
      ScreenshotVM ssVM = null;

      foreach (NodeVM node in Nodes)
      {
        if (node is ScreenshotVM)
        {
          ssVM = node as ScreenshotVM;
          break;
        }
      }

      return ssVM;
    }

    /// <summary>
    /// Called before node is actually created either because of a user
    /// interaction, for example drawing a node or pasting it, or by
    /// serialization. If something is wrong in settings so that node
    /// creation is not possible, one should modify CreateNodeEventArgs
    /// or discard node creation. In other case, no logic should be performed
    /// that will not work because of defunct references (e.g. in case of
    /// node creation by serialization).
    /// </summary>
    /// <param name="e">
    /// Arguments that are used during node creation process.
    /// </param>
    /// <param name="callback">
    /// Callback method that must be called if processing done and
    /// node should be created or as void method to finish the process.
    /// </param>
    protected override void BeforeNodeCreation(CreateNodeEventArgs e, System.Action<CreateNodeEventArgs> callback)
    {
      Type typeOfCurrentNodeVM = e.NodeType.TypeDefinition.ViewModelRuntimeType;

      if (typeOfCurrentNodeVM == typeof(ItemZoneVM) || typeOfCurrentNodeVM == typeof(ListZoneVM))
      {
        // A click without dragging produces a rectangle smaller than 4x4, so it is treated as a
        // request to auto-detect a zone instead of a drawn zone.
        if (e.Width < 4.0 && e.Height < 4.0)
        {
          // Element is created by click (no drag) -> try to auto-detect the zone

          ProcessIndicatorCanvasLeft = Math.Max(e.CanvasLeft - 8.0, 0.0);
          ProcessIndicatorCanvasTop = Math.Max(e.CanvasTop - 8.0, 0.0);
          ProcessIndicatorVisibility = Visibility.Visible;

          e.CreationAnimation = NodeCreationAnimationType.InflateFromCenter;
          e.CreationOrigin = new Point(e.CanvasLeft, e.CanvasTop);

          string errorNoZoneDetected = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_NoZoneDetected");
          string errorZoneAlreadyExists = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_ZoneAlreadyExists");

          List<Rect> existingZoneRects = GetZoneRects();

          // Node creation continues asynchronously: the FindZone handler receives the callback and
          // the existing zone rects, so it can reject duplicates or report that no zone was found.
          EventService.Aggregator.GetEvent<FindZone>().Publish(new FindZoneEventArgs(e, callback, errorNoZoneDetected, errorZoneAlreadyExists, existingZoneRects));
        }
        else
        {
          // Element is created by drawing

          // Call the callback
          callback(e);
        }
      }
      else
      {
        // We are not drawing a ZoneVM -> no special zone handling

        // Call the callback
        callback(e);
      }
    }

    /// <summary>
    /// Get a list of the dimensions of all existing Zones.
    /// </summary>
    /// <returns>A list of Rect</returns>
    List<Rect> GetZoneRects()
    {
      List<Rect> zoneRects = new List<Rect>();

      foreach (NodeVM nodeVM in Nodes)
      {
        if (nodeVM is ZoneVM)
        {
          ZoneVM zoneVM = nodeVM as ZoneVM;
          Rect zoneRect = new Rect(zoneVM.CanvasLeft, zoneVM.CanvasTop, zoneVM.Width, zoneVM.Height);
          zoneRects.Add(zoneRect);
        }
      }
      return zoneRects;
    }


    /// <summary>
    /// Retrieve the recommended element vm to select at configurator startup.
    /// </summary>
    /// <returns>The node to select or null</returns>
    public override NodeVM GetNodeForAutoSelection()
    {
      NodeVM selectedNode = null;
      // Index 0 is taken by the screenshot when one exists, so the first user-placed element sits
      // at index 1; with one node or none, nothing is auto-selected.
      if (Nodes.Count > 1)
        selectedNode = Nodes[1];
      return selectedNode;
    }

    #endregion


    #region SCC specific methods and properties
    // ============================ Specific ==================================

    /// <summary>
    /// Gets the SmartConnectConfiguration used to build the graph of GraphVM
    /// </summary>
    public SmartConnectConfiguration Configuration
    {
      get
      {
        return configuration;
      }
      set
      {
        configuration = value;
      }
    }

    /// <summary>
    /// Gets the screenshot view model of the SC editor.
    /// </summary>
    public ScreenshotVM ScreenshotVM
    {
      get
      {
        // Because the perform an element search there is no property get, but a method call instead.
        // We could also store a member var of ScreenshotVM within the SCGraphVM, because we only have
        // one instance of ScreenshotVM per SCGraphVM instance. Anyhow, its safer to perform a search
        // for the only element of this type each time someone is requesting it.

        ScreenshotVM screenshotVM = null;

        // The screenshot is looked up by its node type each time instead of being cached, and the
        // first match is returned.
        Type type = screenshotNodeType.TypeDefinition.ViewModelRuntimeType;
        List<ElementVM> vms = GetElementsOfType(type);

        if (vms.Count > 0)
          screenshotVM = vms[0] as ScreenshotVM;

        return screenshotVM;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the target dialog has been changed.
    /// </summary>
    public bool TargetDialogChanged
    {
      get
      {
        return targetDialogChanged;
      }
      set
      {
        targetDialogChanged = value;
        // Only setting true rebuilds the graph and raises change notification; setting false just
        // stores the flag.
        if (value == true)
        {
          UpdateFromModel();

          RaisePropertyChanged("TargetDialogChanged");
        }
      }
    }


    /// <summary>
    /// Calculates the dimensions of a rectangle that describes the
    /// allowed range for the element's canvas position.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns></returns>
    public Rect GetAllowedElementPositions(SCElementVM element)
    {
      double topOffset = 0;
      double leftOffset = 0;
      DWRectangle rect = this.ScreenshotVM.FaceSample.ClientArea;

      // If this is a Zone, the allowed range for position is different as it is restricted by the position of a referenced Anchor
      if (element is ZoneVM)
      {
        AnchorType actualAnchorType;
        SmartAnchorVM anchor = GetAnchorOfZone(element as ZoneVM, out actualAnchorType);
        if (anchor != null)
        {
          // The anchor's canvas position includes its visual offset from the type definition, so
          // it is subtracted to get the true anchor point that the zone coordinates are measured
          // from.
          topOffset = anchor.CanvasTop - anchor.NodeType.TypeDefinition.PositionOffsetY;
          leftOffset = anchor.CanvasLeft - anchor.NodeType.TypeDefinition.PositionOffsetX;
        }
        else
        {
          // Without an anchor element, the zone is measured from a corner of the client area
          // chosen by its AnchorType; AnchorType.None falls through with zero offsets, like
          // TopLeft.
          switch (actualAnchorType)
          {
            case AnchorType.TopLeft:
              topOffset = 0;
              leftOffset = 0;
              break;
            case AnchorType.TopRight:
              topOffset = 0;
              leftOffset = rect.Width;
              break;
            case AnchorType.BottomLeft:
              topOffset = rect.Height;
              leftOffset = 0;
              break;
            case AnchorType.BottomRight:
              topOffset = rect.Height;
              leftOffset = rect.Width;
              break;
          }
          // Corner offsets are client-area relative, so the client area origin is added to express
          // them in screenshot coordinates.
          topOffset = topOffset + rect.Top;
          leftOffset = leftOffset + rect.Left;
        }
      }
      else
      {
        topOffset = rect.Top;
        leftOffset = rect.Left;
      }

      // ok that we could calculate it tenser but its more readable this way
      double maxTop = this.ScreenshotVM.Height - element.Height - topOffset;
      double minTop = 0 - topOffset;
      double maxLeft = this.ScreenshotVM.Width - element.Width - leftOffset;
      double minLeft = 0 - leftOffset;
      Rect allowedPositions = new Rect(new Point(minLeft, minTop), new Point(maxLeft, maxTop));

      return allowedPositions;
    }

    /// <summary>
    /// Calculates the dimensions of a rectangle that describes the
    /// allowed reange for the element sizes.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns></returns>
    public Rect GetAllowedElementSizes(SCElementVM element)
    {
      // The max height/width of an element is the distance from the element's topleft-POSITION until the end of the screenshot
      double minWidth = 18; // Hard limit of 18 pixels for the width
      double minHeight = 9; // Hard limit of 9 pixels for the height
      double maxHeight = this.ScreenshotVM.Height - element.CanvasTop;
      double maxWidth = this.ScreenshotVM.Width - element.CanvasLeft;
      Rect allowedSizes = new Rect(new Point(minWidth, minHeight), new Point(maxWidth, maxHeight));
      return allowedSizes;
    }

    /// <summary>
    /// Called when input node layout is changed.
    /// </summary>
    /// <param name="e">Event data.</param>
    public override void OnNodeLayoutChanged(NodeLayoutChangedEventArgs e)
    {
      base.OnNodeLayoutChanged(e);

      // re-calculate required canvas size for new screenshot
      CanvasSizeAtScale1 = CalculateRequiredCanvasSize();
    }

    /// <summary>
    /// Create an instance of ScreenshotVM if the underlying image isn't null and register it.
    /// Pass a collection of elements if the screenshot VM needs to be registered in a non-standard
    /// spot to make sure that no other VM will be registered before the Screenshot VM.
    /// </summary>
    /// <param name="elementCollection">An Observable collection of elements to which the SSVM could be added</param>
    public void RegisterScreenshotVM(ObservableCollection<ElementVM> elementCollection)
    {
      ScreenshotVM screenshotVM = GetScreenshotVM();

      if (screenshotVM != null)
      {
        RegisterElement(screenshotVM, elementCollection);

        // re-calculate required canvas size for new screenshot
        CanvasSizeAtScale1 = CalculateRequiredCanvasSize();
      }
    }

    /// <summary>
    /// Create an instance of ScreenshotVM if the underlying image isn't null and register it. This method 
    /// registers the Screenshot VM at the end, trusting that there is no other element already registered.
    /// </summary>
    public void RegisterScreenshotVM()
    {
      ScreenshotVM screenshotVM = GetScreenshotVM();

      // This overload also skips a screenshot whose width is 0, which the collection overload does
      // not.
      if (screenshotVM != null && screenshotVM.Width > 0)
      {
        RegisterElement(screenshotVM);

        // re-calculate required canvas size for new screenshot
        CanvasSizeAtScale1 = CalculateRequiredCanvasSize();
      }
    }

    /// <summary>
    /// Gets the screenshot VM that holds the face sample data.
    /// </summary>
    /// <returns></returns>
    private ScreenshotVM GetScreenshotVM()
    {
      ScreenshotVM screenshotVM = null;
      FaceSample faceSample = this.Configuration.GetFirstFaceSample();

      // A screenshot VM is created only when the first face sample has image data, so callers must
      // handle null.
      if (faceSample != null && faceSample.Image != null && faceSample.Image.Data != null)
      {
        screenshotVM = new ScreenshotVM(screenshotNodeType, this, faceSample);
      }
      return screenshotVM;
    }

    /// <summary>
    /// Remove the ScreenshotVM from all elements as no screenshot can be assigned.
    /// Use this method to free resources and to prevent drawings be occurring.
    /// </summary>
    public void RemoveScreenshotVM()
    {
      if (this.ScreenshotVM != null)
      {
        UnregisterElement(this.ScreenshotVM);

        // re-calculate required canvas size
        CanvasSizeAtScale1 = CalculateRequiredCanvasSize();

      }
    }




    /// <summary>
    /// Called by the SCConnector when a zone is processed. This method
    /// is responsible to set the VM into the right mode
    /// </summary>
    /// <param name="e"></param>
    public void OnElementProcessingStarted(ElementProcessingStartedEventArgs e)
    {
      if (e.Element is Zone)
      {
        Zone elementZone = e.Element as Zone;

        ElementVM foundVM = FindElementVM(elementZone.Guid);

        if (foundVM != null && foundVM is ZoneVM)
        {
          foundVM.ProcessingState = ProcessingState.Processing;
        }
      }
      else if (e.Element is Anchor)
      {
        Anchor anchor = e.Element as Anchor;
        ElementVM foundVM = FindElementVM(anchor.Guid);

        if (foundVM != null && foundVM is SmartAnchorVM)
        {
          SmartAnchorVM smartAnchorVM = foundVM as SmartAnchorVM;
          smartAnchorVM.ProcessingState = ProcessingState.Processing;
        }
      }
    }

    /// <summary>
    /// Called by the SCConnector when a zone is processed. This method
    /// is responsible to set the VM into the right mode
    /// </summary>
    /// <param name="e"></param>
    public void OnElementProcessingFinished(ElementProcessingFinishedEventArgs e)
    {
      if (e.Element is Zone || e.Element is Anchor)
      {
        ElementVM foundVM = FindElementVM(e.Element.Guid);

        // Only elements that OnElementProcessingStarted marked Active are updated, so late or
        // unrelated finish events leave the state unchanged.
        if (foundVM != null && foundVM.ProcessingState == ProcessingState.Processing)
        {
          // A successful recognition is still reported as an error when the element now lies
          // outside the screenshot, for example after being moved.
          if (e.Success && !ElementIsOutsideScreenshot(e.Element))
          {
            foundVM.ProcessingState = ProcessingState.Idle;
            foundVM.ErrorMessage = string.Empty;
          }
          else
          {
            foundVM.ProcessingState = ProcessingState.Error;
            // The error text always starts with the localized title in upper case followed by a
            // newline; the handler's message is appended, trimmed, only when it has content.
            foundVM.ErrorMessage = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleError").ToUpper() + ":\n";
            if (!string.IsNullOrEmpty(e.ErrorMessage))
              foundVM.ErrorMessage += e.ErrorMessage.Trim();
          }
        }
      }
    }

    /// <summary>
    /// Helper method to check if the user has moved the element outside the screenshot area.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns></returns>
    private bool ElementIsOutsideScreenshot(Element element)
    {
      bool elementIsOutside = false;
      FaceSample faceSample = this.ScreenshotVM.FaceSample;
      if (faceSample != null && faceSample.Image != null)
      {
        DWRectangle rect = faceSample.ClientArea;
        double imageWidth = faceSample.Image.Width;
        double imageHeight = faceSample.Image.Height;
        double clientAreaLeft = 0;
        double clientAreaTop = 0;

        double elementLeft;
        double elementTop;
        if (element is Zone)
        {
          Zone zone = element as Zone;
          elementLeft = zone.AbsoluteLeft;
          elementTop = zone.AbsoluteTop;
        }
        else
        {
          // Zones carry absolute coordinates already; other elements have client-area-relative
          // bounding boxes, so the client area origin is added before comparing against the full
          // image size.
          elementLeft = element.BoundingBox.Left + rect.Left;
          elementTop = element.BoundingBox.Top + rect.Top;
        }

        // The element counts as outside if it starts left of or above the image, or extends past
        // its right or bottom edge.
        if (elementLeft < clientAreaLeft || elementTop < clientAreaTop || elementLeft + element.BoundingBox.Width > imageWidth || elementTop + element.BoundingBox.Height > imageHeight)
        {
          elementIsOutside = true;
        }
      }
      return elementIsOutside;
    }


    /// <summary>
    /// A SmartConnect button is set to have text "RalviVik".
    /// Nothing happens in all other cases.
    /// </summary>
    /// <param name="e">Event Arguments</param>
    public void OnNodeCreated(NodeCreatedEventArgs e)
    {
      if (e.NodeVM is SmartButtonVM)
      {
        (e.NodeVM as SmartButtonVM).Text = "RalviVik";
      }
    }

    /// <summary>
    /// Raises the <see cref="E:NodeViewCreated"/> event.
    /// Handle internal changes and pass the event forward to the SCEditorVM
    /// </summary>
    /// <param name="e">Event Data</param>
    public override void OnNodeViewCreated(NodeViewCreatedEventArgs e)
    {
      base.OnNodeViewCreated(e);

      if (e.NewNodeVM is ZoneVM)
      {
        // Zone and anchor creation are forwarded with their Guid key, and the handler returns
        // early because no other handling applies to them.
        EventService.Aggregator.GetEvent<ZoneCreated>().Publish(new ZoneCreatedEventArgs((Guid)e.NewNodeVM.Key, e.CreatedDuringElementsRegistration));
        return;
      }

      if (e.NewNodeVM is SmartAnchorVM)
      {
        EventService.Aggregator.GetEvent<AnchorCreated>().Publish(new AnchorCreatedEventArgs((Guid)e.NewNodeVM.Key, e.CreatedDuringElementsRegistration));
        return;
      }

      if (e.NewNodeVM is ScreenshotVM)
      {
        // Reset the zoom to default
        EventService.Aggregator.GetEvent<ZoomEvent>().Publish(new ZoomEventArgs(ZoomType.ZoomToDefault));
      }
    }

    /// <summary>
    /// In case of a SmartConnection, publish a LinkCreated event.
    /// External nodes (ValueTargetsVM) will fire the LinkCreated
    /// event in their own OnThisLinkAddViewCompleted method.
    /// In all other cases nothing is done.
    /// </summary>
    /// <param name="e">OnLinkViewCreated event data</param>
    public override void OnLinkViewCreated(LinkViewCreatedEventArgs e)
    {
      base.OnLinkViewCreated(e);

      if (e.NewLinkVM is SmartConnectionVM)
      {
        EventService.Aggregator.GetEvent<ConnectionCreated>().Publish(new ConnectionCreatedEventArgs((Guid)e.NewLinkVM.Key));
      }
    }

    /// <summary>
    /// Called by base class when there is no element selected.
    /// </summary>
    /// <param name="lastSelectedElement">Last selected element VM.</param>
    protected override void OnSelectionCleared(ElementVM lastSelectedElement)
    {
      base.OnSelectionCleared(lastSelectedElement);

      if (lastSelectedElement is SmartAnchorVM)
      {
        SmartAnchorVM smartAnchorVM = lastSelectedElement as SmartAnchorVM;
        List<ZoneVM> zones = GetZonesOfAnchor(smartAnchorVM);

        foreach (ZoneVM zoneVM in zones)
        {
          zoneVM.SelectionState = SelectionState.Unselected;
        }
      }
      else if (lastSelectedElement is ZoneVM)
      {
        ZoneVM zoneVM = lastSelectedElement as ZoneVM;
        AnchorType anchorType;
        SmartAnchorVM smartAnchorVM = GetAnchorOfZone(zoneVM, out anchorType);
        if (smartAnchorVM != null)
        {
          smartAnchorVM.SelectionState = SelectionState.Unselected;
        }
      }

      EventService.Aggregator.GetEvent<ElementSelectionClearedEvent>().Publish(new ElementSelectionClearedEventArgs(this));
    }

    protected override void OnSelectedElementChanged(ElementVM oldSelectedElement, ElementVM newSelectedElement, SelectionState newSelectionState)
    {
      base.OnSelectedElementChanged(oldSelectedElement, newSelectedElement, newSelectionState);
      // Selecting the same element again changes no highlighting.
      if (newSelectedElement != oldSelectedElement)
      {
        if (oldSelectedElement is SmartAnchorVM)
        {
          SmartAnchorVM smartAnchorVM = oldSelectedElement as SmartAnchorVM;
          List<ZoneVM> zones = GetZonesOfAnchor(smartAnchorVM);

          foreach (ZoneVM zoneVM in zones)
          {
            // A zone that is becoming the new selection is left alone so its own selection state
            // is not overwritten with Unselected.
            if (zoneVM != newSelectedElement)
            {
              zoneVM.SelectionState = SelectionState.Unselected;
            }
          }
        }
        else if (oldSelectedElement is ZoneVM)
        {
          ZoneVM zoneVM = oldSelectedElement as ZoneVM;
          AnchorType anchorType;
          SmartAnchorVM smartAnchorVM = GetAnchorOfZone(zoneVM, out anchorType);
          if (smartAnchorVM != null && smartAnchorVM != newSelectedElement)
          {
            smartAnchorVM.SelectionState = SelectionState.Unselected;
          }
        }

        // Selecting an anchor highlights all zones bound to it, and selecting a zone highlights
        // its anchor, so related elements are shown together.
        if (newSelectedElement is SmartAnchorVM)
        {
          SmartAnchorVM smartAnchorVM = newSelectedElement as SmartAnchorVM;
          List<ZoneVM> zones = GetZonesOfAnchor(smartAnchorVM);

          foreach (ZoneVM zoneVM in zones)
          {
            zoneVM.SelectionState = SelectionState.Highlighted;
          }
        }
        else if (newSelectedElement is ZoneVM)
        {
          ZoneVM zoneVM = newSelectedElement as ZoneVM;
          AnchorType anchorType;
          SmartAnchorVM smartAnchorVM = GetAnchorOfZone(zoneVM, out anchorType);
          if (smartAnchorVM != null)
          {
            smartAnchorVM.SelectionState = SelectionState.Highlighted;
          }

        }
      }
    }


    #region FindMethods

    SmartConnectionVM GetConnectionFromValueTarget(ValueTargetVM valueTargetVM)
    {
      SmartConnectionVM result = null;
      foreach (SmartConnectionVM connection in ElementsByType[typeof(SmartConnectionVM)])
      {
        if (connection.Target == valueTargetVM)
        {
          result = connection;
          break;
        }
      }
      return result;
    }

    SmartAnchorVM GetAnchorOfZone(ZoneVM zoneVM, out AnchorType anchorType)
    {
      anchorType = AnchorType.None;

      if (zoneVM is ItemZoneVM)
      {
        return GetAnchorOfItemZone(zoneVM as ItemZoneVM, out anchorType);
      }
      else if (zoneVM is ListZoneVM)
      {
        return GetAnchorOfListZone(zoneVM as ListZoneVM, out anchorType);
      }
      else
      {
        // should never happen
        return null;
      }
    }

    public SmartAnchorVM GetAnchorOfItemZone(ItemZoneVM itemZoneVM, out AnchorType anchorType)
    {
      SmartAnchorVM result = null;

      ItemZoneDef def = itemZoneVM.ItemZone.DefinitionCasted;
      foreach (SmartAnchorVM anchorVM in ElementsByType[typeof(SmartAnchorVM)])
      {
        // Zones reference their anchor by the anchor definition Guid, so the match is made on the
        // definition rather than the element Guid.
        if (anchorVM.SmartAnchor.DefinitionCasted.Guid == def.AnchorDefGuid)
        {
          result = anchorVM;
          break;
        }
      }

      // The anchor type is returned even when no anchor VM matches, so callers can fall back to a
      // client area corner.
      anchorType = def.AnchorType;
      return result;
    }

    public SmartAnchorVM GetAnchorOfListZone(ListZoneVM listZoneVM, out AnchorType anchorType)
    {
      SmartAnchorVM result = null;

      ListZoneDef def = listZoneVM.ListZone.DefinitionCasted;
      foreach (SmartAnchorVM anchorVM in ElementsByType[typeof(SmartAnchorVM)])
      {
        if (anchorVM.SmartAnchor.DefinitionCasted.Guid == def.AnchorDefGuid)
        {
          result = anchorVM;
          break;
        }
      }


      anchorType = def.AnchorType;
      return result;
    }

    public List<ZoneVM> GetZonesOfAnchor(SmartAnchorVM anchor)
    {
      List<ZoneVM> zones = new List<ZoneVM>();

      foreach (ElementVM element in ElementsByType[typeof(ItemZoneVM)])
      {
        ItemZoneVM zone = element as ItemZoneVM;
        if (zone.ItemZone.DefinitionCasted.AnchorDefGuid == anchor.SmartAnchor.DefGuid)
        {
          zones.Add(zone);
        }
      }

      foreach (ElementVM element in ElementsByType[typeof(ListZoneVM)])
      {
        ListZoneVM zone = element as ListZoneVM;
        if (zone.ListZone.DefinitionCasted.AnchorDefGuid == anchor.SmartAnchor.DefGuid)
        {
          zones.Add(zone);
        }
      }
      return zones;
    }


    #endregion



    // ============================ End: Specific =============================

    #endregion
  };

}
