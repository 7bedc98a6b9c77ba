/*
 * Hosts one or more graph views in a templated items control and keeps their node and link views
 * in step with the view models behind them. When the template is applied, OnApplyTemplate reads
 * the parts, calls the AddPieces hook and subscribes to canvas, pager, Messenger and browser wheel
 * events; the Unloaded handler undoes these subscriptions. Registration pairs each generated
 * container with its NodeView or LinkView, binds view properties to the element VM and claims
 * anchors for link ends. Node views shared by other editors arrive as Messenger messages and get
 * their own link views placed directly on the root canvas. Scrolling, resizing, zooming and focus
 * changes are mostly deferred through the Dispatcher so that layout has settled before anchor
 * points and the link view stub are recomputed.
 */
using System;
using System.Windows.Browser;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Input;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using Telerik.Windows.Controls.Docking;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Microsoft.Practices.Prism.Regions;
using RalviVik.Silverlight.Controls4;
using System.Windows.Threading;
using System.Collections.ObjectModel;

namespace RalviVik.Silverlight.GraphicalEditing4
{
	/// <summary>
	/// Represents the GraphicalEditor type.
	/// </summary>
	[TemplatePart(Name = "RootCanvasPART", Type = typeof(Canvas))]
	[TemplatePart(Name = "PanToolButtonPART", Type = typeof(ToggleButton))]
	[TemplatePart(Name = "ZoomInToolButtonPART", Type = typeof(ToggleButton))]
	[TemplatePart(Name = "ItemsPresenterPART", Type = typeof(ItemsPresenter))]
	[TemplatePart(Name = "ScrollViewerPART", Type = typeof(ScrollViewer))]
	[TemplatePart(Name = "DataPagerPART", Type = typeof(RadDataPager))]
	[TemplatePart(Name = "TopRowPART", Type = typeof(RowDefinition))]
	[TemplatePart(Name = "CenterRowPART", Type = typeof(RowDefinition))]
	[TemplatePart(Name = "BottomRowPART", Type = typeof(RowDefinition))]
	[TemplatePart(Name = "LeftColumnPART", Type = typeof(ColumnDefinition))]
	[TemplatePart(Name = "CenterColumnPART", Type = typeof(ColumnDefinition))]
	[TemplatePart(Name = "RightColumnPART", Type = typeof(ColumnDefinition))]
	[TemplatePart(Name = "SelectToolButtonPART", Type = typeof(ToggleButton))]
	[TemplatePart(Name = "ZoomOutToolButtonPART", Type = typeof(ToggleButton))]
	[TemplatePart(Name = "DeleteToolButtonPART", Type = typeof(ToggleButton))]
	[TemplatePart(Name = "ToolBarPART", Type = typeof(EditorTools))]
	public class GraphicalEditor : ItemsControl
	{
		// Dictionary for retaining external node views which will be added to CurrentGraphView later:
		private Dictionary<object, NodeView> externalNodeViews;
		/// <summary>
		/// Link views created for external links, keyed by the LinkVM key.
		/// RegisterExternalLinkViews replaces the whole dictionary, and UnregisterExternalLinkView
		/// removes one entry at a time as it takes the view off the canvas.
		/// </summary>
		private Dictionary<object, LinkView> externalLinkViews;

		/// <summary>
		/// Found in GetParts and may be null if the template lacks it; the scrollbars inside it are
		/// looked up later, in GetScrollbars, once the control has loaded.
		/// </summary>
		private ScrollViewer scrollViewerPart;
		/// <summary>
		/// Null until GetScrollbars runs on Loaded; GetViewPortInfo and
		/// PredictViewPortRectAfterScaling fall back or skip their adjustment while these are still
		/// null.
		/// </summary>
		private ScrollBar horizontalScrollbar;
		private ScrollBar verticalScrollbar;

		/// <summary>
		/// Set while RegisterAllElementViews runs and while OnExternalNodeViewsAvailable has
		/// deferred registration work pending; OnExternalNodeViewsAvailable ignores new node views
		/// as long as it is true.
		/// </summary>
		public bool RegisteringElementViews;

		// The hosting of a dragged LinkView:
		private DrawingHostType currentDrawingHost;

		#region Parts of the control template:

		// The Canvas which hosts all parts of the GraphicalEditor:
		private Canvas rootCanvasPart;
		// The ColumnDefinition of the left area:
		private ColumnDefinition leftColumnPart;
		// The ColumnDefinition of the center area, hosting the graph items:
		private ColumnDefinition centerColumnPart;
		// The ColumnDefinition of the right area:
		private ColumnDefinition rightColumnPart;

		// The RowDefinition of the top area:
		private RowDefinition topRowPart;
		// The RowDefinition of the center area:
		private RowDefinition centerRowPart;
		// The RowDefinition of the bottom area:
		private RowDefinition bottomRowPart;
		// The EditorTools control hosting all of the toolbar items:
		private EditorTools toolBarPart;

		// A collection holding graph editor's parts, each one displaying a single graph:
		private List<GraphView> graphViews;

		// The current graph view being displayed:
		private GraphView currentGraphView;

		// A LinkView used for stretching a link between currentGraphView.SelectedElementView and the second node:
		private LinkView linkViewStub;

		// The data pager for paging through the graphs defined for this editor:
		private RadDataPager dataPagerPart;
		// An ItemsPresenter, which will show the graphs when paging:
		private ItemsPresenter itemsPresenterPart;

		#endregion

		/// <summary>
		/// Creates the collections empty, so lookups such as FindExternalNodeView and the
		/// external-view loops work before any message has arrived. The Loaded handler is added
		/// here because the scrollbars and the model callback in OnLoaded need the visual tree.
		/// </summary>
		public GraphicalEditor()
		{
			// Makes the control pick up the style registered for GraphicalEditor, which supplies
			// the template whose parts GetParts reads.
			DefaultStyleKey = typeof(GraphicalEditor);
			graphViews = new List<GraphView>();
			externalNodeViews = new Dictionary<object, NodeView>();
			externalLinkViews = new Dictionary<object, LinkView>();
			Loaded += OnLoaded;
			// Tag holds the construction time; AddLinkViewStub stamps each new stub the same way.
			Tag = DateTime.Now;
		}

		#region Dependency properties

		/// <summary>
		/// Read as a guard by RegisterExternalNodeViews and RegisterAllElementViews; within this
		/// class it is only read, never written.
		/// </summary>
		public static DependencyProperty ElementViewsRegisteredProperty = DependencyProperty.Register("ElementViewsRegistered",
																									   typeof(bool),
																									   typeof(GraphicalEditor),
																									   new PropertyMetadata(OnElementViewsRegisteredPropertyChanged));
		public bool ElementViewsRegistered
		{
			get
			{
				return (bool)GetValue(ElementViewsRegisteredProperty);
			}
			set
			{
				SetValue(ElementViewsRegisteredProperty, value);
			}
		}

		private static void OnElementViewsRegisteredPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			GraphicalEditor ge = (GraphicalEditor)d;
		}

		/// <summary>
		/// When it switches to true, the change callback recomputes the anchor terminal points of
		/// the current graph view; switching it to false does nothing here.
		/// </summary>
		public static DependencyProperty ShowAllLinksProperty = DependencyProperty.Register("ShowAllLinks",
																									   typeof(bool),
																									   typeof(GraphicalEditor),
																									   new PropertyMetadata(OnShowAllLinksPropertyChanged));
		public bool ShowAllLinks
		{
			get
			{
				return (bool)GetValue(ShowAllLinksProperty);
			}
			set
			{
				SetValue(ShowAllLinksProperty, value);
			}
		}

