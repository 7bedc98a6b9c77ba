using System;
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Contains the type definition of a model in a GraphicalEditor project: its
    /// GraphTypeDefinitions, the link layouters (by key) and the editor tools.
    /// </summary>
    public class ModelTypeDefinition : TypeDefinition
    {
        private List<GraphTypeDefinition> graphTypeDefs;
        private Dictionary<string, LinkLayouterDefinition> linkLayouterDefs;
        private EditorToolsDefinition editorToolsDef;

        public ModelTypeDefinition(string key) : base(key)
        {
            graphTypeDefs = new List<GraphTypeDefinition>();
            linkLayouterDefs = new Dictionary<string, LinkLayouterDefinition>();
            editorToolsDef = new EditorToolsDefinition();
        }

        /// <summary>
        /// Validates that the given type is a ModelType or a type derived from it.
        /// </summary>
        public override Type RuntimeType
        {
            get { return base.RuntimeType; }
            set
            {
                if (value == typeof(ModelType) || value.IsSubclassOf(typeof(ModelType)))
                {
                    runtimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The RuntimeType specified by ModelTypeDefinition " + Name +
                        " must be ModelType or a type derived from it.");
                }
            }
        }

        /// <summary>
        /// Validates that the given type is a ModelVM or a type derived from it.
        /// </summary>
        public override Type ViewModelRuntimeType
        {
            get { return base.ViewModelRuntimeType; }
            set
            {
                if (value == typeof(ModelVM) || value.IsSubclassOf(typeof(ModelVM)))
                {
                    viewModelRuntimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The ViewModelRuntimeType specified by ModelTypeDefinition " + Name +
                        " must be ModelVM or a type derived from it.");
                }
            }
        }

        /// <summary>
        /// Validates that the given type is a GraphicalEditor or a type derived from it.
        /// </summary>
        public override Type ViewRuntimeType
        {
            get { return base.ViewRuntimeType; }
            set
            {
                if (value == typeof(GraphicalEditor) || value.IsSubclassOf(typeof(GraphicalEditor)))
                {
                    viewRuntimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The ViewRuntimeType specified by ModelTypeDefinition " + Name +
                        " must be GraphicalEditor or a type derived from it.");
                }
            }
        }

        public List<GraphTypeDefinition> GraphTypeDefs
        {
            get { return graphTypeDefs; }
        }

        /// <summary>
        /// The link layouter definitions by their keys (LinkTypeDefinition.LayouterKey)
        /// </summary>
        public Dictionary<string, LinkLayouterDefinition> LinkLayouterDefs
        {
            get { return linkLayouterDefs; }
        }

        public EditorToolsDefinition EditorToolsDef
        {
            get { return editorToolsDef; }
        }

        public void AddGraphTypeDefinition(GraphTypeDefinition gtd)
        {
            graphTypeDefs.Add(gtd);
        }
    }
}
