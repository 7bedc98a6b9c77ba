/*
 * Keeps an editable model as a list of graph view-models, with one current graph and a set of
 * editor tools, and wraps an underlying model object. The constructor subscribes handlers to
 * aggregator events, and most handlers forward to the current graph. The add and delete rules
 * count elements across every graph and within one graph against the limits in each type
 * definition. The same rules enable or disable the tool buttons. A new node or link is first
 * created as a wrapped model object, then a view-model of the type's runtime type is built by
 * reflection around it and registered with a graph; deletion checks the rules and either deletes
 * at once or publishes a dialog event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.Common;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Defines a Model that holds a collection of Graphs.
    /// Has functionality to create, add and delete elements (nodes and links) from/to graphs.
    ///	Enforces business rules defined in type definition.
    /// </summary>
    public class ModelVM : VM
    {
        #region Constructors

        /// <summary>
        /// Fields are assigned before RegisterEvents runs, so a handler invoked after subscription
        /// already finds the graph list, the tools and the hidden-link list in place.
        /// </summary>
        public ModelVM( ModelType type )
        {
            // The model type is fixed here; no member replaces it later, so the model-level limits
            // it enforces in CanAddGraph stay the same for the life of this object.
            this.modelType = type;
            this.graphs = new List<GraphVM>();
            // The tools object receives this model, and ExecuteCurrentTool and the drag handlers
            // read its CurrentToolType to decide what a click or drag does.
            this.tools = new EditorToolsVM( this );
            // Filled by RememberVisibleLinks when links are hidden and drained by OnShowLinks, so
            // a later show can restore just the links that were visible.
            this.visibleLinksBeforeHide = new List<LinkVM>();

            this.RegisterEvents();
        }

        /// <summary>
        /// The protected ModelAddNode, ModelAddLink, ModelDeleteNode and ModelDeleteLink methods
        /// read this object as a Model; with the one-argument constructor it stays null.
        /// </summary>
        public ModelVM( ModelType type, Object wrappedModel )
            : this( type )
        {
            this.wrappedModel = wrappedModel;
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Each subscription here has a matching Unsubscribe in UnsubscribeEvents; a handler added
        /// to one list needs the same entry in the other, or it stays attached after the model is
        /// torn down.
        /// </summary>
        private void RegisterEvents()
        {
            EventService.Aggregator.GetEvent<ClearFocusEvent>().Subscribe(
                   OnClearFocus );
            EventService.Aggregator.GetEvent<SelectElementEvent>().Subscribe(
                   OnSelectElement );
            EventService.Aggregator.GetEvent<StartDragNodeEvent>().Subscribe(
                   OnStartDragElement );
            EventService.Aggregator.GetEvent<EndDragNodeEvent>().Subscribe(
                   OnEndDragElement );
            EventService.Aggregator.GetEvent<ExternalNodesChanged>().Subscribe(
                    OnExternalNodesChanged );
            EventService.Aggregator.GetEvent<DeleteNodeEvent>().Subscribe(
                   OnDeleteNode );
            EventService.Aggregator.GetEvent<LinkDeletedExternallyEvent>().Subscribe(
                   OnLinkDeletedExternally );
            EventService.Aggregator.GetEvent<ShowLinksEvent>().Subscribe(
                   OnShowLinks );
            EventService.Aggregator.GetEvent<HideLinksEvent>().Subscribe(
                   OnHideLinks );
            EventService.Aggregator.GetEvent<DeleteLinkEvent>().Subscribe(
                   OnDeleteLink );
            EventService.Aggregator.GetEvent<ElementViewsRegisteredEvent>().Subscribe(
                OnElementViewsRegistered );
            EventService.Aggregator.GetEvent<NodeViewCreatedEvent>().Subscribe(
                OnNodeViewCreated );
            // Zooming
            EventService.Aggregator.GetEvent<ZoomingCompletedEvent>().Subscribe(
                OnZoomingCompleted );
            // OnDeleteElement is reached both through this event and directly from
            // ExecuteCurrentTool when the delete tool is active.
            EventService.Aggregator.GetEvent<DeleteElementEvent>().Subscribe( OnDeleteElement );
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns a translation of a general string argument. Must be overriden for actual translation.
        /// </summary>
        public virtual string GetTranslation( StringName strName, object[] args )
        {
            // The arguments are ignored in this base version, so callers get an empty string
            // unless a subclass overrides the method.
            return String.Empty;
        }

        /// <summary>
        /// Responds to event when focus is being cleared.
        /// </summary>
        public void OnClearFocus( ClearFocusEventArgs e )
        {
            // Only the current graph is told; other graphs of the model keep their focus state.
            if ( this.CurrentGraph != null )
            {
                this.CurrentGraph.ClearFocus( e );
            }
        }

        /// <summary>
        /// Responds to event when an element is being selected.
        /// </summary>
        public void OnSelectElement( SelectElementEventArgs e )
        {
            // Selection is likewise applied only to the current graph, and is dropped when no
            // graph is current.
            if ( this.CurrentGraph != null )
            {
                this.CurrentGraph.SelectElement( e );
            }
        }

        /// <summary>
        /// Responds to the event of starting to drag an element.
        /// </summary>
        public void OnStartDragElement( DragNodeEventArgs e )
        {
            // Drags are forwarded only while the select tool is active, so dragging under add,
            // delete, pan or zoom tools does not move anything.
            if ( this.Tools.CurrentToolType == ToolType.Select && this.CurrentGraph != null )
            {
                this.CurrentGraph.StartDragElement( e );
            }
        }

        /// <summary>
        /// Responds to the event of ending the dragging of an element.
        /// </summary>
        public void OnEndDragElement( DragNodeEventArgs e )
        {
            // Must use the same tool test as the start handler, so a drag that was begun is also
            // ended in the current graph.
            if ( this.Tools.CurrentToolType == ToolType.Select && this.CurrentGraph != null )
            {
                this.CurrentGraph.EndDragElement( e );
            }
        }

        /// <summary>
        /// Responds to the event of changing elements displayed outside of graph root.
        /// </summary>
        public void OnExternalNodesChanged( NotifyCollectionChangedEventArgs e )
        {
            // Recomputes the enabled state of every node and link tool button for the current
            // graph; the view-registration, node-view and zoom handlers below do exactly the same.
            this.UpdateElementToolButtons();
        }

        /// <summary>
        /// Responds to the event of registering a presentation for an element.
        /// </summary>
        public void OnElementViewsRegistered( ElementViewsRegisteredEventArgs e )
        {
            this.UpdateElementToolButtons();
        }

        /// <summary>
        /// Responds to the event of a newly presentation for a node.
        /// </summary>
        public void OnNodeViewCreated( NodeViewCreatedEventArgs e )
        {
            this.UpdateElementToolButtons();
        }

        /// <summary>
        /// Responds to the event of finishing a zoom action.
        /// </summary>
        public void OnZoomingCompleted( ZoomingCompletedEventArgs e )
        {
            this.UpdateElementToolButtons();
        }

        /// <summary>
        /// Responds to the event of deleting an element.
        /// </summary>
        public void OnDeleteElement( DeleteElementEventArgs args )
        {
            List<String> messages = new List<string>();
            NotificationArgs notificationArgs;
            // Passed by ref and overwritten by CanDeleteNode or CanDeleteLink, which set it to
            // true exactly when they produced secondary notification text.
            bool showDialog = false;
            // Check if graph is present in model and element is present in graph
            if ( args.TargetGraph != null && args.ElementKey != null &&
                this.Graphs.Contains( args.TargetGraph ) )
            {
                bool canDelete;
                // A key that matches no element in the target graph ends the handler without any
                // message or dialog.
                ElementVM element = args.TargetGraph.FindElementVM( args.ElementKey );
                // Check if element is available
                if ( element != null )
                {
                    if ( element is NodeVM )
                    {
                        NodeVM node = element as NodeVM;
                        NodeType nodeType = node.NodeType;

                        // The graph passed here is the event's target graph, so both the
                        // model-wide minimum and the graph's own rules are checked against that
                        // graph.
                        canDelete = CanDeleteNode( node, args.TargetGraph, out notificationArgs, ref showDialog );

                        if ( canDelete )
                        {
                            // Four outcomes: allowed with no text deletes at once; allowed with
                            // text publishes the dialog with canDelete true; refused with text
                            // publishes it with canDelete false; refused with no text does
                            // nothing.
                            if ( showDialog )
                            {
                                EventService.Aggregator.GetEvent<ShowNodeDeletionDlgEvent>().Publish(
                                    new ShowNodeDeletionDlgEventArgs( canDelete, node, args.TargetGraph, notificationArgs ) );
                            }
                            else
                            {
                                // Calls the same handler that DeleteNodeEvent uses, so a direct
                                // delete and a delete confirmed elsewhere run identical steps.
                                this.OnDeleteNode( new DeleteNodeEventArgs( node, args.TargetGraph ) );
                            }
                        }
                        else
                        {
                            if ( showDialog )
                            {
                                EventService.Aggregator.GetEvent<ShowNodeDeletionDlgEvent>().Publish(
                                    new ShowNodeDeletionDlgEventArgs( canDelete, node, args.TargetGraph, notificationArgs ) );
                            }
                        }
                    }
                    else if ( element is LinkVM )
                    {
                        LinkVM link = element as LinkVM;
                        LinkType linkType = link.LinkType;
                        // Mirrors the node branch: the same four combinations of canDelete and
                        // showDialog decide between deleting, publishing the link dialog, or doing
                        // nothing.
                        canDelete = CanDeleteLink( link, args.TargetGraph, out notificationArgs, ref showDialog );
                        if ( canDelete )
                        {
                            if ( showDialog )
                            {
                                EventService.Aggregator.GetEvent<ShowLinkDeletionDlgEvent>().Publish(
                                    new ShowLinkDeletionDlgEventArgs( canDelete, link, args.TargetGraph, notificationArgs ) );
                            }
                            else
                            {
                                // Routed through OnDeleteLink so that both the link view-model and
                                // its wrapped model link are removed.
                                this.OnDeleteLink( new DeleteLinkEventArgs( link, args.TargetGraph ) );
                            }
                        }
                        else
                        {
                            if ( showDialog )
                            {
                                EventService.Aggregator.GetEvent<ShowLinkDeletionDlgEvent>().Publish(
                                    new ShowLinkDeletionDlgEventArgs( canDelete, link, args.TargetGraph, notificationArgs ) );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Responds to the request to delete a node.
        /// </summary>
        public void OnDeleteNode( DeleteNodeEventArgs e )
        {
            // Clear focus from node that is supposed to be deleted.
            if ( e.GraphVM.SelectedElement == e.NodeVM )
            {
                // Focus is cleared before anything is unregistered, so the graph's selected
                // element never refers to a node that has already been taken out.
                e.GraphVM.ClearFocus( new ClearFocusEventArgs( true ) );
            }
            // Remove all outgoing links
            List<LinkVM> linksToBeRemoved = e.GraphVM.GetOutgoingLinks( e.NodeVM );
            // Only links returned by GetOutgoingLinks are handled, and each is unregistered only
            // as an external link; ModelDeleteLink is not called for them here.
            foreach ( LinkVM link in linksToBeRemoved )
            {
                e.GraphVM.UnregisterExternalLink( link );
            }

            // The view-model is unregistered from the graph first, then the wrapped node is
            // removed from the underlying model's current graph.
            e.GraphVM.UnregisterElement( e.NodeVM );
            this.ModelDeleteNode( e.NodeVM.NodeType, e.NodeVM.WrappedNode );

            List<String> messages = new List<string>();
            // After the removal the type's count is one lower, so if the add rules now pass, its
            // tool button is re-enabled; if they still fail the button is left as it was, and the
            // messages are discarded.
            if ( CanAddNodeOfType( e.NodeVM.NodeType, ref messages ) )
            {
                EnableElementToolButton( e.NodeVM.NodeType );
            }
        }

        /// <summary>
        /// Responds to the request to delete a link.
        /// </summary>
        public void OnDeleteLink( DeleteLinkEventArgs e )
        {
            // DeleteLink works on CurrentGraph, not on the graph carried in the event args, before
            // the wrapped link is removed from the model.
            DeleteLink( e.LinkVM );
            this.ModelDeleteLink( e.LinkVM.LinkType, e.LinkVM.WrappedLink );
        }

        /// <summary>
        /// Removes every subscription made by RegisterEvents and then asks each graph to drop its
        /// own subscriptions.
        /// </summary>
        public void UnsubscribeEvents()
        {
            EventService.Aggregator.GetEvent<ClearFocusEvent>().Unsubscribe(
                   OnClearFocus );
            EventService.Aggregator.GetEvent<SelectElementEvent>().Unsubscribe(
                   OnSelectElement );
            EventService.Aggregator.GetEvent<StartDragNodeEvent>().Unsubscribe(
                   OnStartDragElement );
            EventService.Aggregator.GetEvent<EndDragNodeEvent>().Unsubscribe(
                   OnEndDragElement );
            EventService.Aggregator.GetEvent<ExternalNodesChanged>().Unsubscribe(
                    OnExternalNodesChanged );
            EventService.Aggregator.GetEvent<DeleteNodeEvent>().Unsubscribe(
                   OnDeleteNode );
            EventService.Aggregator.GetEvent<LinkDeletedExternallyEvent>().Unsubscribe(
                   OnLinkDeletedExternally );
            EventService.Aggregator.GetEvent<ShowLinksEvent>().Unsubscribe(
                   OnShowLinks );
            EventService.Aggregator.GetEvent<HideLinksEvent>().Unsubscribe(
                   OnHideLinks );
            EventService.Aggregator.GetEvent<DeleteLinkEvent>().Unsubscribe(
                   OnDeleteLink );
            EventService.Aggregator.GetEvent<ElementViewsRegisteredEvent>().Unsubscribe(
                OnElementViewsRegistered );
            EventService.Aggregator.GetEvent<NodeViewCreatedEvent>().Unsubscribe(
                OnNodeViewCreated );
            // Zooming
            EventService.Aggregator.GetEvent<ZoomingCompletedEvent>().Unsubscribe(
                OnZoomingCompleted );
            EventService.Aggregator.GetEvent<DeleteElementEvent>().Unsubscribe( OnDeleteElement );
            foreach ( GraphVM graph in this.Graphs )
            {
                graph.UnsubscribeEvents();
            }
        }

        #endregion


        #region Properties

        /// <summary>
        /// Read-only; the wrapped object is set only by the two-argument constructor.
        /// </summary>
        public Object WrappedModel
        {
            get
            {
                return this.wrappedModel;
            }
        }

        /// <summary>
        /// Reset all graphs. Should only be used for testing purposes.
        /// </summary>
        protected void ClearGraphs()
        {
            // Replaces the list with a new empty one; CurrentGraph is not reset, and anyone
            // holding the list returned by Graphs keeps the old contents.
            this.graphs = new List<GraphVM>();
        }

        /// <summary>
        /// True only when a graph is current and it holds at least one element; otherwise one
        /// reason is appended, so messages must not be null. Example: a current graph with
        /// ElementCount 0 returns false and adds the empty-graph message.
        /// </summary>
        public bool CanDeleteAnyElement( ref List<String> messages )
        {
            bool result = false;
            if ( this.CurrentGraph != null )
            {
                if ( this.CurrentGraph.ElementCount > 0 )
                {
                    result = true;
                }
                else
                {
                    messages.Add( "Current graph does not contain any element." );
                }
            }
            else
            {
                messages.Add( "No current graph." );
            }

            return result;
        }        
        
        /// <summary>
        /// The setter raises no PropertyChanged and does not refresh the tool buttons; it only
        /// swaps the graph that handlers and checks act on.
        /// </summary>
        public GraphVM CurrentGraph
        {
            get
            {
                return this.currentGraph;
            }
            set
            {
                this.currentGraph = value;
            }
        }

        public EditorToolsVM Tools
        {
            get
            {
                return this.tools;
            }
        }

        /// <summary>
        /// Turning it on shows every link of the current graph; turning it off collapses only
        /// unselected links, so a selected link stays visible. The notification is raised after the
        /// visibilities have changed.
        /// </summary>
        public bool ShowAllLinks
        {
            get
            {
                return this.showAllLinks;
            }
            set
            {
                this.showAllLinks = value;
                if ( value )
                {
                    this.ShowLinks();
                }
                else
                {
                    this.HideUnselectedLinks();
                }
                OnPropertyChanged( "ShowAllLinks" );

            }
        }

        /// <summary>
        /// Acts on the current graph only; with no current graph nothing happens.
        /// </summary>
        internal void ShowLinks()
        {
            if ( this.CurrentGraph != null )
            {
                foreach ( LinkVM link in this.CurrentGraph.Links )
                {
                    link.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Collapses every link of the current graph, selected or not, unlike HideUnselectedLinks.
        /// </summary>
        internal void HideLinks()
        {
            if ( this.CurrentGraph != null )
            {
                foreach ( LinkVM link in this.CurrentGraph.Links )
                {
                    link.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Links in any selection state other than Unselected keep their current visibility.
        /// </summary>
        internal void HideUnselectedLinks()
        {
            if ( this.CurrentGraph != null )
            {
                foreach ( LinkVM link in this.CurrentGraph.Links )
                {
                    if ( link.SelectionState == SelectionState.Unselected )
                    {
                        link.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }
        
        #endregion


        #region Public Model methods

        /// <summary>
        /// Sums over every graph of the model, not only the current one.
        /// </summary>
        public int ElementCount
        {
            get
            {
                int result = 0;
                foreach ( GraphVM graph in this.Graphs )
                {
                    result += graph.ElementCount;
                }
                return result;
            }
        }
        

        public ModelType ModelType
        {
            get
            {
                return modelType;
            }
        }

        public List<GraphVM> Graphs
        {
            get
            {
                return this.graphs;
            }
        }

        /// <summary>
        /// A graph that fails CanAddGraph is ignored silently, because the messages are discarded;
        /// an accepted graph gets its Model set to this model, and CurrentGraph is left unchanged.
        /// </summary>
        public virtual void AddGraph( GraphVM graph )
        {
            List<String> messages = new List<string>();
            if ( this.CanAddGraph( graph, ref messages ) )
            {
                this.graphs.Add( graph );
                graph.Model = this;
            }
        }

        public virtual bool CanAddGraph( GraphVM graph, ref List<String> messages )
        {
            // The model type's rule runs first and its messages are kept, so a graph that is both
            // disallowed and a duplicate returns two reasons.
            bool result = this.ModelType.CanAddGraph( graph, ref messages );
            if ( this.graphs.Contains( graph ) )
            {
                result = false;
                messages.Add( "Graph is already part of this model." );
            }
            return result;
        }

        public virtual bool CanAddLink( LinkVM link, ref List<String> messages )
        {
            // Delegates entirely to the current graph, so CurrentGraph has to be set before this
            // is called.
            bool result = this.CurrentGraph.CanAddLink( link, ref messages );

            return result;
        }

        public bool CanAddNodeOfType( NodeType nodeType, ref List<String> messages )
        {
            // With no current graph the answer is false and no message is added.
            bool result = false;
            if ( this.CurrentGraph != null )
            {
                result = this.CanAddNodeOfType( nodeType, this.CurrentGraph, ref messages );
            }
            return result;
        }

        public virtual bool CanAddNodeOfType( NodeType nodeType, GraphVM graphVM, ref List<String> messages )
        {
            // Both count checks below run whatever this result is, so every failing reason is
            // collected in messages.
            bool result = graphVM.GraphType.CanAddNodeOfType( nodeType, ref messages );

            int maxInstancesInModel = nodeType.TypeDefinition.MaxInstancesInModel;
            int countInModel = this.CountNodesOfType( nodeType );
            // The test is >= because it asks whether one more node would fit. Example:
            // MaxInstancesInModel 3 with 3 nodes of the type across all graphs gives 3 >= 3, so
            // the result is false and the message quotes (3).
            if ( countInModel >= maxInstancesInModel )
            {
                result = false;
                messages.Add( "Maximum number of instances of nodes of type " + nodeType.TypeDefinition.Name + 
                    " (" + maxInstancesInModel + ") has already been reached in your model." );
            }
            int maxInstancesInGraph = nodeType.TypeDefinition.MaxInstancesInGraph;
            int countInGraph =  graphVM.CountNodesOfType( nodeType );
            // Same test as the model limit, but counted only in the given graph, so one graph can
            // reach its limit while the model limit still allows nodes elsewhere.
            if ( countInGraph >= maxInstancesInGraph )
            {
                result = false;
                messages.Add( "Maximum number of instances of nodes of type " + nodeType.TypeDefinition.Name +
                    " (" + maxInstancesInGraph + ") has already been reached in the current graph." );
            }
            // The graph's own check is skipped once an earlier check has failed, so its messages
            // appear only when the type and count rules passed.
            result = result && graphVM.CanAddNodeOfType( nodeType, ref messages );
            return result;
        }

        public bool CanAddLinkOfType( LinkType linkType, ref List<String> messages )
        {
            bool result = false;
            if ( this.CurrentGraph != null )
            {
                // Same shape as the node overload: false with no message when no graph is current.
                result = this.CanAddLinkOfType( linkType, this.CurrentGraph, ref messages );
            }
            return result;
        }
        public virtual bool CanAddLinkOfType( LinkType linkType, GraphVM graphVM, ref List<String> messages )
        {
            // Same type, model-count and graph-count checks as for nodes, but without a final
            // graph-level check.
            bool result = graphVM.GraphType.CanAddLinkOfType( linkType, ref messages );

            int maxInstancesInModel = linkType.TypeDefinition.MaxInstancesInModel;
            int countInModel = this.CountLinksOfType( linkType );
            if ( countInModel >= maxInstancesInModel )
            {
                result = false;
                messages.Add( "Maximum number of instances of links of type " + linkType.TypeDefinition.Name +
                    " (" + maxInstancesInModel + ") has already been reached in your model." );
            }
            int maxInstancesInGraph = linkType.TypeDefinition.MaxInstancesInGraph;
            int countInGraph = graphVM.CountLinksOfType( linkType );
            if ( countInGraph >= maxInstancesInGraph )
            {
                result = false;
                messages.Add( "Maximum number of instances of links of type " + linkType.TypeDefinition.Name +
                    " (" + maxInstancesInGraph + ") has already been reached in the current graph." );
            }
            return result;
        }

        /// <summary>
        /// Disables or enables the buttons for each element type in the EditorTools based on whether 
        /// an element of the respective type can be add to the current model and current graph.
        /// </summary>
        public void UpdateElementToolButtons()
        {
            // Only node and link types declared by the current graph's type are visited; a type
            // with no matching button is skipped, and buttons for types outside this graph type
            // keep their state.
            if( CurrentGraph != null )
            {
                ElementToolButtonVM button = null;
                // One list is shared by all checks and is never read, so the accumulated reasons
                // are dropped.
                List<String> messages = new List<string>();
                foreach (NodeType nodeType in CurrentGraph.GraphType.NodeTypes.Values)
                {
                    button = this.Tools.FindElementToolButtonVM( nodeType.TypeDefinition.Key );
                    if ( button != null )
                    {
                        button.IsEnabled = CanAddNodeOfType( nodeType, ref messages );
                    }
                }
                foreach ( LinkType linkType in CurrentGraph.GraphType.LinkTypes.Values )
                {
                    button = this.Tools.FindElementToolButtonVM( linkType.TypeDefinition.Key );
                    if ( button != null )
                    {
                        button.IsEnabled = CanAddLinkOfType( linkType, ref messages );
                    }
                }
            }
        }

        /// <summary>
        /// Disables or enables the button for the given element type in the EditorTools based on whether 
        /// an element of the type can be add to the current model and current graph.
        /// </summary>
        public void UpdateElementToolButton( ElementType elementType )
        {
            if ( CurrentGraph != null )
            {
                UpdateElementToolButton( elementType, CurrentGraph );
            }
        }

        /// <summary>
        /// Disables or enables the button for the given element type in the EditorTools based on whether 
        /// an element of the type can be add to the current model and the given graph.
        /// </summary>
        public void UpdateElementToolButton( ElementType elementType, GraphVM graphVM )
        {
            // Element types that are neither NodeType nor LinkType leave every button unchanged.
            ElementToolButtonVM button = null;
            List<String> messages = new List<string>();
            if ( elementType is NodeType )
            {
                button = this.Tools.FindElementToolButtonVM( (elementType as NodeType).TypeDefinition.Key );
                if ( button != null )
                {
                    button.IsEnabled = CanAddNodeOfType( elementType as NodeType, graphVM, ref messages );
                }

            }
            else if ( elementType is LinkType )
            {
                button = this.Tools.FindElementToolButtonVM( (elementType as LinkType).TypeDefinition.Key );
                if ( button != null )
                {
                    button.IsEnabled = CanAddLinkOfType( elementType as LinkType, graphVM, ref messages );
                }
            }
        }


        /// <summary>
        /// Disables the button without checking any rule; an element type of another kind, or one
        /// with no button, is ignored.
        /// </summary>
        internal void DisableElementToolButton( ElementType elementType )
        {
            ElementToolButtonVM button = null;
            if ( elementType is NodeType )
            {
                button = this.Tools.FindElementToolButtonVM( ( elementType as NodeType ).TypeDefinition.Key );
            }
            else if ( elementType is LinkType )
            {
                button = this.Tools.FindElementToolButtonVM( ( elementType as LinkType ).TypeDefinition.Key );
            }
            if ( button != null )
            {
                button.IsEnabled = false;
            }
        }

        /// <summary>
        /// Enables the button without checking any rule; OnDeleteNode calls it only after
        /// CanAddNodeOfType has passed.
        /// </summary>
        internal void EnableElementToolButton( ElementType elementType )
        {
            ElementToolButtonVM button = null;
            if ( elementType is NodeType )
            {
                button = this.Tools.FindElementToolButtonVM( ( elementType as NodeType ).TypeDefinition.Key );
            }
            else if ( elementType is LinkType )
            {
                button = this.Tools.FindElementToolButtonVM( ( elementType as LinkType ).TypeDefinition.Key );
            }
            if ( button != null )
            {
                button.IsEnabled = true;
            }
        }


        /// <summary>
        /// Element types of any other kind count as 0, which the minimum checks in CanDeleteNode
        /// and CanDeleteLink then compare against the type's minimum.
        /// </summary>
        private int CountElementsOfType( ElementType elementType )
        {
            if ( elementType is NodeType )
            {
                NodeType type = elementType as NodeType;
                return CountNodesOfType( type );
            }
            else if ( elementType is LinkType )
            {
                LinkType type = elementType as LinkType;
                return CountLinksOfType( type );
            }
            return 0; 
        }

        /// <summary>
        /// Counts across every graph in the model, which is what the model-wide maximum and minimum
        /// checks need.
        /// </summary>
        private int CountNodesOfType( NodeType nodeType )
        {
            int result = 0;
            foreach ( GraphVM graph in this.Graphs )
            {
                result += graph.CountNodesOfType( nodeType );
            }
            return result;
        }

        /// <summary>
        /// Counts across every graph in the model, in the same way as the node count above.
        /// </summary>
        private int CountLinksOfType( LinkType linkType )
        {
            int result = 0;
            foreach ( GraphVM graph in this.Graphs )
            {
                result += graph.CountLinksOfType( linkType );
            }
            return result;
        }

        #endregion


        #region Public Elements methods

        #region Nodes

        /// <summary>
        /// Checks if a node with the given values could be added to the current graph.
        /// Hint: Node must be instantiable and attached to the same model.
        /// </summary>
        /// <param name="node">Node.</param>
        /// <param name="messages">Returning messages, empty if succ.</param>
        /// <returns>True if node can be added, otherwise false.</returns>
        public virtual bool CanAddNode( NodeVM node, ref List<String> messages )
        {
            // Delegates to the current graph, which must be set; the instance-count limits are
            // checked separately in CanAddNodeOfType.
            bool result = this.CurrentGraph.CanAddNode( node, ref messages );

            return result;
        }


        /// <summary>
        /// Checks if a node with the given values could be placed into the model.
        /// </summary>
        /// <param name="nodeType">NodeType.</param>
        /// <param name="canvasLeft">Left position in canvass.</param>
        /// <param name="canvasTop">Top position in canvas.</param>
        /// <param name="messages">Returning messages, empty if succ.</param>
        /// <returns>Value node if node can be placed, null otherwise.</returns>
        public virtual NodeVM CanAddNode( NodeType nodeType, double canvasLeft, double canvasTop, ref List<String> messages )
        {
            // A trial node is built by reflection before any rule is checked, so the type's
            // runtime type needs a public constructor taking just the NodeType. Null is returned
            // when either check fails, with the reasons in messages.
            NodeVM node = Activator.CreateInstance( nodeType.TypeDefinition.ViewModelRuntimeType, new Object[] { nodeType } ) as NodeVM;
            if ( this.CanAddNodeOfType( nodeType, ref messages ) )
            {
                if ( this.CanAddNode( node, ref messages ) )
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds a node with the given values to the model.
        /// Hint: Node must be instantiable, attached to the model and not yet placed inside a graph.
        /// </summary>
        /// <param name="nodeType">NodeType.</param>
        /// <param name="canvasLeft">Left position in canvass.</param>
        /// <param name="canvasTop">Top position in canvas.</param>
        /// <param name="messages">Returning messages, empty if succ.</param>
        /// <returns>Value node if a node could be added, null otherwise.</returns>
        public virtual NodeVM AddNode( NodeType nodeType, double canvasLeft, double canvasTop, ref List<String> messages )
        {
            // The node that passed the checks is the one handed to DoAddNode, and it is also
            // returned; null means nothing was added.
            NodeVM node = this.CanAddNode( nodeType, canvasLeft, canvasTop, ref messages );
            if ( node != null )
            {
                this.DoAddNode( node, canvasLeft, canvasTop );
            }
            return node;
        }

        /// <summary>
        /// Does the physical adding of the node in modelview by calling model.
        /// Also registers the node inside the modelview.
        /// </summary>
        /// <param name="node">Node.</param>
        protected virtual void DoAddNode( NodeVM node, double canvasLeft, double canvasTop )
        {
            // Placement goes into the current graph; subclasses can override this to add the node
            // another way.
            this.CurrentGraph.DoAddNode( node, canvasLeft, canvasTop );
        }
        #endregion

        #region Links
        
        /// <summary>
        /// Creates a link from an existing source node to an existing target node.
        /// </summary>
        /// <param name="sourceNodeVM">Source node.</param>
        /// <param name="targetNodeVM">Target.</param>
        public void CreateLink( NodeVM sourceNodeVM, NodeVM targetNodeVM, LinkType linkType, GraphVM graphVM )
        {
            // The wrapped model link is created first; if that yields null nothing is registered
            // or selected.
            LinkVM link = this.CreateLinkVM( linkType, graphVM, sourceNodeVM, targetNodeVM );
            if ( link != null )
            {
                // DrawingCanvas links are registered as ordinary graph elements and RootCanvas
                // links as external links; a link with any other host type is registered neither
                // way but is still selected.
                if ( link.LinkType.TypeDefinition.HostType == DrawingHostType.DrawingCanvas )
                {
                    graphVM.RegisterElement( link );
                }
                else if ( link.LinkType.TypeDefinition.HostType == DrawingHostType.RootCanvas )
                {
                    graphVM.RegisterExternalLink( link );
                }
                // MouseDownOnElement is set before selecting, and the tool then returns to Select
                // so the next click does not create another link.
                graphVM.MouseDownOnElement = true;
                graphVM.SelectElement( new SelectElementEventArgs( link.Key, SelectionState.Selected, true ) );
                this.Tools.CurrentToolType = ToolType.Select;
            }
        }

        #endregion


        public virtual void ExecuteCurrentTool( object elementKey, double canvasLeft, double canvasTop, bool mouseDownOnElement )
        {
            List<String> messages = new List<string>();
            switch ( this.Tools.CurrentToolType )
            {
                case ToolType.Delete:
                    // Routed through OnDeleteElement, so a null current graph, a null key or a key
                    // not found in the graph leads to no change.
                    DeleteElementEventArgs args = new DeleteElementEventArgs( this.CurrentGraph, elementKey );
                    this.OnDeleteElement( args );
                    break;
                #region ToolType.AddNode
                case ToolType.AddNode:
                    if ( CurrentGraph == null )
                    {
                        // nothing to be done
                    }
                    else if ( Tools.CurrentElementType is NodeType )
					{	// do not place node on mouse down, instead make dynamic move follow mouse (and place on mouse up) 
						NodeType nodeType = Tools.CurrentElementType as NodeType;
						// Width and height of 0.0 make CreateNode keep the DefaultWidth and
						// DefaultHeight set in Place mode, and with no animation the tool switches
						// back to Select after the node is placed.
						this.CreateNode( nodeType, this.CurrentGraph, canvasLeft, canvasTop, 0.0, 0.0, NodeCreationMode.Place, NodeCreationAnimationType.None );
					}
                    else if( Tools.CurrentElementType is LinkType )
                    {
                        LinkType linkType = Tools.CurrentElementType as LinkType;
                        // Links are not created from a single click; this branch only shows a
                        // message box naming the link's view-model runtime type.
                        MessageBox.Show( "You want to add a link of type " + linkType.TypeDefinition.ViewModelRuntimeType.ToString() );
                    }
                    else
                    {
                        // Only node and link types are valid here, so any other current element
                        // type stops the tool with a ModelTypeException.
                        throw new ModelTypeException( "Cannot add an element of type " + Tools.CurrentElementType.ToString () + 
                            " because it is neither a Node nor a Link type." );
					}
                    break;
                #endregion
                #region ToolType.AddLink
                // Nothing happens here for the add-link tool; links are created through CreateLink
                // with a source and a target node.
                case ToolType.AddLink:
                    break;
                #endregion
                #region ToolType.Select, ToolType.Pan, ToolType.ZoomIn, ToolType.ZoomOut
                // Select, pan and zoom need no model change on a click, so these tools do nothing
                // here.
                case ToolType.Select:
                case ToolType.Pan:
                case ToolType.ZoomIn:
                case ToolType.ZoomOut:
                    break;
                #endregion
            }
        }

        #region Links

        public void OnShowLinks( ShowLinksEventArgs e )
        {
            // In show-all mode every link is shown again; otherwise only the links remembered at
            // the last hide are restored, and the list is then emptied.
            if ( this.ShowAllLinks )
            {
                this.ShowLinks();
            }
            else
            {
                foreach ( LinkVM link in this.visibleLinksBeforeHide )
                {
                    link.Visibility = Visibility.Visible;
                }
                this.visibleLinksBeforeHide.Clear();
            }
        }

        public void OnHideLinks( HideLinksEventArgs e )
        {
            // Visible links are remembered only when not in show-all mode, because in that mode
            // OnShowLinks shows everything and needs no list.
            if ( !this.ShowAllLinks )
            {
                this.RememberVisibleLinks();
            }
            // After remembering, every link of the current graph is collapsed, selected or not.
            this.HideLinks();
        }

        private void RememberVisibleLinks()
        {
            // The list is cleared first so it holds only the links that were visible at this hide.
            this.visibleLinksBeforeHide.Clear();
            // With no current graph there is nothing to remember.
            if ( this.CurrentGraph == null )
            {
                return;
            }
            foreach ( LinkVM link in this.CurrentGraph.Links )
            {
                if ( link.Visibility == Visibility.Visible )
                {
                    this.visibleLinksBeforeHide.Add( link );
                }
            }
        }

        /// <summary>
        /// The key is looked up only in the current graph; a missing key or a non-link element is
        /// ignored. Only the view-model is removed here, unlike OnDeleteLink, which also calls
        /// ModelDeleteLink.
        /// </summary>
        public virtual void OnLinkDeletedExternally( LinkDeletedExternallyEventArgs e )
        {
            ElementVM elementVM = this.CurrentGraph.FindElementVM( e.Key );
            // Check if event is for this model.
            if ( elementVM != null && elementVM is LinkVM )
            {
                this.DeleteLink( elementVM as LinkVM );
            }
        }

        public void DeleteLink( LinkVM linkVM )
        {
            // A selected link has its focus cleared and its source node set to Unselected before
            // it is unregistered.
            if ( this.CurrentGraph.SelectedElement == linkVM )
            {
                this.CurrentGraph.ClearFocus( new ClearFocusEventArgs( true ) );
                linkVM.Source.SelectionState = SelectionState.Unselected;
            }
            // Every link is unregistered as an element, and RootCanvas links are also unregistered
            // as external links.
            this.CurrentGraph.UnregisterElement( linkVM );            
            if ( linkVM.LinkType.TypeDefinition.HostType == DrawingHostType.RootCanvas )
            {
                this.CurrentGraph.UnregisterExternalLink( linkVM );
            }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Width and height override the node's size only when greater than 0.0. Registration and
        /// selection go to CurrentGraph, while graphVM is what the node's constructor receives;
        /// ExecuteCurrentTool passes CurrentGraph for both.
        /// </summary>
        internal NodeVM CreateNode( NodeType nodeType, GraphVM graphVM, double canvasLeft, double canvasTop, double width, double height, NodeCreationMode creationMode, NodeCreationAnimationType createAnimation )
        {
            NodeVM node = this.CreateNodeVM( nodeType, graphVM, canvasLeft, canvasTop, width, height, creationMode, createAnimation );
            if ( node != null )
            {
                if ( width > 0.0 )
                {
                    node.Width = width;
                }
                if ( height > 0.0 )
                {
                    node.Height = height;
                }
                this.CurrentGraph.RegisterElement( node );
                this.CurrentGraph.MouseDownOnElement = true;
                this.CurrentGraph.SelectElement( new SelectElementEventArgs( node.Key, SelectionState.Selected, true ) );
                // Set current tool to select tool for nodes that are added by click
                if ( createAnimation == NodeCreationAnimationType.None )
				{
					this.Tools.CurrentToolType = ToolType.Select;
				}
            }
            return node;
        }

        private NodeVM CreateNodeVM( NodeType nodeType, GraphVM graphVM, double canvasLeft, double canvasTop, double width, double height, NodeCreationMode creationMode, NodeCreationAnimationType createAnimation )
		{
			NodeVM result = null;
			// The wrapped model node is created first; if it is null, no view-model is built and
			// null is returned.
			Object wrappedNode = this.ModelAddNode( nodeType, canvasLeft, canvasTop, width, height );
            if ( wrappedNode != null )
            {
				// The runtime type needs a constructor taking the NodeType, the GraphVM and the
				// wrapped node, in that order.
				result = Activator.CreateInstance (nodeType.TypeDefinition.ViewModelRuntimeType, new Object[] { nodeType, graphVM, wrappedNode } ) as NodeVM;
				if ( creationMode == NodeCreationMode.Place )
				{	// update placement offset
					// Place mode shifts the click point by the type's placement offset and applies
					// the default size. Example: canvasLeft 100 with PlacementOffsetX -20 gives
					// CanvasLeft 80.
					result.CanvasLeft = canvasLeft + nodeType.TypeDefinition.PlacementOffsetX;
					result.CanvasTop = canvasTop + nodeType.TypeDefinition.PlacementOffsetY;
					result.Height = nodeType.TypeDefinition.DefaultHeight;
					result.Width = nodeType.TypeDefinition.DefaultWidth;
				}
				else
				{	// don't change values, use values provided
					// Other modes keep the given position and leave the size to the constructor or
					// to the positive width and height that CreateNode applies.
					result.CanvasLeft = canvasLeft;
					result.CanvasTop = canvasTop;
				}
            }
			return result;
		}

        private LinkVM CreateLinkVM( LinkType linkType, GraphVM graphVM, NodeVM sourceNodeVM, NodeVM targetNodeVM )
        {
            LinkVM result = null;
            Object wrappedLink = this.ModelAddLink( linkType, graphVM, sourceNodeVM, targetNodeVM );
            if ( wrappedLink != null )
            {
                // The runtime type needs a constructor taking the LinkType, the GraphVM, the
                // source node, the target node and the wrapped link, in that order.
                result = Activator.CreateInstance( linkType.TypeDefinition.ViewModelRuntimeType, new Object[] { linkType, graphVM, sourceNodeVM, targetNodeVM, wrappedLink } ) as LinkVM;
            }
            return result;
        }

		protected virtual Object ModelAddNode( NodeType nodeType, double canvasLeft, double canvasTop, double width, double height )
        {
            // The model node is built from ModelRuntimeType with its parameterless constructor and
            // added to the current graph of the wrapped Model.
            Object wrappedNode = Activator.CreateInstance( nodeType.TypeDefinition.ModelRuntimeType );                        
			Model modelSL = this.wrappedModel as Model;
            modelSL.CurrentGraph.Nodes.Add( wrappedNode as Node );
            return wrappedNode;
        }

        protected virtual Object ModelAddLink( LinkType linkType, GraphVM graphVM, NodeVM sourceNodeVM, NodeVM targetNodeVM )
        {
            // The model link is added to the current graph of the wrapped Model.
            Object wrappedLink = Activator.CreateInstance( linkType.TypeDefinition.ModelRuntimeType );
			Model modelSL = this.wrappedModel as Model;
            modelSL.CurrentGraph.Links.Add( wrappedLink as Link );
            return wrappedLink;
        }

        protected virtual void ModelDeleteNode( NodeType type, Object node )
        {
            Model modelSL = this.wrappedModel as Model;
            // The Contains test makes removing a node that is not in the current model graph a
            // no-op.
            if ( modelSL.CurrentGraph.Nodes.Contains( node as Node ) )
            {
                modelSL.CurrentGraph.Nodes.Remove( node as Node );
            }
        }

        protected virtual void ModelDeleteLink( LinkType type, Object link )
        {
            Model modelSL = this.wrappedModel as Model;
            // The Contains test makes removing a link that is not in the current model graph a
            // no-op.
            if ( modelSL.CurrentGraph.Links.Contains( link as Link ) )
            {
                modelSL.CurrentGraph.Links.Remove( link as Link );
            }
        }

        #endregion


        #region Public Model methods


        /// <summary>
        /// Uses CurrentGraph and discards the dialog flag; DeleteNode relies on this overload.
        /// </summary>
        public bool CanDeleteNode( NodeVM node, out NotificationArgs notificationArgs )
        {
            bool showDialog = false;
            return this.CanDeleteNode( node, this.CurrentGraph, out notificationArgs, ref showDialog );
        }

        /// <summary>
        /// Checks if the given node can be deleted from the current model and graph.
        /// </summary>
        public virtual bool CanDeleteNode( NodeVM node, GraphVM graphVM, out NotificationArgs notificationArgs, ref bool showDialog )
        {
            bool result = true;
            notificationArgs = new NotificationArgs();
            // Like the add checks, this works from the type definition shared by every node of the
            // type, not from the node itself.
            NodeTypeDefinition nodeType = node.NodeType.TypeDefinition;
            String strNodeName = nodeType.Name;

            int countInModel = this.CountElementsOfType( node.NodeType );
            // Refuses when the model-wide count equals the minimum, since one deletion would drop
            // below it. Example: MinInstancesInModel 1 with one node of the type in the model
            // gives false.
            if ( countInModel == nodeType.MinInstancesInModel )
            {
                result = false;
                notificationArgs.SecondaryText = "Number of node instances in model will fall short of minimum number (" + nodeType.MinInstancesInModel + ") .";
            }
            // The graph's check runs even when the model rule already failed, and its result is
            // combined with &=.
            result &= graphVM.CanDeleteNode( node, notificationArgs );

            // The dialog flag follows the secondary text alone: a refusal with no text gives no
            // dialog, and any text gives a dialog with this title and main text.
            if ( String.IsNullOrEmpty( notificationArgs.SecondaryText ) )
            {
                showDialog = false;
            }
            else
            {
                showDialog = true;
                notificationArgs.Title = "Information";
                notificationArgs.MainText = "Cannot delete " + strNodeName;
            }
            return result;
        }
        

        /// <summary>
        /// Deletes a node with a given name. Also deletes the adjacent links.
        /// </summary>
        /// <param name="node">Node.</param>
        /// <param name="messages">Returning messages, empty if succ.</param>
        /// <returns>True if node could be deleted, false otherwise.</returns>
        public virtual bool DeleteNode( NodeVM node, ref List<String> messages )
        {
            NotificationArgs notificationArgs;
            // Uses CurrentGraph for both the check and the deletion, and returns false without
            // deleting when the rules refuse.
            bool result = this.CanDeleteNode( node, out notificationArgs );
            if ( result )
            {
                this.CurrentGraph.DoDeleteNode( node );
            }
            return result;
        }

        /// <summary>
        /// Enforces Business Rules
        /// </summary>
        public virtual bool CanDeleteLink( LinkVM link, GraphVM graphVM, out NotificationArgs notificationArgs, ref bool showDialog )
        {
            bool result = true;
            notificationArgs = new NotificationArgs();
            LinkTypeDefinition linkType = link.LinkType.TypeDefinition;
            String strLinkName = linkType.Name;

            // Applies the same model-wide minimum check as CanDeleteNode, using the link type's
            // MinInstancesInModel.
            int countInModel = this.CountElementsOfType( link.LinkType );
            if ( countInModel == linkType.MinInstancesInModel )
            {
                result = false;
                notificationArgs.SecondaryText = "Number of link instances in model will fall short of minimum number (" + linkType.MinInstancesInModel + ") .";
            }

            // The graph's check runs even when the model rule already failed, and its result is
            // combined with &=.
            result &= graphVM.CanDeleteLink( link, notificationArgs );

            // As for nodes, a dialog is requested exactly when secondary text was produced.
            if ( String.IsNullOrEmpty( notificationArgs.SecondaryText ) )
            {
                showDialog = false;
            }
            else
            {
                showDialog = true;
                notificationArgs.Title = "Information";
                notificationArgs.MainText = "Cannot delete " + strLinkName;
            }
            return result;
        }
        #endregion

        #endregion


        #region Model fields

        /// <summary>
        /// Read as a Model by the protected model methods; null unless the two-argument constructor
        /// was used.
        /// </summary>
        private Object wrappedModel;
        /// <summary>
        /// Type of this model.
        /// </summary>
        /// <remarks>Core data.</remarks>
        /// Avoid changing ModelType after instantiation.
        private ModelType modelType;
        /// <summary>
        /// Collection of graphs.
        /// </summary>
        /// <remarks>Core data.</remarks>
        private List<GraphVM> graphs;
        /// <summary>
        /// Current or selected graph.
        /// </summary>
        private GraphVM currentGraph;
        /// <summary>
        /// Created once in the constructor and never replaced.
        /// </summary>
        private EditorToolsVM tools;



        /// <summary>
        /// Starts false, so by default deselected links are collapsed and hide/show cycles restore
        /// only the remembered links.
        /// </summary>
        private bool showAllLinks;
        /// <summary>
        /// Holds view-models from the current graph at the time of the last hide; OnShowLinks
        /// clears it after restoring them.
        /// </summary>
        private List<LinkVM> visibleLinksBeforeHide;
        
        #endregion
    }
}
