/*
 * Represents a metadata group as a node in a graphical editing graph, sized at construction and
 * always placed at the origin. The MetaGroup instance serves as the node's key and supplies its
 * text, while MetaGroupDef supplies name and description; the node type is looked up as
 * "VirtualPage" in the graph model's type.
 */
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Model
{
    public class VirtualPageNode : Node
    {
		public VirtualPageNode(MetaGroup metaGroup, MetaGroupDef metaGroupDef, double width, double height, Graph graph)
			: base(graph)
		{
            this.metaGroup = metaGroup;
            this.metaGroupDef = metaGroupDef;

            Width = width;
            Height = height;
        }

        /// <summary>
        /// The key is the MetaGroup object, so two nodes built over the same group share a key.
        /// </summary>
        public override object Key
        {
            get
            {
                return MetaGroup;
            }
        }

        protected override NodeType GetNodeType()
        {
            return Graph.Model.Type.GetNodeType("VirtualPage");
        }

        public override double Left
		{
			get
			{
                return 0;
			}
		}

		public override double Top
		{
			get
			{
                return 0;
			}
		}

		public override string Name
		{
			get
			{
                return metaGroupDef.Name;
			}
		}

        public override string Description
        {
            get
            {
                return metaGroupDef.Description;
            }
        }

		public override string Text
		{
			get
			{
                return metaGroup.Text;
			}
		}

        public MetaGroup MetaGroup { get { return metaGroup; } }
        public MetaGroupDef MetaGroupDef { get { return metaGroupDef; } }
        
        private MetaGroup metaGroup;
        private MetaGroupDef metaGroupDef;
    }
}
