/*
 * A graphical editor that links zones on a canvas to field targets shown in a side tabsheet. The
 * constructor subscribes it to aggregator events, so tab changes, scrolling and expander changes
 * reach it without direct calls. Two flags track whether the Fields tab was reselected after the
 * Elements tab, which decides when element views are registered again. When a ZoneView gains
 * focus, a hidden SmartConnectionView stub is placed at one of the zone's anchors and can later be
 * animated back with an elastic ease. It also collects the fields panel's ValueTargetViews, keyed
 * by each field's current value target, and reports anchors or elements that were not found in
 * message boxes.
 */
namespace RalviVik.Silverlight.SmartConnectEditor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using Common;
    using GraphicalEditing;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using RalviVik.Silverlight.SCConfigurator.Common.Enums;
    using System.Text;
    using RalviVik.Silverlight.SCConfigurator.Common;
    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
    using RalviVik.Silverlight.SCConfigurator.Common.Events;
    using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
    using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;
    using RalviVik.Silverlight.SCConfigurator.Controls.Tabsheets;

    public class SmartConnectEditor : GraphicalEditor
    {
        /// <summary>
        /// Static and shared by every instance: the getter creates an empty LanguageWrapper on
        /// first read, and the setter replaces it whenever LanguageStringsChanged is published.
        /// </summary>
        public static LanguageWrapper LangWrapper
        {
            get
            {
                if (m_LangWrapper == null)
                {
                    m_LangWrapper = new LanguageWrapper();
                }
                return m_LangWrapper;
            }
            private set
            {
                m_LangWrapper = value;
            }
        }

        private static LanguageWrapper m_LangWrapper;

        /// <summary>
        /// ActiveTabIsFields and LastTabWasElements both become true only after the Elements tab
        /// was chosen and then Fields was selected again; OnExternalNodeViewsAvailableReceived
        /// clears both once it has acted on that.
        /// </summary>
        private bool ActiveTabIsFields = true;
        private bool LastTabWasElements = false;

        private EditorTabsheet editorTabsheet;
        private Button refreshButton;

        /// <summary>
        /// Cached canvas position of the fields scroll viewer, filled by GetFieldsPanelRect; while
        /// its Y is still 0 the transform is computed again on each call.
        /// </summary>
        private Point scrollViewerPosition;

        public SmartConnectEditor()
            : base()
        {
            // Gets/sets value that specifies a Style instance that hold target type, property setters and event setters    
            DefaultStyleKey = typeof(SmartConnectEditor);

            // Subscribing in the constructor means each instance listens from creation, before any
            // template parts exist.
            RegisterEvents();
            Loaded += SmartConnectEditor_Loaded;
        }

        void SmartConnectEditor_Loaded(object sender, RoutedEventArgs e )
        {
        }

        #region Events

        private void RegisterEvents()
        {
            EventService.Aggregator.GetEvent<FieldExpanderChanged>().Subscribe(OnFieldExpanderChanged);
            EventService.Aggregator.GetEvent<EditorTabsheetTabSelected>().Subscribe(OnEditorTabsheetTabSelected);
            EventService.Aggregator.GetEvent<FieldsPanelScrolled>().Subscribe(OnFieldsPanelScrolled);

            EventService.Aggregator.GetEvent<ElementsOutsideScreenshot>().Subscribe(OnElementsOutsideScreenshot);
            EventService.Aggregator.GetEvent<AnchorsNotFound>().Subscribe(OnAnchorsNotFound);
            EventService.Aggregator.GetEvent<LanguageStringsChanged>().Subscribe(OnLanguageStringsChanged);

            EventService.Aggregator.GetEvent<OnExternalNodeViewsAvailable>().Subscribe(OnExternalNodeViewsAvailableReceived);
        }

        /*
         * Is called after the external node views are available following a field update
         */
        public void OnExternalNodeViewsAvailableReceived(ExternalNodeViewsAvailableEventArgs e)
        {
            // && binds tighter than ||, so this reads (ActiveTabIsFields && LastTabWasElements) ||
            // e.IsInitialization: the views are rebuilt on the first load, or when the user
            // switches Elements then Fields before the views arrive.
            if (ActiveTabIsFields && LastTabWasElements || e.IsInitialization)
            {
                // Existing external link views are dropped before element views are registered
                // again.
                UnregisterExternalLinkViews();
                NewRegisterElementViews();

                ActiveTabIsFields = false;
                LastTabWasElements = false;
            }
        }

        /// <summary>
        /// Is called whenever a FieldExpander is Expanded or Collapsed
        /// </summary>
        public void OnFieldExpanderChanged(FieldExpanderChangedEventArgs e)
        {
            // Queued on the dispatcher instead of run inline, so the anchor terminal points are
            // recomputed after the current event handling has finished.
            Dispatcher.BeginInvoke(() =>
            {
                UpdateExternalAnchorTerminalPoints();
            });
        }

        /// <summary>
        /// Is called when the Field panel is scrolled
        /// </summary>
        public void OnFieldsPanelScrolled(ScrollBarScrolledEventArgs e)
        {
            Dispatcher.BeginInvoke(() =>
            {
                UpdateExternalAnchorTerminalPoints();
            });

        }

        /// <summary>
        /// Defaults to visible. Only while the Fields tab is selected and the tabsheet is found is
        /// the end point tested, and only its Y against the panel's visible rows. For example, with
        /// a rect from 100 to 400, a Y of 450 gives false; X is never checked.
        /// </summary>
        public override bool IsLinkViewEndPointVisible(LinkView linkView, Point endPoint)
        {
            bool visible = true;

            if (editorTabsheet == null)
            {
                // The tabsheet may not be resolved yet when this is first called, so the template
                // parts are looked up on demand.
                GetParts();
            }

            if (editorTabsheet != null && CanUpdateTargetAnchorTerminalPoints())
            {
                // Target is an external node (or the lastTarget - FieldView is external)
                ExpanderItemsControl fieldsPanel = editorTabsheet.FieldsPanel.itmFields;
                ScrollViewer scrollViewer = fieldsPanel.ScrollViewerPart;

                Rect fieldsPanelRect = GetFieldsPanelRect();

                visible = endPoint.Y >= fieldsPanelRect.Top  && endPoint.Y <= fieldsPanelRect.Bottom;
            }

            return visible;
        }

        /// <summary>
        /// Requires editorTabsheet to be set. Example: the scroll viewer at (10, 50), with padding
        /// left 2 and top 3 and a viewport of 200 by 300, gives a rect from (12, 53) to (212, 353).
        /// </summary>
        public Rect GetFieldsPanelRect()
        {
            ExpanderItemsControl fieldsPanel = editorTabsheet.FieldsPanel.itmFields;
            ScrollViewer scrollViewer = fieldsPanel.ScrollViewerPart;
            if (scrollViewerPosition.Y == 0)
            {
                GeneralTransform transform = scrollViewer.TransformToVisual(RootCanvasPart);
                scrollViewerPosition = transform.Transform(new Point(0, 0));
            }

            double left = scrollViewerPosition.X + scrollViewer.Padding.Left;
            double right = left + scrollViewer.ViewportWidth;
            double top = scrollViewerPosition.Y + scrollViewer.Padding.Top;
            double bottom = top + scrollViewer.ViewportHeight;
            Rect fieldsPanelRect = new Rect(new Point(left, top), new Point(right, bottom));

            return fieldsPanelRect;
        }

        /// <summary>
        /// Any tab other than Fields is treated as Elements. Selecting Fields shows the target
        /// symbols and arms ActiveTabIsFields only when Elements came before it. The other branch
        /// hides target symbols beyond the scroll viewer's right edge plus 11.
        /// </summary>
        public void OnEditorTabsheetTabSelected(TabSelectedEventArgs e)
        {
            SCGraphView graphView = CurrentGraphView as SCGraphView;

            if (e.SelectedTabType == TabsheetTabType.Fields)
            {
                graphView.ShowTargetSymbols();
                SelectedEditorTabsheetType = TabsheetTabType.Fields;
                if (LastTabWasElements)
                {
                    ActiveTabIsFields = true;
                }
            }
            else
            {
                LastTabWasElements = true;
                ActiveTabIsFields = false;

                Rect scrollViewerRect = GetScrollViewerRect();
                graphView.HideTargetSymbols(scrollViewerRect.Right + 11);
                SelectedEditorTabsheetType = TabsheetTabType.Elements;
            }
            // Both branches end here, so the stub is refreshed for the newly chosen tab.
            RefreshLinkViewStub();
        }

        /// <summary>
        /// Set only by tab selection and read by CanUpdateTargetAnchorTerminalPoints, which gates
        /// endpoint visibility tests and terminal point updates.
        /// </summary>
        internal TabsheetTabType SelectedEditorTabsheetType { get; set; }

        public override bool CanUpdateTargetAnchorTerminalPoints()
        {
            return SelectedEditorTabsheetType == TabsheetTabType.Fields;
        }

        /// <summary>
        /// Gets the corresponding visual parts from the template
        /// See http://msdn.microsoft.com/en-us/library/dd490773(v=vs.95).aspx
        /// </summary>
        protected override void GetParts()
        {
            // Base parts come first, because this override only adds its own parts.
            base.GetParts();

            // If the template has no part with this name, the first EditorTabsheet found among
            // this control's children is used instead.
            editorTabsheet = GetTemplateChild("editorTabsheet") as EditorTabsheet;
            if (editorTabsheet == null)
            {
                List<FrameworkElement> list = new List<FrameworkElement>();
                ObjectUtilities.GetChildsOfType(this, list, typeof(EditorTabsheet));
                if (list.Count > 0)
                {
                    editorTabsheet = list[0] as EditorTabsheet;
                }
            }

            // May be null; AttachEventHandlers checks before wiring its Click.
            refreshButton = GetTemplateChild("RefreshButton") as Button;

        }

        protected override void AddPieces()
        {
            base.AddPieces();
        }


        protected override LinkView CreateLinkViewStub()
        {
            // The stub starts collapsed and unconnected at the origin; OnElementFocusChanged
            // positions it and shows it later.
            SmartConnectionView linkViewStub = new SmartConnectionView(CurrentGraphView, new Point(0, 0));
            linkViewStub.Visibility = System.Windows.Visibility.Collapsed;
            linkViewStub.ConnectionState = ConnectionState.Unconnected;

            // Requires the graph view's DataContext to be a GraphVM whose model defines a link
            // type named "SmartConnection"; its creation layout type decides how the stub is laid
            // out.
            GraphVM graphVM = CurrentGraphView.DataContext as GraphVM;
            
            LinkType linkType = graphVM.Model.ModelType.GetLinkType("SmartConnection");
            linkViewStub.Layouter = ModelType.GetLinkLayouter(linkType.TypeDefinition.CreationLayoutType);



            return linkViewStub;
        }

        protected override void AttachEventHandlers()
        {
            base.AttachEventHandlers();

            // After a link is created, OnCreateLink hides the stub again.
            EventService.Aggregator.GetEvent<CreateLinkEvent>().Subscribe(OnCreateLink);

            // A canvas resize moves anchors, so the stub is refreshed.
            RootCanvasPart.SizeChanged += RootCanvasPart_SizeChanged;
            if( refreshButton != null )
            {
                refreshButton.Click += refreshButton_Click;
            }
        }

        private void refreshButton_Click( object sender, RoutedEventArgs e )
        {
            // The button only publishes a request with empty arguments; handling is left to the
            // event's subscribers.
            EventService.Aggregator.GetEvent<RecognizeAllElements>().Publish( new RecognizeAllElementsEventArgs() );
        }

        void RootCanvasPart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RefreshLinkViewStub();
        }

        /// <summary>
        /// Only ZoneView focus changes matter here. On focus, any running retraction animation is
        /// stopped, the stub is reset, and it is registered with the graph view as the link being
        /// dragged from this zone. On focus loss, the stub is hidden unless a connection is being
        /// made.
        /// </summary>
        public override void OnElementFocusChanged(ElementFocusChangedEventArgs e)
        {
            base.OnElementFocusChanged(e);

            if (e.Element is ZoneView)
            {
                ZoneView zoneView = (ZoneView)e.Element;
                if (e.Focused)
                {
                    if (LinkViewStub != null && LinkViewStub.StubRetractionStoryboard != null)
                    {
                        // Stopping the retraction storyboard keeps the previous animation from
                        // still driving EndPointX and EndPointY once the stub is moved to the new
                        // zone.
                        LinkViewStub.StubRetractionStoryboard.Stop();
                    }

                    LinkViewStub.Visibility = Visibility.Collapsed;
                    LinkViewStub.ConnectionState = ConnectionState.Unconnected;

                    GraphVM graphVM = CurrentGraphView.DataContext as GraphVM;
                    CurrentGraphView.DraggedLinkType = graphVM.Model.ModelType.GetLinkType("SmartConnection");
                    CurrentGraphView.DraggedLinkView = LinkViewStub;
                    CurrentGraphView.DraggedLinkViewSourceNode = zoneView;

                    // Deferred so the zone's anchors are laid out before the stub is placed at
                    // them, without animation.
                    Dispatcher.BeginInvoke(() =>
                    {
                        RepositionLinkViewStub(LinkViewStub, zoneView, false);
                        RefreshLinkViewStub();
                    });
                }
                else
                {
                    // While the stub is Connecting, the drag must survive losing focus, so the
                    // stub stays registered and visible.
                    if (LinkViewStub.ConnectionState != ConnectionState.Connecting)
                    {
                        CurrentGraphView.DraggedLinkView = null;
                        LinkViewStub.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        public void OnCreateLink(CreateLinkEventArgs e)
        {
            LinkViewStub.Visibility = Visibility.Collapsed;
            // Hit testing is turned back on after a link is created.
            LinkViewStub.IsHitTestVisible = true;
        }

        public override void OnNodeCreationFailed(NodeCreationFailedEventArgs e)
        {
            // Only nodes whose view type is SmartButtonView get this warning; any other failure
            // uses the base handling.
            if ( e.NodeType.TypeDefinition.ViewRuntimeType == typeof(SmartButtonView))
            {
                EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(
                    new ShowMessageBoxEventArgs(this, MessageType.Warning, LangWrapper.GetString("SmartConnectEditor_PopupMessages_CouldNotAddButton")));
            }
            else
            {
                base.OnNodeCreationFailed(e);
            }
        }

        public void OnLanguageStringsChanged(LanguageStringsChangedEventArgs e)
        {
            LangWrapper = e.LanguageWrapper;
        }

        /// <summary>
        /// Each not-found anchor becomes one line made of a tab, a bullet, a space and the anchor's
        /// definition name. The whole list fills the localized message, and the _MI key supplies
        /// the box title. An empty list passes an empty string.
        /// </summary>
        public void OnAnchorsNotFound(AnchorsNotFoundEventArgs e)
        {
            StringBuilder stringBuilder = new StringBuilder();
            Char dot = Convert.ToChar(9679); // bullet
            foreach (RalviVik.WAFServices.DataContracts.SmartConnect.Anchor anchor in e.NotFoundAnchors)
            {
                stringBuilder.AppendLine("\t" + dot + " " + anchor.Definition.Name);
            }

            string formattedMessage = LangWrapper.GetFormattedString("SmartConnectEditor_PopupMessages_AnchorsNotFound", stringBuilder.ToString());

            EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(
                new ShowMessageBoxEventArgs(this, MessageType.Info, 
                    LangWrapper.GetString("SmartConnectEditor_PopupMessages_AnchorsNotFound_MI"), formattedMessage));
        }

        /// <summary>
        /// Same layout as OnAnchorsNotFound, with two spaces after the bullet, listing elements
        /// that lie outside the screenshot.
        /// </summary>
        public void OnElementsOutsideScreenshot(ElementsOutsideScreenshotEventArgs e)
        {
            StringBuilder stringBuilder = new StringBuilder();
            Char dot = Convert.ToChar(9679); // bullet
            foreach (RalviVik.WAFServices.DataContracts.SmartConnect.Element element in e.OutsideElements)
            {
                stringBuilder.AppendLine("\t" + dot + "  " + element.Definition.Name);
            }

            string formattedMessage = LangWrapper.GetFormattedString("SmartConnectEditor_PopupMessages_ElementsOutsideWindow", stringBuilder.ToString());

            EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(
                new ShowMessageBoxEventArgs(this, MessageType.Info, 
                    LangWrapper.GetString("SmartConnectEditor_PopupMessages_ElementsOutsideWindow_MI"), formattedMessage));
        }

        public override void RepositionLinkViewStub()
        {
            // Acts only when a ZoneView is the selected element; otherwise the stub is left where
            // it is.
            if (LinkViewStub != null && CurrentGraphView.SelectedElementView != null && CurrentGraphView.SelectedElementView is ZoneView)
            {
                NodeView zoneView = (NodeView)CurrentGraphView.SelectedElementView;

                // Any exception thrown while repositioning is caught and ignored, and the stub
                // keeps its previous position.
                try
                {
                    RepositionLinkViewStub(LinkViewStub, zoneView, false);
                }
                catch (Exception exception)
                { }
            }
        }


        /// <summary>
        /// The start point is the terminal point of an anchor in the first anchor group, and the
        /// end is a fixed distance to its right at the same Y. Example: a terminal point at (100,
        /// 200), a snap area height of 5 and zoom 0.5 give a distance of 30, so the stub runs from
        /// (100, 205) to (130, 205). Without animations the layouter places it directly. With
        /// animations, EndPointX and EndPointY spring from the current end point to the new one
        /// over 1300 ms.
        /// </summary>
        protected override void RepositionLinkViewStub(LinkView linkViewStub, NodeView sourceNode, bool useAnimations)
        {
            // The current end point is the last segment's point; x is its present horizontal span
            // and is reused as the distance while a zoom animation runs.
            LineSegment lineSegment = linkViewStub.PathFigure.Segments[linkViewStub.PathFigure.Segments.Count - 1] as LineSegment;
            Point endPoint = lineSegment.Point;
            Point startPoint = linkViewStub.StartPoint;
            double x = endPoint.X - startPoint.X;

            // Take the position of the last anchor and offset its position by its size

            double y_offset;  // required to make stub target midpoint instead of node position
            // Requires at least one anchor group. A zone with an occupied anchor starts the stub
            // one snap-area height below that anchor's terminal point.
            GraphicalEditing.Anchor anchor = sourceNode.AnchorGroups[0].GetLastOccupiedAnchor();
            if (anchor != null)
            {
                y_offset = anchor.SnapAreaPart.Height;
            }
            else
            {
                // With no occupied anchor, the first free anchor is used, or a new one is added,
                // so the stub always has a start point.
                y_offset = 1;   // node has no tied anchor

                // add and place external anchor at first free spot, 
                // making stub always visible when dragging from node
                anchor = sourceNode.AnchorGroups[0].GetFirstFreeAnchor();
                if (anchor == null)
                {
                    anchor = sourceNode.AnchorGroups[0].AddNewAnchor();

                    // The new anchor's template is applied so that its TerminalPointPart exists
                    // before its position is read.
                    anchor.ApplyTemplate();
                    // Refreshes anchorgroup - important for displaying addition of new external anchor!
                    // Actually only the arrangement of elements in the canvas
                    // Note: This method is somewhat heavyweight, but should not 
                    // be too expensive here since it is only called once from 
                    // here.
                    sourceNode.UpdateLayout();
                }
            }


            Point position = GetRootCanvasPosition(anchor.TerminalPointPart);

            double x0 = position.X, y0 = position.Y + y_offset;

            double itemsControlZoom = CurrentGraphView.ElementItemsControlPart.ZoomRate;

            // Base horizontal length of the stub at zoom 1. Zooming in past 1 keeps it at 60;
            // zooming out scales it down with the zoom rate.
            double distance = 60;

            double itemsControlZoomInverted = 1;

            if (itemsControlZoom <= 1)
            {
                itemsControlZoomInverted = itemsControlZoom;

                if (CurrentGraphView.ElementItemsControlPart.IsZoomAnimationRunning)
                {
                    distance = x;
                }
                else
                {
                    distance *= itemsControlZoomInverted;
                }
            }

            Point startPointYEqualsY = new Point(x0, y0);
            Point endPointOptimised = new Point(x0 + distance, y0);
            LinkViewStub.InitialStartPoint = startPointYEqualsY;
            LinkViewStub.StartPoint = startPointYEqualsY;

            if (!useAnimations)
            {
                LinkViewStub.Layouter.Layout(LinkViewStub, startPointYEqualsY, endPointOptimised);
                return;
            }

            // Elastic ease-out with four oscillations and springiness 12, so the end point
            // overshoots and settles at the new position.
            ElasticEase elasticEase = new ElasticEase();
            elasticEase.EasingMode = EasingMode.EaseOut;
            elasticEase.Springiness = 12;
            elasticEase.Oscillations = 4;

            double absoluteDistance = Math.Abs(Trigonometry.CalculateDistance(endPointOptimised, endPoint));
            Duration duration = new Duration(TimeSpan.FromMilliseconds(1300));
            Storyboard storyboard = new Storyboard();
            storyboard.Duration = duration;

            // X-Axis animation
            DoubleAnimation xAnimation = new DoubleAnimation();
            storyboard.Children.Add(xAnimation);
            xAnimation.BeginTime = TimeSpan.Zero;
            xAnimation.Duration = duration;
            Storyboard.SetTarget(xAnimation, linkViewStub);
            Storyboard.SetTargetProperty(xAnimation, new PropertyPath("EndPointX"));
            xAnimation.From = endPoint.X;
            xAnimation.To = endPointOptimised.X;
            xAnimation.EasingFunction = elasticEase;

            // Y-Axis animation
            DoubleAnimation yAnimation = new DoubleAnimation();
            storyboard.Children.Add(yAnimation);
            yAnimation.BeginTime = TimeSpan.Zero;
            yAnimation.Duration = duration;
            Storyboard.SetTarget(yAnimation, linkViewStub);
            Storyboard.SetTargetProperty(yAnimation, new PropertyPath("EndPointY"));
            yAnimation.From = endPoint.Y;
            yAnimation.To = endPointOptimised.Y;
            yAnimation.EasingFunction = elasticEase;

            // Add storyboard to stub
            linkViewStub.StubRetractionStoryboard = storyboard;
            // Storing the storyboard on the stub lets OnElementFocusChanged stop it when another
            // zone is focused.
            storyboard.Begin();
        }

        /// <summary>
        /// Returns the first ExpanderItemsControl among this control's children, or null if there
        /// is none.
        /// </summary>
        private ExpanderItemsControl FindExpanderItemsControl()
        {
            ExpanderItemsControl fieldsPanel = null;
            List<FrameworkElement> tlist = new List<FrameworkElement>();
            ObjectUtilities.GetChildsOfType(this, tlist, typeof(ExpanderItemsControl));
            if (tlist.Count > 0)
            {
                fieldsPanel = tlist[0] as ExpanderItemsControl;
            }
            return fieldsPanel;
        }

        /// <summary>
        /// Walks the generated container of each fields-panel item. Items without a generated
        /// ContentPresenter are skipped. Only a first NodeView that is a ValueTargetView is kept;
        /// it gets mouse handlers from the FieldExpander and its container, and is keyed by the
        /// item's CurrentValueTarget. Items must be FieldWrapper instances, and Dictionary.Add
        /// throws on a duplicate or null key.
        /// </summary>
        public override Dictionary<object, NodeView> GetExternalNodeViews()
        {
            FieldExpander fieldExpander = null;
            Dictionary<object, NodeView> externalViews = new Dictionary<object, NodeView>();

            ExpanderItemsControl fieldsPanel = FindExpanderItemsControl();
            if (fieldsPanel != null)
            {
                foreach (var item in fieldsPanel.Items)
                {
                    ContentPresenter contentPresenter = fieldsPanel.ItemContainerGenerator.ContainerFromItem(item) as ContentPresenter;

                    if (contentPresenter != null)
                    {
                        // grab fieldview
                        List<FrameworkElement> nodeViews = new List<FrameworkElement>();

                        ObjectUtilities.GetChildsOfType(contentPresenter, nodeViews, typeof(NodeView));

                        // Attach fieldExpander to ValueTargetView
                        List<FrameworkElement> tlist = new List<FrameworkElement>();
                        ObjectUtilities.GetChildsOfType(contentPresenter, tlist, typeof(FieldExpander));
                        if (tlist.Count > 0)
                        {
                            fieldExpander = tlist[0] as FieldExpander;
                        }

                        if (nodeViews.Count > 0)
                        {
                            NodeView nodeView = nodeViews[0] as NodeView;
                     

                            if (nodeView != null )
                            {
                                if (nodeView is ValueTargetView)
                                {
                                    FieldWrapper field = item as FieldWrapper;
                                    ValueTargetView valueTargetView = nodeView as ValueTargetView;
                                    valueTargetView.AttachMouseEventHandlers(fieldExpander);
                                    valueTargetView.ContentPresenter = contentPresenter;
                                    object targetId = field.CurrentValueTarget;
                                    externalViews.Add(targetId, nodeView);
                               }
                            }
                        }
                    }
                }
            }
            return externalViews;
        }

        /// <summary>
        /// Null while there is no current graph view; otherwise the graph view must be an
        /// SCGraphView.
        /// </summary>
        public ZoneView SelectedZone
        {
            get
            {
                ZoneView selectedZone = null;

                if (CurrentGraphView != null)
                {
                    selectedZone = (CurrentGraphView as SCGraphView).SelectedZone;
                }

                return selectedZone;
             }
        }

        /// <summary>
        /// Same rule as SelectedZone, for the selected SmartConnectionView.
        /// </summary>
        public SmartConnectionView SelectedConnection
        {
            get
            {
                SmartConnectionView selectedConnection = null;

                if (CurrentGraphView != null)
                {
                    selectedConnection = (CurrentGraphView as SCGraphView).SelectedConnection;
                }
                return selectedConnection;
            }
        }
    }
        #endregion
}
