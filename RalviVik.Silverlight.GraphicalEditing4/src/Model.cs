/*
 * Abstract base for an editor's model. It builds its ModelType lazily from a definition that a
 * subclass returns, usually read from an embedded XML resource, and resolves the definition's
 * runtime type names by reflection, falling back to the editor's own classes. It keeps one
 * observable list of graphs, which BuildGraphs refills from CreateGraphs, and it tracks the
 * current graph. It raises PropertyChanged for CurrentGraph and GotoGraphIndex. The remaining
 * virtual members are hooks whose defaults do nothing or give fixed answers.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Model side of a graphical editor: its type (built from the ModelTypeDefinition a subclass
    /// supplies), its graphs and the current one. A ModelVM wraps it and calls BuildGraphs.
    /// </summary>
    public abstract class Model : INotifyPropertyChanged
    {
        /// <summary>
        /// Cache for the Type property; it stays null until Type is first read.
        /// </summary>
        private ModelType type;
        private ModelVM modelVM;
        private ObservableCollection<Graph> graphs;
        private Graph currentGraph;
        /// <summary>
        /// Starts at 0, and only GotoGraph changes it.
        /// </summary>
        private int gotoGraphIndex;

        public event PropertyChangedEventHandler PropertyChanged;

        protected Model()
        {
            graphs = new ObservableCollection<Graph>();
            // This virtual call runs from the base constructor, before a subclass's constructor
            // body, so an override must not rely on fields that the subclass sets in its
            // constructor.
            AttachEventHandlers();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void AttachEventHandlers()
        {
        }

        protected virtual void DetachEventHandlers()
        {
        }

        #region Type

        /// <summary>
        /// Built on first use from GetModelTypeDefinition.
        /// </summary>
        public ModelType Type
        {
            get
            {
                // If GetModelTypeDefinition throws, nothing is cached, and the next read tries
                // again.
                if (type == null)
                {
                    type = new ModelType(GetModelTypeDefinition());
                }
                return type;
            }
        }

        protected abstract ModelTypeDefinition GetModelTypeDefinition();

        /// <summary>
        /// Reads a ModelTypeDefinition from an embedded resource of the assembly of this model's
        /// runtime class and resolves its runtime types.
        /// </summary>
        protected virtual ModelTypeDefinition DeserializeModelTypeDefinition(string resourcePath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ModelTypeDefinition));
            // GetManifestResourceStream returns null for an unknown resource name, and the next
            // step turns that into a ModelTypeException with the name in its message.
            Stream stream = GetType().Assembly.GetManifestResourceStream(resourcePath);
            if (stream == null)
            {
                throw new ModelTypeException("The ModelTypeDefinition resource " + resourcePath + " was not found.");
            }
            // Malformed XML makes XmlSerializer throw, so PopulateTypeProperties only ever sees a
            // fully deserialized definition.
            ModelTypeDefinition typeDefinition = (ModelTypeDefinition)serializer.Deserialize(XmlReader.Create(stream));
            PopulateTypeProperties(typeDefinition);
            return typeDefinition;
        }

        /// <summary>
        /// Resolves the runtime type names of the definitions. A name left out falls back to the
        /// editor's own classes: Graph/GraphView, Node/NodeView, Link/LinkView.
        /// </summary>
        protected void PopulateTypeProperties(ModelTypeDefinition typeDefinition)
        {
            // The model falls back to this object's own runtime class, and the view falls back to
            // GraphicalEditor.
            typeDefinition.ModelRuntimeType = ResolveType(typeDefinition.ModelRuntimeTypeName, GetType());
            typeDefinition.ViewRuntimeType = ResolveType(typeDefinition.ViewRuntimeTypeName, typeof(GraphicalEditor));
            // A null list is skipped, so a definition may leave out graphs, nodes, links or
            // layouters without failing.
            if (typeDefinition.GraphTypeDefs != null)
            {
                foreach (GraphTypeDefinition gtd in typeDefinition.GraphTypeDefs)
                {
                    gtd.ModelRuntimeType = ResolveType(gtd.ModelRuntimeTypeName, typeof(Graph));
                    gtd.ViewRuntimeType = ResolveType(gtd.ViewRuntimeTypeName, typeof(GraphView));
                    if (gtd.NodeTypeDefs != null)
                    {
                        foreach (NodeTypeDefinition ntd in gtd.NodeTypeDefs)
                        {
                            ntd.ModelRuntimeType = ResolveType(ntd.ModelRuntimeTypeName, typeof(Node));
                            ntd.ViewRuntimeType = ResolveType(ntd.ViewRuntimeTypeName, typeof(NodeView));
                        }
                    }
                    if (gtd.LinkTypeDefs != null)
                    {
                        foreach (LinkTypeDefinition ltd in gtd.LinkTypeDefs)
                        {
                            ltd.ModelRuntimeType = ResolveType(ltd.ModelRuntimeTypeName, typeof(Link));
                            ltd.ViewRuntimeType = ResolveType(ltd.ViewRuntimeTypeName, typeof(LinkView));
                        }
                    }
                }
            }
            if (typeDefinition.LinkLayouterDefs != null)
            {
                foreach (LinkLayouterDefinition lld in typeDefinition.LinkLayouterDefs)
                {
                    // Only OrthogonalDirectedLinkLayouterDefinition has a default. Any other
                    // layouter definition that has no type name ends up with a null RuntimeType.
                    Type fallback = lld is OrthogonalDirectedLinkLayouterDefinition ? typeof(OrthogonalDirectedLinkLayouter) : null;
                    lld.RuntimeType = ResolveType(lld.RuntimeTypeName, fallback);
                }
            }
        }

        private Type ResolveType(string typeName, Type fallback)
        {
            // The fallback applies only to a null or empty name. A name that is given but cannot
            // be found yields null, not the fallback. For example, "" gives the fallback, while an
            // unknown "My.Ns.Box" gives null.
            return string.IsNullOrEmpty(typeName) ? fallback : GetTypeByName(typeName);
        }

        /// <summary>
        /// Looks the name up as given, then in every loaded assembly (full name first, then the
        /// simple class name).
        /// </summary>
        protected virtual Type GetTypeByName(string typeName)
        {
            // A name that is not assembly-qualified is searched here only in the calling assembly
            // and mscorlib, so the loops below cover the other assemblies.
            Type type = System.Type.GetType(typeName);
            if (type == null)
            {
                // Assemblies are tried in the order GetAssemblies returns them, and the first
                // full-name match wins.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(typeName);
                    if (type != null)
                    {
                        break;
                    }
                }
            }
            if (type == null)
            {
                // This is the last resort: a match on the simple name only. If two namespaces both
                // define a class named Node, whichever is enumerated first is returned.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try
                    {
                        types = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        // Types that could not be loaded appear as null entries in e.Types, which
                        // is why the loop below checks for null.
                        types = e.Types;
                    }
                    foreach (Type t in types)
                    {
                        if (t != null && t.Name == typeName)
                        {
                            return t;
                        }
                    }
                }
            }
            // This is null when no lookup matched.
            return type;
        }

        public virtual Validator CreateValidator()
        {
            return new Validator();
        }

        #endregion

        #region Graphs

        public ModelVM ModelVM
        {
            get { return modelVM; }
            set { modelVM = value; }
        }

        public ObservableCollection<Graph> Graphs
        {
            get { return graphs; }
        }

        /// <summary>
        /// Replaces the graphs with the ones CreateGraphs returns; the collection itself stays, so
        /// its CollectionChanged subscribers keep listening.
        /// </summary>
        public void BuildGraphs()
        {
            // Clear raises a Reset notification, and each Add below raises its own Add
            // notification.
            graphs.Clear();
            // CreateGraphs runs after the clear, so Graphs is already empty when it runs. A null
            // result leaves the model with no graphs.
            ObservableCollection<Graph> newGraphs = CreateGraphs();
            if (newGraphs != null)
            {
                foreach (Graph graph in newGraphs)
                {
                    graphs.Add(graph);
                }
            }
        }

        /// <summary>
        /// By default the model has one graph, the one CreateGraph(0) returns, or none if that
        /// returns null.
        /// </summary>
        protected virtual ObservableCollection<Graph> CreateGraphs()
        {
            ObservableCollection<Graph> result = new ObservableCollection<Graph>();
            Graph graph = CreateGraph(0);
            if (graph != null)
            {
                result.Add(graph);
            }
            return result;
        }

        public virtual Graph CreateGraph(int index)
        {
            // The default ignores index and builds a plain Graph owned by this model.
            return new Graph(this);
        }

        public void AddGraph(Graph graph)
        {
            // A null graph is ignored. The same graph can still be added twice.
            if (graph != null)
            {
                graphs.Add(graph);
            }
        }

        public void DeleteGraph(int index)
        {
            // An index outside 0..Count-1 is silently ignored. Removing a graph does not change
            // CurrentGraph.
            if (index >= 0 && index < graphs.Count)
            {
                graphs.RemoveAt(index);
            }
        }

        public int GetGraphIndex(Graph graph)
        {
            // IndexOf returns -1 when the graph is not in Graphs.
            return graphs.IndexOf(graph);
        }

        /// <summary>
        /// Set by the ModelVM when it shows another graph; a change calls OnGraphIndexChanged.
        /// </summary>
        public Graph CurrentGraph
        {
            get { return currentGraph; }
            set
            {
                // Assigning the graph that is already current raises nothing.
                if (currentGraph != value)
                {
                    // The old index is taken before assignment. A null graph, or one not in
                    // Graphs, gives -1. For example, switching from Graphs[0] to Graphs[2] calls
                    // OnGraphIndexChanged(0, 2), after PropertyChanged has been raised.
                    int oldIndex = currentGraph == null ? -1 : GetGraphIndex(currentGraph);
                    currentGraph = value;
                    int newIndex = currentGraph == null ? -1 : GetGraphIndex(currentGraph);
                    OnPropertyChanged("CurrentGraph");
                    OnGraphIndexChanged(oldIndex, newIndex);
                }
            }
        }

        protected virtual void OnGraphIndexChanged(int oldIndex, int newIndex)
        {
        }

        /// <summary>
        /// The index of the graph the ModelVM is asked to show.
        /// </summary>
        public int GotoGraphIndex
        {
            get { return gotoGraphIndex; }
        }

        public void GotoGraph(int index)
        {
            // There is no range check and no equality test, so calling GotoGraph with the same
            // index again still raises the notification.
            gotoGraphIndex = index;
            OnPropertyChanged("GotoGraphIndex");
        }

        #endregion

        #region Editor hooks

        public virtual void OnEditorLoaded(GraphicalEditor editor)
        {
        }

        public virtual void OnCompositeNodeResized(CompositeNodeVM resizedCompNodeVM, ResizeFinishedEventArgs resizeArgs)
        {
        }

        /// <summary>
        /// The default false means graph refreshing is unavailable unless a subclass overrides both
        /// this and RefreshGraph.
        /// </summary>
        public virtual bool CanRefreshGraph()
        {
            return false;
        }

        public virtual void RefreshGraph(GraphVM graphVM)
        {
        }

        /// <summary>
        /// Like CanRefreshGraph, this default false pairs with a SetSampleDocument that does
        /// nothing.
        /// </summary>
        public virtual bool CanSetSampleDocument()
        {
            return false;
        }

        public virtual void SetSampleDocument(bool promptForUpdate)
        {
        }

        /// <summary>
        /// The default hides the no-sample-document grid.
        /// </summary>
        public virtual Visibility NoSampleDocGridVisibility
        {
            get { return Visibility.Collapsed; }
        }

        /// <summary>
        /// Without a dialog the request is answered at once: deleted when the rules allow it.
        /// </summary>
        public virtual void ShowNodeDeletionDialog(DeleteNodeRequest request, Action<DeleteNodeRequest> callback)
        {
            // The request must not be null. The callback runs synchronously, before this method
            // returns.
            request.DoDelete = request.CanDelete;
            callback(request);
        }

        public virtual void ShowLinkDeletionDialog(DeleteLinkRequest request, Action<DeleteLinkRequest> callback)
        {
            // This behaves like the node case: the rules' answer is taken directly and the
            // callback runs at once.
            request.DoDelete = request.CanDelete;
            callback(request);
        }

        /// <summary>
        /// The editor holds no texts of its own; a subclass supplies them.
        /// </summary>
        public virtual string GetTranslation(StringName strName, params object[] args)
        {
            // Every strName and args combination yields an empty string here.
            return string.Empty;
        }

        #endregion
    }
}
