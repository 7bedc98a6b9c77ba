/*
 * Base graph for a printed page face: it keeps the face sample, page info and overlay collection
 * it was created with and builds its nodes from them. GetNodes makes a page node followed by an
 * overlay node for each overlay whose target pages include this page, or no nodes at all when the
 * graph is virtual. At construction the graph subscribes to the overlay collection's changes and
 * mirrors additions and removals into its nodes on the UI dispatcher; DetachEventHandlers undoes
 * that subscription. Deleting an overlay node removes its overlay from the collection before the
 * base deletion runs, which in turn queues a Remove notification.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;
using PageInfo = RalviVik.Jobs.Config.PageInfo;
using System.Collections.Specialized;

namespace RalviVik.Printer.Configurator.Model
{
    public abstract class PrinterGraph : Graph
    {
        private FaceSample faceSample;
        /// <summary>
        /// Looked up in the business process when one exists and otherwise null; it is handed to
        /// every overlay node this graph creates.
        /// </summary>
        private ActivityDef addOverlayActDef;
        private ObservableCollection<Overlay> overlays;
        private PageInfo pageInfo;
        /// <summary>
        /// When true, the graph builds neither a page node nor overlay nodes, and GetGraphSize
        /// yields (0, 0).
        /// </summary>
        private bool isVirtual;
        
        /// <summary>
        /// Expects model to be an EditorModel with a non-null Configuration, because the cast
        /// result is dereferenced without a check. The fields are assigned before the subscription
        /// because the Overlays property reads the overlays field.
        /// </summary>
        public PrinterGraph(RalviVik.Silverlight.GraphicalEditing4.Model model,
            ObservableCollection<Overlay> overlays, PageInfo pageInfo, FaceSample faceSample, bool isVirtual)
            : base(model)
        {
            this.faceSample = faceSample;
            this.overlays = overlays;
            this.pageInfo = pageInfo;
            this.isVirtual = isVirtual;

            EditorModel typedModel = model as EditorModel;
            if (typedModel.Configuration.BusinessProcess != null)
            {
                ProcessDefAccessor busProcAccess = new ProcessDefAccessor(typedModel.Configuration.BusinessProcess);
                addOverlayActDef = busProcAccess.GetActivityDef(ProcessType.AddOverlay);
            }
            if (Overlays != null)
            {
                Overlays.CollectionChanged += new NotifyCollectionChangedEventHandler(Overlays_CollectionChanged);
            }
        }

        ~PrinterGraph()
        {
            DetachEventHandlers();
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal when they wrap
        /// the same method on the same target.
        /// </summary>
        protected override void DetachEventHandlers()
        {
            if (this.Overlays != null)
            {
                this.Overlays.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Overlays_CollectionChanged);
            }
            base.DetachEventHandlers();
        }

        #region properties

        public bool IsVirtual
        {
            get
            {
                return isVirtual;
            }
        }

        public ActivityDef AddOverlayActivityDef
        {
            get
            { 
                return addOverlayActDef; 
            }
        }

        public PageInfo PageInfo
        {
            get
            {
                return pageInfo;
            }
        }

        /// <summary>
        /// Resolved from the application's resources on every access; null when no Locator resource
        /// exists or it has another type.
        /// </summary>
        public ViewModelLocator Locator
        {
            get
            {
                ViewModelLocator vmLocator = null;
                if (Application.Current.Resources.Contains("Locator"))
                {
                    vmLocator = Application.Current.Resources["Locator"] as ViewModelLocator;
                }
                return vmLocator;
            }
        }
        #endregion

        /// <summary>
        /// Nodes are updated later through the dispatcher, so they can briefly lag the collection.
        /// Only Add and Remove are mirrored; Replace, Move and Reset leave the nodes as they are.
        /// Added overlays that do not target this page produce null and are not added.
        /// </summary>
        private void Overlays_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        {
                            foreach (Overlay item in e.NewItems)
                            {
                                OverlayNode newNode = CreateOverlayNode(item);
                                if (newNode != null) Nodes.Add(newNode);
                            }
                            break;
                        }
                    case NotifyCollectionChangedAction.Remove:
                        {
                            foreach (Overlay item in e.OldItems)
                            {
                                OverlayNode oldNode = GetOverlayNode(item);
                                // A null result, for example when the node was already removed by
                                // DeleteNode, is ignored.
                                if (oldNode != null) Nodes.Remove(oldNode);
                            }
                            break;
                        }
                }
            });
        }

        #region Node Utils

        /// <summary>
        /// Without a break, the last PageNode in Nodes is returned; GetNodes creates at most one.
        /// </summary>
        public PageNode GetPageNode()
        {
            PageNode pageNode = null;
            foreach (Node node in Nodes)
            {
                if (node is PageNode)
                {
                    pageNode = node as PageNode;
                }
            }
            return pageNode;
        }

        /// <summary>
        /// Returns the first page node whose FaceSample compares equal with == to the argument, or
        /// null.
        /// </summary>
        public PageNode GetPageNode(FaceSample wrappedFaceSample)
        {
            PageNode foundPageNode = null;
            foreach (Node node in Nodes)
            {
                if (node is PageNode)
                {
                    PageNode pageNode = node as PageNode;
                    if (pageNode.FaceSample == wrappedFaceSample)
                    {
                        foundPageNode = pageNode;
                        break;
                    }
                }
            }
            return foundPageNode;
        }

        /// <summary>
        /// The size is the page node's Width and Height; without a page node, as in a virtual
        /// graph, it is (0, 0).
        /// </summary>
        public override System.Windows.Point GetGraphSize()
        {
            Point graphSize = new Point(0.0, 0.0);
            PageNode pageNode = GetPageNode();
            if (pageNode != null)
            {
                graphSize = new Point(pageNode.Width, pageNode.Height);
            }
            return graphSize;
        }

        public OverlayNode GetOverlayNode(Overlay overlay)
        {
            OverlayNode foundOverlayNode = null;
            foreach (Node node in Nodes)
            {
                if (node is OverlayNode)
                {
                    OverlayNode overlayNode = node as OverlayNode;
                    if (overlayNode.Overlay == overlay)
                    {
                        foundOverlayNode = overlayNode;
                        break;
                    }
                }
            }
            return foundOverlayNode;
        }

        /// <summary>
        /// Decides from this graph's PageInfo whether the overlay's TargetPages include this page.
        /// Example: OddSecond gives a node on page 3 (odd, not first) but not on page 1, and
        /// SpecifiedPage needs PageNumber to equal TargetPageNumber. Virtual graphs and TargetPages
        /// values not listed in the switch give null.
        /// </summary>
        private OverlayNode CreateOverlayNode(Overlay overlay)
        {
            OverlayNode overlayNode = null;
            bool bAdd = false;
            if (IsVirtual) return null;

            switch (overlay.TargetPages)
            {
                case TargetPages.All:
                    bAdd = true;
                    break;
                case TargetPages.AllExceptFirst:
                    if (!PageInfo.IsFirstPage)
                    {
                        bAdd = true;
                    }
                    break;
                case TargetPages.Even:
                    if (PageInfo.IsEvenPage)
                    {
                        bAdd = true;
                    }
                    break;
                case TargetPages.First:
                    if (PageInfo.IsFirstPage)
                    {
                        bAdd = true;
                    }
                    break;
                case TargetPages.Last:
                    if (PageInfo.IsLastPage)
                    {
                        bAdd = true;
                    }
                    break;
                case TargetPages.Odd:
                    if (PageInfo.IsOddPage)
                    {
                        bAdd = true;
                    }
                    break;
                case TargetPages.OddSecond:
                    if (PageInfo.IsOddPage && !PageInfo.IsFirstPage)
                    {
                        bAdd = true;
                    }
                    break;
                case TargetPages.SpecifiedPage:
                    if (PageInfo.PageNumber == overlay.TargetPageNumber)
                    {
                        bAdd = true;
                    }
                    break;
            }

            if (bAdd)
            {
                // The node's area is the face sample image area converted to inches.
                Area area = FaceSample.Image.Area.Convert(LengthUnit.Inch, 150.0);
                overlayNode = new OverlayNode(AddOverlayActivityDef, overlay, this, area);
            }

            return overlayNode;
        }

        /// <summary>
        /// Only overlay nodes change; the page node and any other nodes keep their enabled state.
        /// </summary>
        public void EnableOrDisableOverlayNodes(bool enable)
        {
            foreach (Node node in Nodes)
            {
                if (node is OverlayNode)
                {
                    node.NodeVM.IsEnabled = enable;
                }
            }
        }

        /// <summary>
        /// Overlay nodes are copied into a list first so that Nodes is not being enumerated while
        /// DeleteNode changes the overlay collection and calls the base deletion.
        /// </summary>
        public void DeleteOverlayNodes()
        {
            List<Node> overlaysToDelete = new List<Node>();

            foreach (Node node in Nodes)
            {
                if (node is OverlayNode)
                {
                    overlaysToDelete.Add(node);
                }
            }

            foreach (OverlayNode node in overlaysToDelete)
            {
                DeleteNode(node);
            }
        }

        #endregion

        /// <summary>
        /// Forwards to the owning model, which must be an EditorModel for the cast to succeed.
        /// </summary>
        public override void EnableAllToolButtons()
        {
            (Model as EditorModel).UpdateAllToolButtons();
        }

        protected override GraphType GetGraphType()
        {
            return null;
        }

        /// <summary>
        /// The page node comes first, then overlay nodes in the collection's order; a virtual graph
        /// returns an empty collection.
        /// </summary>
        protected override ObservableCollection<Node> GetNodes()
        {
            ObservableCollection<Node> nodes = new ObservableCollection<Node>();

            if (!IsVirtual)
            {
                PageNode pageNode = new PageNode(FaceSample, this);
                nodes.Add(pageNode);

                if (Overlays != null)
                {
                    foreach (Overlay overlay in Overlays)
                    {
                        OverlayNode overlayNode = CreateOverlayNode(overlay);
                        if (overlayNode != null) nodes.Add(overlayNode);
                    }
                }
            }

            return nodes;
        }

        /// <summary>
        /// Zone and smart anchor nodes go straight to the base deletion. For an overlay node, the
        /// overlay leaves the collection first, which raises CollectionChanged and queues a Remove
        /// on the dispatcher, and then the base deletes the node. The result is false for an
        /// overlay not in the collection and for any other node type, such as the page node.
        /// </summary>
        public override bool DeleteNode(Node node)
        {
            bool bOk = false;
            if (node is ZoneNode || node is SmartAnchorNode)
            {
                return base.DeleteNode(node); ;
            }
            else if (node is OverlayNode)
            {
                OverlayNode overlayNode = node as OverlayNode;
                Overlay overlay = overlayNode.Overlay;
                if (Overlays.Contains(overlay))
                {
                    Overlays.Remove(overlay);
                    bOk = base.DeleteNode(node);
                }
            }

            return bOk;
        }

        public FaceSample FaceSample
        {
            get
            {
                return faceSample;
            }
        }

        /// <summary>
        /// The collection given at construction. It may be null, in which case no overlay nodes are
        /// created and no change events are observed.
        /// </summary>
        public ObservableCollection<Overlay> Overlays
        {
            get
            {
                return overlays;
            }
        }
    }
    
}
