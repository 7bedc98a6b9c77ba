/*
 * The XML-generation variant of the graphical editor. It takes its model from the XmlGenerationVM
 * data context and, on the Fields tab, treats a link end point as visible only if its target's XML
 * item lies in an expanded tree branch and its Y is inside the tree's viewport. Besides the base
 * class messages, it listens for tree items expanding or collapsing. It then recomputes anchor
 * terminal points after two dispatcher turns plus a 50 ms wait on a worker thread, because the
 * expand animation gives no completion notice.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using RalviVik.Printer.Configurator.ViewModel;
using Telerik.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class XmlGenerationEditor : IndexingEditorBase
    {
        #region Fields

        /// <summary>
        /// Looked up in GetParts and again from IsLinkViewEndPointVisible while it is still null.
        /// </summary>
        private XmlTargetTreeView xmlTargetTreeView;
        /// <summary>
        /// Viewport origin relative to RootCanvasPart. A Y of zero means not yet measured.
        /// </summary>
        private Point scrollViewerPosition;
        #endregion
        #region Constructors

        public XmlGenerationEditor()
        {
            DefaultStyleKey = typeof(XmlGenerationEditor);
        }
        #endregion

        #region Methods
        protected override void AttachEventHandlers()
        {
            base.AttachEventHandlers();
            Messenger.Default.Register<TreeViewItemsExpandedEventArgs>(this, OnTreeViewItemsExpandedOrCollapsed);
        }

        protected override void DetachEventHandlers()
        {
            // Unregistered before the base detach, mirroring the attach order.
            Messenger.Default.Unregister<TreeViewItemsExpandedEventArgs>(this, OnTreeViewItemsExpandedOrCollapsed);
            base.DetachEventHandlers();
        }

        private void OnTreeViewItemsExpandedOrCollapsed(TreeViewItemsExpandedEventArgs args)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // after this event we have to give the visual
                    // expand animation some time to finish because we can't
                    // get notified when this this or a child row is expanded
                    UpdateExternalAnchorTerminalPointsWithDelay(50);
                }));
            }));
        }


        internal void UpdateExternalAnchorTerminalPointsWithDelay(int delay)
        {
            // Each call starts its own thread, so several quick expansions each queue a separate
            // update.
            Thread delayedCallThread = new Thread(new ParameterizedThreadStart(UpdateExternalAnchorTerminalPointsDelayed));
            delayedCallThread.Start(delay);
        }

        private void UpdateExternalAnchorTerminalPointsDelayed(object parameter)
        {
            int delay = (int)parameter;
            // The sleep blocks only the worker thread, which leaves the UI thread free to run the
            // expand animation.
            Thread.Sleep(delay);
            // The update touches UI elements, so it is sent back to the dispatcher thread instead
            // of being run on the worker.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                UpdateExternalAnchorTerminalPoints();
            }));
        }


        public override RalviVik.Silverlight.GraphicalEditing4.ModelVM ModelVM
        {
            get
            {
                XmlGenerationVM xmlGenerationVM = DataContext as XmlGenerationVM;
                // Requires the data context to be an XmlGenerationVM; for any other context the
                // cast gives null before the property is read.
                return xmlGenerationVM.XmlGenerationEditorVM;
            }
        }

        protected override void GetParts()
        {
            base.GetParts();

            xmlTargetTreeView = GetTemplateChild("XmlTargetTreeView") as XmlTargetTreeView;
        }

        public override bool IsLinkViewEndPointVisible(RalviVik.Silverlight.GraphicalEditing4.LinkView linkView, Point endPoint)
        {
            bool isEndPointVisible = true;

            if (xmlTargetTreeView == null)
            {
                GetParts();
            }
            if (xmlTargetTreeView != null && CanUpdateTargetAnchorTerminalPoints())
            {
                // Requires the link's target node to wrap a ConnectionTargetNode and the tree's
                // data context to be an XmlGenerationVM.
                RalviVik.Printer.Configurator.Model.ConnectionTargetNode targetNode = linkView.TargetNode.Node.Node as RalviVik.Printer.Configurator.Model.ConnectionTargetNode;
                XmlGenerationVM xmlGenerationEditorVM = xmlTargetTreeView.DataContext as XmlGenerationVM;
                isEndPointVisible = xmlGenerationEditorVM.IsItemWithinExpandedTreeBranch(targetNode.XmlItem);
                // The position test applies only to items in expanded branches. For example, an
                // item under a collapsed parent is hidden whatever its Y.
                if (isEndPointVisible)
                {
                    Rect targetTreeViewRect = GetTargetTreeViewRect();
                    isEndPointVisible = endPoint.Y >= targetTreeViewRect.Top && endPoint.Y <= targetTreeViewRect.Bottom;
                }
            }

            return isEndPointVisible;
        }

        public Rect GetTargetTreeViewRect()
        {
            System.Windows.Controls.ScrollViewer scrollViewer = xmlTargetTreeView.ScrollViewerPart;
            // Because zero means unmeasured, a viewer that really sits at Y 0 is measured again on
            // each call.
            if (scrollViewerPosition.Y == 0)
            {
                GeneralTransform transform = scrollViewer.TransformToVisual(this.RootCanvasPart);
                scrollViewerPosition = transform.Transform(new Point(0, 0));
            }
            // For example, origin (20, 40) with top padding 4 and viewport height 250 gives top 44
            // and bottom 294.
            double left = scrollViewerPosition.X + scrollViewer.Padding.Left;
            double right = left + scrollViewer.ViewportWidth;
            double top = scrollViewerPosition.Y + scrollViewer.Padding.Top;
            double bottom = top + scrollViewer.ViewportHeight;
            Rect targetTreeViewRect = new Rect(new Point(left, top), new Point(right, bottom));

            return targetTreeViewRect;
        }

        #endregion
    }
}
