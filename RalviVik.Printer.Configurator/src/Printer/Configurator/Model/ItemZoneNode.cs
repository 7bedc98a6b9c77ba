/*
 * Wraps an item zone of the job configuration as a graph node and keeps a typed reference to the
 * same zone object that the base zone node receives.
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using System;
    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure.Modes;
    using RalviVik.Silverlight.GraphicalEditing4;

    #endregion // References

    public class ItemZoneNode : ZoneNode
    {
        #region Fields

        private ItemZone itemZone;

        #endregion

        #region Constructors

        public ItemZoneNode(
            Mode mode,
            ProcessType parentProcessType,
            ProcessDef parentProcess,
            ItemZone itemZone,
            Graph graph)
            : base(mode, parentProcessType, parentProcess, itemZone, graph)
        {
            this.itemZone = itemZone;
        }

        #endregion //Constructors

        #region ZoneNode Overrides

        public ItemZone ItemZone
        {
            get
            {
                return itemZone;
            }
        }

        protected override NodeType GetNodeType()
        {
            // The node type is resolved by the name "ItemZone" against the node types of the graph
            // model's type definition.
            return this.Graph.Model.Type.GetNodeType("ItemZone");
        }

        #endregion // ZoneNode Overrides
    }
}
