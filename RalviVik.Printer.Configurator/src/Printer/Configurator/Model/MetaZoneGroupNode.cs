/*
 * Represents a meta group as a graph node whose position and size come from constructor arguments.
 * Its label comes from the group's definition, and its key is the group instance itself. The node
 * type is resolved by the name "MetaZoneGroup".
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using RalviVik.Jobs.Config;
    using RalviVik.Silverlight.GraphicalEditing4;

    #endregion // References

    public class MetaZoneGroupNode : Node
    {
        #region Fields

        private MetaGroup metaGroup;
        private MetaGroupDef metaGroupDef;

        #endregion

        #region Constructors

        public MetaZoneGroupNode(
            MetaGroup metaGroup,
            MetaGroupDef metaGroupDef,
            double width,
            double height,
            double left,
            double top,
            Graph graph)
            : base(graph)
        {
            this.metaGroup = metaGroup;
            this.metaGroupDef = metaGroupDef;
            // The geometry is copied into the base node's properties once. This class does not
            // read it from the group or its definition again afterwards.
            this.Width = width;
            this.Height = height;
            this.Left = left;
            this.Top = top;
        }

        #endregion

        #region Node Overrides

        protected override NodeType GetNodeType()
        {
            return base.Graph.Model.Type.GetNodeType("MetaZoneGroup");
        }

        public override string Name
        {
            get
            {
                return MetaGroupDef.Name;
            }
        }

        public override object Key
        {
            // The key is the MetaGroup instance rather than its definition, while Name is taken
            // from the definition.
            get
            {
                return MetaGroup;
            }
        }

        #endregion		// Node Overrides

        #region Properties

        public MetaGroup MetaGroup
        {
            get
            {
                return metaGroup;
            }
        }

        public MetaGroupDef MetaGroupDef
        {
            get
            {
                return metaGroupDef;
            }
        }

        #endregion // local Properties
    }
}