		private static void OnShowAllLinksPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			GraphicalEditor ge = (GraphicalEditor)d;
			// Only the new value matters; setting the property to the value it already has raises
			// no change and so triggers no update.
			bool showAllLinksNow = (bool)e.NewValue;
			if (showAllLinksNow)
			{
				ge.UpdateAllAnchorTerminalPoints();
			}
		}

		#endregion

		/// <summary>
		/// Delegates to the given graph view, which may differ from CurrentGraphView.
		/// </summary>
		public void UpdateInternalAnchorTerminalPoints(GraphView gv)
		{
			gv.UpdateInternalAnchorTerminalPoints();
		}

		/// <summary>
		/// Walks the shared external node view dictionary, so the views it updates are the ones
		/// last handed over through RememberExternalNodeViews.
		/// </summary>
		public void UpdateExternalAnchorTerminalPoints()
		{
			foreach (NodeView nodeView in externalNodeViews.Values)
			{
				nodeView.UpdateAnchorTerminalPoints();
			}
		}

		/// <summary>
		/// Does nothing while no graph view has been made current, for example before the first
		/// arrange pass or after paging to a page without a graph view.
		/// </summary>
		public void UpdateAllAnchorTerminalPoints()
		{
			if (CurrentGraphView != null)
			{
				CurrentGraphView.UpdateAllAnchorTerminalPoints();
			}
		}

		/// <summary>
		/// Gives null for a key that is not tracked, so callers can fall back or skip. A null key
		/// makes Dictionary.ContainsKey throw ArgumentNullException.
		/// </summary>
		internal NodeView FindExternalNodeView(object key)
		{
			NodeView result = null;
			if (externalNodeViews.ContainsKey(key))
			{
				result = externalNodeViews[key];
			}
			return result;
		}

		/// <summary>
		/// Gives an empty rectangle for node views that belong to another graph view. Otherwise the
		/// content presenter's top left corner is mapped into root canvas coordinates and combined
		/// with the node view's own size: a presenter at (120, 80) holding a 100 x 40 node gives
		/// Rect(120, 80, 100, 40).
		/// </summary>
		public Rect GetNodeViewRect(NodeView nodeView)
		{
			Rect result = new Rect(0, 0, 0, 0);
			if (nodeView.GraphView == CurrentGraphView)
			{
				GeneralTransform gt = nodeView.ContentPresenter.TransformToVisual(RootCanvasPart);
				Point canvasPoint = gt.Transform(new Point(0, 0));
				result = new Rect(canvasPoint.X, canvasPoint.Y, nodeView.ActualWidth, nodeView.ActualHeight);
			}
			return result;
		}

		/// <summary>
		/// Returns the rectangular height and width of the GraphicalEditor's scroll viewer window
		/// (without padding) relative to the RootCanvasPart's top left corner
		/// </summary>
		/// <returns>viewport rectangle</returns>
		public Rect GetScrollViewerRect()
		{
			// Reaches the scroll viewer through CurrentGraphView.Editor, which GetGraphViews sets
			// to this editor for graph views found in the template; CurrentGraphView must not be
			// null here.
			ScrollViewer sv = CurrentGraphView.Editor.ScrollViewerPart;
			GeneralTransform gt = sv.TransformToVisual(RootCanvasPart);
			Point canvasPosition = gt.Transform(new Point(0, 0));
			// Unlike GetViewPortRect, this covers the whole scroll viewer, padding and scrollbars
			// included.
			return new Rect(canvasPosition.X, canvasPosition.Y, sv.ActualWidth, sv.ActualHeight);
		}

		public Rect GetViewPortRect()
		{
			Rect viewportRect = new Rect(0, 0, 0, 0);
			// Before the first layout the root canvas has no height, and an empty rectangle is
			// returned; LinkViewStubStartsWithinViewport treats a zero height as "not known yet"
			// and assumes the stub is visible.
			if (RootCanvasPart.ActualHeight > 0)
			{
				GeneralTransform gt = ScrollViewerPart.TransformToVisual(RootCanvasPart);
				Point canvasPoint = gt.Transform(new Point(0, 0));
				// Padding is skipped and ViewportWidth and ViewportHeight give the visible content
				// area without scrollbars. A scroll viewer at (200, 50) with 5 padding and a 400 x
				// 300 viewport gives the rectangle from (205, 55) to (605, 355).
				double viewPortLeft = canvasPoint.X + ScrollViewerPart.Padding.Left;
				double viewPortRight = viewPortLeft + ScrollViewerPart.ViewportWidth;
				double viewPortTop = canvasPoint.Y + ScrollViewerPart.Padding.Top;
				double viewPortBottom = viewPortTop + ScrollViewerPart.ViewportHeight;
				viewportRect = new Rect(new Point(viewPortLeft, viewPortTop), new Point(viewPortRight, viewPortBottom));
			}
			return viewportRect;
		}

		/// <summary>
		/// Creates a <see cref="ViewPortInfo"/> object with the measures of the GraphicalEditor's
		/// visible part
		/// </summary>
		/// <returns>The <see cref="ViewPortInfo"/> object with all measures needed.</returns>
		public ViewPortInfo GetViewPortInfo()
		{
			Rect viewportRect = GetViewPortRect();
			// 18 is used as the bar thickness while the scrollbar has not been found yet; once
			// found, its actual height replaces it.
			double horizontalScrollBarHeight = 18;
			if (HorizontalScrollbar != null)
			{
				horizontalScrollBarHeight = HorizontalScrollbar.ActualHeight;
				// If the horizontal scrollbars are visible, the view port is higher including the scrollbar heights:
				if (HorizontalScrollbar.Visibility == Visibility.Visible)
				{
					// A visible horizontal bar is added back on, so the reported rectangle covers
					// the bar too: a 300 high viewport with an 18 high bar becomes 318.
					viewportRect.Height = viewportRect.Height + horizontalScrollBarHeight;
				}
			}

			double verticalScrollBarWidth = 18;
			if (VerticalScrollbar != null)
			{
				verticalScrollBarWidth = VerticalScrollbar.ActualWidth;
				// If the vertical scrollbar is visible, the view port is wider, including the scrollbar width:
				if (VerticalScrollbar.Visibility == Visibility.Visible)
				{
					// Same for the vertical bar, added to the width: a 400 wide viewport with a 17
					// wide bar becomes 417.
					viewportRect.Width = viewportRect.Width + verticalScrollBarWidth;
				}
			}

			ViewPortInfo result = new ViewPortInfo(viewportRect, horizontalScrollBarHeight, verticalScrollBarWidth);
			return result;
		}

		/// <summary>
		/// Returns true, if the given end point of the link view is within the visible area (ViewPort)
		/// of the scrolling area; else false
		/// </summary>
		/// <param name="linkView">The LinkView, in which to consider the end points. </param>
		/// <param name="endPoint">The end point to check.</param>
		/// <returns></returns>
		public virtual bool IsLinkViewEndPointVisible(LinkView linkView, Point endPoint)
		{
			// Always reports the end point as visible; subclasses override this to test against
			// the viewport.
			bool result = true;
			return result;
		}

		/// <summary>
		/// Returns an adapted scrollViewer viewport dependent on the addintion/removement
		/// of horizontal and vertical scrollbars during zooming
		/// </summary>
		/// <param name="oldViewportRect">viewport rectangle</param>
		/// <param name="contentWidthAtScale1">width of target element at zoom lelve 1</param>
		/// <param name="contentHeightAtScale1">height of target element at zoom lelve 1</param>
		/// <param name="newZoomRate">new zoom level</param>
		/// <returns>viewport rectangle</returns>
		public Rect PredictViewPortRectAfterScaling(Rect oldViewportRect,
													double contentWidthAtScale1,
													double contentHeightAtScale1,
													double newZoomRate)
		{
			// Works on a copy, so the caller's rectangle is left as it was. If either scrollbar
			// has not been found yet, the copy is returned unchanged.
			Rect rect = new Rect(oldViewportRect.X, oldViewportRect.Y, oldViewportRect.Width, oldViewportRect.Height);
			bool removeHorScrollBar = false;
			bool addHorScrollBar = false;
			bool removeVertScrollBar = false;
			bool addVertScrollBar = false;

			if ((HorizontalScrollbar != null) && (VerticalScrollbar != null))
			{
				// Content size at the new zoom is the size at zoom 1 times the rate: 300 wide at
				// rate 2 becomes 600.
				double newScaledContentWidth = contentWidthAtScale1 * newZoomRate;
				double newScaledContentHeight = contentHeightAtScale1 * newZoomRate;
				// A horizontal bar appears when the scaled width overflows the old viewport and
				// disappears when it fits; it takes vertical space, which is why these width tests
				// change rect.Height below. The vertical bar works the same way on height and
				// changes rect.Width.
				addHorScrollBar = (HorizontalScrollbar.Visibility == Visibility.Collapsed) && (newScaledContentWidth > oldViewportRect.Width);
				removeHorScrollBar = (HorizontalScrollbar.Visibility == Visibility.Visible) && (newScaledContentWidth <= oldViewportRect.Width);
				addVertScrollBar = (VerticalScrollbar.Visibility == Visibility.Collapsed) && (newScaledContentHeight > oldViewportRect.Height);
				removeVertScrollBar = (VerticalScrollbar.Visibility == Visibility.Visible) && (newScaledContentHeight <= oldViewportRect.Height);

				if (addHorScrollBar)
				{
					// Takes the bar's Height property (not its ActualHeight) less one pixel: with
					// an 18 high bar appearing, a 300 high viewport is predicted at 283.
					rect.Height += -HorizontalScrollbar.Height + 1;
				}
				if (removeHorScrollBar)
				{
					rect.Height += HorizontalScrollbar.Height - 1;
				}
				if (addVertScrollBar)
				{
					rect.Width += -VerticalScrollbar.Width + 1;
				}
				if (removeVertScrollBar)
				{
					rect.Width += VerticalScrollbar.Width - 1;
				}
			}
			return rect;
		}

		private List<ElementToolButton> GetElementToolButtons()
		{
			// Searches the whole root canvas tree for tool buttons and keeps node and link tool
			// buttons in the order the search returns them.
			List<FrameworkElement> childList = new List<FrameworkElement>();
			ObjectUtilities.GetChildsOfType(rootCanvasPart, childList, typeof(ElementToolButton));
			ElementToolButton etb;
			List<ElementToolButton> result = new List<ElementToolButton>();
			foreach (FrameworkElement child in childList)
			{
				etb = child as ElementToolButton;
				string s = etb.ElementTypeKey;
				if (etb is NodeToolButton)
				{
					result.Add(etb);
				}
				else if (etb is LinkToolButton)
				{
					result.Add(etb);
				}
			}
			return result;
		}

		private List<GraphView> GetGraphViews()
		{
			// Collects the graph views that exist in the template when it is applied and gives
			// each one a back-reference to this editor. Graph views generated later for
			// ItemsSource items are found by ArrangeOverride and SetCurrentGraphView instead.
			List<FrameworkElement> childList = new List<FrameworkElement>();
			ObjectUtilities.GetChildsOfType(rootCanvasPart, childList, typeof(GraphView));
			GraphView gv;
			List<GraphView> result = new List<GraphView>();
			foreach (FrameworkElement child in childList)
			{
				gv = child as GraphView;
				string s = gv.GraphTypeKey;
				gv.Editor = this;
				result.Add(gv);
			}
			return result;
		}

		/// <summary>
		/// Puts a newline after every message, the last one included: ["a", "b"] gives "a\nb\n",
		/// and an empty list gives an empty string.
		/// </summary>
		protected string FormatMessages(List<string> messages)
		{
			string result = string.Empty;
			foreach (string msg in messages)
			{
				result += msg + "\n";
			}
			return result;
		}

		/// <summary>
		/// Reads the template parts in a fixed order. The root canvas and the six row and column
		/// definitions are required and their absence throws, since StretchEditor and the event
		/// wiring use them unconditionally; the tool bar, pager, items presenter and scroll viewer
		/// may be missing.
		/// </summary>
		protected virtual void GetParts()
		{
			rootCanvasPart = GetTemplateChild("RootCanvasPART") as Canvas;
			if (RootCanvasPart == null)
			{
				throw new Exception("RootCanvasPart not found in control template!");
			}

			topRowPart = GetTemplateChild("TopRowPART") as RowDefinition;
			if (TopRowPart == null)
			{
				throw new Exception("TopRowPart not found in control template!");
			}

			centerRowPart = GetTemplateChild("CenterRowPART") as RowDefinition;
			if (CenterRowPart == null)
			{
				throw new Exception("CenterRowPart not found in control template!");
			}

			bottomRowPart = GetTemplateChild("BottomRowPART") as RowDefinition;
			if (BottomRowPart == null)
			{
				throw new Exception("BottomRowPart not found in control template!");
			}

			leftColumnPart = GetTemplateChild("LeftColumnPART") as ColumnDefinition;
			if (LeftColumnPart == null)
			{
				throw new Exception("LeftColumnPart not found in control template!");
			}

			centerColumnPart = GetTemplateChild("CenterColumnPART") as ColumnDefinition;
			if (CenterColumnPart == null)
			{
				throw new Exception("CenterColumnPart not found in control template!");
			}

			rightColumnPart = GetTemplateChild("RightColumnPART") as ColumnDefinition;
			if (RightColumnPart == null)
			{
				throw new Exception("RightColumnPart not found in control template!");
			}

			// Only a tool bar that was found gets the editor back-reference.
			toolBarPart = GetTemplateChild("ToolBarPART") as EditorTools;
			if (toolBarPart != null)
			{
				toolBarPart.Editor = this;
			}

			GetTemplateChild("SelectToolButtonPART");
			GetTemplateChild("PanToolButtonPART");
			GetTemplateChild("ZoomInToolButtonPART");
			GetTemplateChild("ZoomOutToolButtonPART");
			GetTemplateChild("DeleteToolButtonPART");

			// Replaces the list created in the constructor, and the first template graph view
			// becomes current until ArrangeOverride or SetCurrentGraphView choose another.
			graphViews = GetGraphViews();

			if (graphViews.Count > 0)
			{
				currentGraphView = graphViews[0];
			}

			dataPagerPart = GetTemplateChild("DataPagerPART") as RadDataPager;
			// Items come from the pager's paged view, so CurrentGraphVM can read the pager's
			// current item; the binding follows the pager to a new view when its source changes.
			if (dataPagerPart != null)
			{
				SetBinding(ItemsSourceProperty, new Binding("PagedSource") { Source = dataPagerPart });
			}

			itemsPresenterPart = GetTemplateChild("ItemsPresenterPART") as ItemsPresenter;
			// May be null; GetScrollbars checks for that, while AdaptScrollbarsToAutoPageFitMode
			// uses it directly.
			scrollViewerPart = GetTemplateChild("ScrollViewerPART") as ScrollViewer;
		}

		/// <summary>
		/// An empty hook called by OnApplyTemplate after the parts are read and before event
		/// handlers are attached, so an override can already use every part.
		/// </summary>
		protected virtual void AddPieces()
		{
		}

		/// <summary>
		/// Creates an instance of LinkView and adds it the RootCanvasPart's 
		/// Canvas children list.
		/// </summary>
		internal void AddLinkViewStub()
		{
			// Only one stub lives on the root canvas: the previous one is removed before a new one
			// is made, even when no new one can be created.
			if (linkViewStub != null)
			{
				RootCanvasPart.Children.Remove(linkViewStub);
				linkViewStub = null;
			}

			if (CurrentGraphView != null)
			{
				// The local variable hides the field; the current graph view decides whether a
				// stub exists, and a null result leaves the field null.
				LinkView linkViewStub = CurrentGraphView.CreateLinkViewStub();
				if (linkViewStub != null)
				{
					this.linkViewStub = linkViewStub;
					RootCanvasPart.Children.Add(this.linkViewStub);
					// A z-index of 3100 keeps the stub above canvas children that use lower
					// z-indexes.
					Canvas.SetZIndex(this.linkViewStub, 3100);
					// Builds the stub's template at once instead of on the next layout pass, so
					// its visual parts exist when RepositionLinkViewStub reads them.
					this.linkViewStub.ApplyTemplate();
					this.linkViewStub.Tag = System.DateTime.Now;
				}
			}
		}

		/// <summary>
		/// Attaches event handlers of the GraphicalEditor.
		/// </summary>
		protected virtual void AttachEventHandlers()
		{
			// Called once per template application from OnApplyTemplate; each subscription here
			// has a matching removal in DetachEventHandlers.
			Unloaded += GraphicalEditor_Unloaded;

			RootCanvasPart.SizeChanged += RootCanvasPart_SizeChanged;

			RootCanvasPart.MouseLeftButtonUp += RootCanvasPart_MouseLeftButtonUp;
			RootCanvasPart.MouseMove += RootCanvasPart_MouseMove;

			// To update the anchors when paging is used:
			if (dataPagerPart != null)
			{
				dataPagerPart.PageIndexChanged += dataPagerPart_PageIndexChanged;
			}
			// Messenger registrations use this editor as the recipient, so Unregister with the
			// same recipient and action removes them again.
			Messenger.Default.Register<ElementFocusChangedEventArgs>(this, OnElementFocusChanged);
			Messenger.Default.Register<NodeCreationFailedEventArgs>(this, OnNodeCreationFailed);
			Messenger.Default.Register<ExternalNodesChangedEventArgs>(this, OnExternalNodesChanged);
			Messenger.Default.Register<ZoomingCompletedEventArgs>(this, OnZoomingCompleted);
			Messenger.Default.Register<RegisterExternalElementsEventArgs>(this, OnRegisterExternalElements);
			Messenger.Default.Register<ExternalNodeViewsAvailableEventArgs>(this, OnExternalNodeViewsAvailable);

			// Wheel events are taken from the hosting browser page: DOMMouseScroll is the event
			// name used by Gecko-based browsers, onmousewheel the name used by others, and the
			// latter is attached to both window and document.
			HtmlPage.Window.AttachEvent("DOMMouseScroll", OnMouseWheel);
			HtmlPage.Window.AttachEvent("onmousewheel", OnMouseWheel);
			HtmlPage.Document.AttachEvent("onmousewheel", OnMouseWheel);
		}

		/// <summary>
		/// Detaches the GraphicalEditor's event handlers.
		/// </summary>
		void GraphicalEditor_Unloaded(object sender, RoutedEventArgs e)
		{
			// Besides the event subscriptions, the Loaded handler is removed too, so a later
			// Loaded of the same instance no longer runs OnLoaded.
			DetachEventHandlers();
		}

		/// <summary>
		/// Detaches the GraphicalEditor's event handlers.
		/// </summary>
		protected virtual void DetachEventHandlers()
		{
			Loaded -= OnLoaded;
			Unloaded -= GraphicalEditor_Unloaded;

			RootCanvasPart.SizeChanged -= RootCanvasPart_SizeChanged;

			RootCanvasPart.MouseLeftButtonUp -= RootCanvasPart_MouseLeftButtonUp;
			RootCanvasPart.MouseMove -= RootCanvasPart_MouseMove;

			// To update the anchors when paging is used:
			if (dataPagerPart != null)
			{
				dataPagerPart.PageIndexChanged -= dataPagerPart_PageIndexChanged;
			}
			Messenger.Default.Unregister<ElementFocusChangedEventArgs>(this, OnElementFocusChanged);
			Messenger.Default.Unregister<NodeCreationFailedEventArgs>(this, OnNodeCreationFailed);
			Messenger.Default.Unregister<ExternalNodesChangedEventArgs>(this, OnExternalNodesChanged);
			Messenger.Default.Unregister<ZoomingCompletedEventArgs>(this, OnZoomingCompleted);
			Messenger.Default.Unregister<RegisterExternalElementsEventArgs>(this, OnRegisterExternalElements);
			Messenger.Default.Unregister<ExternalNodeViewsAvailableEventArgs>(this, OnExternalNodeViewsAvailable);

			HtmlPage.Window.DetachEvent("DOMMouseScroll", OnMouseWheel);
			HtmlPage.Window.DetachEvent("onmousewheel", OnMouseWheel);
			HtmlPage.Document.DetachEvent("onmousewheel", OnMouseWheel);
		}

		/// <summary>
		/// A callback action which will be called on Messenger.Default. The Messenger calls its
		/// clients' OnExternalNodeViewsAvailable() method from here.
		/// </summary>
		/// <param name="eventArgs"></param>
		public void OnExternalNodeViewsAvailable(ExternalNodeViewsAvailableEventArgs eventArgs)
		{
			// The dictionary is always stored, even when nothing else happens. Re-registration
			// only runs when the current graph view already has node views and no registration is
			// pending; the flag stays set until the deferred block below has finished.
			RememberExternalNodeViews(eventArgs.ExternalNodeViews);
			if ((CurrentGraphView != null) && (CurrentGraphView.NodeViews.Count > 0) && (!RegisteringElementViews))
			{
				RegisteringElementViews = true;
				foreach (NodeView nodeView in eventArgs.ExternalNodeViews.Values)
				{
					// Points the incoming views at the current graph view at once, before the
					// deferred registration runs.
					nodeView.GraphView = CurrentGraphView;
				}

				// The first deferred block drops the old external link views and registers the new
				// node views; a second deferral runs after that work, so anchor points and the
				// stub are updated against the new registrations.
				Deployment.Current.Dispatcher.BeginInvoke(() =>
				{
					UnregisterExternalLinkViews();
					RegisterExternalNodeViews();
					Deployment.Current.Dispatcher.BeginInvoke(() =>
					{
						CurrentGraphView.UpdateAllAnchorTerminalPoints();
						RepositionLinkViewStub();
					}
					);
					// Cleared at the end of the first deferred block, so a new message can start
					// another registration while the nested update above is still queued.
					RegisteringElementViews = false;
				}
				);
			}
		}

		/// <summary>
		/// Registers externally defined node and link views (given as ExternalNode/ExternalLink 
		/// to be displayed from a certain graph).
		/// </summary>
		/// <param name="args"></param>
		private void OnRegisterExternalElements(RegisterExternalElementsEventArgs args)
		{
			// Only messages sent for this editor's own model are handled; others sharing the
			// Messenger are ignored.
			if (args.Sender == ModelVM.Model)
			{
				Deployment.Current.Dispatcher.BeginInvoke(() =>
				{
					// Rebuilds the stub first, then removes old external link views before the
					// node views are registered again, so link views are recreated against the new
					// set.
					AddLinkViewStub();
					UnregisterExternalLinkViews();
					RegisterExternalNodeViews();
				}
				);
			}
		}

		/// <summary>
		/// Remembers the external node views given by other editors working on the
		/// same business data, so they can appear here, too.
		/// </summary>
		/// <param name="externalNodeViews"></param>
		public void RememberExternalNodeViews(Dictionary<object, NodeView> externalNodeViews)
		{
			// Keeps the caller's dictionary itself rather than a copy, so later changes the sender
			// makes to it are seen here.
			this.externalNodeViews = externalNodeViews;
		}

		/// <summary>
		/// Retrieves the external node views given by other editors working on the same
		/// business data and registers them.
		/// </summary>
		public void RegisterExternalNodeViews()
		{
			// Every external view is moved onto the current graph view, even when the registration
			// below is skipped.
			foreach (NodeView nodeView in externalNodeViews.Values)
			{
				nodeView.GraphView = CurrentGraphView;
			}

			GraphView gv = CurrentGraphView;
			// Registration needs at least one external node view, a current graph view and
			// ElementViewsRegistered still false.
			if ((externalNodeViews.Count > 0) && (!ElementViewsRegistered) && (gv != null))
			{
				RegisterAllElementViews();
				// Link views are created in order of their target's vertical position on the
				// canvas; when that order can't be computed (null result), the external links are
				// used in collection order instead.
				List<LinkVM> sortedExternalLinks = SortExternalLinksVMsByTargetY(gv.ExternalLinks);
				if (sortedExternalLinks != null)
				{
					// Deferred so the node views just registered by RegisterAllElementViews are in
					// place and laid out before link views look them up and claim anchors.
					Dispatcher.BeginInvoke(() => RegisterExternalLinkViews(sortedExternalLinks));
				}
				else
				{
					Dispatcher.BeginInvoke(() => RegisterExternalLinkViews(gv.ExternalLinks));
				}
				// Sent synchronously, before the deferred link registration above has run.
				Messenger.Default.Send<ElementViewsRegisteredEventArgs>(new ElementViewsRegisteredEventArgs());
			}
		}

		/// <summary>
		/// Registers link views for external links.
		/// </summary>
		/// <param name="externalLinks">External links.</param>
		public void RegisterExternalLinkViews(List<LinkVM> externalLinks)
		{
			// Starts a fresh dictionary instead of clearing the old one; the callers in this class
			// run UnregisterExternalLinkViews beforehand, so the old views have already left the
			// canvas.
			externalLinkViews = new Dictionary<object, LinkView>();
			foreach (LinkVM linkVM in externalLinks)
			{
				RegisterExternalLinkView(linkVM);
			}
		}

		/// <summary>
		/// Registers link views for external links.
		/// </summary>
		/// <param name="externalLinks">External links.</param>
		public void RegisterExternalLinkViews(ObservableCollection<LinkVM> externalLinks)
		{
			// Overload for the unsorted fallback, taking the graph view's observable collection
			// directly.
			externalLinkViews = new Dictionary<object, LinkView>();
			foreach (LinkVM linkVM in externalLinks)
			{
				RegisterExternalLinkView(linkVM);
			}
		}

		/// <summary>
		/// Needs a current graph view with a data context. All of its element views are
		/// deregistered first, then external node views and finally every item of the element items
		/// control are registered again.
		/// </summary>
		public void RegisterAllElementViews()
		{
			if ((CurrentGraphView != null) && (CurrentGraphView.DataContext != null))
			{
				RegisteringElementViews = true;
				CurrentGraphView.DeregisterElementViews();
				GraphVM gvm = CurrentGraphView.DataContext as GraphVM;
				// An external node view is registered only if the current graph VM knows a
				// matching external node VM for its key; the matched VM then replaces the view's
				// Node. Views without a match still get the new graph references.
				foreach (object key in externalNodeViews.Keys)
				{
					NodeView nodeView = externalNodeViews[key];
					nodeView.GraphView = CurrentGraphView;
					nodeView.Node.GraphVM = CurrentGraphView.GraphVM;
					nodeView.Node.Node.Graph = CurrentGraphView.GraphVM.Graph;
					NodeVM gvmExtNodeVM = gvm.FindExternalNodeVM(key);
					if (gvmExtNodeVM != null)
					{
						nodeView.Node = gvmExtNodeVM;
						CurrentGraphView.RegisterNodeView(nodeView, nodeView.ContentPresenter);
					}
				}

				// Goes through RegisterElementVM with no presenter, so each container is looked up
				// through the item container generator; items whose container hasn't been
				// generated yet are skipped.
				foreach (ElementVM elementVM in CurrentGraphView.ElementItemsControlPart.Items)
				{
					RegisterElementVM(elementVM, null);
				}
				if (!ElementViewsRegistered)
				{
					// Asks for a new arrange pass of the items control so the registered views are
					// positioned again.
					CurrentGraphView.ElementItemsControlPart.InvalidateArrange();
				}
				RegisteringElementViews = false;
			}
		}

		/// <summary>
		/// Registers new <see cref="ElementVM"/> instances, which have been
		/// created by an EditorCreationStrategy class.
		/// </summary>
		public void RegisterNewElementViews(GraphView gv)
		{
			// Only items flagged as new are registered, and the flag is cleared first, so calling
			// this twice registers each item once.
			GraphVM gvm = gv.GraphVM;
			foreach (ElementVM elementVM in gv.ElementItemsControlPart.Items)
			{
				if (elementVM.IsNew)
				{
					elementVM.IsNew = false;
					RegisterElementVM(elementVM, null);
				}
			}
		}

		/// <summary>
		/// Removes the GraphView's views of the <see cref="ElementVM"/> instances which have
		/// been tagged as "deleted", i.e. ElementVM.ToBeDeleted==true.
		/// </summary>
		public void UnregisterDeletedElementViews(GraphView gv)
		{
			// Deleted elements are read from the items control's list and the list is set to null
			// afterwards, so each deletion is handled once. A deleted element that is the selected
			// view makes a ClearFocus message go out before its view is unregistered.
			if (gv.ElementItemsControlPart.DeletedElements != null)
			{
				foreach (ElementVM elementVM in gv.ElementItemsControlPart.DeletedElements)
				{
					if (gv.SelectedElementView != null)
					{
						if (gv.SelectedElementView is NodeView)
						{
							NodeView nodeView = gv.SelectedElementView as NodeView;
							if (nodeView.Node.Key.Equals(elementVM.Key))
							{
								Messenger.Default.Send<ClearFocusEventArgs>(new ClearFocusEventArgs(true));
							}
						}
						else if (gv.SelectedElementView is LinkView)
						{
							LinkView linkView = gv.SelectedElementView as LinkView;
							if (linkView.Link.Key == elementVM.Key)
							{
								Messenger.Default.Send<ClearFocusEventArgs>(new ClearFocusEventArgs(true));
							}
						}
					}
					UnregisterElementVM(elementVM);
					// Stub visibility is refreshed after each removal, since the stub can hang off
					// a node that has just gone.
					RefreshLinkViewStub();
				}
			}
			gv.ElementItemsControlPart.DeletedElements = null;
		}

		/// <summary>
		/// Only node views are looked for, matched by reference to the VM; for a link VM, or a VM
		/// without a node view, nothing happens.
		/// </summary>
		public void UnregisterElementVM(ElementVM elementVM)
		{
			NodeView nodeView = null;
			foreach (NodeView nv in CurrentGraphView.NodeViews)
			{
				if (nv.Node == elementVM)
				{
					nodeView = nv;
					break;
				}
			}
			if (nodeView != null)
			{
				CurrentGraphView.UnregisterNodeView(nodeView);
			}
		}

		/// <summary>
		/// Unregisters all link views which have been used for external links.
		/// </summary>
		public void UnregisterExternalLinkViews()
		{
			// Values are copied into a list first, because UnregisterExternalLinkView removes
			// entries from the dictionary, and changing a Dictionary while enumerating it throws
			// InvalidOperationException.
			List<LinkView> targetList = new List<LinkView>();
			foreach (LinkView linkView in externalLinkViews.Values)
			{
				targetList.Add(linkView);
			}
			foreach (LinkView linkView in targetList)
			{
				UnregisterExternalLinkView(linkView);
			}
		}

		/// <summary>
		/// Unregisters a LinkView which has been used for an external link vm.
		/// </summary>
		/// <param name="linkView"></param>
		public void UnregisterExternalLinkView(LinkView linkView)
		{
			// Anchors that were set are handed back to their groups before the view leaves the
			// graph and the canvas. Views with untracked keys are ignored.
			if (externalLinkViews.ContainsKey(linkView.Link.Key))
			{
				if (linkView.SourceAnchor != null)
					linkView.SourceAnchor.ParentGroup.RemoveAnchor(linkView.SourceAnchor);
				if (linkView.TargetAnchor != null)
					linkView.TargetAnchor.ParentGroup.RemoveAnchor(linkView.TargetAnchor);
				externalLinkViews.Remove(linkView.Link.Key);
				CurrentGraphView.UnregisterLinkView(linkView);
				// External link views were added straight to the root canvas in
				// RegisterExternalLinkView, so they have to be removed from it here as well.
				RootCanvasPart.Children.Remove(linkView);
			}
		}

		/// <summary>
		/// Creates a new ILinkLayouter instance depending
		/// on the layout type.
		/// </summary>
		/// <param name="layoutType">The type of routing algorithm
		/// being used for this link.</param>
		public virtual ILinkLayouter CreateLinkLayouter(LinkLayoutType layoutType)
		{
			// Any layout type other than the two handled gets a straight-line layouter.
			switch (layoutType)
			{
				case LinkLayoutType.StraightLine:
					return new StraightLineLinkLayouter();
				case LinkLayoutType.Orthogonal:
					return new OrthogonalLinkLayouter();
				default:
					return new StraightLineLinkLayouter();
			}
		}

		/// <summary>
		/// Builds the list by insertion on the target node's root canvas Y, storing that Y in each
		/// LinkVM's SortKey. Returns null when there is no current graph view, when a target node
		/// view can't be found locally or externally, or when its position can't be computed.
		/// </summary>
		private List<LinkVM> SortExternalLinksVMsByTargetY(ObservableCollection<LinkVM> externalLinkVMs)
		{
			List<LinkVM> result = new List<LinkVM>();
			int i = 0;
			if (CurrentGraphView == null)
			{
				return null;
			}
			foreach (LinkVM linkVM in externalLinkVMs)
			{
				NodeView targetNodeView = CurrentGraphView.FindElementView(linkVM.Target.Key) as NodeView;
				if (targetNodeView == null)
				{
					targetNodeView = FindExternalNodeView(linkVM.Target.Key);
				}
				if (targetNodeView == null)
				{
					result = null;
					break;
				}

				Point target = GetRootCanvasPosition(targetNodeView);
				// GetRootCanvasPosition reports NaN when the transform fails, for example for a
				// view not yet in the visual tree.
				if (double.IsNaN(target.Y))
				{
					result = null;
					break;
				}

				linkVM.SortKey = target.Y;
				// i counts the links handled so far, which equals result.Count here because every
				// pass adds one link, so result[i - 1] is the last entry. Targets at Y 100, 50, 75
				// go: [100]; 50 is lower, inserted at 0 giving [50, 100]; 75 is lower than 100,
				// inserted at 1 giving [50, 75, 100].
				if (result.Count == 0)
				{
					result.Add(linkVM);
				}
				else if (result[i - 1].SortKey <= target.Y)
				{
					// Equal or greater keys are appended, so links with the same target Y keep
					// their incoming order when they arrive last.
					result.Add(linkVM);
				}
				else
				{
					int insertionIndex = FindInsertionIndex(result, target.Y);
					result.Insert(insertionIndex, linkVM);
				}
				i++;
			}
			return result;
		}

		/// <summary>
		/// Returns the first index whose SortKey is not less than the given key, or the list
		/// length. In [50, 100] the key 75 gives 1; the key 50 gives 0, placing it before the
		/// existing equal entry.
		/// </summary>
		private int FindInsertionIndex(List<LinkVM> linkVMs, double sortKey)
		{
			int result = 0;
			while ((result < linkVMs.Count) && (linkVMs[result].SortKey < sortKey))
			{
				result++;
			}
			return result;
		}

		/// <summary>
		/// Registers a link view using the given LinkVM instance.
		/// </summary>
		/// <param name="linkVM"></param>
		public void RegisterExternalLinkView(LinkVM linkVM)
		{
			// A key already tracked is skipped, so registering the same link twice creates one
			// view.
			if (!externalLinkViews.ContainsKey(linkVM.Key))
			{

				// Source and target are looked up in the current graph view first and among the
				// shared external node views second; if either is missing the link gets no view
				// and nothing is reported.
				NodeView sourceNodeView = CurrentGraphView.FindElementView(linkVM.Source.Key) as NodeView;
				if (sourceNodeView == null)
				{
					sourceNodeView = FindExternalNodeView(linkVM.Source.Key);
				}

				NodeView targetNodeView = CurrentGraphView.FindElementView(linkVM.Target.Key) as NodeView;
				if (targetNodeView == null)
				{
					targetNodeView = FindExternalNodeView(linkVM.Target.Key);
				}

				if ((sourceNodeView != null) && (targetNodeView != null))
				{
					// The view class comes from the link type definition and is constructed with
					// the LinkVM as its single constructor argument.
					LinkView externalLinkView = Activator.CreateInstance(linkVM.Link.Type.LinkTypeDefinition.ViewRuntimeType, new object[] { linkVM }) as LinkView;
					externalLinkView.Link = linkVM;
					externalLinkViews.Add(linkVM.Key, externalLinkView);
					CurrentGraphView.RegisterLinkView(externalLinkView, null, sourceNodeView, targetNodeView);
					// External link views live directly on the root canvas rather than inside the
					// items control, which is why UnregisterExternalLinkView removes them from
					// RootCanvasPart.
					RootCanvasPart.Children.Add(externalLinkView);
					externalLinkView.ApplyTemplate();
					// A layouter key looks the layouter up in the model type; with no key or no
					// match, the virtual CreateLinkLayouter picks one from the rendering layout
					// type, so subclass overrides apply to external links.
					string layouterKey = externalLinkView.Link.Link.Type.LinkTypeDefinition.LayouterKey;
					if (!string.IsNullOrEmpty(layouterKey))
					{
						externalLinkView.Layouter = (CurrentGraphView.DataContext as GraphVM).ModelVM.Model.Type.GetLinkLayouter(layouterKey);
					}
					if (externalLinkView.Layouter == null)
					{
						externalLinkView.Layouter = CreateLinkLayouter(externalLinkView.Link.Link.Type.LinkTypeDefinition.RenderingLayoutType);
					}
					// Only the first anchor group of the source node is used: its first free
					// anchor is reused or a new one is added, then marked occupied and given its
					// group, so UnregisterExternalLinkView can hand it back with RemoveAnchor.
					if (externalLinkView.SourceNode.AnchorGroups.Count > 0)
					{
						AnchorGroup ag = externalLinkView.SourceNode.AnchorGroups[0];
						Anchor freeAnchor = ag.GetFirstFreeAnchor();
						if (freeAnchor != null)
						{
							externalLinkView.SourceAnchor = freeAnchor;
						}
						else
						{
							externalLinkView.SourceAnchor = ag.AddNewAnchor();
						}
						externalLinkView.SourceAnchor.IsOccupied = true;
						externalLinkView.SourceAnchor.ParentGroup = ag;
						ag.UpdateLayout();
					}

					// The target end claims an anchor the same way, from the first anchor group of
					// the target node.
					if (externalLinkView.TargetNode.AnchorGroups.Count > 0)
					{
						AnchorGroup ag = externalLinkView.TargetNode.AnchorGroups[0];
						Anchor freeAnchor = ag.GetFirstFreeAnchor();
						if (freeAnchor != null)
						{
							externalLinkView.TargetAnchor = freeAnchor;
						}
						else
						{
							externalLinkView.TargetAnchor = externalLinkView.TargetNode.AnchorGroups[0].AddNewAnchor();
						}
						externalLinkView.TargetAnchor.IsOccupied = true;
						externalLinkView.TargetAnchor.ParentGroup = ag;
						ag.UpdateLayout();
					}
					// Bindings are made after the anchors are set because the start and end point
					// bindings take the current anchors as their source; a node without anchor
					// groups leaves that source null.
					CreateLinkViewBindings(externalLinkView, linkVM, null);
				}
			}
		}

		/// <summary>
		/// Sets the child element of contentPresenter when contentPresenter hosts an ElementVM.
		/// </summary>
		/// <param name="elementVM">The ElementVM hosted by the contentPresenter.</param>
		/// <param name="contentPresenter">The content presenter hosting the contained ElementVM.</param>
		public Point RegisterElementVM(ElementVM elementVM, ContentPresenter contentPresenter)
		{
			// Returns the bottom right corner of a registered node in canvas coordinates,
			// otherwise (0, 0): a node at (40, 30) of size 100 x 50 gives (140, 80).
			double nodeX = 0.0d;
			double nodeY = 0.0d;
			Point result = new Point(0.0d, 0.0d);
			ElementConverter elementConverter = new ElementConverter();

			// With no presenter given, the container generated for the VM is looked up; if none
			// has been generated yet, nothing is registered and (0, 0) is returned.
			if (contentPresenter == null)
			{
				contentPresenter = CurrentGraphView.ElementItemsControlPart.ItemContainerGenerator.ContainerFromItem(elementVM) as ContentPresenter;
			}
			if (contentPresenter != null)
			{
				List<FrameworkElement> nodeViewList = new List<FrameworkElement>();
				ObjectUtilities.GetChildsOfType(contentPresenter, nodeViewList, typeof(NodeView));
				// The first NodeView found inside the container decides that this is a node; only
				// when there is none is a LinkView looked for.
				if (nodeViewList.Count > 0)
				{
					NodeView nodeView = nodeViewList[0] as NodeView;
					NodeVM node = elementVM as NodeVM;
					nodeView.Node = node;
					CurrentGraphView.RegisterNodeView(nodeView, contentPresenter);
					CreateNodeViewBindings(nodeView, node, contentPresenter);
					nodeX = node.CanvasLeft + node.Width;
					nodeY = node.CanvasTop + node.Height;
					result = new Point(nodeX, nodeY);
				}
				else
				{
					List<FrameworkElement> linkViewList = new List<FrameworkElement>();
					ObjectUtilities.GetChildsOfType(contentPresenter, linkViewList, typeof(LinkView));
					if (linkViewList.Count > 0)
					{
						LinkView linkView = linkViewList[0] as LinkView;
						LinkVM link = elementVM as LinkVM;
						linkView.Link = link;
						// Link views already registered are left as they are, so repeated
						// registration passes don't rebind or reclaim anchors.
						if (!CurrentGraphView.IsLinkViewRegistered(linkView))
						{
							// find source and target NodeViews
							// 1st: The NodeView is local, i.e. belongs to this GraphView
							NodeView sourceNodeView = CurrentGraphView.FindElementView(link.Source.Key) as NodeView;
							// In case, that doesn't work out
							if (sourceNodeView == null)
							{
								// 2nd: The NodeView is outside this GraphView
								sourceNodeView = FindExternalNodeView(link.Source.Key);
							}

							// The same works for the targetNodeView:
							NodeView targetNodeView = CurrentGraphView.FindElementView(link.Target.Key) as NodeView;
							if (targetNodeView == null)
							{
								targetNodeView = FindExternalNodeView(link.Target.Key);
							}

							if ((sourceNodeView != null) && (targetNodeView != null))
							{
								// Registration happens before the anchor lookups below, which read
								// SourceNode and TargetNode from the link view.
								CurrentGraphView.RegisterLinkView(linkView, contentPresenter, sourceNodeView, targetNodeView);
								// Set its Layouter property:
								string layouterKey = linkView.Link.Link.Type.LinkTypeDefinition.LayouterKey;
								if (!string.IsNullOrEmpty(layouterKey))
								{
									linkView.Layouter = (CurrentGraphView.DataContext as GraphVM).ModelVM.Model.Type.GetLinkLayouter(layouterKey);
								}
								if (linkView.Layouter == null)
								{
									// The fallback here goes through ModelType.GetLinkLayouter,
									// not the virtual CreateLinkLayouter used for external links.
									linkView.Layouter = ModelType.GetLinkLayouter(linkView.Link.Link.Type.LinkTypeDefinition.RenderingLayoutType);
								}

								// Connect the link with its source anchor:
								if (linkView.SourceNode.AnchorGroups.Count > 0)
								{
									// Unlike external links, only a free anchor is taken: none is
									// added and none is marked occupied, and without a free anchor
									// the link view's SourceAnchor is left unchanged.
									Anchor freeAnchor = linkView.SourceNode.AnchorGroups[0].GetFirstFreeAnchor();
									if (freeAnchor != null)
									{
										linkView.SourceAnchor = freeAnchor;
									}
								}
								// Connect the link with its target anchor:
								if ((linkView.TargetNode != null) && (linkView.TargetNode.AnchorGroups.Count > 0))
								{
									Anchor freeAnchor = linkView.TargetNode.AnchorGroups[0].GetFirstFreeAnchor();
									if (freeAnchor != null)
									{
										linkView.TargetAnchor = freeAnchor;
									}
								}
								// The point bindings read the anchors chosen above, so this call
								// must stay after them.
								CreateLinkViewBindings(linkView, link, contentPresenter);
							}
						}
					}
				}
			}
			return result;
		}

		internal void CreateNodeViewBindings(NodeView nodeView, NodeVM node, ContentPresenter contentPresenter)
		{
			// Canvas position is bound on the container, two-way, so moving the container writes
			// back to the node VM and VM changes move the view.
			Binding canvasLeftBinding = new Binding("CanvasLeft");
			canvasLeftBinding.Source = node;
			canvasLeftBinding.Mode = BindingMode.TwoWay;
			contentPresenter.SetBinding(Canvas.LeftProperty, canvasLeftBinding);

			Binding canvasTopBinding = new Binding("CanvasTop");
			canvasTopBinding.Source = node;
			canvasTopBinding.Mode = BindingMode.TwoWay;
			contentPresenter.SetBinding(Canvas.TopProperty, canvasTopBinding);

			// Z-index is bound on the container too, since it orders the canvas children; the
			// state bindings below go one way, from the VM to the node view.
			Binding zIndexBinding = new Binding("ZIndex");
			zIndexBinding.Source = node;
			zIndexBinding.Mode = BindingMode.OneWay;
			contentPresenter.SetBinding(Canvas.ZIndexProperty, zIndexBinding);

			Binding nodeViewIsFocusedBinding = new Binding("IsFocused");
			nodeViewIsFocusedBinding.Source = node;
			nodeViewIsFocusedBinding.Mode = BindingMode.OneWay;
			nodeView.SetBinding(ElementView.IsFocusedProperty, nodeViewIsFocusedBinding);

			Binding nodeViewIsSelectedBinding = new Binding("SelectionState");
			nodeViewIsSelectedBinding.Source = node;
			nodeViewIsSelectedBinding.Mode = BindingMode.OneWay;
			nodeView.SetBinding(ElementView.SelectionStateProperty, nodeViewIsSelectedBinding);

			Binding nodeViewIsDraggedBinding = new Binding("IsDragged");
			nodeViewIsDraggedBinding.Source = node;
			nodeViewIsDraggedBinding.Mode = BindingMode.OneWay;
			nodeView.SetBinding(ElementView.IsDraggedProperty, nodeViewIsDraggedBinding);

			Binding nodeViewIsProcessingBinding = new Binding("ProcessingState");
			nodeViewIsProcessingBinding.Source = node;
			nodeViewIsProcessingBinding.Mode = BindingMode.OneWay;
			nodeView.SetBinding(ElementView.ProcessingStateProperty, nodeViewIsProcessingBinding);

			Binding nodeViewConnectionStateBinding = new Binding("ConnectionState");
			nodeViewConnectionStateBinding.Source = node;
			nodeViewConnectionStateBinding.Mode = BindingMode.OneWay;
			nodeView.SetBinding(ElementView.ConnectionStateProperty, nodeViewConnectionStateBinding);

			// IsConnecting is the one state binding in two-way mode, so the node view can write
			// its connecting state back to the VM.
			Binding nodeViewIsConnectingBinding = new Binding("IsConnecting");
			nodeViewIsConnectingBinding.Mode = BindingMode.TwoWay;
			nodeViewIsConnectingBinding.Source = node;
			nodeView.SetBinding(ElementView.IsConnectingProperty, nodeViewIsConnectingBinding);

			Binding nodeViewIsVisibleBinding = new Binding("Visibility");
			nodeViewIsVisibleBinding.Mode = BindingMode.OneWay;
			nodeViewIsVisibleBinding.Source = node;
			nodeView.SetBinding(FrameworkElement.VisibilityProperty, nodeViewIsVisibleBinding);

			Binding nodeViewIsSelectableBinding = new Binding("IsSelectable");
			nodeViewIsSelectableBinding.Mode = BindingMode.OneWay;
			nodeViewIsSelectableBinding.Source = node;
			nodeView.SetBinding(NodeView.IsSelectableProperty, nodeViewIsSelectableBinding);

			Binding nodeViewIsEnabledBinding = new Binding("IsEnabled");
			nodeViewIsEnabledBinding.Mode = BindingMode.OneWay;
			nodeViewIsEnabledBinding.Source = node;
			nodeView.SetBinding(NodeView.IsEnabledProperty, nodeViewIsEnabledBinding);
		}

		/// <summary>
		/// Link views in an items container get their z-index on the presenter; external link views
		/// have none, so the link view itself carries it.
		/// </summary>
		internal void CreateLinkViewBindings(LinkView linkView, LinkVM linkVM, ContentPresenter contentPresenter)
		{
			Binding zIndexBinding = new Binding("ZIndex");
			zIndexBinding.Source = linkVM;
			zIndexBinding.Mode = BindingMode.OneWay;

			if (contentPresenter != null)
			{
				contentPresenter.SetBinding(Canvas.ZIndexProperty, zIndexBinding);
			}
			else
			{
				linkView.SetBinding(Canvas.ZIndexProperty, zIndexBinding);
			}

			Binding linkViewIsFocusedBinding = new Binding("IsFocused");
			linkViewIsFocusedBinding.Source = linkVM;
			linkViewIsFocusedBinding.Mode = BindingMode.OneWay;
			linkView.SetBinding(ElementView.IsFocusedProperty, linkViewIsFocusedBinding);

			Binding linkViewIsSelectedBinding = new Binding("SelectionState");
			linkViewIsSelectedBinding.Source = linkVM;
			linkViewIsSelectedBinding.Mode = BindingMode.OneWay;
			linkView.SetBinding(ElementView.SelectionStateProperty, linkViewIsSelectedBinding);

			Binding linkViewIsDraggedBinding = new Binding("IsDragged");
			linkViewIsDraggedBinding.Source = linkVM;
			linkViewIsDraggedBinding.Mode = BindingMode.OneWay;
			linkView.SetBinding(ElementView.IsDraggedProperty, linkViewIsDraggedBinding);

			Binding linkViewIsProcessingBinding = new Binding("ProcessingState");
			linkViewIsProcessingBinding.Source = linkVM;
			linkViewIsProcessingBinding.Mode = BindingMode.OneWay;
			linkView.SetBinding(ElementView.ProcessingStateProperty, linkViewIsProcessingBinding);

			Binding visibilityBinding = new Binding("Visibility");
			visibilityBinding.Source = linkVM;
			visibilityBinding.Mode = BindingMode.OneWay;
			linkView.SetBinding(FrameworkElement.VisibilityProperty, visibilityBinding);

			// Start and end points follow the anchors' TerminalPoint, so moving an anchor redraws
			// the link. The anchors are read at binding time; a later change of SourceAnchor or
			// TargetAnchor is not followed.
			Binding startPointBinding = new Binding("TerminalPoint");
			startPointBinding.Source = linkView.SourceAnchor;
			startPointBinding.Mode = BindingMode.OneWay;
			linkView.SetBinding(LinkView.StartPointProperty, startPointBinding);

			Binding endPointBinding = new Binding("TerminalPoint");
			endPointBinding.Source = linkView.TargetAnchor;
			endPointBinding.Mode = BindingMode.OneWay;
			linkView.SetBinding(LinkView.EndPointProperty, endPointBinding);

			Binding linkViewIsEnabledBinding = new Binding("IsEnabled");
			linkViewIsEnabledBinding.Mode = BindingMode.OneWay;
			linkViewIsEnabledBinding.Source = linkVM;
			linkView.SetBinding(LinkView.IsEnabledProperty, linkViewIsEnabledBinding);
		}

		/// <summary>
		/// Handles mouse wheel events of the hosting HTML page.
		/// </summary>
		private void OnMouseWheel(object sender, HtmlEventArgs args)
		{
			// Reacts to wheel events anywhere on the hosting page, not only over the editor, as
			// long as a graph view is current.
			if (CurrentGraphView != null)
			{
				OnScrollViewerPartScroll();
			}
		}

		/// <summary>
		/// An event handler which executes when the scroll viewer has been scrolled:
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ScrollViewer_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			OnScrollViewerPartScroll();
		}

		/// <summary>
		/// An event handler which executes when the vertical scrollbar has been scrolled:
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void verticalScrollbar_Scroll(object sender, ScrollEventArgs e)
		{
			OnScrollViewerPartScroll();
		}

		/// <summary>
		/// An event handler which executes when the horizontal scrollbar has been scrolled:
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void horizontalScrollbar_Scroll(object sender, ScrollEventArgs e)
		{
			OnScrollViewerPartScroll();
		}

		/// <summary>
		/// Code which executes when the user has scrolled the ScrollViewerPart:
		/// </summary>
		protected virtual void OnScrollViewerPartScroll()
		{
			// Deferred so the new scroll offset is applied before positions are recomputed. Anchor
			// points are updated first, then the stub is moved to the selected node, then its
			// visibility is checked against the viewport.
			Dispatcher.BeginInvoke(() =>
			{
				UpdateAllAnchorTerminalPoints();
				RepositionLinkViewStub();
				RefreshLinkViewStub();
			}
			);
		}

		/// <summary>
		/// Gets the ScrollBars contained in the ScrollViewerPart, so we
		/// can attach event handlers to them for checking when the user scrolls.
		/// </summary>
		private void GetScrollbars()
		{
			// Searches the scroll viewer's visual tree, which exists only after its template is
			// applied, hence the call from OnLoaded. If several bars have the same orientation,
			// the last one found is kept.
			if (ScrollViewerPart != null)
			{
				List<FrameworkElement> scrollBars = new List<FrameworkElement>();
				ObjectUtilities.GetChildsOfType(scrollViewerPart, scrollBars, typeof(ScrollBar));
				foreach (ScrollBar scrollBar in scrollBars)
				{
					if (scrollBar.Orientation == Orientation.Horizontal)
					{
						horizontalScrollbar = scrollBar;
					}
					else
					{
						verticalScrollbar = scrollBar;
					}
				}
				if (horizontalScrollbar != null)
				{
					// Scroll and wheel events on the bars all lead to OnScrollViewerPartScroll.
					horizontalScrollbar.Scroll += horizontalScrollbar_Scroll;
					horizontalScrollbar.MouseWheel += ScrollViewer_MouseWheel;
				}
				if (verticalScrollbar != null)
				{
					verticalScrollbar.Scroll += verticalScrollbar_Scroll;
					verticalScrollbar.MouseWheel += ScrollViewer_MouseWheel;
				}
			}
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			GetScrollbars();
			// Needs a ModelVM data context and the tool bar part; the model is told the editor is
			// ready before scrollbar visibility is set from the tool bar's fit mode.
			ModelVM.Model.OnEditorLoaded(this);
			AdaptScrollbarsToAutoPageFitMode(ToolBarPart.AutoFitMode);
		}

		/// <summary>
		/// On each arrange pass, the graph view inside the container of the first item becomes
		/// current. With ItemsSource bound to the pager's paged source, that is the first graph of
		/// the shown page.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize)
		{
			if (Items.Count > 0)
			{
				GraphVM graphVM = (GraphVM)Items[0];
				DependencyObject container = ItemContainerGenerator.ContainerFromIndex(0);
				if (container != null)
				{
					List<FrameworkElement> graphViewOfContainer = new List<FrameworkElement>();
					ObjectUtilities.GetChildsOfType(container, graphViewOfContainer, typeof(GraphView));
					if (graphViewOfContainer.Count > 0)
					{
						CurrentGraphView = graphViewOfContainer[0] as GraphView;
						// Get the very first graph view!
					}
				}
			}
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// An overridden step for when the ItemsSource-collections has gotten
		/// new items.
		/// </summary>
		/// <param name="e">Event arguments describing the new items.</param>
		protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			base.OnItemsChanged(e);
			switch (e.Action)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					foreach (GraphVM graphVM in e.NewItems)
					{
					}
					break;

				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
				case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
				case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
					break;
				// After a reset, for example a page change, the current graph view is looked up
				// again from the current graph VM, once the containers have been generated anew.
				case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
					// Deferred with Loaded priority so the containers for the new items exist when
					// SetCurrentGraphView looks them up.
					Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(SetCurrentGraphView));
					break;
			}
		}

		/// <summary>
		/// None lets both scrollbars appear as needed, FitToPage hides both and FitToWidth hides
		/// only the horizontal one; Hidden still lets the content scroll but shows no bar. Other
		/// modes leave the settings unchanged.
		/// </summary>
		internal void AdaptScrollbarsToAutoPageFitMode(AutoPageFitMode fitMode)
		{
			switch (fitMode)
			{
				case AutoPageFitMode.None:
					ScrollViewerPart.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
					ScrollViewerPart.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
					break;

				case AutoPageFitMode.FitToPage:
					ScrollViewerPart.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
					ScrollViewerPart.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
					break;

				case AutoPageFitMode.FitToWidth:
					ScrollViewerPart.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
					ScrollViewerPart.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
					break;
			}
		}

		/// <summary>
		/// Becomes null when there is no current graph VM or its container holds no graph view. The
		/// stub is rebuilt in every case, which also removes any old stub.
		/// </summary>
		internal void SetCurrentGraphView()
		{
			GraphView graphView = null;
			if (CurrentGraphVM != null)
			{
				ContentPresenter cp = ItemContainerGenerator.ContainerFromItem(CurrentGraphVM) as ContentPresenter;
				// The children are copied into a List whatever sequence ChildrenOfType returns; a
				// missing container gives an empty list.
				List<GraphView> gvs = (cp != null) ? new List<GraphView>(cp.ChildrenOfType<GraphView>()) : new List<GraphView>();
				if (gvs.Count > 0)
				{
					graphView = gvs[0];
				}
			}

			currentGraphView = graphView;
			AddLinkViewStub();
		}

		/// <summary>
		/// An event handler for the data pager's PageIndexChanged event, which sets
		/// the current graph view after paging.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataPagerPart_PageIndexChanged(object sender, PageIndexChangedEventArgs e)
		{
			// Same deferral as for a Reset in OnItemsChanged, so the new page's containers exist
			// first.
			Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(SetCurrentGraphView));
		}

		#region EventHandlers

		/// <summary>
		/// Event handler for the MouseMove event of the RootCanvasPart.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RootCanvasPart_MouseMove(object sender, MouseEventArgs e)
		{
			// Only an external-link drag is handled here: the dragged view's end follows the mouse
			// in root canvas coordinates, and its layouter redraws it from the stored
			// InitialStartPoint each move.
			if (CurrentGraphView != null)
			{
				ToolType currentToolType = ToolBarPart != null ? ToolBarPart.CurrentToolType : ToolType.Select;

				if ((CurrentGraphView.DraggingLinkView) && (CurrentDrawingHost == DrawingHostType.ExternalLink))
				{
					LinkView draggedLinkView = CurrentGraphView.DraggedLinkView;
					if (draggedLinkView != null)
					{
						Point mousePoint = e.GetPosition(RootCanvasPart);

						draggedLinkView.EndPoint = mousePoint;
						draggedLinkView.Layouter.Layout(draggedLinkView, draggedLinkView.InitialStartPoint, mousePoint);
					}
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Decides whether the canvas mouse handlers act on the dragged link: only the ExternalLink
		/// value makes MouseMove and MouseLeftButtonUp handle it.
		/// </summary>
		public DrawingHostType CurrentDrawingHost
		{
			get
			{
				return currentDrawingHost;
			}
			set
			{
				currentDrawingHost = value;
			}
		}

		public List<GraphView> GraphViews
		{
			get
			{
				return graphViews;
			}
		}

		#region Control template parts

		public Canvas RootCanvasPart
		{
			get
			{
				return rootCanvasPart;
			}
		}

		public GraphView CurrentGraphView
		{
			get
			{
				return currentGraphView;
			}
			set
			{
				currentGraphView = value;
			}
		}

		/// <summary>
		/// The pager's current item is used when it is a GraphVM, otherwise the model's current
		/// graph; without an ItemsSource the result is null.
		/// </summary>
		public GraphVM CurrentGraphVM
		{
			get
			{
				GraphVM result = null;
				if (ItemsSource != null)
				{
					QueryableCollectionView qcv = ItemsSource as QueryableCollectionView;
					if (qcv.CurrentItem != null)
					{
						result = qcv.CurrentItem as GraphVM;
					}
					if (result == null)
					{
						result = ModelVM.CurrentGraph;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Null when the data context is not a ModelVM; subclasses can supply the model another
		/// way.
		/// </summary>
		public virtual ModelVM ModelVM
		{
			get
			{
				return DataContext as ModelVM;
			}
		}

		/// <summary>
		/// The single stub created by AddLinkViewStub, or null when the current graph view didn't
		/// supply one.
		/// </summary>
		public LinkView LinkViewStub
		{
			get
			{
				return linkViewStub;
			}
		}

		/// <summary>
		/// Gets the <see cref="ColumnDefinition"/> instance defining the left side column in the ControlTemplate.
		/// </summary>
		public ColumnDefinition LeftColumnPart
		{
			get
			{
				return leftColumnPart;
			}
		}

		/// <summary>
		/// Gets the <see cref="ColumnDefinition"/> instance defining the center column in the ControlTemplate.
		/// </summary>
		public ColumnDefinition CenterColumnPart
		{
			get
			{
				return centerColumnPart;
			}
		}

		/// <summary>
		/// Gets the <see cref="ColumnDefinition"/> instance defining the right side column in the ControlTemplate.
		/// </summary>
		public ColumnDefinition RightColumnPart
		{
			get
			{
				return rightColumnPart;
			}
		}

		/// <summary>
		/// Gets the <see cref="RowDefinition"/> instance defining the top row in the ControlTemplate.
		/// </summary>
		public RowDefinition TopRowPart
		{
			get
			{
				return topRowPart;
			}
		}

		/// <summary>
		/// Gets the <see cref="RowDefinition"/> instance defining the center row in the ControlTemplate.
		/// </summary>
		public RowDefinition CenterRowPart
		{
			get
			{
				return centerRowPart;
			}
		}

		/// <summary>
		/// Gets the <see cref="RowDefinition"/> instance defining the bottom row in the ControlTemplate.
		/// </summary>
		public RowDefinition BottomRowPart
		{
			get
			{
				return bottomRowPart;
			}
		}

		public EditorTools ToolBarPart
		{
			get
			{
				return toolBarPart;
			}
		}

		public RadDataPager DataPagerPart
		{
			get
			{
				return dataPagerPart;
			}
		}

		public ItemsPresenter ItemsPresenterPart
		{
			get
			{
				return itemsPresenterPart;
			}
		}

		public ScrollViewer ScrollViewerPart
		{
			get
			{
				return scrollViewerPart;
			}
		}

		public ScrollBar HorizontalScrollbar
		{
			get
			{
				return horizontalScrollbar;
			}
		}

		public ScrollBar VerticalScrollbar
		{
			get
			{
				return verticalScrollbar;
			}
		}

		#endregion

		/// <summary>
		/// The same dictionary object the registration methods replace; callers holding on to it
		/// can end up with an outdated instance after RegisterExternalLinkViews.
		/// </summary>
		internal Dictionary<object, LinkView> ExternalLinkViews
		{
			get
			{
				return externalLinkViews;
			}
		}

		internal Dictionary<object, NodeView> ExternalNodeViews
		{
			get
			{
				return externalNodeViews;
			}
		}

		/// <summary>
		/// Maps a tool to a CursorManager cursor name; the two fit tools and any tool type not
		/// listed give an empty string.
		/// </summary>
		public static string GetCursorForToolType(ToolType toolType)
		{
			string result = string.Empty;
			switch (toolType)
			{
				case ToolType.AddLink:
					result = "Link";
					break;
				case ToolType.AddNode:
					result = "CrossHairs";
					break;
				case ToolType.Delete:
					result = "Eraser";
					break;
				case ToolType.Pan:
					result = "Hand";
					break;
				case ToolType.Select:
					result = "Move";
					break;
				case ToolType.ZoomIn:
					result = "ZoomIn";
					break;
				case ToolType.ZoomOut:
					result = "ZoomOut";
					break;
				case ToolType.ZoomToFitPage:
					result = string.Empty;
					break;
				case ToolType.ZoomToFitWidth:
					result = string.Empty;
					break;
			}
			return result;
		}

		/// <summary>
		/// Helper method to retrieve an element's position relative
		/// to the GraphicalEditor's RootCanvasPart's top left corner.
		/// </summary>
		/// <param name="element"></param>
		/// <returns>Postion of element.</returns>
		public Point GetRootCanvasPosition(FrameworkElement element)
		{
			// NaN in both coordinates means "unknown": for a null element, or when
			// TransformToVisual throws, for example for an element outside the root canvas's
			// visual tree. Callers test IsNaN before using the result.
			Point result = new Point(double.NaN, double.NaN);
			if (element != null)
			{
				try
				{
					GeneralTransform gt = element.TransformToVisual(RootCanvasPart);
					result = gt.Transform(new Point(0, 0));
				}
				catch (Exception)
				{
				}
			}
			return result;
		}

		/// <summary>
		/// No guard here: the transform throws if the element and the graph view are not connected
		/// in the visual tree.
		/// </summary>
		public Point GetGraphViewPosition(FrameworkElement element, GraphView graphView)
		{
			GeneralTransform gt = element.TransformToVisual(graphView);
			return gt.Transform(new Point(0, 0));
		}

		#endregion

		#region Event handler methods

		/// <summary>
		/// Overridden to gather control template parts.
		/// </summary>
		public override void OnApplyTemplate()
		{
			// Parts must be read first, since AddPieces overrides and AttachEventHandlers use
			// RootCanvasPart and the pager.
			base.OnApplyTemplate();
			GetParts();
			AddPieces();
			AttachEventHandlers();
		}

		public void ClearSelection()
		{
			if (CurrentGraphView != null)
			{
				// Clears only the selection; focus is left alone, unlike in OnElementFocusChanged
				// where both change together.
				CurrentGraphView.SelectedElementView = null;
			}
		}

		public void ClearFocus()
		{
			if (CurrentGraphView != null)
			{
				CurrentGraphView.FocusedElementView = null;
			}
		}

		/// <summary>
		/// A callback action which will be called on Messenger.Default.
		/// </summary>
		public virtual void OnNodeCreationFailed(NodeCreationFailedEventArgs e)
		{
			// Registered with the Messenger in AttachEventHandlers, so a NodeCreationFailed
			// message reaching an editor that doesn't override this throws.
			throw new NotImplementedException("The OnNodeCreationFailed() method of GraphicalEditor must be implemented in your custom editor!");
		}

		/// <summary>
		/// A callback action which will be called on Messenger.Default.
		/// </summary>
		public void OnExternalNodesChanged(ExternalNodesChangedEventArgs e)
		{
			// Needs a current graph view; only sets its flag.
			CurrentGraphView.ExternalNodesLoaded = true;
		}

		/// <summary>
		/// A callback action which will be called on Messenger.Default.
		/// </summary>
		public virtual void OnElementFocusChanged(ElementFocusChangedEventArgs e)
		{
			// Focus and selection always change together. Focusing a node stops any retraction
			// animation of the stub and hides it; if the node type names a stub link type, the
			// graph view is prepared for dragging that link from this node and the stub is
			// positioned and shown on the next dispatcher turn.
			if (CurrentGraphView != null)
			{
				if (e.Focused)
				{
					CurrentGraphView.FocusedElementView = e.Element;
					CurrentGraphView.SelectedElementView = e.Element;
				}
				else
				{
					CurrentGraphView.FocusedElementView = null;
					CurrentGraphView.SelectedElementView = null;
				}

				#region Repositioning the LinkViewStub

				if ((e.Element is NodeView) && (LinkViewStub != null))
				{
					NodeView nodeView = e.Element as NodeView;
					if (e.Focused)
					{
						if (LinkViewStub.StubRetractionStoryboard != null)
						{
							LinkViewStub.StubRetractionStoryboard.Stop();
						}
						LinkViewStub.Visibility = Visibility.Collapsed;
						LinkViewStub.ConnectionState = ConnectionState.Unconnected;
						string linkTypeDefKey = nodeView.Node.Node.Type.NodeTypeDefinition.LinkStubTypeDefKey;
						if (!string.IsNullOrEmpty(linkTypeDefKey))
						{
							CurrentGraphView.DraggedLinkType = CurrentGraphView.GraphVM.Graph.Model.Type.GetLinkType(linkTypeDefKey);
							CurrentGraphView.DraggedLinkView = LinkViewStub;
							CurrentGraphView.DraggedLinkViewSourceNode = nodeView;
							Dispatcher.BeginInvoke(() =>
							{
								RepositionLinkViewStub(nodeView, false);
								RefreshLinkViewStub();
							}
							);
						}
					}
					else
					{
						// Losing focus hides the stub and ends the drag state, unless the stub is
						// in the middle of connecting.
						if (LinkViewStub.ConnectionState != ConnectionState.Connecting)
						{
							CurrentGraphView.DraggedLinkView = null;
							LinkViewStub.Visibility = Visibility.Collapsed;
						}
					}
				}
				#endregion
			}
		}

		/// <summary>
		/// Throws unless a subclass overrides it.
		/// </summary>
		public virtual LinkView CanAddLink(LinkType linkType, GraphView graphView, NodeView sourceNodeView, NodeView targetNodeView, ref List<string> messages)
		{
			throw new NotImplementedException("Not implemented yet!");
		}

		/// <summary>
		/// A method which checks the link being dragged and its source and target nodes before
		/// actually adding it to the GraphView using DoAddLinkView(LinkView, GraphView, NodeView, NodeView).
		/// </summary>
		/// <param name="linkView"></param>
		/// <param name="graphView"></param>
		/// <param name="sourceNodeView"></param>
		/// <param name="targetNodeView"></param>
		/// <param name="messages"></param>
		protected virtual bool CanAddLinkView(LinkView linkView, GraphView graphView, NodeView sourceNodeView, NodeView targetNodeView, ref List<string> messages)
		{
			throw new NotImplementedException("Not implemented yet!");
		}

		/// <summary>
		/// Checks if the given link view may be added and delegates the call (if allowed)
		/// to DoAddLinkView(linkView, graphView, sourceNodeView, targetNodeView).
		/// </summary>
		/// <param name="linkType"></param>
		/// <param name="graphView"></param>
		/// <param name="sourceNodeView"></param>
		/// <param name="targetNodeView"></param>
		/// <param name="messages"></param>
		/// <returns></returns>
		public virtual LinkView AddLink(LinkType linkType, GraphView graphView, NodeView sourceNodeView, NodeView targetNodeView, ref List<string> messages)
		{
			throw new NotImplementedException("Not implemented yet!");
		}

		/// <summary>
		/// Leaves the actual adding to the graph view.
		/// </summary>
		protected virtual void DoAddLinkView(LinkView linkView, GraphView graphView, NodeView sourceNodeView, NodeView targetNodeView)
		{
			graphView.DoAddLinkView(linkView, sourceNodeView, targetNodeView);
		}

		/// <summary>
		/// A callback action which will be called on Messenger.Default.
		/// </summary>
		public void OnZoomingCompleted(ZoomingCompletedEventArgs e)
		{
			// After a zoom, the layout is recomputed with the canvas's current size.
			Stretch();
		}

		private void RootCanvasPart_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// The layout is stretched at once with the new size; the viewport message goes out on
			// the next dispatcher turn, after layout has used the new size.
			StretchEditor(e.NewSize.Width, e.NewSize.Height);
			Dispatcher.BeginInvoke(() =>
			{
				ViewPortInfo viewPortInfo = GetViewPortInfo();
				Messenger.Default.Send<ViewPortChangedEventArgs>(new ViewPortChangedEventArgs(ModelVM, CurrentGraphVM, viewPortInfo));
			});

			// Sums the change in width and height: 800 x 600 to 820 x 610 gives 30, which is over
			// 20 and schedules a second stretch 40 ms later; 800 x 600 to 805 x 600 gives 5 and
			// doesn't.
			double sizeDelta = Math.Abs(e.PreviousSize.Width - e.NewSize.Width) + Math.Abs(e.PreviousSize.Height - e.NewSize.Height);
			if (sizeDelta > 20.0d)
			{
				StretchEditorWithDelay(40);
			}
		}

		internal void StretchEditorWithDelay(int delay)
		{
			// A short-lived thread only sleeps; the stretch itself is sent back to the UI thread
			// through the Dispatcher, since it touches UI elements.
			Thread thread = new Thread(new ParameterizedThreadStart(PostponedStretching));
			thread.Start(delay);
		}

		private void PostponedStretching(object parameter)
		{
			int delay = (int)parameter;
			Thread.Sleep(delay);
			Dispatcher.BeginInvoke(() =>
			{
				Stretch();
			});
		}

		public void Stretch()
		{
			// Uses the canvas's actual size, so it also works outside a SizeChanged event.
			StretchEditor(RootCanvasPart.ActualWidth, RootCanvasPart.ActualHeight);
		}

		/// <summary>
		/// The container generated for the current graph view's data context; null when there is no
		/// current graph view.
		/// </summary>
		internal ContentPresenter CurrentContentPresenter
		{
			get
			{
				ContentPresenter result = null;
				if (CurrentGraphView != null)
				{
					result = (ContentPresenter)ItemContainerGenerator.ContainerFromItem(CurrentGraphView.DataContext);
				}
				return result;
			}
		}

		internal double AvailableEditorHeight
		{
			get
			{
				// Not clamped, so it can be negative when the top and bottom rows together are
				// taller than the canvas.
				return this.RootCanvasPart.ActualHeight - TopRowPart.ActualHeight - BottomRowPart.ActualHeight;
			}
		}

		private void StretchEditor(double rootCanvasWidth, double rootCanvasHeight)
		{
			Action afterStretching = null;
			Action withoutAnchorsUpdate = null;

			// Lower limits come from the current graph view's minimum size; with no graph view,
			// width stays at least 50 and height at least 0.
			double heightMin = 0.0d;
			double widthMin = 50.0d;
			if (CurrentGraphView != null)
			{
				heightMin = CurrentGraphView.MinHeight;
				widthMin = CurrentGraphView.MinWidth;
			}

			// The center cell takes what the outer rows and columns leave: a 1000 x 700 canvas
			// with rows of 40 and 30 and columns of 200 and 0 gives a center of 800 wide and 630
			// high.
			double availableHeight = Math.Max(heightMin, rootCanvasHeight - TopRowPart.ActualHeight - BottomRowPart.ActualHeight);
			double availableWidth = Math.Max(widthMin, rootCanvasWidth - LeftColumnPart.ActualWidth - RightColumnPart.ActualWidth);
			CenterRowPart.Height = new GridLength(availableHeight);
			CenterColumnPart.Width = new GridLength(availableWidth);
			GraphView graphView = CurrentGraphView;
			if (graphView != null)
			{
				// The container grows to the graph's resize canvas when that is taller than the
				// space available, so the scroll viewer can scroll over the whole graph.
				CurrentContentPresenter.Height = Math.Max(availableHeight, graphView.ResizeCanvasPart.Height);
				if (CanUpdateTargetAnchorTerminalPoints())
				{
					afterStretching = () =>
					{
						graphView.Editor.RepositionLinkViewStub();
						graphView.Editor.RefreshLinkViewStub();
					};
					Dispatcher.BeginInvoke(afterStretching);
					// Anchor points are updated with a 40 ms delay, while the stub is repositioned
					// and refreshed on the next dispatcher turn.
					graphView.UpdateAllAnchorTerminalPointsAfterDelay(40);
				}
				else
				{
					withoutAnchorsUpdate = () =>
					{
						Rect scrollViewerRect = GetScrollViewerRect();
						// When target anchors may not be updated, they are moved to 5 pixels right
						// of the scroll viewer's right edge instead, and only internal anchors are
						// recomputed.
						graphView.MoveTargetAnchorTerminalPointsX(scrollViewerRect.Right + 5.0d);
						graphView.UpdateInternalAnchorTerminalPoints();
						graphView.Editor.RepositionLinkViewStub();
						graphView.Editor.RefreshLinkViewStub();
					};
					Dispatcher.BeginInvoke(withoutAnchorsUpdate);
				}
			}
		}

		internal void SetCursorsForElementTool()
		{
			// Without a current graph view only the root canvas gets an arrow cursor.
			if (CurrentGraphView == null)
			{
				RootCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
				return;
			}

			// Needs the tool bar part. Per-element cursors are cleared before the drawing canvas
			// cursor is set, so only the canvas shows the tool.
			ElementToolButton etb = ToolBarPart.CurrentElementToolButton;
			if (etb != null)
			{
				CurrentGraphView.SetAllElementCursors(string.Empty, false);
				if (etb.IsLinkToolButton)
				{
					RootCanvasPart.SetValue(CursorManager.IDProperty, "Link");
					CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart.SetValue(CursorManager.IDProperty, "Link");
				}
				else
				{
					RootCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
					// Any element tool button that is not a link tool is treated as a
					// NodeToolButton; Place and Draw creation modes get different drawing canvas
					// cursors.
					NodeToolButton ntb = etb as NodeToolButton;
					if (ntb.NodeCreationMode == NodeCreationMode.Place)
					{
						CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart.SetValue(CursorManager.IDProperty, "AddNode");
					}
					else if (ntb.NodeCreationMode == NodeCreationMode.Draw)
					{
						CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart.SetValue(CursorManager.IDProperty, "CrossHairs");
					}
				}
			}
		}

		/// <summary>
		/// Sets the mouse cursor for the RootCanvasPart and the
		/// ItemsControl of the current GraphView
		/// </summary>
		internal void SetCursorsForCurrentTool()
		{
			// Nothing changes until the current graph view and its drawing canvas exist. For most
			// tools the root canvas shows an arrow and the drawing canvas shows the tool; only
			// Select gives the elements a "Move" cursor.
			if ((CurrentGraphView != null) &&
				(CurrentGraphView.ElementItemsControlPart != null) &&
				(CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart != null))
			{
				switch (ToolBarPart.CurrentToolType)
				{
					case ToolType.None:
						break;
					case ToolType.AddNode:
					case ToolType.AddLink:
						SetCursorsForElementTool();
						break;
					case ToolType.Select:
						RootCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
						CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
						CurrentGraphView.SetAllElementCursors("Move", false);
						break;
					case ToolType.Pan:
						RootCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
						CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart.SetValue(CursorManager.IDProperty, "Hand");
						CurrentGraphView.SetAllElementCursors(string.Empty, false);
						break;
					case ToolType.ZoomIn:
						RootCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
						CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart.SetValue(CursorManager.IDProperty, "ZoomIn");
						CurrentGraphView.SetAllElementCursors(string.Empty, false);
						break;
					case ToolType.ZoomOut:
						RootCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
						CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart.SetValue(CursorManager.IDProperty, "ZoomOut");
						CurrentGraphView.SetAllElementCursors(string.Empty, false);
						break;
					case ToolType.ZoomToFitPage:
						RootCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
						CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
						break;
					case ToolType.ZoomToFitWidth:
						RootCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
						CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
						break;
					case ToolType.Delete:
						RootCanvasPart.SetValue(CursorManager.IDProperty, "Arrow");
						CurrentGraphView.ElementItemsControlPart.DrawingCanvasPart.SetValue(CursorManager.IDProperty, "Eraser");
						CurrentGraphView.SetAllElementCursors(string.Empty, false);
						break;
				}
			}
		}

		/// <summary>
		/// When an override returns false, StretchEditor moves target anchors beyond the scroll
		/// viewer instead of updating them, and RefreshLinkViewStub keeps the stub hidden.
		/// </summary>
		public virtual bool CanUpdateTargetAnchorTerminalPoints()
		{
			return true;
		}

		#region Event handler for the RootCanvasPart
		private void RootCanvasPart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (CurrentGraphView != null)
			{
				#region Forwards mouse left button up event to active GraphView
				// The graph view handles the button release first; the checks below see the state
				// it leaves behind.
				CurrentGraphView.OnRootCanvasPart_MouseLeftButtonUp(e);
				if (CurrentGraphView.MouseDownOnElement)
				{
					CurrentGraphView.MouseDownOnElement = false;
				}
				else
				{
					ToolType currentToolType = ToolBarPart.CurrentToolType;
				}

				// An external-link drag still running after the graph view's handling did not end
				// on a target, so it is cancelled and the tools are switched back to Select by
				// message.
				if ((CurrentGraphView.DraggingLinkView) && (CurrentDrawingHost == DrawingHostType.ExternalLink))
				{
					CancelLinkView();

					EditorToolsVM toolsVM = ModelVM.Tools;
					Messenger.Default.Send<SetCurrentToolEventArgs>(new SetCurrentToolEventArgs(toolsVM, ToolType.Select));
				}
				#endregion
			}
		}

		/// <summary>
		/// Requires a current graph view. Only a drag without a target node is cancelled: the stub
		/// is made hit-testable again and springs back to its source node with animation, while any
		/// other dragged view is removed from the canvas and the drag state is cleared.
		/// </summary>
		internal void CancelLinkView()
		{
			LinkView linkView = CurrentGraphView.DraggedLinkView;
			if ((linkView != null) && (CurrentGraphView.DraggedLinkViewTargetNode == null))
			{
				NodeView sourceNode = CurrentGraphView.DraggedLinkViewSourceNode;
				if (CurrentGraphView.DraggedLinkView.IsLinkViewStub)
				{
					CurrentGraphView.DraggedLinkView.IsHitTestVisible = true;
					CurrentGraphView.DraggedLinkView.ConnectionState = ConnectionState.Unconnected;
					RepositionLinkViewStub(CurrentGraphView.DraggedLinkViewSourceNode, true);
				}
				else
				{
					RootCanvasPart.Children.Remove(linkView);
					CurrentGraphView.DraggedLinkView = null;
					CurrentGraphView.DraggedLinkViewSourceNode = null;
				}
				if (sourceNode != null)
				{
					sourceNode.IsConnecting = false;
				}
				CurrentGraphView.DraggingLinkView = false;
			}
			// Sent in every case, even when there was nothing to cancel.
			Messenger.Default.Send<LinkViewCancelledEventArgs>(new LinkViewCancelledEventArgs(CurrentGraphView.GraphVM));
		}

		public void RepositionLinkViewStub()
		{
			// Repositions without animation, and only when the selected view is a node view that
			// owns the stub; CurrentGraphView must not be null here.
			if ((LinkViewStub != null) && (CurrentGraphView.SelectedElementView != null) && (CurrentGraphView.SelectedElementView is NodeView))
			{
				NodeView sourceNode = CurrentGraphView.SelectedElementView as NodeView;
				if (sourceNode.HasLinkViewStub(LinkViewStub))
				{
					RepositionLinkViewStub(sourceNode, false);
				}
			}
		}

		internal void RepositionLinkViewStub(NodeView sourceNode, bool useAnimations)
		{
			// Does nothing unless the source node is registered in the current graph view;
			// ContainsValue searches the values one by one.
			if ((LinkViewStub != null) && (CurrentGraphView.ElementViewsByKey.ContainsValue(sourceNode)))
			{
				LinkAlignment alignment = sourceNode.Node.Node.Type.NodeTypeDefinition.LinkStubAlignment;
				// The last line segment's point is the stub's current end, used as the animation's
				// starting point and, during zoom animation, to keep the stub's current length.
				LineSegment targetSegment = LinkViewStub.PathFigure.Segments[LinkViewStub.PathFigure.Segments.Count - 1] as LineSegment;
				Point sizeOfTarget = targetSegment.Point;
				// Horizontal extent of the stub as drawn now: an end at X 260 with a start at X
				// 200 gives 60.
				double horizontalPathDelta = sizeOfTarget.X - linkViewStub.StartPoint.X;

				// Anchor groups are refreshed first, and the source node must have at least one,
				// as the first group is indexed directly.
				sourceNode.GetAnchorGroups();
				AnchorGroup ag = sourceNode.AnchorGroups[0];
				FrameworkElement refFrameworkElement = ag.GetAnchorContainerPart();

				double newEndPointX, newEndPointY;
				Anchor last = ag.GetLastOccupiedAnchor();

				double lastHeight, lastWidth;
				// The stub starts beside the last occupied anchor, using its snap area size as
				// offset.
				if (last != null)
				{
					lastHeight = last.SnapAreaPart.Height;
					lastWidth = last.SnapAreaPart.Width;
				}
				else
				{
					// With no anchor occupied, a 1 x 1 offset is used and the first free anchor is
					// taken, or a new anchor is added and laid out at once so its terminal point
					// has a position.
					lastHeight = 1.0d;
					lastWidth = 1.0d;
					// Last not found, that means, no anchors occupied, so get first free one!
					last = ag.GetFirstFreeAnchor();
					if (last == null)
					{
						last = ag.AddNewAnchor();
						last.ApplyTemplate();
						sourceNode.UpdateLayout();
					}
				}
				Point p = GetRootCanvasPosition(last.TerminalPointPart);
				// If the anchor's position can't be computed, the stub is left where it is.
				if (!double.IsNaN(p.X))
				{
					// BottomCenter starts the stub one snap area height below the terminal point;
					// TopCenter starts it one snap area width to the right at the same height; any
					// other alignment throws.
					if (alignment == LinkAlignment.BottomCenter)
					{
						newEndPointX = p.X;
						newEndPointY = p.Y + lastHeight;
					}
					else if (alignment == LinkAlignment.TopCenter)
					{
						newEndPointX = p.X + lastWidth;
						newEndPointY = p.Y;
					}
					else
					{
						throw new NotSupportedException(string.Format("LinkAlignment {0} is not supported by GraphicalEditor.RepositionLinkViewStub().",
																	  alignment));
					}
					double zoomRate = CurrentGraphView.ElementItemsControlPart.ZoomRate;

					// Calculate horizontal position of link view stub:
					double linkLength = 60.0d;
					double linkViewZoomRate = 1.0d;

					// When decreasing - or, returning when increased - the size,
					// The LinkViewStub position must be adapted according to
					// the new size, but its path length must not change during
					// growth - or shrinking respectively - animation:
					if (zoomRate <= 1.0d)
					{
						// Zoom rates of 1 or more keep the full 60 pixels. Below 1 the length
						// scales with the zoom, so 0.5 gives 30, except while a zoom animation
						// runs, when the stub keeps its current drawn length.
						linkViewZoomRate = zoomRate;
						if (CurrentGraphView.ElementItemsControlPart.IsZoomAnimationRunning)
						{
							linkLength = horizontalPathDelta;
						}
						else
						{
							linkLength *= linkViewZoomRate;
						}
					}

					Point direction = new Point(newEndPointX, newEndPointY);
					// The stub always points to the right of its start, by the computed length.
					Point target = new Point(newEndPointX + linkLength, newEndPointY);

					// InitialStartPoint is what RootCanvasPart_MouseMove lays out from while the
					// stub is dragged.
					LinkViewStub.InitialStartPoint = direction;
					LinkViewStub.StartPoint = direction;
					if (!useAnimations)
					{
						// Without animation the layouter draws the stub straight to the target.
						LinkViewStub.Layouter.Layout(LinkViewStub, direction, target);
					}
					else
					{
						// With animation, the stub's end swings elastically from its current end
						// to the target over 1300 ms; the storyboard is kept on the stub so
						// OnElementFocusChanged can stop it.
						ElasticEase elasticEase = new ElasticEase();
						elasticEase.EasingMode = EasingMode.EaseOut;
						elasticEase.Springiness = 12;
						elasticEase.Oscillations = 4;
						double distance = Math.Abs(Trigonometry.CalculateDistance(target, sizeOfTarget));
						Duration duration = new Duration(System.TimeSpan.FromMilliseconds(1300));
						Storyboard stubRetractionStoryboard = new Storyboard();
						stubRetractionStoryboard.Duration = duration;

						DoubleAnimation xAnimation = new DoubleAnimation();
						stubRetractionStoryboard.Children.Add(xAnimation);
						xAnimation.BeginTime = TimeSpan.Zero;
						xAnimation.Duration = duration;
						Storyboard.SetTarget(xAnimation, linkViewStub);
						// EndPointX and EndPointY are animated separately, both starting at the
						// current end point and sharing the same easing and duration.
						Storyboard.SetTargetProperty(xAnimation, new PropertyPath("EndPointX"));
						xAnimation.From = sizeOfTarget.X;
						xAnimation.To = target.X;
						xAnimation.EasingFunction = elasticEase;

						DoubleAnimation yAnimation = new DoubleAnimation();
						stubRetractionStoryboard.Children.Add(yAnimation);
						yAnimation.BeginTime = TimeSpan.Zero;
						yAnimation.Duration = duration;
						Storyboard.SetTarget(yAnimation, linkViewStub);
						Storyboard.SetTargetProperty(yAnimation, new PropertyPath("EndPointY"));
						yAnimation.From = sizeOfTarget.Y;
						yAnimation.To = target.Y;
						yAnimation.EasingFunction = elasticEase;
						linkViewStub.StubRetractionStoryboard = stubRetractionStoryboard;
						stubRetractionStoryboard.Begin();
					}
				}
			}
		}
		/// <summary>
		/// Shows the LinkViewStub if a node is selected and the stub starts within
		/// the visible viewport; otherwise hides it.
		/// </summary>
		public void RefreshLinkViewStub()
		{
			if (LinkViewStub != null)
			{
				// Any case without a selected node view, or with target anchor updates turned off,
				// hides the stub. Only visibility changes; the position is left to
				// RepositionLinkViewStub.
				if ((CurrentGraphView != null) && (CurrentGraphView.SelectedElementView != null) &&
					(CurrentGraphView.SelectedElementView is NodeView) && CanUpdateTargetAnchorTerminalPoints())
				{
					if ((LinkViewStubStartsWithinViewport()) && (ShowLinkViewStub))
					{
						LinkViewStub.Visibility = Visibility.Visible;
					}
					else
					{
						LinkViewStub.Visibility = Visibility.Collapsed;
					}
				}
				else
				{
					LinkViewStub.Visibility = Visibility.Collapsed;
				}
			}
		}

		/// <summary>
		/// A marker to decide whether to show the LinkViewStub.
		/// </summary>
		protected virtual bool ShowLinkViewStub
		{
			// Subclasses return false to keep the stub hidden even when it would be within the
			// viewport.
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns true, if LinkViewStub starts at position, that is within
		/// visible viewport, else false.
		/// </summary>
		/// <returns></returns>
		protected bool LinkViewStubStartsWithinViewport()
		{
			// A viewport with no height, as before the first layout, counts as containing the
			// stub.
			bool result = true;
			Rect viewport = GetViewPortRect();
			if (viewport.Height > 0.0)
			{
				// Left and top edges count as inside, right and bottom as outside: with a viewport
				// from (205, 55) to (605, 355), a start at (605, 100) or at (204, 100) is outside,
				// one at (205, 55) inside.
				if ((LinkViewStub.StartPoint.X < viewport.Left) || (LinkViewStub.StartPoint.X >= viewport.Right) ||
					(LinkViewStub.StartPoint.Y < viewport.Top) || (LinkViewStub.StartPoint.Y >= viewport.Bottom))
				{
					result = false;
				}
			}
			return result;
		}
		#endregion

		#endregion
	}
}
