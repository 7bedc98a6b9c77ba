/*
 * Graph node that wraps a recognition field's collection of incoming connections so it can take
 * part in a graph editor. The wrapped collection serves as both the node's key and its wrapped
 * node, and the node has no position or size of its own.
 */
using System.Collections.ObjectModel;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common
{
    public class ValueTargetVM : NodeVM
    {
        private RecognitionField field;
        private ObservableCollection<Connection> valueTarget;

        /// <summary>
        /// Used alone, this leaves the field and collection null, so Key returns null.
        /// </summary>
        public ValueTargetVM(NodeType type)
            :base(type)
        { }

        public ValueTargetVM(NodeType type, GraphVM graphVM, ObservableCollection<Connection> wrappedValueTarget, RecognitionField field)
            : this(type)
        {
            this.field = field;
            valueTarget = wrappedValueTarget;

            this.WrappedNode = wrappedValueTarget;
            this.Graph = graphVM;
        }

        public RecognitionField Field { get { return this.field; } }
        public ObservableCollection<Connection> ValueTarget { get { return valueTarget; } }

        /// <summary>
        /// The setter discards values, so the key stays the collection set by the constructor.
        /// </summary>
        public override object Key
        {
            get { return valueTarget != null ? valueTarget : null; }
            set { }
        }

        #region Unsupported properties
        /// <summary>
        /// Position and size always read as 0 and ignore assignments.
        /// </summary>
        public override double CanvasLeft { get { return 0; } set { } }

        public override double CanvasTop { get { return 0; } set { } }

        public override double Width { get { return 0; } set { } }

        public override double Height { get { return 0; } set { } }
        #endregion
    }
}
