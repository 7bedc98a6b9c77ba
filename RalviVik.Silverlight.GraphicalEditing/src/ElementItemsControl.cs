/*
 * Hosts graph element view models in an ItemsControl that finds its drawing canvas and scale
 * transform inside the GraphView's visual tree, and keeps the editor's element registrations in
 * step with the items collection. Item changes mark added view models, queue removed ones in
 * DeletedElements and invalidate arrange. ArrangeOverride then has the GraphView's Editor register
 * or unregister element views. Zoom is driven by the ZoomRate dependency property, whose change
 * handler calls Zoom; Zoom either sets scale, resize canvas size and scroll offsets at once, or
 * runs a lazily built storyboard over the same targets. Scroll offsets are animated through this
 * control's own CanvasHorizontalOffset and CanvasVerticalOffset properties, whose handlers forward
 * each value to the GraphView's ScrollViewer. The storyboard's completion sizes the drawing
 * canvas, shifts the link stub end point and publishes ZoomingCompletedEvent.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.ComponentModel;
using RalviVik.Silverlight.Common;
using System.Net.Browser;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Items control whose parts are looked up in the GraphView's visual tree by name rather than
    /// taken from its own template.
    /// </summary>
    [TemplatePart(Name = "DrawingCanvasPART", Type = typeof(Canvas))]
    [TemplatePart(Name = "ScaleTransformPART", Type = typeof(ScaleTransform))]
    public class ElementItemsControl : ItemsControl
    {
        #region Publics

        /// <summary>
        /// Must be assigned before items change or ZoomRate is set, because OnItemsChanged, the
        /// property change handlers and Zoom use it without a null check; only ArrangeOverride
        /// tests it.
        /// </summary>
        public GraphView GraphView
        {
            get { return graphView; }
            set { graphView = value; }
        }
            
        /// <summary>
        /// Gets template parts from the GraphView, i.e. DrawingCanvasPart, ScaleTransformPart.
        /// </summary>
        public virtual void GetParts()
        {
            // The search runs only until the drawing canvas is found, so the mouse handlers below
            // are attached once. Later calls return at once, so a missing ScaleTransform is not
            // searched for again.
            if (this.drawingCanvasPart == null)
            {
                List<FrameworkElement> childsOfTypeCanvas = new List<FrameworkElement>();
                
                // Fills the list with Canvas descendants of the GraphView; the loop then keeps the
                // first one whose Name matches the template part name.
                ObjectUtilities.GetChildsOfType(this.GraphView, childsOfTypeCanvas, typeof(Canvas));

                for (int i = 0; i < childsOfTypeCanvas.Count; i++)
                {
                    Canvas item = childsOfTypeCanvas[i] as Canvas;

                    if (item.Name == "DrawingCanvasPART")
                    {
                        this.drawingCanvasPart = item;
                        
                        // Mouse input on the drawing canvas goes to the GraphView's handlers, so
                        // drawing interaction is handled by the GraphView, not by this control.
                        this.drawingCanvasPart.MouseLeftButtonDown += this.GraphView.DrawingCanvasPart_MouseLeftButtonDown;
                        this.drawingCanvasPart.MouseMove += this.GraphView.DrawingCanvasPart_MouseMove;
                        this.drawingCanvasPart.MouseLeftButtonUp += this.GraphView.DrawingCanvasPart_MouseLeftButtonUp;
                        this.drawingCanvasPart.MouseLeave += GraphView.DrawingCanvasPart_MouseLeave;
                        // get scaling part as TransformGroup
                        TransformGroup scalingPart = this.DrawingCanvasPart.RenderTransform as TransformGroup;

                        // The scale transform is taken only when the canvas RenderTransform is a
                        // TransformGroup whose first child is a ScaleTransform. In any other
                        // layout scaleTransformPart stays null, and Zoom then skips scaling and
                        // scrolling.
                        if (scalingPart != null && scalingPart.Children.Count > 0)
                        {
                            this.scaleTransformPart = scalingPart.Children[0] as ScaleTransform;                            
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Resolved lazily: a read while the field is null calls GetParts, so this can return null
        /// until the GraphView holds a canvas named DrawingCanvasPART. Assigning it through the
        /// setter skips the mouse handler hookup done in GetParts.
        /// </summary>
        public Canvas DrawingCanvasPart
        {
            get
            {
                if (this.drawingCanvasPart == null)
                {
                    GetParts();
                }
                return this.drawingCanvasPart;
            }
            set
            {
                this.drawingCanvasPart = value;
            }
        }

        /// <summary>
        /// Also lazy; each read while the field is null calls GetParts, which searches again only
        /// if the drawing canvas is still unknown.
        /// </summary>
        public ScaleTransform ScaleTransformPart
        {
            get
            {
                if (this.scaleTransformPart == null)
                {
                    GetParts();
                }
                return this.scaleTransformPart;
            }
            set
            {
                this.scaleTransformPart = value;
            }
        }

        #endregion

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
        }

        /// <summary>
        /// Lets the GraphView see the change first, then records the bookkeeping that
        /// ArrangeOverride uses. The foreach casts each added or removed item to ElementVM, so
        /// items of other types throw InvalidCastException. Actions other than Add and Remove
        /// record nothing.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            this.GraphView.OnElementItemsChanged(e);

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (ElementVM newElementVM in e.NewItems)
                    {
                        // The flag is set here, before the arrange pass requested below runs.
                        newElementVM.IsNew = true;
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    // The list collects removals until the next arrange unregisters them.
                    if (this.DeletedElements == null)
                    {
                        this.DeletedElements = new List<ElementVM>();
                    }
                    foreach (ElementVM deletedElementVM in e.OldItems)
                    {
                        DeletedElements.Add(deletedElementVM);
                    }
                    break;
            }

            // Requests a new arrange pass, so that ArrangeOverride runs the editor's register and
            // unregister steps for this change.
            this.InvalidateArrange();
        }

        #region Arrange

        /// <summary>
        /// Synchronizes editor registrations with the items on every arrange pass. A pending
        /// external load takes the full registration path once, and later passes take the
        /// incremental path for deleted and new views. Nothing is done when GraphView is null.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            if (this.GraphView != null)
            {                
                if (this.GraphView.ExternalNodesLoaded && this.GraphView.MustRegisterElements)
                {
                    // Clearing ExternalNodesLoaded right after acknowledging registration makes
                    // the next arrange take the incremental branch instead of registering
                    // everything again.
                    this.GraphView.ElementsRegistered();
                    this.GraphView.ExternalNodesLoaded = false;
                    this.GraphView.Editor.NewRegisterElementViews();
                    // Anchor terminal points are updated later on the dispatcher, after this
                    // layout pass, rather than inside arrange.
                    this.Dispatcher.BeginInvoke(() => { this.GraphView.Editor.UpdateAllAnchorTerminalPoints(); });
                    this.GraphView.Editor.RepositionLinkViewStub();
                    if (this.GraphView.Editor.ToolBarPart.CurrentToolType != ToolType.AddNode)
                    {
                        this.GraphView.SetAllElementCursors("Move", false);
                    }
                }
                else
                {
                    // Deleted views are unregistered before new ones are registered. Anchor
                    // terminal points and the link stub position are updated only after both
                    // steps.
                    this.GraphView.Editor.UnregisterDeletedElementViews();
                    this.GraphView.Editor.RegisterNewElementViews();
                    this.GraphView.Editor.UpdateInternalAnchorTerminalPoints();
                    this.GraphView.Editor.RepositionLinkViewStub();
                }
                // While the Select tool is active, every element gets the Move cursor after each
                // arrange, whichever branch ran.
                if (this.GraphView.Editor.ToolBarPart.CurrentToolType == ToolType.Select)
                {
                    this.GraphView.SetAllElementCursors("Move", false);
                }
            }
            return base.ArrangeOverride(finalSize);
        }

        #endregion Arrange

        #region Zoom

        #region Zoom Dependency Properties

        #region ZoomRate

        public double ZoomRate
        {
            get
            {
                return (double)base.GetValue(ZoomRateProperty);
            }
            set
            {
                base.SetValue(ZoomRateProperty, value);
            }
        }

        public static DependencyProperty ZoomRateProperty = DependencyProperty.Register("ZoomRate",
            typeof(double), typeof(ElementItemsControl), new PropertyMetadata(OnZoomRatePropertyChanged));

        #endregion ZoomRate

        /// <summary>
        /// Runs Zoom with the old and new rates, then tells the GraphView the new rate. With
        /// animation on, the GraphView is told when the animation starts, because Zoom only begins
        /// the storyboard and returns.
        /// </summary>
        private static void OnZoomRatePropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ElementItemsControl me = (ElementItemsControl)d;

            double oldV = (double)e.OldValue;
            double newV = (double)e.NewValue;

            me.Zoom(oldV, newV);

            me.GraphView.OnZoomRateChanged(newV);
        }


        #region ZoomCenter

        /// <summary>
        /// A point in unscaled canvas coordinates; Zoom shifts the new scroll position toward it by
        /// comparing it with half of CanvasWidthAtScale1 and CanvasHeightAtScale1.
        /// </summary>
        public Point ZoomCenter
        {
            get
            {
                return (Point)this.GetValue(ElementItemsControl.ZoomCenterProperty);
            }
            set
            {
                this.SetValue(ElementItemsControl.ZoomCenterProperty, value);
            }
        }

        public static DependencyProperty ZoomCenterProperty = DependencyProperty.Register("ZoomCenter",
            typeof(Point), typeof(ElementItemsControl), new PropertyMetadata(OnZoomCenterPropertyChanged));

        private static void OnZoomCenterPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ElementItemsControl me = (ElementItemsControl)d;
        }

        #endregion ZoomCenter
        

        #region CanvasWidthAtScale1

        /// <summary>
        /// Canvas width at zoom rate 1; every scaled width in this class is this value times a zoom
        /// rate.
        /// </summary>
        public double CanvasWidthAtScale1
        {
            get
            {
                return (double)base.GetValue(CanvasWidthAtScale1Property);
            }
            set
            {
                base.SetValue(CanvasWidthAtScale1Property, value);
            }
        }

        public static DependencyProperty CanvasWidthAtScale1Property = DependencyProperty.Register("CanvasWidthAtScale1",
            typeof(double), typeof(ElementItemsControl), new PropertyMetadata(OnCanvasWidthAtScale1PropertyChanged));

        /// <summary>
        /// Resizes both canvases to the new unscaled width at the current zoom; for example, 1500
        /// at ZoomRate 0.5 gives 750. Reading DrawingCanvasPart may run GetParts, and if no canvas
        /// is found nothing is resized.
        /// </summary>
        private static void OnCanvasWidthAtScale1PropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ElementItemsControl me = (ElementItemsControl)d;
            double newV = (double)e.NewValue;

            // should only set during view load
            if (me.DrawingCanvasPart != null)
            {
                me.GraphView.ResizeCanvasPart.Width = newV * me.ZoomRate;
                me.DrawingCanvasPart.Width = newV * me.ZoomRate;
            }
        }

        #endregion CanvasWidthAtScale1


        #region CanvasHeightAtScale1

        public double CanvasHeightAtScale1
        {
            get
            {
                return (double)base.GetValue(CanvasHeightAtScale1Property);
            }
            set
            {
                base.SetValue(CanvasHeightAtScale1Property, value);
            }
        }

        public static DependencyProperty CanvasHeightAtScale1Property = DependencyProperty.Register("CanvasHeightAtScale1",
            typeof(double), typeof(ElementItemsControl), new PropertyMetadata(OnCanvasHeightAtScale1PropertyChanged));

        /// <summary>
        /// Same as the width handler, for height: both canvases get the new unscaled height times
        /// the current ZoomRate.
        /// </summary>
        private static void OnCanvasHeightAtScale1PropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ElementItemsControl me = (ElementItemsControl)d;
            double newV = (double)e.NewValue;

            if (me.DrawingCanvasPart != null)
            {
                me.GraphView.ResizeCanvasPart.Height = newV * me.ZoomRate;
                me.DrawingCanvasPart.Height = newV * me.ZoomRate;
            }
        }

        #endregion CanvasHeightAtScale1




        #region CanvasHorizontalOffset

        /// <summary>
        /// Animation target for the horizontal scroll position. The zoom storyboard animates this
        /// property, and its change handler forwards each frame to the ScrollViewer, because the
        /// ScrollViewer offset can be changed only through ScrollToHorizontalOffset.
        /// </summary>
        public double CanvasHorizontalOffset
        {
            get
            {
                return (double)base.GetValue(CanvasHorizontalOffsetProperty);
            }
            set
            {
                base.SetValue(CanvasHorizontalOffsetProperty, value);
            }
        }

        public static DependencyProperty CanvasHorizontalOffsetProperty = DependencyProperty.Register("CanvasHorizontalOffset",
            typeof(double), typeof(ElementItemsControl), new PropertyMetadata(OnCanvasHorizontalOffsetPropertyChanged));

        /// <summary>
        /// Negative values are ignored, so the -1 that Zoom uses for "no scroll target" does not
        /// scroll.
        /// </summary>
        private static void OnCanvasHorizontalOffsetPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ElementItemsControl me = (ElementItemsControl)d;
            double newV = (double)e.NewValue;
            // should only most times be set during view load
            if (newV >= 0)
            {
                me.GraphView.ScrollViewerPart.ScrollToHorizontalOffset(newV);
            }
        }

        #endregion CanvasHorizontalOffset

        #region CanvasVerticalOffset

        public double CanvasVerticalOffset
        {
            get
            {
                return (double)base.GetValue(CanvasVerticalOffsetProperty);
            }
            set
            {
                base.SetValue(CanvasVerticalOffsetProperty, value);
            }
        }

        public static DependencyProperty CanvasVerticalOffsetProperty = DependencyProperty.Register("CanvasVerticalOffset",
            typeof(double), typeof(ElementItemsControl), new PropertyMetadata(OnCanvasVerticalOffsetPropertyChanged));

        /// <summary>
        /// Vertical counterpart of the horizontal offset handler; it also ignores negative values.
        /// </summary>
        private static void OnCanvasVerticalOffsetPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ElementItemsControl me = (ElementItemsControl)d;
            double newV = (double)e.NewValue;
            // should only most times be set during view load
            if (newV >= 0)
            {
                me.GraphView.ScrollViewerPart.ScrollToVerticalOffset(newV);
            }
        }

        #endregion CanvasVerticalOffset

        #endregion Zoom Dependency Properties

        /// <summary>
        /// Horizontal shift for the link stub end point. Zoom sets it, and zoomStoryboard_Completed
        /// applies it and resets it to 0 when the stub is visible. While nonzero it also makes the
        /// stub target symbol scale with the zoom.
        /// </summary>
        private double linkViewStubDeltaX;
        /// <summary>
        /// True from the start of the storyboard until its Completed event; the immediate zoom path
        /// does not set it.
        /// </summary>
        private bool isZoomAnimationRunning;

        /// <summary>
        /// When the user is active, computes target scroll offsets first. It then applies the new
        /// scale either immediately or through the zoom storyboard, using the animation settings of
        /// the zoom in or zoom out tool definition that matches the direction.
        /// </summary>
        public void Zoom(double oldZoomRate, double newZoomRate)
        {
            ZoomToolButton zoomInToolButton = null;
            ZoomToolButton zoomOutToolButton = null;
            bool isZoomIn = newZoomRate > oldZoomRate;

            // -1 means no scroll target. It stays that way when the user is inactive, or when the
            // scaled canvas is not larger than the predicted viewport on that axis.
            double toVerticalOffset = -1, toHorizontalOffset = -1;

            if(GraphView.IsUserActive)
            {
                Rect rect = this.GraphView.Editor.GetViewPortRect();
                Rect predictedRect = this.GraphView.Editor.PredictViewPortRectAfterScaling(rect,
                    this.CanvasWidthAtScale1, this.CanvasHeightAtScale1, newZoomRate);
                double hOffsetOnUnscaledCanvas = predictedRect.Left;
                double viewPortWidthAfterZoom = predictedRect.Width / 2;
                double vOffsetOnUnscaledCanvas = predictedRect.Top;
                double viewPortHeightAfterZoom = predictedRect.Height / 2;

                double canvasWidthAfterZoom = this.CanvasWidthAtScale1 * newZoomRate;
                double canvasHeightAfterZoom = this.CanvasHeightAtScale1 * newZoomRate;

                // Half the scroll range after the zoom. For example, CanvasWidthAtScale1 2000 at
                // rate 2 gives 4000; with a predicted viewport width of 800, (4000 - 800) / 2 =
                // 1600, the offset that centers the viewport.
                double widthDiff = (canvasWidthAfterZoom - predictedRect.Width) / 2;
                double heightDiff = (canvasHeightAfterZoom - predictedRect.Height) / 2;

                if (ZoomCenter.X != double.NaN)
                {
                    double canvasNodeCenterX = CanvasWidthAtScale1 / 2;
                    double canvasNodeCenterY = CanvasHeightAtScale1 / 2;

                    double xDiff = ZoomCenter.X - canvasNodeCenterX;
                    double yDiff = ZoomCenter.Y - canvasNodeCenterY;
                    // Distance of the zoom center from the canvas middle, scaled to the new rate.
                    // With a 2000 wide canvas, ZoomCenter.X 1200 at rate 2 gives (1200 - 1000) * 2
                    // = 400.
                    double viewXCenterDiff = xDiff * newZoomRate;
                    double viewYCenterDiff = yDiff * newZoomRate;
                    
                    if (widthDiff > 0)
                    {
                        // left, right            
                        toHorizontalOffset = widthDiff;
                        // The shift from the centered offset is capped at widthDiff, so the offset
                        // stays between 0 and twice widthDiff, the full scroll range. In the
                        // example, min(1600, 400) = 400 is added to 1600, giving 2000.
                        double offsetGain = Math.Min(widthDiff, Math.Abs(viewXCenterDiff));
                        
                        if(viewXCenterDiff >= 0.0)
                        {
                            toHorizontalOffset += offsetGain;
                        }
                        else
                        {
                            toHorizontalOffset -= offsetGain;
                        }
                    }
                    if (heightDiff > 0)
                    {                        
                        toVerticalOffset = heightDiff;
                        // The same capped shift vertically, which keeps the offset between 0 and
                        // twice heightDiff.
                        double offsetGain = Math.Min(heightDiff, Math.Abs(viewYCenterDiff));
                        
                        if(viewYCenterDiff >= 0)
                        {
                            toVerticalOffset += offsetGain;
                        }
                        else
                        {
                            toVerticalOffset -= offsetGain;
                        }
                    }                    
                }                               
            }

            // Without a scale transform or a resize canvas, nothing is scaled or scrolled.
            if (this.ScaleTransformPart != null && this.GraphView.ResizeCanvasPart != null)
            {
                EditorTools toolBarPart = this.GraphView.Editor.ToolBarPart;
                zoomInToolButton = toolBarPart.ZoomInToolButton as ZoomInToolButton;
                zoomOutToolButton = toolBarPart.ZoomOutToolButton as ZoomOutToolButton;

                ZoomToolButtonVM zoomToolButtonVM = null;

                bool doZoomAnimation = false;

                int animationDurationMS = 0;

                // The button for the zoom direction supplies the animation settings. If the button
                // or its view model is missing, doZoomAnimation stays false and the zoom is
                // applied immediately.
                if (isZoomIn && zoomInToolButton != null)
                {
                    zoomToolButtonVM = zoomInToolButton.DataContext as ZoomInToolButtonVM;
                }
                else if (!isZoomIn && zoomOutToolButton != null)
                {
                    zoomToolButtonVM = zoomOutToolButton.DataContext as ZoomOutToolButtonVM;
                }

                if (zoomToolButtonVM != null)
                {
                    ZoomToolDefinition zoomToolDefinition = zoomToolButtonVM.Definition as ZoomToolDefinition;
                    doZoomAnimation = zoomToolDefinition.AnimateZooming;
                    animationDurationMS = zoomToolDefinition.ZoomAnimationDurationMS;
                }

                if (doZoomAnimation)
                {
                    // The storyboards are built once, on the first animated zoom, so their targets
                    // and the optional button and link stub animations depend on the state at that
                    // moment.
                    if (this.zoomStoryboard == null)
                    {
                        CreateZoomStoryboards();
                    }                    

                    // if zoom in and zoom rate <= 1  or zoom out and zoom rate < 1
                    if ((isZoomIn && newZoomRate <= 1) || (!isZoomIn && newZoomRate < 1))
                    {
                        // Zooming from 0.5 to 0.75 gives 60 * 0.75 - 60 * 0.5 = 15. On a zoom in
                        // above rate 1, the field keeps its previous value.
                        linkViewStubDeltaX = 60 * newZoomRate - 60 * oldZoomRate;
                    }
                    // The animation starts from the current scroll position, not from an offset
                    // derived from oldZoomRate.
                    double fromHOffset = this.GraphView.ScrollViewerPart.HorizontalOffset;
                    double fromVOffset = this.GraphView.ScrollViewerPart.VerticalOffset;

                    RunZoomStoryboard(oldZoomRate, newZoomRate, fromHOffset, toHorizontalOffset, 
                        fromVOffset, toVerticalOffset, animationDurationMS);
                }
                else
                {
                    // On the immediate path only the scale and the resize canvas change here.
                    // Offsets of 0 or -1 leave the scroll position as it is, and the tool buttons
                    // get the new rate directly instead of through an animation.
                    this.ScaleTransformPart.ScaleX = newZoomRate;
                    this.ScaleTransformPart.ScaleY = newZoomRate;
                    this.GraphView.ResizeCanvasPart.Width = this.CanvasWidthAtScale1 * newZoomRate;
                    this.GraphView.ResizeCanvasPart.Height = this.CanvasHeightAtScale1 * newZoomRate;

                    if (toHorizontalOffset > 0)
                    {
                        this.GraphView.ScrollViewerPart.ScrollToHorizontalOffset(toHorizontalOffset);
                    }
                    if (toVerticalOffset > 0)
                    {
                        this.GraphView.ScrollViewerPart.ScrollToVerticalOffset(toVerticalOffset);
                    }

                    if (zoomInToolButton != null)
                    {
                        zoomInToolButton.ZoomRate = newZoomRate;
                    }

                    if (zoomOutToolButton != null)
                    {
                        zoomOutToolButton.ZoomRate = newZoomRate;
                    }
                }                
            }
        }

        /// <summary>
        /// Lets callers tell whether the animated zoom is still under way; it reads false for
        /// immediate zooms.
        /// </summary>
        public bool IsZoomAnimationRunning
        {
            get
            {
                return this.isZoomAnimationRunning;
            }
        }

        /// <summary>
        /// Reconfigures the prebuilt animations for one zoom step and starts them together; all of
        /// them share one duration and begin at time zero.
        /// </summary>
        private void RunZoomStoryboard(double fromZoomRate, double toZoomRate, 
            double fromScrollOffsetX, double toScrollOffsetX, double fromScrollOffsetY, double toScrollOffsetY,
            int durationMS)
        {            
            Duration duration = new Duration(TimeSpan.FromMilliseconds(durationMS));

            this.zoomStoryboard.Duration = duration;
            this.scaleXAnimation.Duration = duration;
            this.scaleYAnimation.Duration = duration;
            this.canvasWidthAnimation.Duration = duration;
            this.canvasHeightAnimation.Duration = duration;
            this.canvasScrollXAnimation.Duration = duration;
            this.canvasScrollYAnimation.Duration = duration;

            this.scaleXAnimation.From = fromZoomRate;
            this.scaleXAnimation.To = toZoomRate;
            this.scaleYAnimation.From = fromZoomRate;
            this.scaleYAnimation.To = toZoomRate;
            
            // The resize canvas animates between the unscaled size times each rate, matching the
            // scale animation frame by frame.
            this.canvasWidthAnimation.From = CanvasWidthAtScale1 * fromZoomRate;
            this.canvasWidthAnimation.To = CanvasWidthAtScale1 * toZoomRate;
            this.canvasHeightAnimation.From = CanvasHeightAtScale1 * fromZoomRate;
            this.canvasHeightAnimation.To = CanvasHeightAtScale1 * toZoomRate;


            // If any offset is NaN, both scroll animations run from 0 to 0, which the offset
            // handlers forward as a scroll to the top left corner.
            if(double.IsNaN(fromScrollOffsetX) || double.IsNaN(toScrollOffsetX) ||
                double.IsNaN(fromScrollOffsetY) || double.IsNaN(toScrollOffsetY))
            {
                this.canvasScrollXAnimation.From = 0.0;
                this.canvasScrollXAnimation.To = 0.0;
                this.canvasScrollYAnimation.From = 0.0;
                this.canvasScrollYAnimation.To = 0.0;
            }
            else
            {
                this.canvasScrollXAnimation.From = fromScrollOffsetX;
                this.canvasScrollXAnimation.To = toScrollOffsetX;
                this.canvasScrollYAnimation.From = fromScrollOffsetY;
                this.canvasScrollYAnimation.To = toScrollOffsetY;
            }
            // The button animations are null when their buttons did not request an animated rate
            // display at build time, so they are skipped here.
            if (zoomInBtnAnimation != null)
            {
                this.zoomInBtnAnimation.Duration = duration;
                this.zoomInBtnAnimation.From = fromZoomRate;
                this.zoomInBtnAnimation.To = toZoomRate;
            }
            if (zoomOutBtnAnimation != null)
            {
                this.zoomOutBtnAnimation.Duration = duration;
                this.zoomOutBtnAnimation.From = fromZoomRate;
                this.zoomOutBtnAnimation.To = toZoomRate;
            }

            if (this.linkViewStubTargetSymbolScaleXAnimation != null)
            {
                this.linkViewStubTargetSymbolScaleXAnimation.Duration = duration;

                // While linkViewStubDeltaX is nonzero the stub target symbol scales with the zoom;
                // otherwise it is held at 1.0 for the whole animation.
                if (linkViewStubDeltaX != 0)
                {
                    this.linkViewStubTargetSymbolScaleXAnimation.From = fromZoomRate;
                    this.linkViewStubTargetSymbolScaleXAnimation.To = toZoomRate;
                }
                else
                {
                    this.linkViewStubTargetSymbolScaleXAnimation.From = 1.0;
                    this.linkViewStubTargetSymbolScaleXAnimation.To = 1.0;
                }
            }
            if (this.linkViewStubTargetSymbolScaleYAnimation != null)
            {
                this.linkViewStubTargetSymbolScaleYAnimation.Duration = duration;

                if (linkViewStubDeltaX != 0)
                {
                    this.linkViewStubTargetSymbolScaleYAnimation.From = fromZoomRate;
                    this.linkViewStubTargetSymbolScaleYAnimation.To = toZoomRate;
                }
                else
                {
                    this.linkViewStubTargetSymbolScaleYAnimation.From = 1.0;
                    this.linkViewStubTargetSymbolScaleYAnimation.To = 1.0;
                }
            }
            // Only the duration is set here; the end point animation runs on its own storyboard
            // after the zoom completes.
            if (this.linkViewStubEndPointXAnimation != null)
            {
                this.linkViewStubEndPointXAnimation.Duration = duration;
            }

            // Set before Begin, so that IsZoomAnimationRunning reads true for the whole animation.
            this.isZoomAnimationRunning = true;
            this.zoomStoryboard.Begin();
        }

        /// <summary>
        /// Runs after every animated zoom. It clears the running flag, starts the stub end point
        /// shift if there is one, sizes the drawing canvas to the final rate and publishes the
        /// final ZoomRate.
        /// </summary>
        private void zoomStoryboard_Completed(object sender, EventArgs e)
        {            
            this.isZoomAnimationRunning = false;
            LinkView linkViewStub = this.GraphView.Editor.LinkViewStub;
            if (linkViewStub != null && linkViewStubDeltaX != 0 && this.linkViewStubEndPointXAnimation != null)
            {
                if (linkViewStub.Visibility == Visibility.Visible)
                {
                    // The stub's last path segment is read as a LineSegment. Its end X plus the
                    // delta becomes the animation target; for example, 240 + 15 = 255.
                    LineSegment lastSegment =
                        linkViewStub.PathFigure.Segments[linkViewStub.PathFigure.Segments.Count - 1]
                        as LineSegment;
                    double fromEndPointX = lastSegment.Point.X;
                    double toEndPointX = fromEndPointX + linkViewStubDeltaX;
                    linkViewStubEndPointXAnimation.From = fromEndPointX;
                    linkViewStubEndPointXAnimation.To = toEndPointX;
                    // Reset before the animation starts, so that a later zoom does not apply the
                    // same shift again.
                    linkViewStubDeltaX = 0;
                    this.linkViewStubEndPointXStoryboard.Begin();
                }
            }

            // The drawing canvas is not animated, so on the animated path it gets its final size
            // only here.
            SetDrawingCanvasSizeFromResizeCanvas();

            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ZoomingCompletedEvent>().Publish(
                new ZoomingCompletedEventArgs(ZoomRate));
        }

        /// <summary>
        /// Computes the size from CanvasWidthAtScale1 and CanvasHeightAtScale1 times the current
        /// ZoomRate, rather than reading the resize canvas.
        /// </summary>
        private void SetDrawingCanvasSizeFromResizeCanvas()
        {
            this.DrawingCanvasPart.Width = CanvasWidthAtScale1 * ZoomRate;
            this.DrawingCanvasPart.Height = CanvasHeightAtScale1 * ZoomRate;
        }

        /// <summary>
        /// Builds the zoom storyboard with one eased animation for each target: scale X and Y,
        /// resize canvas width and height, and this control's two offset properties. Zoom button
        /// and link stub animations are added only when those parts exist.
        /// </summary>
        private void CreateZoomStoryboards()
        {
            this.zoomStoryboard = new Storyboard();

            // All animations share one QuadraticEase instance, so scale, size and scroll follow
            // the same easing curve.
            QuadraticEase easingFunction = new QuadraticEase();
            easingFunction.EasingMode = EasingMode.EaseInOut;

            this.scaleXAnimation = new DoubleAnimation();
            this.scaleXAnimation.EasingFunction = easingFunction;

            this.zoomStoryboard.Children.Add(this.scaleXAnimation);
            this.scaleXAnimation.BeginTime = TimeSpan.Zero;
            Storyboard.SetTarget(this.scaleXAnimation, ScaleTransformPart);
            Storyboard.SetTargetProperty(this.scaleXAnimation, new PropertyPath("ScaleX"));

            this.scaleYAnimation = new DoubleAnimation();
            this.scaleYAnimation.EasingFunction = easingFunction;

            this.zoomStoryboard.Children.Add(this.scaleYAnimation);
            this.scaleYAnimation.BeginTime = TimeSpan.Zero;
            Storyboard.SetTarget(this.scaleYAnimation, ScaleTransformPart);
            Storyboard.SetTargetProperty(this.scaleYAnimation, new PropertyPath("ScaleY"));

            this.canvasWidthAnimation = new DoubleAnimation();
            this.canvasWidthAnimation.EasingFunction = easingFunction;

            this.zoomStoryboard.Children.Add(this.canvasWidthAnimation);
            this.canvasWidthAnimation.BeginTime = TimeSpan.Zero;
            Storyboard.SetTarget(this.canvasWidthAnimation, this.GraphView.ResizeCanvasPart);
            Storyboard.SetTargetProperty(this.canvasWidthAnimation, new PropertyPath("Width"));

            this.canvasHeightAnimation = new DoubleAnimation();
            this.canvasHeightAnimation.EasingFunction = easingFunction;

            this.zoomStoryboard.Children.Add(this.canvasHeightAnimation);
            this.canvasHeightAnimation.BeginTime = TimeSpan.Zero;
            Storyboard.SetTarget(this.canvasHeightAnimation, this.GraphView.ResizeCanvasPart);
            Storyboard.SetTargetProperty(this.canvasHeightAnimation, new PropertyPath("Height"));

            this.canvasScrollXAnimation = new DoubleAnimation();
            this.canvasScrollXAnimation.EasingFunction = easingFunction;

            this.zoomStoryboard.Children.Add(this.canvasScrollXAnimation);
            this.canvasScrollXAnimation.BeginTime = TimeSpan.Zero;
            // Targets this control itself, whose offset property handlers pass the animated values
            // on to the ScrollViewer.
            Storyboard.SetTarget(this.canvasScrollXAnimation, this);
            Storyboard.SetTargetProperty(this.canvasScrollXAnimation, new PropertyPath("CanvasHorizontalOffset"));

            this.canvasScrollYAnimation = new DoubleAnimation();
            this.canvasScrollYAnimation.EasingFunction = easingFunction;

            this.zoomStoryboard.Children.Add(this.canvasScrollYAnimation);
            this.canvasScrollYAnimation.BeginTime = TimeSpan.Zero;
            Storyboard.SetTarget(this.canvasScrollYAnimation, this);
            Storyboard.SetTargetProperty(this.canvasScrollYAnimation, new PropertyPath("CanvasVerticalOffset"));

            ZoomInToolButton zoomInButton = this.GraphView.Editor.ToolBarPart.ZoomInToolButton as ZoomInToolButton;
            // The button animations are created only if the button exists and has
            // AnimateZoomRateDisplay set when the storyboards are built; RunZoomStoryboard checks
            // them for null before use.
            if(zoomInButton != null && zoomInButton.AnimateZoomRateDisplay)
            {
                this.zoomInBtnAnimation = new DoubleAnimation();
                this.zoomInBtnAnimation.EasingFunction = easingFunction;

                this.zoomStoryboard.Children.Add(this.zoomInBtnAnimation);
                this.zoomInBtnAnimation.BeginTime = TimeSpan.Zero;
                Storyboard.SetTarget(this.zoomInBtnAnimation, zoomInButton);
                Storyboard.SetTargetProperty(this.zoomInBtnAnimation, new PropertyPath("AnimatedZoomRate"));
            }

            ZoomOutToolButton zoomOutButton = this.GraphView.Editor.ToolBarPart.ZoomOutToolButton as ZoomOutToolButton;
            if (zoomOutButton != null && zoomOutButton.AnimateZoomRateDisplay)
            {
                this.zoomOutBtnAnimation = new DoubleAnimation();
                this.zoomOutBtnAnimation.EasingFunction = easingFunction;

                this.zoomStoryboard.Children.Add(this.zoomOutBtnAnimation);
                this.zoomOutBtnAnimation.BeginTime = TimeSpan.Zero;
                Storyboard.SetTarget(this.zoomOutBtnAnimation, zoomOutButton);
                Storyboard.SetTargetProperty(this.zoomOutBtnAnimation, new PropertyPath("AnimatedZoomRate"));
            }

            if (this.GraphView.Editor.LinkViewStub != null)
            {
                if (this.GraphView.Editor.LinkViewStub.TargetSymbolScaleTransformPart != null)
                {
                    this.linkViewStubTargetSymbolScaleXAnimation = new DoubleAnimation();
                    this.linkViewStubTargetSymbolScaleXAnimation.EasingFunction = easingFunction;

                    this.zoomStoryboard.Children.Add(this.linkViewStubTargetSymbolScaleXAnimation);
                    this.linkViewStubTargetSymbolScaleXAnimation.BeginTime = TimeSpan.Zero;
                    Storyboard.SetTarget(this.linkViewStubTargetSymbolScaleXAnimation,
                        this.GraphView.Editor.LinkViewStub.TargetSymbolScaleTransformPart);
                    Storyboard.SetTargetProperty(this.linkViewStubTargetSymbolScaleXAnimation, new PropertyPath("ScaleX"));

                    this.linkViewStubTargetSymbolScaleYAnimation = new DoubleAnimation();
                    this.linkViewStubTargetSymbolScaleYAnimation.EasingFunction = easingFunction;

                    this.zoomStoryboard.Children.Add(this.linkViewStubTargetSymbolScaleYAnimation);
                    this.linkViewStubTargetSymbolScaleYAnimation.BeginTime = TimeSpan.Zero;
                    Storyboard.SetTarget(this.linkViewStubTargetSymbolScaleYAnimation,
                        this.GraphView.Editor.LinkViewStub.TargetSymbolScaleTransformPart);
                    Storyboard.SetTargetProperty(this.linkViewStubTargetSymbolScaleYAnimation, new PropertyPath("ScaleY"));
                }
                // The end point animation has its own storyboard because zoomStoryboard_Completed
                // starts it after the zoom itself has finished.
                this.linkViewStubEndPointXStoryboard = new Storyboard();
                this.linkViewStubEndPointXAnimation = new DoubleAnimation();
                this.linkViewStubEndPointXAnimation.EasingFunction = easingFunction;

                this.linkViewStubEndPointXStoryboard.Children.Add(this.linkViewStubEndPointXAnimation);
                this.linkViewStubEndPointXAnimation.BeginTime = TimeSpan.Zero;
                Storyboard.SetTarget(this.linkViewStubEndPointXAnimation,
                    this.GraphView.Editor.LinkViewStub);
                Storyboard.SetTargetProperty(this.linkViewStubEndPointXAnimation, new PropertyPath("EndPointX"));
            }

            // Completed is attached once, here, so the handler runs once for each animated zoom.
            this.zoomStoryboard.Completed += new EventHandler(this.zoomStoryboard_Completed);
        }

        /// <summary>
        /// Built by CreateZoomStoryboards and reused for every animated zoom; RunZoomStoryboard
        /// changes only their From, To and Duration values.
        /// </summary>
        private Storyboard zoomStoryboard;
        private DoubleAnimation scaleXAnimation;
        private DoubleAnimation scaleYAnimation;
        private DoubleAnimation canvasWidthAnimation;
        private DoubleAnimation canvasHeightAnimation;
        private DoubleAnimation canvasScrollXAnimation;
        private DoubleAnimation canvasScrollYAnimation;

        private DoubleAnimation zoomInBtnAnimation;
        private DoubleAnimation zoomOutBtnAnimation;

        private DoubleAnimation linkViewStubTargetSymbolScaleXAnimation;
        private DoubleAnimation linkViewStubTargetSymbolScaleYAnimation;

        private DoubleAnimation linkViewStubEndPointXAnimation;
        private Storyboard linkViewStubEndPointXStoryboard;

        #endregion Zoom

        #region Privates

        private Canvas drawingCanvasPart;
        private ScaleTransform scaleTransformPart;
        private GraphView graphView;
       
        /// <summary>
        /// Filled in OnItemsChanged when items are removed; it stays null until the first removal.
        /// </summary>
        public List<ElementVM> DeletedElements;

        #endregion
    }
}
