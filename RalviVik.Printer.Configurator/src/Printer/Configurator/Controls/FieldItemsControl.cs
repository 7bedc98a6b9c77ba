/*
 * An ItemsControl of FieldVM items that connects its item views to the graph editor and passes its
 * scrolling on. OnApplyTemplate stores the ScrollViewerPART scroll viewer. On Loaded, each
 * generated container is searched for a ConnectionTargetView, which gets a fresh node built from
 * its field's first value-target connection collection, and any views found are sent through the
 * default Messenger. Then the scrollbars under the scroll viewer are hooked so their scroll and
 * wheel events are resent as ScrollbarScrolledEventArgs, and Unloaded removes those handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Printer.Configurator.Wrappers;
using GalaSoft.MvvmLight.Messaging;
using System.ComponentModel;
using System.Collections.Specialized;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Controls
{
    /// <summary>
    /// Without a ScrollViewer named ScrollViewerPART in the template, no scrollbars are hooked and
    /// no scroll messages are sent.
    /// </summary>
    [TemplatePart(Name = "ScrollViewerPART", Type = typeof(ScrollViewer))]
    public class FieldItemsControl : ItemsControl
    {
        #region Fields
        /// <summary>
        /// Set in OnApplyTemplate, and null if the template has no matching ScrollViewer.
        /// </summary>
        private ScrollViewer scrollViewerPart;
        /// <summary>
        /// Found on Loaded by searching under the scroll viewer, and unhooked on Unloaded.
        /// </summary>
        private ScrollBar horizontalScrollbar;
        private ScrollBar verticalScrollbar;
        #endregion

        #region Constructors

        public FieldItemsControl()
        {
            DefaultStyleKey = typeof(FieldItemsControl);
            Loaded += new RoutedEventHandler(FieldItemsControl_Loaded);
            Unloaded += new RoutedEventHandler(FieldItemsControl_Unloaded);
        }

        /// <summary>
        /// Null until the template has been applied.
        /// </summary>
        public ScrollViewer ScrollViewerPart
        {
            get { return this.scrollViewerPart; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Removes exactly the handlers GetScrollbars added. The fields keep their references, and
        /// a later Loaded searches again and reassigns them.
        /// </summary>
        private void DetachEventHandlers()
        {
            if (this.horizontalScrollbar != null)
            {
                this.horizontalScrollbar.Scroll -= this.scrollbar_Scrolled;
            }

            if (this.verticalScrollbar != null)
            {
                this.verticalScrollbar.Scroll -= this.scrollbar_Scrolled;
                this.verticalScrollbar.MouseWheel -= this.OnMouseWheel;
            }
        }

        private void GetScrollbars()
        {
            if (this.scrollViewerPart != null)
            {
                List<FrameworkElement> scrollBarList = new List<FrameworkElement>();
                // Collects every ScrollBar under the viewer. If several share an orientation, the
                // last one in the list is kept.
                ObjectUtilities.GetChildsOfType(this.scrollViewerPart, scrollBarList, typeof(ScrollBar));

                foreach (FrameworkElement feScrollBar in scrollBarList)
                {
                    ScrollBar scrollBar = feScrollBar as ScrollBar;
                    // Any orientation other than Horizontal is treated as vertical.
                    if (scrollBar.Orientation == Orientation.Horizontal)
                    {
                        this.horizontalScrollbar = scrollBar;
                    }
                    else
                    {
                        this.verticalScrollbar = scrollBar;
                    }
                }

                if (this.horizontalScrollbar != null)
                {
                    this.horizontalScrollbar.Scroll += this.scrollbar_Scrolled;
                }

                if (this.verticalScrollbar != null)
                {
                    this.verticalScrollbar.Scroll += this.scrollbar_Scrolled;
                    // Only the vertical bar passes on wheel events.
                    this.verticalScrollbar.MouseWheel += this.OnMouseWheel;
                }
            }
        }

        /// <summary>
        /// Wheel movement carries no ScrollEventArgs, so listeners receive null as the second
        /// argument.
        /// </summary>
        private void OnMouseWheel(Object sender, MouseWheelEventArgs e)
        {
            Messenger.Default.Send<ScrollbarScrolledEventArgs>(new ScrollbarScrolledEventArgs(this, null));
        }

        /// <summary>
        /// Both bars share this handler, and the message names this control, not the bar that
        /// scrolled.
        /// </summary>
        private void scrollbar_Scrolled(Object sender, ScrollEventArgs e)
        {
            Messenger.Default.Send<ScrollbarScrolledEventArgs>(new ScrollbarScrolledEventArgs(this, e));
        }

        /// <summary>
        /// Maps each value-target connection collection to the ConnectionTargetView that shows it.
        /// In each item container, the first NodeView and the first FieldExpander found below it
        /// are used. The expander variable is declared outside the loop, so a later container with
        /// no expander of its own reuses the last one found.
        /// </summary>
        private Dictionary<object, NodeView> GetExternalNodeViews()
        {
            FieldExpander fieldExpander = null;
            Dictionary<object, NodeView> externalNodeViews = new Dictionary<object, NodeView>();

            foreach (Object item in this.Items)
            {
                // Items whose container has not been generated return null and are skipped.
                ContentPresenter contentPresenter = this.ItemContainerGenerator.ContainerFromItem(item)
                  as ContentPresenter;

                if (contentPresenter != null)
                {
                    List<FrameworkElement> nodes = new List<FrameworkElement>();
                    ObjectUtilities.GetChildsOfType(contentPresenter, nodes, typeof(NodeView));

                    List<FrameworkElement> expanders = new List<FrameworkElement>();
                    ObjectUtilities.GetChildsOfType(contentPresenter, expanders, typeof(FieldExpander));

                    if (expanders.Count > 0)
                    {
                        fieldExpander = expanders[0] as FieldExpander;
                    }

                    if (nodes.Count > 0)
                    {
                        NodeView nodeView = nodes[0] as NodeView;
                        if (nodeView is ConnectionTargetView)
                        {
                            FieldVM fieldVM = item as FieldVM;
                            ConnectionTargetView ctView = nodeView as ConnectionTargetView;
                            ctView.FieldExpander = fieldExpander;
                            ctView.ContentPresenter = contentPresenter;
                            if (fieldVM.Model.ValueTargets != null && fieldVM.Model.ValueTargets.Count > 0)
                            {
                                // Only the first connection collection is used. It serves both as
                                // the node's data and as the dictionary key, so two fields sharing
                                // one collection instance are mapped to the first view found.
                                ObservableCollection<Jobs.Config.Connection> ctConnections = fieldVM.Model.ValueTargets[0];
                                if (ctConnections != null)
                                {
                                    ConnectionTargetNode ctNode = new ConnectionTargetNode(ctConnections, fieldVM.Model, fieldVM.FileCabinetField);
                                    NodeVM ctNodeVM = new NodeVM(ctNode);
                                    // The view's node is replaced every time the control loads, so
                                    // each reload builds new NodeVM wrappers.
                                    nodeView.Node = ctNodeVM;
                                    if (!externalNodeViews.ContainsKey(ctConnections))
                                    {
                                        externalNodeViews.Add(ctConnections, ctView);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return externalNodeViews;
        }

        private void FieldVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Keeps PropertyChanged subscriptions in step with Items. A change with neither NewItems
        /// nor OldItems subscribes every current item, added items are subscribed and removed items
        /// are unsubscribed. Removing with a new delegate instance works because delegates compare
        /// equal by target and method.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems == null && e.OldItems == null && this.Items.Count > 0)
            {
                foreach (FieldVM oFieldVM in this.Items)
                {
                    oFieldVM.PropertyChanged += new PropertyChangedEventHandler(FieldVM_PropertyChanged);
                }
            }
            if (e.NewItems != null)
            {
                foreach (FieldVM oFieldVM in e.NewItems)
                {
                    oFieldVM.PropertyChanged += new PropertyChangedEventHandler(FieldVM_PropertyChanged);
                }
            }
            if (e.OldItems != null)
            {
                foreach (FieldVM oFieldVM in e.OldItems)
                {
                    oFieldVM.PropertyChanged -= new PropertyChangedEventHandler(FieldVM_PropertyChanged);
                }
            }
        }

        private void FieldItemsControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The node views are found and announced before the scrollbars are hooked. The message
            // is sent only when at least one connection target was found.
            Dictionary<object, NodeView> externalNodeViews = GetExternalNodeViews();
            if (externalNodeViews.Count > 0)
            {
                ExternalNodeViewsAvailableEventArgs enva = new ExternalNodeViewsAvailableEventArgs(externalNodeViews);
                Messenger.Default.Send<ExternalNodeViewsAvailableEventArgs>(enva);
            }

            // Depends on OnApplyTemplate having already set scrollViewerPart.
            GetScrollbars();
        }

        private void FieldItemsControl_Unloaded(object sender, RoutedEventArgs e)
        {
            DetachEventHandlers();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.scrollViewerPart = this.GetTemplateChild("ScrollViewerPART") as ScrollViewer;
        }
        #endregion
    }
}
