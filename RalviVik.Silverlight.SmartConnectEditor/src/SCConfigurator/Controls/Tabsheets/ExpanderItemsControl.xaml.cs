/*
 * Hosts field wrappers as a templated list and connects them to the surrounding graph editor.
 * OnApplyTemplate stores the template's ScrollViewer, and Loaded later finds its scrollbars and
 * republishes their Scroll events as FieldsPanelScrolled through the shared event aggregator. Each
 * arrange pass looks up the current graph view of the nearest SmartConnectEditor ancestor, queues
 * an anchor terminal point refresh and publishes OnExternalNodeViewsAvailable. When SelectedItem
 * is set to a SmartConnectionVM, each wrapper holding that connection key is expanded and selects
 * the connection. A ClearFocusEvent that asks for it resets SelectedItem to null.
 */
namespace RalviVik.Silverlight.SCConfigurator.Controls.Tabsheets
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;
    using Microsoft.Practices.Prism.Events;
    using RalviVik.Silverlight.Common;
    using RalviVik.Silverlight.GraphicalEditing;
    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
    using RalviVik.Silverlight.SCConfigurator.Common.Events;
    using RalviVik.Silverlight.SmartConnectEditor;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

    /// <summary>
    /// Tabsheet (Fields,ValueTargets), Level-0
    /// </summary>
    [TemplatePart(Name = "ScrollViewerPART", Type = typeof(ScrollViewer))]
    public class ExpanderItemsControl : ItemsControl
    {

        #region fields
        /// <summary>
        /// we keep a reference to the graphview for performance issues
        /// </summary>
        SCGraphView graphView = null;

        /// <summary>
        /// the scrollviewer part which contains this control
        /// </summary>
        ScrollViewer svPart = null;

        /// <summary>
        /// Filled in by the Loaded handler; if the search returns several bars of one orientation,
        /// the last one found is kept.
        /// </summary>
        ScrollBar horizontalScrollbar = null;
        ScrollBar verticalScrollbar = null;
        #endregion

        /// <summary>
        /// Changing this value runs OnSelectedItemChanged, which expands and selects the matching
        /// connection in the field wrappers.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(ExpanderItemsControl), new PropertyMetadata(new PropertyChangedCallback(OnSelectedItemChanged)));
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ExpanderItemsControl()
        {
            // Makes the style for this type supply the template, which is expected to contain the
            // part named ScrollViewerPART.
            DefaultStyleKey = typeof(ExpanderItemsControl);
            Loaded += new RoutedEventHandler(ExpanderItemsControl_Loaded);

            // Subscribed at construction, so SelectedItem can be reset even before the control has
            // loaded.
            EventService.Aggregator.GetEvent<ClearFocusEvent>().Subscribe(OnClearFocus);
        }
        #endregion

        #region public event handler

        /// <summary>
        /// Removes the selection, when the CLearFocusEvent gets triggered.
        /// </summary>
        /// <param name="e"></param>
        public void OnClearFocus(ClearFocusEventArgs e)
        {
            // Clearing focus alone keeps the selection. Setting SelectedItem to null runs
            // OnSelectedItemChanged with a null new value, and that callback then does nothing.
            if (e.AlsoClearSelection == true)
            {
                this.SelectedItem = null;
            }
        }
        #endregion

        #region private helpers

        /// <summary>
        /// Loaded event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExpanderItemsControl_Loaded(object sender, RoutedEventArgs e)
        {
            // svPart is set in OnApplyTemplate. If no ScrollViewerPART was found, no scroll events
            // are forwarded from this control.
            if (svPart != null) // we add an eventhandler to the scrollviewer to be informed when the user scrolls
            {
                List<FrameworkElement> listOfScrollBars = new List<FrameworkElement>();
                // Collects the ScrollBar descendants of the ScrollViewer. Each entry is cast back
                // to ScrollBar below.
                ObjectUtilities.GetChildsOfType(svPart, listOfScrollBars, typeof(ScrollBar));

                foreach (FrameworkElement fe in listOfScrollBars)
                {
                    ScrollBar sb = (ScrollBar)fe;
                    // Any bar that is not horizontal is treated as the vertical one.
                    if (sb.Orientation == Orientation.Horizontal)
                    {
                        horizontalScrollbar = sb;
                    }
                    else
                    {
                        verticalScrollbar = sb;
                    }
                }

                // Either bar may be missing, so each one is hooked up only if it was found.
                if (horizontalScrollbar != null)
                {
                    horizontalScrollbar.Scroll += new System.Windows.Controls.Primitives.ScrollEventHandler(horizontalScrollbar_Scroll);
                }
                if (verticalScrollbar != null)
                {
                    verticalScrollbar.Scroll += new System.Windows.Controls.Primitives.ScrollEventHandler(verticalScrollbar_Scroll);
                }
            }

            // Only a first value; ArrangeOverride looks it up again on every arrange pass.
            this.graphView = FindGraphView();
        }

        /// <summary>
        /// Both scrollbars route through OnScrollViewerPartScroll. Subscribers get one event type
        /// and tell the direction apart by the sender.
        /// </summary>
        private void verticalScrollbar_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            OnScrollViewerPartScroll(sender, e);
        }

        /// <summary>
        /// EventHandler which gets called when we scroll in the ExpanderItems
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScrollViewerPartScroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            // The sender is the scrollbar and OriginalSource is this control, so listeners can
            // tell which panel scrolled.
            ScrollBarScrolledEventArgs evtArgs = new ScrollBarScrolledEventArgs() { ScrollEventArgs = e, sender = sender, OriginalSource = this };
            EventService.Aggregator.GetEvent<FieldsPanelScrolled>().Publish(evtArgs);
        }

        private void horizontalScrollbar_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            OnScrollViewerPartScroll(sender, e);
        }

        private void wrp_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsExpanded"))
            {
                FieldWrapper expandedFW = sender as FieldWrapper;
                if (expandedFW.IsExpanded)
                {
                    IEnumerable iEnum = this.ItemsSource;

                    foreach (object o in iEnum)
                    {
                        FieldWrapper fw = o as FieldWrapper;
                        if ((fw != null) && (fw != sender))
                        {
                            if (fw.IsExpanded)
                            {
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region protected/protected internal members

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Null when the template has no part of that name or type. The Loaded handler and the
            // ScrollViewerPart property read this field.
            this.svPart = GetTemplateChild("ScrollViewerPART") as ScrollViewer;

        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Null when there is no SmartConnectEditor ancestor, and then no anchor refresh is
            // queued.
            graphView = FindGraphView();
            if (graphView != null)
            {
                bool viewsRegistered = graphView.Editor.ElementViewsRegistered;
                // Queued on the dispatcher rather than run inline, so the terminal points are
                // recomputed after the current arrange pass has finished.
                Dispatcher.BeginInvoke(() => graphView.UpdateAllAnchorTerminalPoints());
            }

            // Published on every arrange pass, whether or not a graph view was found.
            EventService.Aggregator.GetEvent<OnExternalNodeViewsAvailable>().Publish(new ExternalNodeViewsAvailableEventArgs());

            Size returnme = base.ArrangeOverride(finalSize);
            return returnme;
        }


        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            // A Reset that leaves the list empty publishes nothing.
            if (e.Action == NotifyCollectionChangedAction.Reset && this.Items.Count > 0)
            {
                EventService.Aggregator.GetEvent<ExternalNodesChanged>().Publish(e);
            }

            // A notification without item lists, such as a Reset, subscribes every FieldWrapper
            // now in Items and stops there. Items that are not FieldWrapper are ignored here and
            // below.
            if ((e.NewItems == null) && (e.OldItems == null) && (this.Items.Count > 0))
            {
                foreach (object o in this.Items)
                {
                    FieldWrapper fw = o as FieldWrapper;
                    if (fw != null)
                    {
                        fw.PropertyChanged += new PropertyChangedEventHandler(wrp_PropertyChanged);
                    }
                }
                return;
            }

            // New wrappers get the IsExpanded watcher, so each added FieldWrapper is tracked from
            // the moment it is inserted.
            if (e.NewItems != null)
            {
                foreach (object o in e.NewItems)
                {
                    FieldWrapper fw = o as FieldWrapper;
                    if (fw != null)
                    {
                        fw.PropertyChanged += new PropertyChangedEventHandler(wrp_PropertyChanged);
                    }
                }
            }

            // Removing a new delegate built from the same method and target detaches the matching
            // earlier subscription.
            if (e.OldItems != null)
            {
                foreach (object o in e.OldItems)
                {
                    FieldWrapper fw = o as FieldWrapper;
                    if (fw != null)
                    {
                        fw.PropertyChanged -= new PropertyChangedEventHandler(wrp_PropertyChanged);
                    }
                }
            }
        }
#endregion

        #region private helper methods

        /// <summary>
        /// Walks up the visual tree to the nearest SmartConnectEditor. Returns its CurrentGraphView
        /// as an SCGraphView, or null if there is no such ancestor or the view is of another type.
        /// </summary>
        private SCGraphView FindGraphView()
        {
            SCGraphView returnme = null;
            DependencyObject p = VisualTreeHelper.GetParent(this);
            while (p != null && !(p is SmartConnectEditor))
            {
                p = VisualTreeHelper.GetParent(p);
            }

            if (p is SmartConnectEditor)
            {
                returnme = (p as SmartConnectEditor).CurrentGraphView as SCGraphView;
            }

            return returnme;
        }
        #endregion

        #region public properties

        /// <summary>
        /// the scrollviewerpart
        /// </summary>
        public ScrollViewer ScrollViewerPart
        {
            get
            {
                return this.svPart;
            }
        }
        #endregion

        #region private helpers
        /// <summary>
        /// Selects the FieldExpander and the corresponding SmartConnectionVM automatically on click onto a link.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void OnSelectedItemChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // The new value is matched by its type name and its Key is read by reflection, so no
            // compile-time reference to the view-model type is needed. Only a Guid key goes on
            // from here.
            ExpanderItemsControl eventOwner = obj as ExpanderItemsControl;
            if (eventOwner != null)
                if (e.NewValue != null)
                {
                    Type RuntimeType = e.NewValue.GetType();
                    if (RuntimeType.Name.Equals("SmartConnectionVM"))
                    {
                        Object key = RuntimeType.GetProperty("Key").GetValue(e.NewValue, null);
                        if ((key != null) && (key is Guid))
                        {
                            // Every wrapper that holds a connection with this key is expanded, not
                            // just the first one found.
                            IEnumerable iEnum = eventOwner.ItemsSource;
                            foreach (Object item in iEnum)
                            {
                                FieldWrapper fw = item as FieldWrapper;
                                if (fw != null)
                                {
                                    Connection conn = fw.GetConnection((Guid)key);
                                    if (conn != null)
                                    {
                                        fw.IsExpanded = true;

                                        // SelectSmartConnectionVM does not work without haven selected the fieldexpander first.
                                        fw.SelectConnection((Guid)key);
                                    }
                                }
                            }
                        }
                    }
                }
        }
#endregion

    }
}
