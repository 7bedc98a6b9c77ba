/*
 * A graph node for one column of a table zone whose Parent is the TableZoneNode given at
 * construction, so walking up the hierarchy leads to the owning table. Whether it is connected is
 * answered by the recognition graph's editor model for this column zone. Setting its width also
 * writes the width into the recognition config's column definition. Both members cast Graph with
 * `as` to RecognitionGraph, so they expect the node to sit in such a graph.
 */
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.GraphicalEditing4;
using Colors = System.Windows.Media.Colors;

namespace RalviVik.Printer.Configurator.Model
{

    public class ColumnZoneNode : ZoneNode
    {
        private ColumnZone columnZone;
        private TableZoneNode parentTableZoneNode;

        public ColumnZoneNode(Mode mode, ProcessType parentProcessType, ProcessDef parentProcess, ColumnZone columnZone, Graph graph, TableZoneNode parentTableZoneNode)
            : base(mode, parentProcessType, parentProcess, columnZone, graph)
        {
            this.columnZone = columnZone;
            this.parentTableZoneNode = parentTableZoneNode;
        }

        public ColumnZone ColumnZone
        {
            get { return columnZone;}
        }

        public TableZoneNode ParentTableZoneNode
        {
            get { return parentTableZoneNode; }
        }

        protected override NodeType GetNodeType()
        {
            // The node type is looked up by the fixed name "ColumnZone" in the graph model's type
            // registry.
            return Graph.Model.Type.GetNodeType("ColumnZone");
        }

        public override Node Parent
        {
            get { return ParentTableZoneNode; }
        }

        public override bool IsConnected
        {
            get
            {
                return (Graph as RecognitionGraph).EditorModel.IsColumnConnected(ColumnZone);
            }
        }

        public override double Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                // The base width is stored first. Then the ColumnDef is found through the zone
                // definition's ColumnDefGuid and given the same width, so the editor node and the
                // configured column width agree.
                base.Width = value;
                ColumnZoneDef columnZoneDef = ColumnZone.Definition as ColumnZoneDef;
                RecognitionGraph graph = Graph as RecognitionGraph;
                ColumnDef columnDef =graph.RecognizeActConfig.GetColumnDef(columnZoneDef.ColumnDefGuid);
                graph.RecognizeActConfig.SetColumnWidth(columnDef,value);
            }
        }

    }

}
