/*
 * Hosts a graph's node and link view models on a zoomable drawing canvas inside a GraphView, and
 * ties each generated NodeView and LinkView to the GraphView and its Editor. Changes to the items
 * set GraphView.MustRegisterElements, mark added models as new and queue removed ones.
 * MeasureOverride then registers the views found in the item containers and returns their extent
 * scaled by ZoomRate. ArrangeOverride either re-registers everything or applies the queued
 * additions and removals. Setting ZoomRate on the current graph queues Zoom, which works out new
 * scroll offsets from ZoomCenter. Zoom then either applies the scale and sizes at once or runs a
 * shared eased storyboard that also drives the toolbar's zoom displays and the editor's link stub.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Specialized;
using Microsoft.Practices.Prism.Commands;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.GraphicalEditing4 {
	#region ------ ElementItemsControl ------

    /// <summary>
    /// GetParts does not use GetTemplateChild for these parts. It searches the GraphView's visual
    /// tree for a Canvas by this name, and it takes the scale transform as the first child of that
    /// canvas's TransformGroup render transform.
    /// </summary>
    [TemplatePart(Name = "DrawingCanvasPART", Type = typeof(Canvas))]
    [TemplatePart(Name = "ScaleTransformPART", Type = typeof(ScaleTransform))]
    public class ElementItemsControl : ItemsControl {
        #region Construction
		
		/// <summary>
		/// OnLoaded finds the template parts lazily and the Unloaded handler releases them, so the
		/// two subscriptions made here must stay paired.
		/// </summary>
		public ElementItemsControl() {
            this.Loaded += new RoutedEventHandler(OnLoaded);
            this.Unloaded += new RoutedEventHandler(ElementItemsControl_Unloaded);
		}

        /// <summary>
        /// DetachEventHandlers also removes the Loaded and Unloaded subscriptions, so they are
        /// added again here. Clearing drawingCanvasPart makes the next OnLoaded call GetParts,
        /// which wires the canvas mouse handlers again. The result is one set of handlers per load.
        /// DetachEventHandlers reads DrawingCanvasPart and GraphView.Editor, so it expects both to
        /// be set by the time of unload.
        /// </summary>
        void ElementItemsControl_Unloaded(object sender, RoutedEventArgs e) {
            DetachEventHandlers();
            this.drawingCanvasPart = null;
            this.Loaded += new RoutedEventHandler(OnLoaded);
            this.Unloaded += new RoutedEventHandler(ElementItemsControl_Unloaded);
        }

        /// <summary>
        /// Each removal builds a new delegate, and delegates are equal when their target and method
        /// match. That lets these lines remove the handlers that GetParts and the constructor
        /// added.
        /// </summary>
        protected virtual void DetachEventHandlers() {
            this.Loaded -= new RoutedEventHandler(OnLoaded);
            this.Unloaded -= new RoutedEventHandler(ElementItemsControl_Unloaded);

            this.DrawingCanvasPart.MouseWheel -= new MouseWheelEventHandler(this.GraphView.Editor.ScrollViewer_MouseWheel);

            this.DrawingCanvasPart.MouseLeftButtonDown -= new MouseButtonEventHandler(GraphView.DrawingCanvasPart_MouseLeftButtonDown);
            this.DrawingCanvasPart.MouseMove -= new MouseEventHandler(GraphView.DrawingCanvasPart_MouseMove);
            this.DrawingCanvasPart.MouseLeftButtonUp -= new MouseButtonEventHandler(GraphView.DrawingCanvasPart_MouseLeftButtonUp);
            this.DrawingCanvasPart.MouseLeave -= new MouseEventHandler(GraphView.DrawingCanvasPart_MouseLeave);
        }

        /// <summary>
        /// Clears any local value or binding on Width, Height and ZoomRate. ZoomRate then falls
        /// back to its metadata default of 0. If that changes the effective value,
        /// OnZoomRatePropertyChanged runs as it does for any other change.
        /// </summary>
        internal void ClearBindings() {
            ClearValue(FrameworkElement.WidthProperty);
            ClearValue(FrameworkElement.HeightProperty);
            ClearValue(ZoomRateProperty);
        }

        /// <summary>
        /// Finds the parts if they are missing and makes this GraphView the editor's current one.
        /// When a toolbar exists, it then broadcasts a GraphViewLoadedEventArgs with the graph's
        /// view model through the MVVM Light default Messenger.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e) {
            if (DrawingCanvasPart == null) {
                GetParts();
            }
            this.GraphView.Editor.SetCurrentGraphView();

            if (this.GraphView.Editor.ToolBarPart != null) {
                Messenger.Default.Send<GraphViewLoadedEventArgs>(new GraphViewLoadedEventArgs(this.GraphView.GraphVM));
            }
        }

		#endregion Construction
		
		#region ------ Zoom Animation ------

		/// <summary>
		/// CreateZoomStoryboards rebuilds these animations on each call. All children of
		/// zoomStoryboard share one Duration and one easing function, so they move in step and
		/// finish together.
		/// </summary>
		private Storyboard zoomStoryboard;
		private DoubleAnimation cpHeightAnimation;
		private DoubleAnimation scaleXAnimation;
		private DoubleAnimation scaleYAnimation;
		private DoubleAnimation canvasWidthAnimation;
		private DoubleAnimation canvasHeightAnimation;
		private DoubleAnimation canvasScrollXAnimation;
		private DoubleAnimation canvasScrollYAnimation;
		/// <summary>
		/// These button animations stay null while the matching toolbar button does not set
		/// AnimateZoomRateDisplay, which is why RunZoomStoryboard checks them before use.
		/// </summary>
		private DoubleAnimation zoomInBtnAnimation;
		private DoubleAnimation zoomOutBtnAnimation;

		private DoubleAnimation linkViewStubTargetSymbolScaleXAnimation;
		private DoubleAnimation linkViewStubTargetSymbolScaleYAnimation;
		/// <summary>
		/// How far, in scaled units, the link stub's end point moves once the zoom finishes. Zoom
		/// sets it to 60 times the change in rate, for example 0.5 to 0.75 gives 45 - 30 = 15. A
		/// nonzero value also makes the stub's target symbol scale with the zoom. The Completed
		/// handler sets it back to 0 once it has used it.
		/// </summary>
		private Double linkViewStubDeltaX = 0;
		/// <summary>
		/// A separate storyboard that zoomStoryboard_Completed starts after the main zoom ends, so
		/// the stub's end point moves only after the scaling has finished.
		/// </summary>
		private Storyboard linkViewStubEndPointXStoryboard;
		private DoubleAnimation linkViewStubEndPointXAnimation;

		/// <summary>
		/// First rebuilds the storyboards so each animation targets the current content presenter,
		/// toolbar buttons and link stub. It then gives every child the same duration and sets the
		/// From and To values derived from the two zoom rates and the two scroll offset pairs.
		/// </summary>
		private void RunZoomStoryboard(Double fromZoomRate, Double toZoomRate, Double fromScrollOffsetX, 
                                       Double toScrollOffsetX, Double fromScrollOffsetY, Double toScrollOffsetY, Int32 durationMS) {
			
			CreateZoomStoryboards();

			Duration duration = new Duration(TimeSpan.FromMilliseconds(durationMS));
			this.cpHeightAnimation.Duration = duration;
			this.zoomStoryboard.Duration = duration;
			this.scaleXAnimation.Duration = duration;
			this.scaleYAnimation.Duration = duration;
			this.canvasWidthAnimation.Duration = duration;
			this.canvasHeightAnimation.Duration = duration;
			this.canvasScrollXAnimation.Duration = duration;
			this.canvasScrollYAnimation.Duration = duration;

			// When there is no presenter, From is left unset, and a DoubleAnimation with no From
			// starts from the property's current value.
			if (this.GraphView.Editor.CurrentContentPresenter != null) {
				this.cpHeightAnimation.From = this.GraphView.Editor.CurrentContentPresenter.ActualHeight;
			}
			
			// The presenter never shrinks below the GraphView's MinHeight or the editor's
			// available height, and it grows with the canvas. For example, with a canvas height of
			// 800 at scale 1 and a target rate of 0.5, the scaled height is 400. With MinHeight
			// 300 and 600 available, the result is max(max(300, 600), 400) = 600.
			Double minHeight = 0;
			Double cpToHeight = CanvasHeightAtScale1 * toZoomRate;
			if (this.GraphView != null) {
				minHeight = this.GraphView.MinHeight;
				cpToHeight = Math.Max(minHeight, this.GraphView.Editor.AvailableEditorHeight);
				cpToHeight = Math.Max(cpToHeight, CanvasHeightAtScale1 * toZoomRate);
			}

			this.cpHeightAnimation.To = cpToHeight;
			this.scaleXAnimation.From = fromZoomRate;
			this.scaleXAnimation.To = toZoomRate;
			this.scaleYAnimation.From = fromZoomRate;
			this.scaleYAnimation.To = toZoomRate;

			this.canvasWidthAnimation.From = CanvasWidthAtScale1 * fromZoomRate;
			this.canvasWidthAnimation.To = CanvasWidthAtScale1 * toZoomRate;

			this.canvasHeightAnimation.From = CanvasHeightAtScale1 * fromZoomRate;
			this.canvasHeightAnimation.To = CanvasHeightAtScale1 * toZoomRate;

			// If any offset is NaN, both scroll animations run from 0 to 0. A -1 from Zoom is not
			// NaN, so it is animated: the offset eases from its current value toward -1. Each
			// non-negative step scrolls, and OnCanvasHorizontalOffsetPropertyChanged and
			// OnCanvasVerticalOffsetPropertyChanged ignore the final negative value.
			if (Double.IsNaN(fromScrollOffsetX) || Double.IsNaN(toScrollOffsetX) || Double.IsNaN(fromScrollOffsetY) || Double.IsNaN(toScrollOffsetY)) {
				this.canvasScrollXAnimation.From = 0;
				this.canvasScrollXAnimation.To = 0;
				this.canvasScrollYAnimation.From = 0;
				this.canvasScrollYAnimation.To = 0;
			} else {
				this.canvasScrollXAnimation.From = fromScrollOffsetX;
				this.canvasScrollXAnimation.To = toScrollOffsetX;
				this.canvasScrollYAnimation.From = fromScrollOffsetY;
				this.canvasScrollYAnimation.To = toScrollOffsetY;
			}

			if (this.zoomInBtnAnimation != null) {
				this.zoomInBtnAnimation.Duration = duration;
				this.zoomInBtnAnimation.From = fromZoomRate;
				this.zoomInBtnAnimation.To = toZoomRate;
			}
			if (this.zoomOutBtnAnimation != null) {
				this.zoomOutBtnAnimation.Duration = duration;
				this.zoomOutBtnAnimation.From = fromZoomRate;
				this.zoomOutBtnAnimation.To = toZoomRate;
			}
			// While the stub has a pending shift, its target symbol scales along with the canvas.
			// Otherwise the symbol is animated from 1 to 1, which holds it at its normal size.
			if (this.linkViewStubTargetSymbolScaleXAnimation != null) {
				this.linkViewStubTargetSymbolScaleXAnimation.Duration = duration;
				if (this.linkViewStubDeltaX != 0) {
					this.linkViewStubTargetSymbolScaleXAnimation.From = fromZoomRate;
					this.linkViewStubTargetSymbolScaleXAnimation.To = toZoomRate;
				} else {
					this.linkViewStubTargetSymbolScaleXAnimation.From = 1;
					this.linkViewStubTargetSymbolScaleXAnimation.To = 1;
				}
			}
			if (this.linkViewStubTargetSymbolScaleYAnimation != null) {
				this.linkViewStubTargetSymbolScaleYAnimation.Duration = duration;
				if (this.linkViewStubDeltaX != 0) {
					this.linkViewStubTargetSymbolScaleYAnimation.From = fromZoomRate;
					this.linkViewStubTargetSymbolScaleYAnimation.To = toZoomRate;
				} else {
					this.linkViewStubTargetSymbolScaleYAnimation.From = 1;
					this.linkViewStubTargetSymbolScaleYAnimation.To = 1;
				}
			}			
			// Only the duration is set here. From and To depend on the stub's end point after the
			// zoom, so zoomStoryboard_Completed sets them.
			if (this.linkViewStubEndPointXAnimation != null) {
				this.linkViewStubEndPointXAnimation.Duration = duration;
			}

			// The flag is raised before Begin and cleared only in zoomStoryboard_Completed, so
			// IsZoomAnimationRunning covers the whole run.
			this.isZoomAnimationRunning = true;
			this.zoomStoryboard.Begin();
		}

		private Boolean isZoomAnimationRunning = false;
		public Boolean IsZoomAnimationRunning { get { return this.isZoomAnimationRunning; } }

		/// <summary>
		/// When the stub is visible and a shift is pending, its EndPointX is animated from the X of
		/// the last path segment by linkViewStubDeltaX. For example, 150 with a delta of -30
		/// animates to 120. The delta is then reset so the shift happens once. The handler then
		/// fixes the canvas size, shows the cursor and broadcasts ZoomingCompletedEventArgs with
		/// the final ZoomRate.
		/// </summary>
		void zoomStoryboard_Completed(object sender, EventArgs e) {
			this.isZoomAnimationRunning = false;
			LinkView linkViewStub = this.GraphView.Editor.LinkViewStub;
			if (linkViewStub != null && this.linkViewStubDeltaX != 0 && this.linkViewStubEndPointXAnimation != null) {
				if (linkViewStub.Visibility == Visibility.Visible) {
					LineSegment prevSegment = linkViewStub.PathFigure.Segments[linkViewStub.PathFigure.Segments.Count - 1] as LineSegment;
					Double fromX = prevSegment.Point.X;
					Double toX = fromX + this.linkViewStubDeltaX;
					this.linkViewStubEndPointXAnimation.From = fromX;
					this.linkViewStubEndPointXAnimation.To = toX;
					this.linkViewStubDeltaX = 0;
					this.linkViewStubEndPointXStoryboard.Begin();
				}
			}
			// The storyboard animates the GraphView's resize canvas, not the drawing canvas, so
			// the drawing canvas gets its final size here.
			this.SetDrawingCanvasSizeFromResizeCanvas();
			CursorManager.ShowCursor(this.DrawingCanvasPart);
			Messenger.Default.Send<ZoomingCompletedEventArgs>(new ZoomingCompletedEventArgs(ZoomRate));
		}

		private void SetDrawingCanvasSizeFromResizeCanvas() {
			//Need to set the sizes again, otherwise sometimes only one dimension is set on the drawing canvas...
			this.DrawingCanvasPart.Width = CanvasWidthAtScale1 * ZoomRate;
			this.DrawingCanvasPart.Height = CanvasHeightAtScale1 * ZoomRate;
		}

		/// <summary>
		/// Makes sure the editor has a current GraphView, falling back to this one. Nothing is
		/// rebuilt unless the editor has a CurrentContentPresenter, and in that case earlier
		/// fields, possibly null, are left as they were. Completed is unsubscribed from the
		/// storyboard being replaced so that it no longer calls zoomStoryboard_Completed.
		/// </summary>
		private void CreateZoomStoryboards() {
			if (this.GraphView.Editor.CurrentGraphView == null) {
				this.GraphView.Editor.SetCurrentGraphView();
			}
			if (this.GraphView.Editor.CurrentGraphView == null) {
				this.GraphView.Editor.CurrentGraphView = this.GraphView;
			}
			if (this.GraphView.Editor.CurrentContentPresenter != null) {
				if (this.zoomStoryboard != null) {
					this.zoomStoryboard.Completed -= new EventHandler(zoomStoryboard_Completed);
				}
				this.zoomStoryboard = new Storyboard();
				// A single QuadraticEase instance with EaseInOut is shared by every animation in
				// this storyboard and by the stub's end point animation.
				QuadraticEase ease = new QuadraticEase();
				ease.EasingMode = EasingMode.EaseInOut;

				this.cpHeightAnimation = new DoubleAnimation();
				this.cpHeightAnimation.EasingFunction = ease;
				this.zoomStoryboard.Children.Add(this.cpHeightAnimation);
				cpHeightAnimation.BeginTime = TimeSpan.Zero;
				Storyboard.SetTarget(this.cpHeightAnimation, this.GraphView.Editor.CurrentContentPresenter);
				Storyboard.SetTargetProperty(this.cpHeightAnimation, new PropertyPath("Height"));

				this.scaleXAnimation = new DoubleAnimation();
				this.scaleXAnimation.EasingFunction = ease;
				this.zoomStoryboard.Children.Add(this.scaleXAnimation);
				this.scaleXAnimation.BeginTime = TimeSpan.Zero;
				Storyboard.SetTarget(this.scaleXAnimation, this.ScaleTransformPart);
				Storyboard.SetTargetProperty(this.scaleXAnimation, new PropertyPath("ScaleX"));

				this.scaleYAnimation = new DoubleAnimation();
				this.scaleYAnimation.EasingFunction = ease;
				this.zoomStoryboard.Children.Add(this.scaleYAnimation);
				this.scaleYAnimation.BeginTime = TimeSpan.Zero;
				Storyboard.SetTarget(this.scaleYAnimation, this.ScaleTransformPart);
				Storyboard.SetTargetProperty(this.scaleYAnimation, new PropertyPath("ScaleY"));

				this.canvasWidthAnimation = new DoubleAnimation();
				this.canvasWidthAnimation.EasingFunction = ease;
				this.zoomStoryboard.Children.Add(this.canvasWidthAnimation);
				this.canvasWidthAnimation.BeginTime = TimeSpan.Zero;
				Storyboard.SetTarget(this.canvasWidthAnimation, this.GraphView.ResizeCanvasPart);
				Storyboard.SetTargetProperty(this.canvasWidthAnimation, new PropertyPath("Width"));

				this.canvasHeightAnimation = new DoubleAnimation();
				this.canvasHeightAnimation.EasingFunction = ease;
				this.zoomStoryboard.Children.Add(this.canvasHeightAnimation);
				this.canvasHeightAnimation.BeginTime = TimeSpan.Zero;
				Storyboard.SetTarget(this.canvasHeightAnimation, this.GraphView.ResizeCanvasPart);
				Storyboard.SetTargetProperty(this.canvasHeightAnimation, new PropertyPath("Height"));


				this.canvasScrollXAnimation = new DoubleAnimation();
				this.canvasScrollXAnimation.EasingFunction = ease;
				this.zoomStoryboard.Children.Add(this.canvasScrollXAnimation);
				this.canvasScrollXAnimation.BeginTime = TimeSpan.Zero;
				// A ScrollViewer's HorizontalOffset and VerticalOffset are read-only and can only
				// change through the ScrollTo methods. So the animation targets this control's
				// CanvasHorizontalOffset, and its change callback forwards each value to
				// ScrollToHorizontalOffset.
				Storyboard.SetTarget(this.canvasScrollXAnimation, this);
				Storyboard.SetTargetProperty(this.canvasScrollXAnimation, new PropertyPath("CanvasHorizontalOffset"));

				this.canvasScrollYAnimation = new DoubleAnimation();
				this.canvasScrollYAnimation.EasingFunction = ease;
				this.zoomStoryboard.Children.Add(this.canvasScrollYAnimation);
				this.canvasScrollYAnimation.BeginTime = TimeSpan.Zero;
				Storyboard.SetTarget(this.canvasScrollYAnimation, this);
				Storyboard.SetTargetProperty(this.canvasScrollYAnimation, new PropertyPath("CanvasVerticalOffset"));

				// A toolbar button joins the storyboard only when it is a ZoomInToolButton or
				// ZoomOutToolButton that asks for an animated display. Its AnimatedZoomRate
				// property then follows the scale during the zoom.
				ZoomInToolButton zoomInToolBtn = this.GraphView.Editor.ToolBarPart.ZoomInToolButton as ZoomInToolButton;
				if (zoomInToolBtn != null && zoomInToolBtn.AnimateZoomRateDisplay) {
					this.zoomInBtnAnimation = new DoubleAnimation();
					this.zoomInBtnAnimation.EasingFunction = ease;
					this.zoomStoryboard.Children.Add(this.zoomInBtnAnimation);
					this.zoomInBtnAnimation.BeginTime = TimeSpan.Zero;
					Storyboard.SetTarget(this.zoomInBtnAnimation, zoomInToolBtn);
					Storyboard.SetTargetProperty(this.zoomInBtnAnimation, new PropertyPath("AnimatedZoomRate"));
				}

				ZoomOutToolButton zoomOutToolBtn = this.GraphView.Editor.ToolBarPart.ZoomOutToolButton as ZoomOutToolButton;
				if (zoomOutToolBtn != null && zoomOutToolBtn.AnimateZoomRateDisplay) {
					this.zoomOutBtnAnimation = new DoubleAnimation();
					this.zoomOutBtnAnimation.EasingFunction = ease;
					this.zoomStoryboard.Children.Add(this.zoomOutBtnAnimation);
					this.zoomOutBtnAnimation.BeginTime = TimeSpan.Zero;
					Storyboard.SetTarget(this.zoomOutBtnAnimation, zoomOutToolBtn);
					Storyboard.SetTargetProperty(this.zoomOutBtnAnimation, new PropertyPath("AnimatedZoomRate"));
				}

				// The stub's target symbol scale joins the main storyboard only when the stub
				// exposes a scale transform part. The end point animation is built whenever a stub
				// exists and goes into its own storyboard.
				if (this.GraphView.Editor.LinkViewStub != null) {
					if (this.GraphView.Editor.LinkViewStub.TargetSymbolScaleTransformPart != null) {
						this.linkViewStubTargetSymbolScaleXAnimation = new DoubleAnimation();
						this.linkViewStubTargetSymbolScaleXAnimation.EasingFunction = ease;
						this.zoomStoryboard.Children.Add(this.linkViewStubTargetSymbolScaleXAnimation);
						this.linkViewStubTargetSymbolScaleXAnimation.BeginTime = TimeSpan.Zero;
						Storyboard.SetTarget(this.linkViewStubTargetSymbolScaleXAnimation, this.GraphView.Editor.LinkViewStub.TargetSymbolScaleTransformPart);
						Storyboard.SetTargetProperty(this.linkViewStubTargetSymbolScaleXAnimation, new PropertyPath("ScaleX"));

						this.linkViewStubTargetSymbolScaleYAnimation = new DoubleAnimation();
						this.linkViewStubTargetSymbolScaleYAnimation.EasingFunction = ease;
						this.zoomStoryboard.Children.Add(this.linkViewStubTargetSymbolScaleYAnimation);
						this.linkViewStubTargetSymbolScaleYAnimation.BeginTime = TimeSpan.Zero;
						Storyboard.SetTarget(this.linkViewStubTargetSymbolScaleYAnimation, this.GraphView.Editor.LinkViewStub.TargetSymbolScaleTransformPart);
						Storyboard.SetTargetProperty(this.linkViewStubTargetSymbolScaleYAnimation, new PropertyPath("ScaleY"));
					}

					this.linkViewStubEndPointXStoryboard = new Storyboard();
					this.linkViewStubEndPointXAnimation = new DoubleAnimation();
					this.linkViewStubEndPointXAnimation.EasingFunction = ease;
					this.linkViewStubEndPointXStoryboard.Children.Add(this.linkViewStubEndPointXAnimation);
					this.linkViewStubEndPointXAnimation.BeginTime = TimeSpan.Zero;
					Storyboard.SetTarget(this.linkViewStubEndPointXAnimation, this.GraphView.Editor.LinkViewStub);
					Storyboard.SetTargetProperty(this.linkViewStubEndPointXAnimation, new PropertyPath("EndPointX"));
				}
				this.zoomStoryboard.Completed += new EventHandler(zoomStoryboard_Completed);
			}
		}

		#endregion Animation

		#region GraphView

		/// <summary>
		/// Set from outside. Nearly every member here reads GraphView and its Editor, so it must be
		/// assigned before the control loads, measures or zooms.
		/// </summary>
		private GraphView graphView;
		public GraphView GraphView {
			get { return this.graphView; }
			set { this.graphView = value; }
		}

		#endregion GraphView

		#region Template Parts

		/// <summary>
		/// Null until GetParts finds the canvas, and set back to null on unload, which makes the
		/// next load search again.
		/// </summary>
		private Canvas drawingCanvasPart;
		public Canvas DrawingCanvasPart {
			get { return this.drawingCanvasPart; }
			set { this.drawingCanvasPart = value; }
		}

		/// <summary>
		/// Stays null when the canvas's render transform is not a TransformGroup or its first child
		/// is not a ScaleTransform. Zoom skips both the animated and immediate paths in that case.
		/// </summary>
		private ScaleTransform scaleTransformPart;
		public ScaleTransform ScaleTransformPart {
			get { return this.scaleTransformPart; }
			set { this.scaleTransformPart = value; }
		}

		/// <summary>
		/// Finds the canvas named DrawingCanvasPART below the GraphView and wires its mouse
		/// handlers, including the mouse wheel. Once found, the canvas is not searched for again
		/// until the control unloads, so the handlers are attached once per load.
		/// </summary>
		public virtual void GetParts() {
			if (this.drawingCanvasPart == null) {
				List<FrameworkElement> childs = new List<FrameworkElement>();
				ObjectUtilities.GetChildsOfType(this.GraphView, childs, typeof(Canvas));

				// The first Canvas named DrawingCanvasPART wins, and the loop breaks after wiring
				// it so its handlers are attached only once.
				for (Int32 childIndex = 0; childIndex < childs.Count; childIndex++) {
					Canvas canvas = childs[childIndex] as Canvas;
					if (canvas.Name == "DrawingCanvasPART") {
						
						this.drawingCanvasPart = canvas;

						this.DrawingCanvasPart.MouseLeftButtonDown += new MouseButtonEventHandler(GraphView.DrawingCanvasPart_MouseLeftButtonDown);
						this.DrawingCanvasPart.MouseMove += new MouseEventHandler(GraphView.DrawingCanvasPart_MouseMove);
						this.DrawingCanvasPart.MouseLeftButtonUp += new MouseButtonEventHandler(GraphView.DrawingCanvasPart_MouseLeftButtonUp);
						this.DrawingCanvasPart.MouseLeave += new MouseEventHandler(GraphView.DrawingCanvasPart_MouseLeave);

						this.DrawingCanvasPart.MouseWheel += new MouseWheelEventHandler(this.GraphView.Editor.ScrollViewer_MouseWheel);

						TransformGroup transformGroup = this.DrawingCanvasPart.RenderTransform as TransformGroup;
						if (transformGroup != null && transformGroup.Children.Count > 0) {
							this.scaleTransformPart = transformGroup.Children[0] as ScaleTransform;
						}
						break;
					}
				}
			}
		}

		#endregion Template Parts

		#region ItemsSource/OnItemsChanged


		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			base.PrepareContainerForItemOverride(element, item);
		}

		/// <summary>
		/// The GraphView is told about every change first. Reset asks the next arrange for a full
		/// re-registration. Add and Remove switch to incremental handling: added models get IsNew
		/// set, and removed ones are queued in DeletedElements. Replace and Move leave
		/// MustRegisterElements as it was. InvalidateArrange makes sure ArrangeOverride runs to act
		/// on the change.
		/// </summary>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);

			this.GraphView.OnElementItemsChanged(e);

			switch (e.Action) {
			case NotifyCollectionChangedAction.Reset:
				this.GraphView.MustRegisterElements = true;
				break;
			case NotifyCollectionChangedAction.Add:
				this.GraphView.MustRegisterElements = false;
				// The foreach casts each new item to ElementVM, so every added item must be an
				// ElementVM, or an InvalidCastException is thrown.
				foreach (ElementVM itemVm in e.NewItems) {
					itemVm.IsNew = true;
				}
				break;
			case NotifyCollectionChangedAction.Remove:
				this.GraphView.MustRegisterElements = false;

				// Removals are collected until the next arrange unregisters them.
				if (this.DeletedElements == null) {
					this.DeletedElements = new List<ElementVM>();
				}
				foreach (ElementVM itemVm in e.OldItems) {
					this.DeletedElements.Add(itemVm);
				}


				break;
			}

			this.InvalidateArrange();
		}

		#endregion ItemsSource/OnItemsChanged

		#region MeasureArrange/SizeChanged

		/// <summary>
		/// Registration runs synchronously first. The follow-up work on external views is queued on
		/// the dispatcher and guarded by the editor's RegisteringElementViews flag. Measures that
		/// happen before the queued callback runs see the flag set and do not queue another pass.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			Size desSize = this.RegisterAllElementViews();

			if (this.GraphView.Editor.CurrentGraphView != null && !this.graphView.Editor.RegisteringElementViews) {
				this.graphView.Editor.RegisteringElementViews = true;
				// The editor's external link views are unregistered and its external node views
				// registered again. Repositioning the link stub is queued once more, so it runs
				// after this callback has finished.
				Dispatcher.BeginInvoke(() =>
				{
					this.GraphView.Editor.UnregisterExternalLinkViews();
					this.GraphView.Editor.RegisterExternalNodeViews();
					Deployment.Current.Dispatcher.BeginInvoke(() =>
					{
						this.GraphView.Editor.RepositionLinkViewStub();
					});

					if (this.GraphView == this.GraphView.Editor.CurrentGraphView) {
						if (this.GraphView.GraphVM.SelectedElement != null && this.GraphView.SelectedElementView != null && this.GraphView.SelectedElementView is NodeView) {
							// Set Link Stub parameters because already selected 
							// e.g. use case: deleting a node, the active node's link view should display the stub
							NodeView sourceNodeView = this.GraphView.SelectedElementView as NodeView;
							String linkStubTypeDefKey = sourceNodeView.Node.Node.Type.NodeTypeDefinition.LinkStubTypeDefKey;
							if (!String.IsNullOrEmpty(linkStubTypeDefKey)) {
								this.GraphView.DraggedLinkType = this.GraphView.GraphVM.Graph.Model.Type.GetLinkType(linkStubTypeDefKey);
								this.GraphView.DraggedLinkView = this.GraphView.Editor.LinkViewStub;
								this.GraphView.DraggedLinkViewSourceNode = sourceNodeView;
							}
						}
					}

					this.graphView.Editor.RegisteringElementViews = false;
				});
			}

			// The extent comes from node positions only. For example, nodes reaching right 500 and
			// bottom 300 at ZoomRate 2 give 1000 x 600. A height of 0, for example with no
			// registered nodes, falls back to the base ItemsControl measurement.
			if (desSize.Height > 0) {
				return new Size(desSize.Width * ZoomRate, desSize.Height * ZoomRate);
			} else {
				return base.MeasureOverride(availableSize);
			}
		}

		/// <summary>
		/// Walks the items by index, pairing each with its container from ItemContainerGenerator.
		/// Containers not yet generated return null and are skipped until a later measure. For
		/// nodes, the first NodeView under the container receives its model, is registered and
		/// bound, and extends the extent. For links, only views not yet registered are handled, so
		/// anchors are not handed out again on later passes.
		/// </summary>
		protected Size RegisterAllElementViews() {
			this.GraphView.Editor.RegisteringElementViews = true;
			Double maxRight = 0;
			Double maxBottom = 0;

			for (Int32 itemIndex = 0; itemIndex < this.Items.Count; itemIndex++) {
				if (this.Items[itemIndex] is ElementVM) {
					ElementVM itemVm = this.Items[itemIndex] as ElementVM;
	
					DependencyObject cpo = this.ItemContainerGenerator.ContainerFromIndex(itemIndex);
					if (cpo != null) {
						ContentPresenter cp = cpo as ContentPresenter;

						if (itemVm is NodeVM) {
							NodeVM nodeVm = itemVm as NodeVM;

							List<FrameworkElement> childs = new List<FrameworkElement>();
							ObjectUtilities.GetChildsOfType(cp, childs, typeof(NodeView));

							if (childs.Count > 0) {
								NodeView nodeView = childs[0] as NodeView;
								nodeView.Node = nodeVm;
								this.GraphView.RegisterNodeView(nodeView, cp);
                                this.GraphView.Editor.CreateNodeViewBindings(nodeView, nodeVm, cp);

								// The extent is the largest right and bottom edge in unscaled
								// canvas units. For example, a node with CanvasLeft 100 and Width
								// 50 gives maxRight at least 150.
								maxRight = Math.Max(maxRight, nodeVm.CanvasLeft + nodeVm.Width);
								maxBottom = Math.Max(maxBottom, nodeVm.CanvasTop + nodeVm.Height);
							}
						} else if (itemVm is LinkVM) {
							LinkVM linkVm = itemVm as LinkVM;

							List<FrameworkElement> childs = new List<FrameworkElement>();
							ObjectUtilities.GetChildsOfType(cp, childs, typeof(LinkView));

							if (childs.Count > 0) {
								LinkView linkView = childs[0] as LinkView;
								linkView.Link = linkVm;

								if (!this.GraphView.IsLinkViewRegistered(linkView)) {
									// Each endpoint is looked up in this GraphView first and then
									// among the editor's external node views. A link is registered
									// only when both endpoints are found, so a link whose nodes
									// have no views yet is retried on a later measure.
									NodeView sourceNodeView = this.GraphView.FindElementView(linkVm.Source.Key) as NodeView;
									if (sourceNodeView == null) {
										sourceNodeView = this.GraphView.Editor.FindExternalNodeView(linkVm.Source.Key);
									}
									NodeView targetNodeView = this.GraphView.FindElementView(linkVm.Target.Key) as NodeView;
									if (targetNodeView == null) {
										targetNodeView = this.GraphView.Editor.FindExternalNodeView(linkVm.Target.Key);
									}

									if (sourceNodeView != null && targetNodeView != null) {
										this.GraphView.RegisterLinkView(linkView, cp, sourceNodeView, targetNodeView);
                                        // The layouter is looked up by the link type's LayouterKey
                                        // in the graph's model type. If none is found, it falls
                                        // back to the static lookup by RenderingLayoutType.
                                        String layouterKey = linkView.Link.Link.Type.LinkTypeDefinition.LayouterKey;
                                        if (!String.IsNullOrEmpty(layouterKey)) {
                                            linkView.Layouter = (this.GraphView.DataContext as GraphVM).ModelVM.Model.Type.GetLinkLayouter(layouterKey);
                                        }
                                        if (linkView.Layouter == null) {
                                            linkView.Layouter = ModelType.GetLinkLayouter(linkView.Link.Link.Type.LinkTypeDefinition.RenderingLayoutType);
                                        }
										// Only the first anchor group of each node is used. Its
										// first free anchor is taken, or a new one is added if all
										// are taken, and the chosen anchor is then marked
										// occupied.
										if (linkView.SourceNode.AnchorGroups.Count > 0) {
											Anchor anchor = linkView.SourceNode.AnchorGroups[0].GetFirstFreeAnchor();
											if (anchor != null) {
												linkView.SourceAnchor = anchor;
											} else {
												linkView.SourceAnchor = linkView.SourceNode.AnchorGroups[0].AddNewAnchor();
											}
											linkView.SourceAnchor.IsOccupied = true;
										}
										if (linkView.TargetNode != null && linkView.TargetNode.AnchorGroups.Count > 0) {
											Anchor anchor = linkView.TargetNode.AnchorGroups[0].GetFirstFreeAnchor();
											if (anchor != null) {
												linkView.TargetAnchor = anchor;
											} else {
												linkView.TargetAnchor = linkView.TargetNode.AnchorGroups[0].AddNewAnchor();
											}
											linkView.TargetAnchor.IsOccupied = true;
										}

                                        this.GraphView.Editor.CreateLinkViewBindings(linkView, linkVm, cp);
									}
								}
							}
						}
					}
				}
			}

			this.GraphView.Editor.RegisteringElementViews = false;
			return new Size(maxRight, maxBottom);
		}

		/// <summary>
		/// With MustRegisterElements set, the GraphView finishes a full registration,
		/// ExternalNodesLoaded is cleared and updating every anchor terminal point is queued on the
		/// dispatcher. Otherwise, only the deleted and new element views of this GraphView are
		/// unregistered or registered and its internal anchors updated. Both paths reposition the
		/// link stub before the base arrange.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize) {
			if (this.GraphView != null) {
				if (this.GraphView.MustRegisterElements) {
					this.GraphView.ElementsRegistered();
					this.GraphView.ExternalNodesLoaded = false;
					Dispatcher.BeginInvoke(() => {
						this.GraphView.Editor.UpdateAllAnchorTerminalPoints();
					});
					this.GraphView.Editor.RepositionLinkViewStub();
				} else {
					this.GraphView.Editor.UnregisterDeletedElementViews(this.GraphView);
					this.GraphView.Editor.RegisterNewElementViews(this.GraphView);
					this.GraphView.Editor.UpdateInternalAnchorTerminalPoints(this.GraphView);
					this.GraphView.Editor.RepositionLinkViewStub();
				}
			}
			return base.ArrangeOverride(finalSize);
		}

		#endregion MeasureArrange/SizeChanged

		#region Properties

		/// <summary>
		/// Null until the first Remove action. It then collects the removed models in the order
		/// they were removed.
		/// </summary>
		public List<ElementVM> DeletedElements;

		#endregion Properties

		#region Dependency Properties

		/// <summary>
		/// No default value is given, so ZoomRate starts at 0.0.
		/// </summary>
		public static DependencyProperty ZoomRateProperty =
			DependencyProperty.Register("ZoomRate", typeof(Double), typeof(ElementItemsControl),
				new PropertyMetadata(new PropertyChangedCallback(OnZoomRatePropertyChanged)));

		public Double ZoomRate {
			get { return (Double)GetValue(ZoomRateProperty); }
			set { SetValue(ZoomRateProperty, value); }
		}

		/// <summary>
		/// Only the GraphView whose graph index matches the model's current graph index reacts. The
		/// old and new rates are captured now, and Zoom runs later on the dispatcher, followed by
		/// GraphView.OnZoomRateChanged and a toolbar button refresh when a toolbar exists.
		/// </summary>
		private static void OnZoomRatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ElementItemsControl itemsControl = d as ElementItemsControl;

            Double oldZoomRate = (Double)e.OldValue;
            Double newZoomRate = (Double)e.NewValue;

            if (itemsControl.GraphView.GraphVM.Index == itemsControl.GraphView.Editor.ModelVM.CurrentGraphIndex) {
                itemsControl.Dispatcher.BeginInvoke(() => {
                    itemsControl.Zoom(oldZoomRate, newZoomRate);
                    itemsControl.GraphView.OnZoomRateChanged(newZoomRate);
                    if (itemsControl.GraphView.Editor.ToolBarPart != null) {
                        itemsControl.GraphView.Editor.ToolBarPart.UpdateButtons();
                    }
                });
            }
		}

		/// <summary>
		/// A point in unscaled canvas coordinates that Zoom reads to bias the new scroll offsets
		/// toward it.
		/// </summary>
		public static DependencyProperty ZoomCenterProperty =
			DependencyProperty.Register("ZoomCenter", typeof(Point), typeof(ElementItemsControl),
				new PropertyMetadata(new PropertyChangedCallback(OnZoomCenterPropertyChanged)));

		public Point ZoomCenter {
			get { return (Point)GetValue(ZoomCenterProperty); }
			set { SetValue(ZoomCenterProperty, value); }
		}

		private static void OnZoomCenterPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ElementItemsControl itemsControl = d as ElementItemsControl;
		}

		/// <summary>
		/// Applies the current ZoomRate at once to the scale transform, the resize canvas and both
		/// toolbar button displays. It changes neither the scroll offsets nor the content
		/// presenter's height, and it reads the editor's ToolBarPart without a null check.
		/// </summary>
		public void ZoomToCurrentRate() {
			if (this.ScaleTransformPart == null) {
				this.GetParts();
			}

			this.ScaleTransformPart.ScaleX = this.ZoomRate;
			this.ScaleTransformPart.ScaleY = this.ZoomRate;

			this.GraphView.ResizeCanvasPart.Width = this.CanvasWidthAtScale1 * this.ZoomRate;
			this.GraphView.ResizeCanvasPart.Height = this.CanvasHeightAtScale1 * this.ZoomRate;

			EditorTools toolBar = this.GraphView.Editor.ToolBarPart;
			ZoomInToolButton zoomInBtn = toolBar.ZoomInToolButton as ZoomInToolButton;
			ZoomOutToolButton zoomOutBtn = toolBar.ZoomOutToolButton as ZoomOutToolButton;

			if (zoomInBtn != null) {
				zoomInBtn.ZoomRate = this.ZoomRate;
			}
			if (zoomOutBtn != null) {
				zoomOutBtn.ZoomRate = this.ZoomRate;
			}
		}

		/// <summary>
		/// An offset of -1 means "leave this scroll axis alone": the immediate path scrolls only
		/// for values above 0, and the offset callbacks ignore negatives. New offsets are computed
		/// only while the user is active and the viewport has height. The zoom direction picks
		/// which tool button's settings decide whether to animate and for how long.
		/// </summary>
		public void Zoom(Double oldZoomRate, Double newZoomRate) {
			if (this.ScaleTransformPart == null) {
				this.GetParts();
			}

			ZoomToolButton zoomInBtn = null;
			ZoomToolButton zoomOutBtn = null;

			Boolean zoomIn = newZoomRate > oldZoomRate;

			Double newScrollOffsetHorizontal = -1;
			Double newScrollOffsetVertical = -1;

            if (this.GraphView.IsUserActive) {
			    Rect viewPortRect = this.GraphView.Editor.GetViewPortRect();

			    if (viewPortRect.Height > 0) { // Editor Visible
				    // Calculate the scroll offset new after scaling.
				    // This is achieved by taking the actual viewport rectangle that is displayed and compute the new viewport rectangle after scaling
				    // then an offset correction may be applied to the new scroll offset, if the difference in the area plus current scroll offset
				    // is less than new rectangle bounds.
				    Rect viewPortRectAfterScaling = this.GraphView.Editor.PredictViewPortRectAfterScaling(viewPortRect, this.CanvasWidthAtScale1, this.CanvasHeightAtScale1, newZoomRate);

                    Double canvasTotalWidth = CanvasWidthAtScale1 * newZoomRate;
                    // Half the amount by which the scaled canvas exceeds the predicted viewport is
                    // the offset that centers the viewport. For example, a width of 1000 at rate 2
                    // gives 2000, and with an 800-wide viewport, (2000 - 800) / 2 = 600.
                    Double canvasTotalWidthDiff = (canvasTotalWidth - viewPortRectAfterScaling.Width) / 2;

                    Double canvasTotalHeight = CanvasHeightAtScale1 * newZoomRate;
                    Double canvasTotalHeightDiff = (canvasTotalHeight - viewPortRectAfterScaling.Height) / 2;

                    if (this.ZoomCenter.X != Double.NaN) {
                        Double canvasCenterX = CanvasWidthAtScale1 / 2;
                        Double canvasCenterY = CanvasHeightAtScale1 / 2;

                        Double deltaZoomCenterToSceneCenterX = this.ZoomCenter.X - canvasCenterX;
                        Double deltaZoomCenterToSceneCenterY = this.ZoomCenter.Y - canvasCenterY;

                        Double newDeltaZoomCenterToSceneCenterX = deltaZoomCenterToSceneCenterX * newZoomRate;
                        Double newDeltaZoomCenterToSceneCenterY = deltaZoomCenterToSceneCenterY * newZoomRate;

                        if (canvasTotalWidthDiff > 0) {
                            newScrollOffsetHorizontal = canvasTotalWidthDiff;

                            // The center correction is capped at the centering offset, so the
                            // result stays within 0 and the largest possible offset. For example,
                            // ZoomCenter.X 700 on a 1000-wide canvas gives (700 - 500) * 2 = 400,
                            // min(600, 400) = 400, and an offset of 600 + 400 = 1000, within the
                            // 1200 maximum.
                            Double hdeltaOffset = Math.Min(canvasTotalWidthDiff, Math.Abs(newDeltaZoomCenterToSceneCenterX));
                            if (newDeltaZoomCenterToSceneCenterX < 0) {
                                newScrollOffsetHorizontal -= hdeltaOffset;
                            } else {
                                newScrollOffsetHorizontal += hdeltaOffset;
                            }
                        }
                        if (canvasTotalHeightDiff > 0) {
                            newScrollOffsetVertical = canvasTotalHeightDiff;


                            Double vdeltaOffset = Math.Min(canvasTotalHeightDiff, Math.Abs(newDeltaZoomCenterToSceneCenterY));
                            if (newDeltaZoomCenterToSceneCenterY < 0) {
                                newScrollOffsetVertical -= vdeltaOffset;
                            } else {
                                newScrollOffsetVertical += vdeltaOffset;
                            }
                        }
                    }
			    }
            }
			if (this.ScaleTransformPart != null && this.GraphView.ResizeCanvasPart != null) {
                EditorTools toolBar = this.GraphView.Editor.ToolBarPart;
                zoomInBtn = toolBar != null ? toolBar.ZoomInToolButton as ZoomInToolButton : null;
                zoomOutBtn = toolBar != null ? toolBar.ZoomOutToolButton as ZoomOutToolButton : null;

				ZoomToolButtonVM zoomToolButtonVm = null;
				Boolean animateZoom = false;
				Int32 zoomAnimationDurationMS = 0;
				// When the rates are equal, zoomIn is false, so the zoom-out button's settings
				// apply.
				if (zoomIn && zoomInBtn != null) {
					zoomToolButtonVm = zoomInBtn.DataContext as ZoomInToolButtonVM;
				} else if (!zoomIn && zoomOutBtn != null) {
					zoomToolButtonVm = zoomOutBtn.DataContext as ZoomOutToolButtonVM;
				}

				if (zoomToolButtonVm != null) {
					ZoomToolDefinition def = zoomToolButtonVm.Definition as ZoomToolDefinition;
					// Animation needs both the tool definition and the toolbar to allow it. The
					// duration always comes from the chosen tool definition.
					animateZoom = def.AnimateZooming && this.GraphView.Editor.ToolBarPart.AnimateZooming;
					zoomAnimationDurationMS = def.ZoomAnimationDurationMS;
				}

				// If no storyboard can be built because there is no current content presenter,
				// animateZoom becomes false and the zoom is applied at once instead.
				if (animateZoom && this.zoomStoryboard == null) {
					this.CreateZoomStoryboards();
					animateZoom = this.zoomStoryboard != null;
				}
				if (animateZoom) {

					// && binds tighter than ||, so the stub moves only when zooming in to a rate
					// at or below 1, or zooming out to a rate below 1. For example, zooming out
					// from 1 to 0.5 gives 30 - 60 = -30.
					if (zoomIn && newZoomRate <= 1 || !zoomIn && newZoomRate < 1) {
						this.linkViewStubDeltaX = 60 * newZoomRate - 60 * oldZoomRate;
					}
					
					Double oldScrollOffsetHorizontal = this.GraphView.Editor.ScrollViewerPart.HorizontalOffset;
					Double oldScrollOffsetVertical = this.GraphView.Editor.ScrollViewerPart.VerticalOffset;
					this.RunZoomStoryboard(oldZoomRate, newZoomRate, oldScrollOffsetHorizontal, newScrollOffsetHorizontal, oldScrollOffsetVertical, newScrollOffsetVertical, zoomAnimationDurationMS);

					// The buttons get their final ZoomRate right away, while the storyboard only
					// animates their AnimatedZoomRate display.
					if (zoomInBtn != null) {
						zoomInBtn.ZoomRate = newZoomRate;
					}
					if (zoomOutBtn != null) {
						zoomOutBtn.ZoomRate = newZoomRate;
					}
				} else {
					if (this.GraphView.Editor.CurrentContentPresenter != null) {
						// Unlike the animated path, the immediate path sets the presenter to the
						// plain scaled canvas height, without the MinHeight and available-height
						// floor.
						this.GraphView.Editor.CurrentContentPresenter.Height = this.CanvasHeightAtScale1 * newZoomRate;
					}

					this.ScaleTransformPart.ScaleX = newZoomRate;
					this.ScaleTransformPart.ScaleY = newZoomRate;

					this.GraphView.ResizeCanvasPart.Width = this.CanvasWidthAtScale1 * newZoomRate;
					this.GraphView.ResizeCanvasPart.Height = this.CanvasHeightAtScale1 * newZoomRate;

					if (newScrollOffsetHorizontal > 0) {
						this.GraphView.Editor.ScrollViewerPart.ScrollToHorizontalOffset(newScrollOffsetHorizontal);
					}
					if (newScrollOffsetVertical > 0) {
						this.GraphView.Editor.ScrollViewerPart.ScrollToVerticalOffset(newScrollOffsetVertical);
					}

					if (zoomInBtn != null) {
						zoomInBtn.ZoomRate = newZoomRate;
					}
					if (zoomOutBtn != null) {
						zoomOutBtn.ZoomRate = newZoomRate;
					}
				}
				// Forces a synchronous measure and arrange, so the extent and the registrations
				// reflect the new scale before Zoom returns.
				this.UpdateLayout();
            }
		}

		/// <summary>
		/// The unscaled scene width. Its callback resizes both the resize canvas and the drawing
		/// canvas to width × ZoomRate, for example 1200 at 0.5 gives 600, but only after GetParts
		/// has found the drawing canvas.
		/// </summary>
		public static DependencyProperty CanvasWidthAtScale1Property =
			DependencyProperty.Register("CanvasWidthAtScale1", typeof(Double), typeof(ElementItemsControl),
				new PropertyMetadata(new PropertyChangedCallback(OnCanvasWidthAtScale1PropertyChanged)));

		public Double CanvasWidthAtScale1 {
			get { return (Double)GetValue(CanvasWidthAtScale1Property); }
			set { SetValue(CanvasWidthAtScale1Property, value); }
		}

		private static void OnCanvasWidthAtScale1PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ElementItemsControl itemsControl = d as ElementItemsControl;
			Double minSceneWidth = (Double)e.NewValue;

            if (itemsControl.DrawingCanvasPart != null) {
                itemsControl.GraphView.ResizeCanvasPart.Width = minSceneWidth * itemsControl.ZoomRate;
                itemsControl.DrawingCanvasPart.Width = minSceneWidth * itemsControl.ZoomRate;
			}
		}

		/// <summary>
		/// Height counterpart of CanvasWidthAtScale1. A change sets both canvas heights to the new
		/// value × ZoomRate once the drawing canvas is known.
		/// </summary>
		public static DependencyProperty CanvasHeightAtScale1Property =
			DependencyProperty.Register("CanvasHeightAtScale1", typeof(Double), typeof(ElementItemsControl),
				new PropertyMetadata(new PropertyChangedCallback(OnCanvasHeightAtScale1PropertyChanged)));

		public Double CanvasHeightAtScale1 {
			get { return (Double)GetValue(CanvasHeightAtScale1Property); }
			set { SetValue(CanvasHeightAtScale1Property, value); }
		}

		private static void OnCanvasHeightAtScale1PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ElementItemsControl itemsControl = d as ElementItemsControl;
			Double minSceneHeight = (Double)e.NewValue;

            if (itemsControl.DrawingCanvasPart != null) {
                itemsControl.GraphView.ResizeCanvasPart.Height = minSceneHeight * itemsControl.ZoomRate;
                itemsControl.DrawingCanvasPart.Height = minSceneHeight * itemsControl.ZoomRate;
			}
		}

		/// <summary>
		/// Exists so the zoom storyboard can animate horizontal scrolling. Each non-negative value
		/// is passed to the editor's ScrollViewer, and negative values are ignored.
		/// </summary>
		public static DependencyProperty CanvasHorizontalOffsetProperty =
			DependencyProperty.Register("CanvasHorizontalOffset", typeof(Double), typeof(ElementItemsControl),
				new PropertyMetadata(new PropertyChangedCallback(OnCanvasHorizontalOffsetPropertyChanged)));

		public Double CanvasHorizontalOffset {
			get { return (Double)GetValue(CanvasHorizontalOffsetProperty); }
			set { SetValue(CanvasHorizontalOffsetProperty, value); }
		}

		private static void OnCanvasHorizontalOffsetPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ElementItemsControl itemsControl = d as ElementItemsControl;
            Double horizontalOffset = (Double)e.NewValue;

            if (horizontalOffset >= 0) {
                itemsControl.GraphView.Editor.ScrollViewerPart.ScrollToHorizontalOffset(horizontalOffset);
            }
		}

        /// <summary>
        /// Vertical counterpart of CanvasHorizontalOffset, animated by the zoom storyboard.
        /// Non-negative values scroll the editor's ScrollViewer, and negative values are ignored.
        /// </summary>
        public static DependencyProperty CanvasVerticalOffsetProperty =
            DependencyProperty.Register("CanvasVerticalOffset", typeof(Double), typeof(ElementItemsControl),
                new PropertyMetadata(new PropertyChangedCallback(OnCanvasVerticalOffsetPropertyChanged)));

        public Double CanvasVerticalOffset {
            get { return (Double)GetValue(CanvasVerticalOffsetProperty); }
            set { SetValue(CanvasVerticalOffsetProperty, value); }
        }

        private static void OnCanvasVerticalOffsetPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ElementItemsControl itemsControl = d as ElementItemsControl;
            Double verticalOffset = (Double)e.NewValue;

            if (verticalOffset >= 0) {
                itemsControl.GraphView.Editor.ScrollViewerPart.ScrollToVerticalOffset(verticalOffset);
            }
        }

        #endregion Dependency Properties
	}

	#endregion ElementItemsControl
}
