using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Base of the views of graph elements (NodeView, LinkView): the graph view that hosts the view,
    /// the content presenter that positions it on the drawing canvas, the element states the editor
    /// binds from the element's view model, and the mouse events the graph view listens to. Every
    /// state change moves the view to the matching visual states.
    /// </summary>
    public abstract class ElementView : Control
    {
        public delegate void MouseDownElementHandler(ElementView elementView, MouseButtonEventArgs e);

        public delegate void MouseUpElementHandler(ElementView elementView, MouseButtonEventArgs e);

        public event MouseDownElementHandler MouseDownElement;

        public event MouseUpElementHandler MouseUpElement;

        private bool isMouseOver;

        protected ElementView()
        {
            InsertionZIndex = int.MinValue;
        }

        public GraphView GraphView { get; set; }

        public ContentPresenter ContentPresenter { get; set; }

        /// <summary>
        /// The z-index the graph view gives the view when it is added; int.MinValue for none.
        /// </summary>
        public int InsertionZIndex { get; set; }

        public abstract ElementView Clone();

        protected virtual void GetParts() { }

        protected virtual void AddPieces() { }

        protected virtual void AttachEventHandlers() { }

        protected virtual void DetachEventHandlers() { }

        protected void OnMouseDownElement(ElementView elementView, MouseButtonEventArgs e)
        {
            MouseDownElementHandler handler = MouseDownElement;
            if (handler != null)
            {
                handler(elementView, e);
            }
        }

        protected void OnMouseUpElement(ElementView elementView, MouseButtonEventArgs e)
        {
            MouseUpElementHandler handler = MouseUpElement;
            if (handler != null)
            {
                handler(elementView, e);
            }
        }

        /// <summary>
        /// Set by the view's own mouse handlers (WPF's UIElement.IsMouseOver cannot be set).
        /// </summary>
        public new bool IsMouseOver
        {
            get { return isMouseOver; }
            set
            {
                if (isMouseOver != value)
                {
                    isMouseOver = value;
                    GotoState(true);
                }
            }
        }

        public new bool IsFocused
        {
            get { return (bool)GetValue(IsFocusedProperty); }
            set { SetValue(IsFocusedProperty, value); }
        }

        public static new readonly DependencyProperty IsFocusedProperty =
            DependencyProperty.Register("IsFocused", typeof(bool), typeof(ElementView), new PropertyMetadata(false, OnStatePropertyChanged));

        public SelectionState SelectionState
        {
            get { return (SelectionState)GetValue(SelectionStateProperty); }
            set { SetValue(SelectionStateProperty, value); }
        }

        public static readonly DependencyProperty SelectionStateProperty =
            DependencyProperty.Register("SelectionState", typeof(SelectionState), typeof(ElementView), new PropertyMetadata(SelectionState.Unselected, OnStatePropertyChanged));

        public bool IsDragged
        {
            get { return (bool)GetValue(IsDraggedProperty); }
            set { SetValue(IsDraggedProperty, value); }
        }

        public static readonly DependencyProperty IsDraggedProperty =
            DependencyProperty.Register("IsDragged", typeof(bool), typeof(ElementView), new PropertyMetadata(false, OnStatePropertyChanged));

        public ProcessingState ProcessingState
        {
            get { return (ProcessingState)GetValue(ProcessingStateProperty); }
            set { SetValue(ProcessingStateProperty, value); }
        }

        public static readonly DependencyProperty ProcessingStateProperty =
            DependencyProperty.Register("ProcessingState", typeof(ProcessingState), typeof(ElementView), new PropertyMetadata(ProcessingState.Idle, OnStatePropertyChanged));

        public ConnectionState ConnectionState
        {
            get { return (ConnectionState)GetValue(ConnectionStateProperty); }
            set { SetValue(ConnectionStateProperty, value); }
        }

        public static readonly DependencyProperty ConnectionStateProperty =
            DependencyProperty.Register("ConnectionState", typeof(ConnectionState), typeof(ElementView), new PropertyMetadata(ConnectionState.Unconnected, OnStatePropertyChanged));

        public bool IsConnecting
        {
            get { return (bool)GetValue(IsConnectingProperty); }
            set { SetValue(IsConnectingProperty, value); }
        }

        public static readonly DependencyProperty IsConnectingProperty =
            DependencyProperty.Register("IsConnecting", typeof(bool), typeof(ElementView), new PropertyMetadata(false, OnStatePropertyChanged));

        private static void OnStatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ElementView)d).GotoState(true);
        }

        /// <summary>
        /// Moves to one state of each group: CommonStates (Normal, MouseOver, Disabled),
        /// FocusStates, SelectionStates, DragStates, ProcessingStates and ConnectionStates, each
        /// named after its value.
        /// </summary>
        protected virtual void GotoState(bool useTransitions)
        {
            VisualStateManager.GoToState(this, !IsEnabled ? "Disabled" : (IsMouseOver ? "MouseOver" : "Normal"), useTransitions);
            VisualStateManager.GoToState(this, IsFocused ? "Focused" : "Unfocused", useTransitions);
            VisualStateManager.GoToState(this, SelectionState.ToString(), useTransitions);
            VisualStateManager.GoToState(this, IsDragged ? "Dragged" : "NotDragged", useTransitions);
            VisualStateManager.GoToState(this, ProcessingState.ToString(), useTransitions);
            VisualStateManager.GoToState(this, IsConnecting ? "Connecting" : ConnectionState.ToString(), useTransitions);
        }
    }
}
