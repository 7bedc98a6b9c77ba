/*
 * A graph link for the connection from a table column zone to its target; it differs from other
 * LinkBase links only in the link type, which it takes from the graph model's type under the name
 * "ColumnConnection".
 */
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Link for a connection of a table column zone to its target.
    /// </summary>
    public class ColumnConnectionLink : LinkBase
    {
        /// <summary>
        /// Sets only the graph; mode, process and connection are left unset.
        /// </summary>
        public ColumnConnectionLink(Graph graph)
            : base(graph)
        { }

        public ColumnConnectionLink(Mode mode, ProcessType parentProcessType, ProcessDef parentProcess, Graph graph, Node source, Node target, Connection connection)
            : base(mode, parentProcessType, parentProcess, graph, source, target, connection)
        { }

        protected override LinkType GetLinkType()
        {
            return Graph.Model.Type.GetLinkType("ColumnConnection");
        }
    }
}
