// 007's own LinkView, carried over from 008's (RalviVik.Silverlight.GraphicalEditing4) and fitted to 007's events (Prism EventService) and types.
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;

using RalviVik.Silverlight.Controls4;

using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Represents a visual link.
    /// </summary>
    [TemplateVisualState(GroupName = "CommonStates", Name = "Redirected")]
    [TemplatePart(Name = "PathPART", Type = typeof(Path))]
    [TemplatePart(Name = "SecondaryPathPART", Type = typeof(Path))]
    [TemplatePart(Name = "MouseSensitivePathPART", Type = typeof(Path))]
    [TemplatePart(Name = "SourceSymbolPART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "TargetSymbolPART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "HalfwaySymbolPART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "SourceSymbolRotateTransformPART", Type = typeof(RotateTransform))]
    [TemplatePart(Name = "TargetSymbolRotateTransformPART", Type = typeof(RotateTransform))]
    [TemplatePart(Name = "HalfwaySymbolRotateTransformPART", Type = typeof(RotateTransform))]
    [TemplatePart(Name = "SourceSymbolScaleTransformPART", Type = typeof(ScaleTransform))]
    [TemplatePart(Name = "TargetSymbolScaleTransformPART", Type = typeof(ScaleTransform))]
    [TemplatePart(Name = "HalfwaySymbolScaleTransformPART", Type = typeof(ScaleTransform))]
    [TemplatePart(Name = "SourceDragHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "TargetDragHandlePART", Type = typeof(FrameworkElement))]
    public class LinkView : ElementView
    {
        #region Member variables
        /// <summary>
        /// Set only at the end of OnApplyTemplate; OnEndPointPropertyChanged checks it and ignores
        /// EndPoint changes until the template's parts, geometry and handlers all exist.
        /// </summary>
        private bool isTemplateApplied;
        /// <summary>
        /// Marks this view as the editor's temporary link stub. Target-symbol mouse-down then
        /// starts the connecting phase instead of selecting, and mouse-up under the Select tool
        /// does nothing.
        /// </summary>
        private bool isLinkViewStub;

        private LinkVM link;

        private NodeView sourceNode;
        private NodeView targetNode;

        /// <summary>
        /// Used once by AddPieces as the first point of the path and as the spot the end symbols
        /// are centred on. It is not read again after the geometry exists.
        /// </summary>
        private Point initialStartPoint;

        private Anchor sourceAnchor;
        private Anchor targetAnchor;

        /// <summary>
        /// Computes the path geometry whenever StartPoint or EndPoint changes. It has no null
        /// check, so it must be assigned before either point changes after the geometry is built.
        /// </summary>
        private ILinkLayouter layouter;

        /// <summary>
        /// Canvas position of the view and mouse position relative to the root, both captured at
        /// mouse-down on a symbol or drag handle. The move handlers subtract them from the current
        /// mouse position to get drag offsets.
        /// </summary>
        private double startCanvasLeft;
        private double startCanvasTop;
        private double startMouseX;
        private double startMouseY;
        private double currentMouseX;
        private double currentMouseY;

        /// <summary>
        /// Template parts, cached by GetParts. The main path, both drag handles and all their
        /// accessors are non-null after GetParts because of the fallbacks there. The other parts
        /// stay null when the template lacks them, and every use of them checks for null.
        /// </summary>
        private Path pathPart;
        private Path secondaryPathPart;
        private Path mouseSensitivePathPart;
        private FrameworkElement sourceSymbolPart;
        private FrameworkElement halfwaySymbolPart;
        private FrameworkElement targetSymbolPart;
        private FrameworkElement sourceDragHandlePart;
        private FrameworkElement targetDragHandlePart;
        private RotateTransform sourceSymbolRotateTransformPart;
        private RotateTransform targetSymbolRotateTransformPart;
        private RotateTransform halfwaySymbolRotateTransformPart;
        private ScaleTransform sourceSymbolScaleTransformPart;
        private ScaleTransform targetSymbolScaleTransformPart;
        private ScaleTransform halfwaySymbolScaleTransformPart;

        /// <summary>
        /// One figure per path, made by AddPieces. pathFigure being null is the sign that the
        /// geometry has not been built yet, and the point callbacks test it.
        /// </summary>
        private PathFigure pathFigure;
        private PathFigure secondaryPathFigure;
        private PathFigure mouseSensitivePathFigure;

        /// <summary>
        /// Only stored and returned by this class; nothing here starts or stops it.
        /// </summary>
        private Storyboard stubRetractionStoryboard;
        #endregion

        #region Constructors
        public LinkView()
        {
            // Picks the default style for LinkView, so OnApplyTemplate gets a LinkView template
            // and GetParts can find the named parts.
            this.DefaultStyleKey = typeof(LinkView);
            // Overrides the Unconnected default from ElementView, so a new link view starts out
            // connected. The state callback calls GotoState, which has no effect until a template
            // with visual states is applied.
            this.ConnectionState = ConnectionState.Connected;

            // The Unloaded handler is the only automatic release of the part handlers.
            // DetachEventHandlers removes this subscription too and AttachEventHandlers does not
            // add it back, so it works once per instance.
            Unloaded += LinkView_Unloaded;
        }

        private void LinkView_Unloaded(object sender, RoutedEventArgs e)
        {
            DetachEventHandlers();
        }

        public LinkView(GraphView container)
            : this()
        {
            GraphView = container;
        }

        public LinkView(GraphView container, Point startPoint)
            : this(container)
        {
            // Only stored here; AddPieces turns it into the path's start point once the template
            // has been applied.
            this.initialStartPoint = startPoint;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fallback drag handle: a 9 by 9 ellipse with white fill and black stroke. It is built in
        /// code and not placed anywhere by this class, but it keeps the handle accessors non-null
        /// so the handler wiring needs no checks.
        /// </summary>
        private FrameworkElement CreateDefaultDragHandle()
        {
            Ellipse result = new Ellipse();
            result.Width = 9.0d;
            result.Height = 9.0d;
            result.Fill = new SolidColorBrush(Colors.White);
            result.Stroke = new SolidColorBrush(Colors.Black);
            return result;
        }
        #endregion

        #region Public Methods
        public override ElementView Clone()
        {
            // Copies only the graph view and the view model. Anchors, nodes, layouter, stub flag
            // and start point take their default values, so the caller must set them before the
            // clone is laid out.
            return new LinkView(this.GraphView) { Link = this.Link };
        }
        #endregion

        #region Protected overrides
        /// <summary>
        /// Path parts are looked up only while their field is null, so they keep their first value
        /// when the template is applied again. Drag handles and symbols are read again on every
        /// call.
        /// </summary>
        protected override void GetParts()
        {
            if (this.pathPart == null)
            {
                this.pathPart = GetTemplateChild("PathPART") as Path;
                if (this.pathPart == null)
                {
                    // A bare Path stands in when the template has no PathPART. AddPieces,
                    // AttachEventHandlers and DetachEventHandlers dereference PathPart without
                    // checking it.
                    this.pathPart = new Path();
                }
            }
            if (this.secondaryPathPart == null)
            {
                this.secondaryPathPart = GetTemplateChild("SecondaryPathPART") as Path;
            }
            if (this.mouseSensitivePathPart == null)
            {
                this.mouseSensitivePathPart = GetTemplateChild("MouseSensitivePathPART") as Path;
            }
            this.sourceDragHandlePart = GetTemplateChild("SourceDragHandlePART") as FrameworkElement;
            if (this.sourceDragHandlePart == null)
            {
                this.sourceDragHandlePart = CreateDefaultDragHandle();
            }
            this.targetDragHandlePart = GetTemplateChild("TargetDragHandlePART") as FrameworkElement;
            if (this.targetDragHandlePart == null)
            {
                this.targetDragHandlePart = CreateDefaultDragHandle();
            }
            this.sourceSymbolPart = GetTemplateChild("SourceSymbolPART") as FrameworkElement;
            this.halfwaySymbolPart = GetTemplateChild("HalfwaySymbolPART") as FrameworkElement;
            this.targetSymbolPart = GetTemplateChild("TargetSymbolPART") as FrameworkElement;
            // Scans the symbol's RenderTransform for its rotate and scale transforms. If a group
            // holds several of one kind, the last one wins. If the transform is not a
            // TransformGroup, the fields keep whatever they held before.
            if (this.SourceSymbolPart != null)
            {
                TransformGroup renderTransfromGroup = this.SourceSymbolPart.RenderTransform as TransformGroup;
                if (renderTransfromGroup != null)
                {
                    foreach (Transform transform in renderTransfromGroup.Children)
                    {
                        if (transform is RotateTransform)
                        {
                            this.sourceSymbolRotateTransformPart = transform as RotateTransform;
                        }
                        else if (transform is ScaleTransform)
                        {
                            this.sourceSymbolScaleTransformPart = transform as ScaleTransform;
                        }
                    }
                }
            }
            if (this.TargetSymbolPart != null)
            {
                TransformGroup renderTransfromGroup = this.TargetSymbolPart.RenderTransform as TransformGroup;
                if (renderTransfromGroup != null)
                {
                    foreach (Transform transform in renderTransfromGroup.Children)
                    {
                        if (transform is RotateTransform)
                        {
                            this.targetSymbolRotateTransformPart = transform as RotateTransform;
                        }
                        else if (transform is ScaleTransform)
                        {
                            this.targetSymbolScaleTransformPart = transform as ScaleTransform;
                        }
                    }
                }
            }
            if (this.HalfwaySymbolPart != null)
            {
                TransformGroup renderTransfromGroup = this.HalfwaySymbolPart.RenderTransform as TransformGroup;
                if (renderTransfromGroup != null)
                {
                    foreach (Transform transform in renderTransfromGroup.Children)
                    {
                        if (transform is RotateTransform)
                        {
                            this.halfwaySymbolRotateTransformPart = transform as RotateTransform;
                        }
                        else if (transform is ScaleTransform)
                        {
                            this.halfwaySymbolScaleTransformPart = transform as ScaleTransform;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the geometry only once, while pathFigure is null. Every path gets one
        /// PathGeometry with one figure holding one LineSegment. Needs pathPart from GetParts, so
        /// calling it before the template is applied throws.
        /// </summary>
        protected override void AddPieces()
        {
            if (this.pathFigure == null)
            {
                PathGeometry path = new PathGeometry();
                // Assigned before StartPoint is set below. That matters because the StartPoint
                // callback calls AddPieces again whenever pathFigure is still null.
                this.pathFigure = new PathFigure();
                LineSegment lineSegment = new LineSegment();
                this.pathFigure.Segments.Add(lineSegment);
                path.Figures.Add(this.pathFigure);
                this.pathPart.Data = path;

                if (this.SecondaryPathPart != null)
                {
                    PathGeometry secondaryPath = new PathGeometry();
                    this.secondaryPathFigure = new PathFigure();
                    LineSegment secondaryLineSegment = new LineSegment();
                    this.secondaryPathFigure.Segments.Add(secondaryLineSegment);
                    secondaryPath.Figures.Add(this.secondaryPathFigure);
                    this.secondaryPathPart.Data = secondaryPath;
                }

                if (this.MouseSensitivePathPart != null)
                {
                    PathGeometry mouseSensitivePath = new PathGeometry();
                    this.mouseSensitivePathFigure = new PathFigure();
                    LineSegment mouseSensitiveLineSegment = new LineSegment();
                    this.mouseSensitivePathFigure.Segments.Add(mouseSensitiveLineSegment);
                    mouseSensitivePath.Figures.Add(this.mouseSensitivePathFigure);
                    this.mouseSensitivePathPart.Data = mouseSensitivePath;
                }

                // Starts the path as a zero-length line at the initial point. If this changes
                // StartPoint, the callback runs the layouter at once, so Layouter must already be
                // set.
                this.StartPoint = initialStartPoint;
                LastLineSegmentOfPath.Point = initialStartPoint;

                if (this.TargetSymbolPart != null)
                {
                    // Centres each symbol on the initial point. Example: point (100, 50) with a
                    // symbol 20 wide and 10 high gives Left 90 and Top 45. The symbols start
                    // collapsed.
                    TargetSymbolPart.SetValue(Canvas.TopProperty, initialStartPoint.Y - TargetSymbolPart.Height / 2);
                    TargetSymbolPart.SetValue(Canvas.LeftProperty, initialStartPoint.X - TargetSymbolPart.Width / 2);
                    TargetSymbolPart.Visibility = Visibility.Collapsed;
                }
                if (this.SourceSymbolPart != null)
                {
                    SourceSymbolPart.SetValue(Canvas.TopProperty, initialStartPoint.Y - SourceSymbolPart.Height / 2);
                    SourceSymbolPart.SetValue(Canvas.LeftProperty, initialStartPoint.X - SourceSymbolPart.Width / 2);
                    SourceSymbolPart.Visibility = Visibility.Collapsed;
                }
                if (this.HalfwaySymbolPart != null)
                {
                    HalfwaySymbolPart.SetValue(Canvas.TopProperty, initialStartPoint.Y - HalfwaySymbolPart.Height / 2);
                    HalfwaySymbolPart.SetValue(Canvas.LeftProperty, initialStartPoint.X - HalfwaySymbolPart.Width / 2);
                    HalfwaySymbolPart.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Re-subscribes the same handlers as OnApplyTemplate. Calling it without a
        /// DetachEventHandlers first subscribes each handler a second time, so every mouse event
        /// would then be handled twice.
        /// </summary>
        public void ReattachEventHandlers()
        {
            AttachEventHandlers();
        }

        /// <summary>
        /// IsEnabled is not among the state dependency properties that call GotoState, so this
        /// handler keeps the Disabled visual state in step.
        /// </summary>
        private void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            GotoState(true);
        }

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Publishes a ClearFocusEvent with false and this view as the source whenever the view
            // loses keyboard focus.
            EventService.Aggregator.GetEvent<ClearFocusEvent>().Publish(new ClearFocusEventArgs(false, this));
        }

        /// <summary>
        /// Main path and mouse-sensitive path share the same handlers. Each drag handle shares its
        /// end symbol's handlers, so a drag from either moves the same end. The halfway symbol has
        /// no MouseMove handler and cannot be dragged.
        /// </summary>
        public override void AttachEventHandlers()
        {
            IsEnabledChanged += OnIsEnabledChanged;
            LostFocus += OnLostFocus;
            KeyUp += OnKeyUp;

            #region PathPart
            PathPart.MouseEnter += PathPart_MouseEnter;
            PathPart.MouseLeave += PathPart_MouseLeave;
            PathPart.MouseLeftButtonDown += PathPart_MouseLeftButtonDown;
            PathPart.MouseLeftButtonUp += PathPart_MouseLeftButtonUp;
            #endregion

            #region MouseSensitivePathPart
            if (MouseSensitivePathPart != null)
            {
                MouseSensitivePathPart.MouseEnter += PathPart_MouseEnter;
                MouseSensitivePathPart.MouseLeave += PathPart_MouseLeave;
                MouseSensitivePathPart.MouseLeftButtonDown += PathPart_MouseLeftButtonDown;
                MouseSensitivePathPart.MouseLeftButtonUp += PathPart_MouseLeftButtonUp;
            }
            #endregion

            #region SourceSymbolPart
            if (SourceSymbolPart != null)
            {
                SourceSymbolPart.MouseEnter += SourceSymbolPart_MouseEnter;
                SourceSymbolPart.MouseLeave += SourceSymbolPart_MouseLeave;
                SourceSymbolPart.MouseLeftButtonDown += SourceSymbolPart_MouseLeftButtonDown;
                SourceSymbolPart.MouseLeftButtonUp += SourceSymbolPart_MouseLeftButtonUp;
                SourceSymbolPart.MouseMove += SourceSymbolPart_MouseMove;
            }

            // Drag handles are always wired because GetParts guarantees them; symbols are wired
            // only when the template defines them.
            SourceDragHandlePart.MouseEnter += SourceSymbolPart_MouseEnter;
            SourceDragHandlePart.MouseLeave += SourceSymbolPart_MouseLeave;
            SourceDragHandlePart.MouseLeftButtonDown += SourceSymbolPart_MouseLeftButtonDown;
            SourceDragHandlePart.MouseLeftButtonUp += SourceSymbolPart_MouseLeftButtonUp;
            SourceDragHandlePart.MouseMove += SourceSymbolPart_MouseMove;
            #endregion

            #region TargetSymbolPart
            if (TargetSymbolPart != null)
            {
                TargetSymbolPart.MouseEnter += TargetSymbolPart_MouseEnter;
                TargetSymbolPart.MouseLeave += TargetSymbolPart_MouseLeave;
                TargetSymbolPart.MouseLeftButtonDown += TargetSymbolPart_MouseLeftButtonDown;
                TargetSymbolPart.MouseLeftButtonUp += TargetSymbolPart_MouseLeftButtonUp;
                TargetSymbolPart.MouseMove += TargetSymbolPart_MouseMove;
            }

            TargetDragHandlePart.MouseEnter += TargetSymbolPart_MouseEnter;
            TargetDragHandlePart.MouseLeave += TargetSymbolPart_MouseLeave;
            TargetDragHandlePart.MouseLeftButtonDown += TargetSymbolPart_MouseLeftButtonDown;
            TargetDragHandlePart.MouseLeftButtonUp += TargetSymbolPart_MouseLeftButtonUp;
            TargetDragHandlePart.MouseMove += TargetSymbolPart_MouseMove;
            #endregion

            #region HalfwaySymbolPart
            if (HalfwaySymbolPart != null)
            {
                HalfwaySymbolPart.MouseEnter += HalfwaySymbolPart_MouseEnter;
                HalfwaySymbolPart.MouseLeave += HalfwaySymbolPart_MouseLeave;
                HalfwaySymbolPart.MouseLeftButtonDown += HalfwaySymbolPart_MouseLeftButtonDown;
                HalfwaySymbolPart.MouseLeftButtonUp += HalfwaySymbolPart_MouseLeftButtonUp;
            }
            #endregion
        }

        /// <summary>
        /// Removes exactly what AttachEventHandlers added, plus the Unloaded subscription from the
        /// constructor. It dereferences PathPart and both drag handles, so it must not run before
        /// GetParts.
        /// </summary>
        public override void DetachEventHandlers()
        {
            Unloaded -= LinkView_Unloaded;
            LostFocus -= OnLostFocus;
            IsEnabledChanged -= OnIsEnabledChanged;
            KeyUp -= OnKeyUp;

            #region PathPart
            PathPart.MouseEnter -= PathPart_MouseEnter;
            PathPart.MouseLeave -= PathPart_MouseLeave;
            PathPart.MouseLeftButtonDown -= PathPart_MouseLeftButtonDown;
            PathPart.MouseLeftButtonUp -= PathPart_MouseLeftButtonUp;
            #endregion

            #region MouseSensitivePathPart
            if (MouseSensitivePathPart != null)
            {
                MouseSensitivePathPart.MouseEnter -= PathPart_MouseEnter;
                MouseSensitivePathPart.MouseLeave -= PathPart_MouseLeave;
                MouseSensitivePathPart.MouseLeftButtonDown -= PathPart_MouseLeftButtonDown;
                MouseSensitivePathPart.MouseLeftButtonUp -= PathPart_MouseLeftButtonUp;
            }
            #endregion

            #region SourceSymbolPart
            if (SourceSymbolPart != null)
            {
                SourceSymbolPart.MouseEnter -= SourceSymbolPart_MouseEnter;
                SourceSymbolPart.MouseLeave -= SourceSymbolPart_MouseLeave;
                SourceSymbolPart.MouseLeftButtonDown -= SourceSymbolPart_MouseLeftButtonDown;
                SourceSymbolPart.MouseLeftButtonUp -= SourceSymbolPart_MouseLeftButtonUp;
                SourceSymbolPart.MouseMove -= SourceSymbolPart_MouseMove;
            }

            SourceDragHandlePart.MouseEnter -= SourceSymbolPart_MouseEnter;
            SourceDragHandlePart.MouseLeave -= SourceSymbolPart_MouseLeave;
            SourceDragHandlePart.MouseLeftButtonDown -= SourceSymbolPart_MouseLeftButtonDown;
            SourceDragHandlePart.MouseLeftButtonUp -= SourceSymbolPart_MouseLeftButtonUp;
            SourceDragHandlePart.MouseMove -= SourceSymbolPart_MouseMove;
            #endregion

            #region TargetSymbolPart
            if (TargetSymbolPart != null)
            {
                TargetSymbolPart.MouseEnter -= TargetSymbolPart_MouseEnter;
                TargetSymbolPart.MouseLeave -= TargetSymbolPart_MouseLeave;
                TargetSymbolPart.MouseLeftButtonDown -= TargetSymbolPart_MouseLeftButtonDown;
                TargetSymbolPart.MouseLeftButtonUp -= TargetSymbolPart_MouseLeftButtonUp;
                TargetSymbolPart.MouseMove -= TargetSymbolPart_MouseMove;
            }

            TargetDragHandlePart.MouseEnter -= TargetSymbolPart_MouseEnter;
            TargetDragHandlePart.MouseLeave -= TargetSymbolPart_MouseLeave;
            TargetDragHandlePart.MouseLeftButtonDown -= TargetSymbolPart_MouseLeftButtonDown;
            TargetDragHandlePart.MouseLeftButtonUp -= TargetSymbolPart_MouseLeftButtonUp;
            TargetDragHandlePart.MouseMove -= TargetSymbolPart_MouseMove;
            #endregion

            #region HalfwaySymbolPart
            if (HalfwaySymbolPart != null)
            {
                HalfwaySymbolPart.MouseEnter -= HalfwaySymbolPart_MouseEnter;
                HalfwaySymbolPart.MouseLeave -= HalfwaySymbolPart_MouseLeave;
                HalfwaySymbolPart.MouseLeftButtonDown -= HalfwaySymbolPart_MouseLeftButtonDown;
                HalfwaySymbolPart.MouseLeftButtonUp -= HalfwaySymbolPart_MouseLeftButtonUp;
            }
            #endregion
        }

        /// <summary>
        /// The base picks one state per group. This override runs afterwards, so Redirected, which
        /// is in the CommonStates group, replaces the Normal, MouseOver or Disabled choice whenever
        /// IsRedirected is true.
        /// </summary>
        protected override void GotoState(bool useTransitions)
        {
            base.GotoState(useTransitions);

            // State "Disabled".
            if (!IsEnabled)
            {
                VisualStateManager.GoToState(this, "Disabled", useTransitions);
            }

            // State "Redirected".
            if (this.IsRedirected)
            {
                VisualStateManager.GoToState(this, "Redirected", useTransitions);
            }
        }

        /// <summary>
        /// The Delete key works only when the view has keyboard focus, which the Select-tool
        /// mouse-down handlers give it.
        /// </summary>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete && this.GraphView != null)
            {
                // Sets the cursor id to "None" on this view before publishing the request to
                // delete this link from the graph view's graph view model.
                this.SetValue(CursorManager.IDProperty, "None");
                EventService.Aggregator.GetEvent<DeleteElementEvent>().Publish(new DeleteElementEventArgs(this.GraphView.GraphVM, this.Link.Key));
            }
        }
        #endregion

        #region Protected properties
        /// <summary>
        /// Returns the last segment of the main figure if it is a LineSegment, and null if the
        /// figure is empty. Throws while pathFigure is still null, that is, before AddPieces has
        /// run.
        /// </summary>
        protected LineSegment LastLineSegmentOfPath
        {
            get
            {
                LineSegment result = null;

                int count = this.pathFigure.Segments.Count;
                if (count > 0)
                {
                    result = this.pathFigure.Segments[count - 1] as LineSegment;
                }

                return result;
            }
        }

        /// <summary>
        /// Same rule for the secondary figure. AddPieces creates that figure only when
        /// SecondaryPathPart exists, so a caller must check for it first.
        /// </summary>
        protected LineSegment LastLineSegmentOfSecondaryPath
        {
            get
            {
                LineSegment result = null;

                int count = this.secondaryPathFigure.Segments.Count;
                if (count > 0)
                {
                    result = this.secondaryPathFigure.Segments[count - 1] as LineSegment;
                }

                return result;
            }
        }

        /// <summary>
        /// Same rule for the mouse-sensitive figure, which AddPieces creates only when
        /// MouseSensitivePathPart exists.
        /// </summary>
        protected LineSegment LastLineSegmentOfMouseSensitivePath
        {
            get
            {
                LineSegment result = null;

                int count = this.mouseSensitivePathFigure.Segments.Count;
                if (count > 0)
                {
                    result = this.mouseSensitivePathFigure.Segments[count - 1] as LineSegment;
                }

                return result;
            }
        }
        #endregion

        #region Public properties
        public Point InitialStartPoint
        {
            get { return initialStartPoint; }
            set { initialStartPoint = value; }
        }

        public Anchor SourceAnchor
        {
            get { return sourceAnchor; }
            set { sourceAnchor = value; }
        }

        public Anchor TargetAnchor
        {
            get { return targetAnchor; }
            set { targetAnchor = value; }
        }

        public NodeView SourceNode
        {
            get { return sourceNode; }
            set { sourceNode = value; }
        }

        public NodeView TargetNode
        {
            get { return targetNode; }
            set { targetNode = value; }
        }

        public ILinkLayouter Layouter
        {
            get { return layouter; }
            set { layouter = value; }
        }

        /// <summary>
        /// Exposed so the layouter and the EndPoint getter can read and rewrite the segments. Null
        /// until AddPieces has run.
        /// </summary>
        public PathFigure PathFigure
        {
            get { return pathFigure; }
        }

        public PathFigure SecondaryPathFigure
        {
            get { return secondaryPathFigure; }
        }

        public PathFigure MouseSensitivePathFigure
        {
            get { return mouseSensitivePathFigure; }
        }
        #endregion

        #region Public Properties and Parts
        /// <summary>
        /// The order of the steps matters. GetParts must fill the part fields before AddPieces
        /// builds geometry into them and before AttachEventHandlers subscribes to them. The flag is
        /// raised only at the end, so EndPoint changes made during these steps are not laid out.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Init part accessors.
            GetParts();

            // Add path geometry (and its pieces) to the containing paths.
            AddPieces();

            AttachEventHandlers();

            // No transitions here, so the view starts directly in its current states without
            // animating into them.
            GotoState(false);

            this.isTemplateApplied = true;
        }

        public bool IsTemplateApplied
        {
            get { return isTemplateApplied; }
        }

        public LinkVM Link
        {
            get { return link; }
            set { link = value; }
        }

        /// <summary>
        /// Gets the path part of the link.
        /// </summary>
        public Path PathPart
        {
            get { return pathPart; }
        }

        /// <summary>
        /// Gets the secondary path part of the link.
        /// </summary>
        public Path SecondaryPathPart
        {
            get { return this.secondaryPathPart; }
        }

        public Path MouseSensitivePathPart
        {
            get { return this.mouseSensitivePathPart; }
        }

        /// <summary>
        /// Gets the visual symbol at the source end of the link.
        /// </summary>
        public FrameworkElement SourceSymbolPart
        {
            get { return sourceSymbolPart; }
        }

        /// <summary>
        /// Gets the visual symbol at the middle of the link.
        /// </summary>
        public FrameworkElement HalfwaySymbolPart
        {
            get { return halfwaySymbolPart; }
        }

        /// <summary>
        /// Gets the visual symbol at the target end of the link.
        /// </summary>
        public FrameworkElement TargetSymbolPart
        {
            get { return targetSymbolPart; }
        }

        public RotateTransform SourceSymbolRotateTransformPart
        {
            get { return sourceSymbolRotateTransformPart; }
        }

        public RotateTransform TargetSymbolRotateTransformPart
        {
            get { return targetSymbolRotateTransformPart; }
        }

        public RotateTransform HalfwaySymbolRotateTransformPart
        {
            get { return halfwaySymbolRotateTransformPart; }
        }

        public ScaleTransform SourceSymbolScaleTransformPart
        {
            get { return sourceSymbolScaleTransformPart; }
        }

        public ScaleTransform TargetSymbolScaleTransformPart
        {
            get { return targetSymbolScaleTransformPart; }
        }

        public ScaleTransform HalfwaySymbolScaleTransformPart
        {
            get { return halfwaySymbolScaleTransformPart; }
        }


        public FrameworkElement SourceDragHandlePart
        {
            get { return this.sourceDragHandlePart; }
        }

        public FrameworkElement TargetDragHandlePart
        {
            get { return this.targetDragHandlePart; }
        }

        public Storyboard StubRetractionStoryboard
        {
            get { return this.stubRetractionStoryboard; }
            // Settable from outside; this class itself never runs the storyboard.
            set { this.stubRetractionStoryboard = value; }
        }

        public bool IsRedirected
        {
            // Fixed at false here, so GotoState does not move to Redirected.
            get { return false; }
        }

        public bool IsLinkViewStub
        {
            get { return this.isLinkViewStub; }
            set { this.isLinkViewStub = value; }
        }
        #endregion

        #region Events and EventHandlers
        public delegate void StartPointChangedHandler(LinkView link, PointChangedEventArgs e);
        public event StartPointChangedHandler StartPointChanged;
        /// <summary>
        /// Raised by OnStartPointPropertyChanged after the layouter has rerouted the link, with the
        /// old and new start points.
        /// </summary>
        protected void OnStartPointChanged(LinkView link, PointChangedEventArgs e)
        {
            if (StartPointChanged != null)
            {
                StartPointChanged(link, e);
            }
        }

        public delegate void EndPointChangedHandler(LinkView link, PointChangedEventArgs e);
        public event EndPointChangedHandler EndPointChanged;
        /// <summary>
        /// Raised by OnEndPointPropertyChanged after rerouting, but only once the template has been
        /// applied.
        /// </summary>
        protected void OnEndPointChanged(LinkView link, PointChangedEventArgs e)
        {
            if (EndPointChanged != null)
            {
                EndPointChanged(link, e);
            }
        }

        public delegate void MoveSourceEndHandler(LinkView link, MoveEventArgs e);
        public event MoveSourceEndHandler MoveSourceEnd;
        /// <summary>
        /// Raised on every mouse move over the source symbol or source drag handle while IsDragged
        /// is true. The arguments carry the view's starting canvas position and the mouse offset
        /// since mouse-down.
        /// </summary>
        protected void OnMoveSourceEnd(LinkView link, MoveEventArgs e)
        {
            if (MoveSourceEnd != null)
            {
                MoveSourceEnd(link, e);
            }
        }
        public delegate void DropSourceEndHandler(LinkView link, DropEventArgs e);
        public event DropSourceEndHandler DropSourceEnd;
        /// <summary>
        /// Raised on mouse-up under the Select tool with the view's current canvas left and top,
        /// after MouseUpElement and before the selection is published.
        /// </summary>
        protected void OnDropSourceEnd(LinkView link, DropEventArgs e)
        {
            if (DropSourceEnd != null)
            {
                DropSourceEnd(link, e);
            }
        }

        public delegate void MoveTargetEndHandler(LinkView link, MoveEventArgs e);
        public event MoveTargetEndHandler MoveTargetEnd;
        /// <summary>
        /// Target-end counterpart of MoveSourceEnd, raised from the target symbol and target drag
        /// handle while IsDragged is true.
        /// </summary>
        protected void OnMoveTargetEnd(LinkView link, MoveEventArgs e)
        {
            if (MoveTargetEnd != null)
            {
                MoveTargetEnd(link, e);
            }
        }

        public delegate void DropTargetEndHandler(LinkView link, DropEventArgs e);
        public event DropTargetEndHandler DropTargetEnd;
        /// <summary>
        /// Raised on target mouse-up under the Select tool for links that are not the stub, after
        /// the selection is published.
        /// </summary>
        protected void OnDropTargetEnd(LinkView link, DropEventArgs e)
        {
            if (DropTargetEnd != null)
            {
                DropTargetEnd(link, e);
            }
        }
        #endregion

        #region Dependency properties
        /// <summary>
        /// The metadata carries only a callback, so the default is the point (0, 0). A StartPoint
        /// equal to the current value raises no callback, so no layout or event follows.
        /// </summary>
        public static DependencyProperty StartPointProperty = DependencyProperty.Register(
          "StartPoint", typeof(Point), typeof(LinkView), new PropertyMetadata(OnStartPointPropertyChanged)
        );

        public Point StartPoint
        {
            get { return (Point)GetValue(StartPointProperty); }
            set { SetValue(StartPointProperty, value); }
        }

        /// <summary>
        /// Every real change builds the geometry if needed, reroutes through the layouter with the
        /// new start and the current EndPoint, and then raises StartPointChanged. Unlike the
        /// EndPoint callback, it does not wait for IsTemplateApplied.
        /// </summary>
        private static void OnStartPointPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinkView link = (LinkView)d;

            // REMARK: This is a bit leaky since when the link is not yet fully "created", it lacks a path figure, so we must check for it here.
            if (link.pathFigure == null)
            {
                // AddPieces sets StartPoint to initialStartPoint. That can call this callback
                // again, but pathFigure is already assigned by then, so the nesting goes only one
                // level deep.
                link.AddPieces();
            }

            Point oldValue = (Point)e.OldValue;
            Point newValue = (Point)e.NewValue;

            // Reroute link.
            link.Layouter.Layout(link, newValue, link.EndPoint);

            link.OnStartPointChanged(link, new PointChangedEventArgs(oldValue, newValue));
        }

        /// <summary>
        /// Gets or sets the X value of the path's view endpoint at its target.
        /// </summary>
        public double EndPointX
        {
            get { return (double)GetValue(EndPointXProperty); }
            set { SetValue(EndPointXProperty, value); }
        }

        public static DependencyProperty EndPointXProperty = DependencyProperty.Register(
          "EndPointX", typeof(double), typeof(LinkView), new PropertyMetadata(OnEndPointXPropertyChanged)
        );

        /// <summary>
        /// Rebuilds a full point from the new X and the current EndPoint.Y. Because the getter may
        /// return the target anchor's terminal point, Y can come from the anchor. Example: anchor
        /// at (10, 20) and X set to 50 gives an EndPoint of (50, 20).
        /// </summary>
        private static void OnEndPointXPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinkView link = (LinkView)d;
            double x = (double)e.NewValue;
            Point newEndPoint = new Point(x, link.EndPoint.Y);
            link.EndPoint = newEndPoint;
        }

        /// <summary>
        /// Gets or sets the Y value of the path's view endpoint at its target.
        /// </summary>
        public double EndPointY
        {
            get { return (double)GetValue(EndPointYProperty); }
            set { SetValue(EndPointYProperty, value); }
        }

        public static DependencyProperty EndPointYProperty = DependencyProperty.Register(
          "EndPointY", typeof(double), typeof(LinkView), new PropertyMetadata(OnEndPointYPropertyChanged)
        );

        /// <summary>
        /// Mirror of the X callback: keeps the current EndPoint.X and takes the new Y.
        /// </summary>
        private static void OnEndPointYPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinkView link = (LinkView)d;
            double y = (double)e.NewValue;
            Point newEndPoint = new Point(link.EndPoint.X, y);
            link.EndPoint = newEndPoint;
        }

        /// <summary>
        /// Dependency property of the view endpoint at the link's target.
        /// </summary>
        public static DependencyProperty EndPointProperty = DependencyProperty.Register(
          "EndPoint", typeof(Point), typeof(LinkView), new PropertyMetadata(OnEndPointPropertyChanged)
        );

        /// <summary>
        /// Applies or reads the dependency property of the view endpoint at the link's target.
        /// </summary>
        public Point EndPoint
        {
            // Tries three sources in order: the target anchor's terminal point when an anchor
            // exists; otherwise the last segment's point if its Y is non-zero; otherwise the
            // stored dependency property. Example: no anchor and a segment ending at (120, 0)
            // falls through to the stored value.
            get
            {
                // REMARK: The actual EndPoint of the link is not its EndPoint dependency property but
                // actually the one which is dynamically determined by the layout algorithm, which can
                // be queried via the TerminalPoint property of its target anchor. Thus the EndPoint
                // accessor is actually a read-only accessor but will work during different states of
                // drawing the link.

                // GOOD: Can be used also when binding/moving symbols.
                if (TargetAnchor != null)
                {
                    return TargetAnchor.TerminalPoint;
                }

                // BAD: Can't be used when binding/moving symbols.
                LineSegment lineSegment = PathFigure.Segments[PathFigure.Segments.Count - 1] as LineSegment;
                // Without a target anchor this needs pathFigure to exist and its last segment to
                // be a LineSegment; otherwise the lines above throw.
                if (lineSegment.Point.Y != 0.0d)
                {
                    return lineSegment.Point;
                }

                // BAD: Can't be used when binding/moving symbols.
                return (Point)GetValue(EndPointProperty);
            }
            set { SetValue(EndPointProperty, value); }
        }

        /// <summary>
        /// Ignored until the template has been applied. After that it builds the geometry if
        /// needed, reroutes from the current StartPoint to the new end point, and raises
        /// EndPointChanged.
        /// </summary>
        private static void OnEndPointPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinkView link = (LinkView)d;

            // REMARK: This is a bit leaky since when the link is not yet fully "created", we lack a target anchor and hence a target node, so we must check for it here.
            if (link.IsTemplateApplied)
            {
                Point oldValue = (Point)e.OldValue;
                Point newValue = (Point)e.NewValue;

                // REMARK: This is a bit leaky since when the link is not yet fully "created", it lacks a path figure, so we must check for it here.
                if (link.pathFigure == null)
                {
                    link.AddPieces();
                }

                // Reroute link.
                link.Layouter.Layout(link, link.StartPoint, newValue);

                link.OnEndPointChanged(link, new PointChangedEventArgs(oldValue, newValue));
            }
        }

        #endregion

        #region PathPart event handlers
        private void PathPart_MouseEnter(object sender, MouseEventArgs e)
        {
            // Sets the view-level mouse-over flag, which calls GotoState only when the value
            // actually changes.
            this.IsMouseOver = true;
        }

        private void PathPart_MouseLeave(object sender, MouseEventArgs e)
        {
            this.IsMouseOver = false;
        }

        /// <summary>
        /// Under any tool but Select, keyboard focus goes to the graph view. Under Select it goes
        /// to this view, which is what lets the Delete key reach OnKeyUp.
        /// </summary>
        private void PathPart_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ToolType currentToolType = this.GraphView.Editor.ToolBarPart.CurrentToolType;
            // Pass the focus to the graph view since we clicked on a symbol of a link.
            if (currentToolType != ToolType.Select)
            {
                this.GraphView.Focus();
            }
            switch (currentToolType)
            {
                case ToolType.Select:
                    Focus();
                    if (this.Link != null && this.Link.Key != null)
                    {
                        // MouseDownElement listeners run synchronously. The SelectedDragged
                        // selection is queued on the dispatcher, so it is published only after
                        // this mouse handler, including those listeners, has finished.
                        OnMouseDownElement(this, e);
                        Dispatcher.BeginInvoke(() =>
                        {
                            EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Link.Key, SelectionState.SelectedDragged, false));
                        });
                    }
                    break;
                case ToolType.Delete:
                    break;
            }
        }

        private void PathPart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Position relative to the graph view's drawing canvas; only the Delete tool uses it,
            // passing it along with the link key.
            double x = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
            double y = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;

            switch (this.GraphView.Editor.ToolBarPart.CurrentToolType)
            {
                case ToolType.Select:
                    if (this.Link != null && this.Link.Key != null)
                    {
                        // Mouse-up under Select publishes the plain Selected state with true,
                        // replacing the SelectedDragged state published at mouse-down, and then
                        // raises MouseUpElement.
                        EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Link.Key, SelectionState.Selected, true));
                        OnMouseUpElement(this, e);
                    }
                    break;
                case ToolType.Delete:
                    if (this.Link != null)
                    {
                        object key = this.Link.Key;
                        // The Delete tool acts on release rather than on press: the press only
                        // moves focus, and the release asks the current tool to run on this link's
                        // key at the drawing-canvas position.
                        EventService.Aggregator.GetEvent<ExecuteCurrentToolEvent>().Publish(new ExecuteCurrentToolEventArgs(key, x, y));
                    }
                    break;
            }
        }
        #endregion

        #region SourceSymbolPart event handlers
        private void SourceSymbolPart_MouseEnter(object sender, MouseEventArgs e)
        {
            this.IsMouseOver = true;
        }

        private void SourceSymbolPart_MouseLeave(object sender, MouseEventArgs e)
        {
            this.IsMouseOver = false;
        }

        private void SourceSymbolPart_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ToolType currentToolType = this.GraphView.Editor.ToolBarPart.CurrentToolType;
            // Pass the focus to the graph view since we clicked on a symbol of a link.
            if (currentToolType != ToolType.Select)
            {
                this.GraphView.Focus();
            }
            switch (currentToolType)
            {
                case ToolType.Select:
                    Focus();

                    // Records the view's canvas position and the mouse position relative to the
                    // root. SourceSymbolPart_MouseMove turns these into drag offsets.
                    startCanvasLeft = Canvas.GetLeft(this);
                    startCanvasTop = Canvas.GetTop(this);
                    startMouseX = e.GetPosition(null).X;
                    startMouseY = e.GetPosition(null).Y;

                    if (this.Link != null)
                    {
                        // Here the selection is queued before MouseDownElement is raised. It still
                        // runs only after this handler returns, as in the path handler.
                        Dispatcher.BeginInvoke(() =>
                        {
                            EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Link.Key, SelectionState.SelectedDragged, false));
                        });
                        OnMouseDownElement(this, e);
                    }
                    break;
                case ToolType.Delete:
                    break;
            }
        }

        private void SourceSymbolPart_MouseMove(object sender, MouseEventArgs e)
        {
            // IsDragged is a dependency property set from outside this class, presumably once the
            // queued SelectedDragged selection reaches the view. Moves before then raise nothing.
            if (this.IsDragged)
            {
                currentMouseX = e.GetPosition(null).X;
                currentMouseY = e.GetPosition(null).Y;

                // Offsets are measured from the mouse-down point. Example: pressed at (100, 40)
                // and now at (130, 55), the event carries offsets 30 and 15 together with the
                // recorded canvas left and top.
                MoveEventArgs args = new MoveEventArgs(startCanvasLeft, startCanvasTop, currentMouseX - startMouseX, currentMouseY - startMouseY);

                OnMoveSourceEnd(this, args);
            }
        }

        private void SourceSymbolPart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            double x = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
            double y = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;

            switch (this.GraphView.Editor.ToolBarPart.CurrentToolType)
            {
                case ToolType.Select:
                    if (this.Link != null)
                    {
                        // The drop reports where the view itself sits on the canvas, read at the
                        // moment of release.
                        DropEventArgs args = new DropEventArgs(Canvas.GetLeft(this), Canvas.GetTop(this));

                        OnMouseUpElement(this, e);
                        OnDropSourceEnd(this, args);
                        EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Link.Key, SelectionState.Selected, true));
                    }
                    break;
                case ToolType.Delete:
                    // Unlike the path and target handlers, this reads Link.Key without a null
                    // check on Link.
                    object key = this.Link.Key;
                    EventService.Aggregator.GetEvent<ExecuteCurrentToolEvent>().Publish(new ExecuteCurrentToolEventArgs(key, x, y));
                    break;
            }
        }
        #endregion

        #region HalfwaySymbolPart event handlers
        private void HalfwaySymbolPart_MouseEnter(object sender, MouseEventArgs e)
        {
            this.IsMouseOver = true;
        }

        private void HalfwaySymbolPart_MouseLeave(object sender, MouseEventArgs e)
        {
            this.IsMouseOver = false;
        }

        private void HalfwaySymbolPart_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ToolType currentToolType = this.GraphView.Editor.ToolBarPart.CurrentToolType;
            // Pass the focus to the graph view since we clicked on a symbol of a link.
            if (currentToolType != ToolType.Select)
            {
                this.GraphView.Focus();
            }
            switch (currentToolType)
            {
                case ToolType.Select:
                    // The halfway symbol selects the link like the path does, but records no start
                    // positions because it has no move handler.
                    Focus();

                    if (this.Link != null)
                    {
                        Dispatcher.BeginInvoke(() =>
                        {
                            EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Link.Key, SelectionState.SelectedDragged, false));
                        });
                        OnMouseDownElement(this, e);
                    }
                    break;
            }
        }

        private void HalfwaySymbolPart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            double x = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
            double y = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;

            switch (this.GraphView.Editor.ToolBarPart.CurrentToolType)
            {
                case ToolType.Select:
                    if (this.Link != null)
                    {
                        EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Link.Key, SelectionState.Selected, true));
                        OnMouseUpElement(this, e);
                    }
                    break;
                case ToolType.Delete:
                    // Delete-tool release on the halfway symbol reads Link.Key without a null
                    // check on Link.
                    object key = this.Link.Key;
                    EventService.Aggregator.GetEvent<ExecuteCurrentToolEvent>().Publish(new ExecuteCurrentToolEventArgs(key, x, y));
                    break;
            }
        }
        #endregion

        #region TargetSymbolPart event handlers
        private void TargetSymbolPart_MouseEnter(object sender, MouseEventArgs e)
        {
            // Every link with a target scale transform grows its target symbol back to full size
            // over 300 milliseconds on hover, whether or not it is the stub.
            this.IsMouseOver = true;

            // Scale up the link view stub's target symbol.
            if (this.TargetSymbolScaleTransformPart != null)
            {
                Duration duration = new Duration(TimeSpan.FromMilliseconds(300.0d));
                Storyboard animation = new Storyboard();
                animation.Duration = duration;

                // Both axes animate from their current value, since no From is given, to 1 within
                // one storyboard. This keeps the symbol's aspect ratio during the animation.
                DoubleAnimation scaleXAnimation = new DoubleAnimation();
                scaleXAnimation.Duration = duration;
                animation.Children.Add(scaleXAnimation);
                scaleXAnimation.BeginTime = TimeSpan.Zero;
                Storyboard.SetTarget(scaleXAnimation, this.TargetSymbolScaleTransformPart);
                Storyboard.SetTargetProperty(scaleXAnimation, new PropertyPath("ScaleX"));
                scaleXAnimation.To = 1.0d;

                DoubleAnimation scaleYAnimation = new DoubleAnimation();
                scaleYAnimation.Duration = duration;
                animation.Children.Add(scaleYAnimation);
                scaleYAnimation.BeginTime = TimeSpan.Zero;
                Storyboard.SetTarget(scaleYAnimation, this.TargetSymbolScaleTransformPart);
                Storyboard.SetTargetProperty(scaleYAnimation, new PropertyPath("ScaleY"));
                scaleYAnimation.To = 1.0d;

                animation.Begin();
            }
        }

        private void TargetSymbolPart_MouseLeave(object sender, MouseEventArgs e)
        {
            this.IsMouseOver = false;

            // Scale down the link view stub's target symbol again when it has been redirected.
            if (this.TargetSymbolScaleTransformPart != null && this == this.GraphView.Editor.LinkViewStub && !this.GraphView.MouseDownOnElement)
            {
                // Caps the target scale at 1, so the symbol never ends up larger than its template
                // size. Example: zoom 0.5 gives a scale of 0.5, while zoom 2 gives 1.
                double zoomRate = Math.Min(1.0d, this.GraphView.ElementItemsControlPart.ZoomRate);
                Duration duration = new Duration(TimeSpan.FromMilliseconds(300.0d));
                Storyboard animation = new Storyboard();
                animation.Duration = duration;

                DoubleAnimation scaleXAnimation = new DoubleAnimation();
                scaleXAnimation.Duration = duration;
                animation.Children.Add(scaleXAnimation);
                scaleXAnimation.BeginTime = TimeSpan.Zero;
                Storyboard.SetTarget(scaleXAnimation, this.TargetSymbolScaleTransformPart);
                Storyboard.SetTargetProperty(scaleXAnimation, new PropertyPath("ScaleX"));
                scaleXAnimation.To = zoomRate;

                DoubleAnimation scaleYAnimation = new DoubleAnimation();
                scaleYAnimation.Duration = duration;
                animation.Children.Add(scaleYAnimation);
                scaleYAnimation.BeginTime = TimeSpan.Zero;
                Storyboard.SetTarget(scaleYAnimation, this.TargetSymbolScaleTransformPart);
                Storyboard.SetTargetProperty(scaleYAnimation, new PropertyPath("ScaleY"));
                scaleYAnimation.To = zoomRate;

                animation.Begin();
            }
        }

        private void TargetSymbolPart_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ToolType currentToolType = this.GraphView.Editor.ToolBarPart.CurrentToolType;
            // Pass the focus to the graph view since we clicked on a symbol of a link.
            if (currentToolType != ToolType.Select)
            {
                this.GraphView.Focus();
            }
            switch (currentToolType)
            {
                case ToolType.Select:
                    Focus();

                    // Recorded for both stubs and real links, although only
                    // TargetSymbolPart_MouseMove uses these values and only while IsDragged is
                    // true.
                    startCanvasLeft = Canvas.GetLeft(this);
                    startCanvasTop = Canvas.GetTop(this);
                    startMouseX = e.GetPosition(null).X;
                    startMouseY = e.GetPosition(null).Y;

                    // Initiate the connecting phase.
                    if (this.IsLinkViewStub)
                    {
                        // Puts the stub and the graph view into the connecting phase: the stub is
                        // marked Connecting and the source node of the dragged link is flagged as
                        // connecting. Turning off hit testing lets the mouse reach the elements
                        // under the stub while it is dragged. Drawing moves to the root canvas,
                        // and the graph view is told a link is being dragged.
                        this.ConnectionState = ConnectionState.Connecting;
                        this.GraphView.DraggedLinkViewSourceNode.IsConnecting = true;
                        this.IsHitTestVisible = false;
                        this.GraphView.DraggedLinkViewSourceNode.IsSourceNodeOfDraggedLink = true;
                        this.GraphView.Editor.CurrentDrawingHost = DrawingHostType.RootCanvas;
                        this.GraphView.MouseDownOnElement = true;
                        this.GraphView.DraggingLinkView = true;
                    }
                    else
                    {
                        Dispatcher.BeginInvoke(() =>
                        {
                            // Real links select on target mouse-down like the other parts. This
                            // branch reads Link.Key without a null check on Link.
                            EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Link.Key, SelectionState.SelectedDragged, false));
                        });
                        OnMouseDownElement(this, e);
                    }
                    break;
                case ToolType.Delete:
                    break;
            }
        }

        private void TargetSymbolPart_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsDragged)
            {
                currentMouseX = e.GetPosition(null).X;
                currentMouseY = e.GetPosition(null).Y;

                // Same offset rule as the source end: the mouse movement since mouse-down plus the
                // recorded canvas position.
                MoveEventArgs ar = new MoveEventArgs(startCanvasLeft, startCanvasTop, currentMouseX - startMouseX, currentMouseY - startMouseY);

                OnMoveTargetEnd(this, ar);
            }
        }

        private void TargetSymbolPart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            double x = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
            double y = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;

            switch (this.GraphView.Editor.ToolBarPart.CurrentToolType)
            {
                case ToolType.Select:
                    // Mouse-up on the stub under the Select tool does nothing here. Real links
                    // publish the Selected state, raise DropTargetEnd with the view's canvas
                    // position, and then raise MouseUpElement.
                    if (!this.IsLinkViewStub)
                    {
                        EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Link.Key, SelectionState.Selected, true));

                        DropEventArgs args = new DropEventArgs(Canvas.GetLeft(this), Canvas.GetTop(this));
                        OnDropTargetEnd(this, args);

                        OnMouseUpElement(this, e);
                    }
                    break;
                case ToolType.Delete:
                    if (this.Link != null)
                    {
                        // Delete-tool release on the target end passes the key and the
                        // drawing-canvas position to the current tool, guarded by a null check on
                        // Link.
                        object key = this.Link.Key;
                        EventService.Aggregator.GetEvent<ExecuteCurrentToolEvent>().Publish(new ExecuteCurrentToolEventArgs(key, x, y));
                    }
                    break;
            }
        }
        #endregion
    }
}
