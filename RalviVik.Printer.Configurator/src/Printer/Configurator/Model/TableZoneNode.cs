/*
 * Represents a table zone as a graph node that keeps a list of its column zone nodes. It reports
 * its right and bottom edges from the table zone's lengths. Edge updates are handed to the
 * recognition graph's editor model together with the graph's index. Appending a child adds a new
 * column next to the last registered one.
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure.Modes;
    using RalviVik.Silverlight.GraphicalEditing4;
    using System.Collections.Generic;

    #endregion   // References

    public class TableZoneNode : ZoneNode
    {
        #region Fields

        /// <summary>
        /// AddColumnZoneNode and RemoveColumnZoneNode keep each column node here at most once. The
        /// last entry serves as the template for AppendChild.
        /// </summary>
        private List<ColumnZoneNode> columnZoneNodes;
        private TableZone tableZone;

        #endregion

        #region Constructors

        public TableZoneNode(
            Mode mode,
            ProcessType parentProcessType,
            ProcessDef parentProcess,
            TableZone tableZone,
            Graph graph)
            : base(mode, parentProcessType, parentProcess, tableZone, graph)
        {
            this.tableZone = tableZone;
            this.columnZoneNodes = new List<ColumnZoneNode>();
        }

        #endregion //Constructors

        #region ZoneNode Overrides

        public TableZone TableZone
        {
            get
            {
                return tableZone;
            }
        }

        public TableNodeVM TableNodeVM
        {
            get
            {
                // Null when the node's view model is not a TableNodeVM or has not been set.
                return base.NodeVM as TableNodeVM;
            }
        }

        public List<ColumnZoneNode> ColumnZoneNodes
        {
            get
            {
                // Returns the list itself, so changes made through it do not pass through the
                // duplicate check in AddColumnZoneNode.
                return this.columnZoneNodes;
            }
        }

        public void AddColumnZoneNode(ColumnZoneNode colZoneNode)
        {
            // Adding a node that is already registered leaves the list unchanged.
            if (this.columnZoneNodes.Contains(colZoneNode) == false)
                this.columnZoneNodes.Add(colZoneNode);
        }

        public void RemoveColumnZoneNode(ColumnZoneNode colZoneNode)
        {
            // Removing a node that is not registered changes nothing.
            if (this.columnZoneNodes.Contains(colZoneNode) == true)
                this.columnZoneNodes.Remove(colZoneNode);
        }

        public override double Right
        {
            get
            {
                // Right and Bottom come from the table zone's Right and Bottom lengths, not from
                // Left plus Width.
                return this.TableZone.Right.Length;
            }
        }

        public override double Bottom
        {
            get
            {
                return this.TableZone.Bottom.Length;
            }
        }

        public override void UpdateRight()
        {
            // The node must belong to a RecognitionGraph. The update goes to that graph's editor
            // model together with the graph's Index.
            RecognitionGraph recognitionGraph = (base.Graph as RecognitionGraph);
            recognitionGraph.EditorModel.UpdateTableRight(this.TableZone, recognitionGraph.Index);
        }

        public override void UpdateBottom()
        {
            RecognitionGraph recognitionGraph = (base.Graph as RecognitionGraph);
            recognitionGraph.EditorModel.UpdateTableBottom(this.TableZone, recognitionGraph.Index);
        }

        protected override NodeType GetNodeType()
        {
            return base.Graph.Model.Type.GetNodeType("TableZone");
        }

        /// <summary>
        /// Appends the table child which means add a new column zone node
        /// at the end of this tables columns based on the last one.
        /// </summary>
        public override void AppendChild()
        {
            // At least one column must be registered, since the last entry is read directly. The
            // copy sits flush against that column's right edge. A last column with Left 100 and
            // Width 50 gives a new column at Left 150 with the same Top, Width and Height.
            ColumnZoneNode columnZoneNode = this.ColumnZoneNodes[this.ColumnZoneNodes.Count - 1];

            // The new node takes the last column's type, is created in Manual mode and receives
            // this table node as the final argument.
            this.Graph.AddNode(
                columnZoneNode.Type,
                columnZoneNode.Left + columnZoneNode.Width,
                columnZoneNode.Top,
                columnZoneNode.Width,
                columnZoneNode.Height,
                null,
                null,
                NodeCreationMode.Manual,
                this);
        }

        #endregion // ZoneNode Overrides
    }
}
