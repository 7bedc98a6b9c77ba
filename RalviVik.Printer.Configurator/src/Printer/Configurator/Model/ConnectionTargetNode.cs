/*
 * Wraps a collection of Connection objects as a graph node. The node can also be tied to a
 * recognition field and its file cabinet field, or to an XML item. Every constructor requires the
 * collection, and it serves as the node's Key, so the node's identity is that collection. The file
 * cabinet field can be given up front; otherwise it is looked up lazily from the recognition
 * field's Guid through the graph's EditorModel locator and then cached.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using System.Collections.ObjectModel;

using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Infrastructure.Modes;

using DWFC = RalviVik.WAFServices.DataContracts.FileCabinet;

namespace RalviVik.Printer.Configurator.Model
{
    public class ConnectionTargetNode : Node
    {
        RalviVik.Printer.Configurator.ViewModel.XmlItemVM xmlItemVM;
        private XmlItem xmlItem;

        ObservableCollection<Connection> target;

        RecognitionField field;
        DWFC.Field fileCabinetField;

        /// <summary>
        /// Shared guard for the constructors that chain to it. These call the base constructor
        /// without a graph, unlike the two constructors that take a Graph and repeat the null check
        /// themselves.
        /// </summary>
        private ConnectionTargetNode(ObservableCollection<Connection> target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("ConnectionTargetNode cannot be instantiated without a ConnectionTarget.");
            }

            this.target = target;
        }

		public ConnectionTargetNode(ObservableCollection<Connection> target, RecognitionField recFld, DWFC.Field fcFld)
			: this(target)
        {
            this.fileCabinetField = fcFld;
            this.field = recFld;
        }

        public ConnectionTargetNode(ObservableCollection<Connection> target, RecognitionField recFld, DWFC.Field fcFld, Graph graph)
            : base(graph)
        {
            if (target == null)
            {
                throw new ArgumentNullException("ConnectionTargetNode cannot be instantiated without a ConnectionTarget.");
            }

            this.target = target;
            this.field = recFld;
            this.fileCabinetField = fcFld;
        }

        public XmlItem XmlItem { get { return xmlItem; } }

        public RalviVik.Printer.Configurator.ViewModel.XmlItemVM XmlItemVM { get { return xmlItemVM; } }

        public ConnectionTargetNode(ObservableCollection<Connection> target, RalviVik.Printer.Configurator.ViewModel.XmlItemVM xmlItemVM)
            :this(target)
        {
            this.xmlItemVM = xmlItemVM;
        }

        public ConnectionTargetNode(ObservableCollection<Connection> target, XmlItem xmlItem, Graph graph)
            : base(graph)
        {
            if (target == null)
            {
                throw new ArgumentNullException("ConnectionTargetNode cannot be instantiated without a ConnectionTarget.");
            }

            this.target = target;
			this.xmlItem = xmlItem;
        }

        public ObservableCollection<Connection> Target 
        {
            get
            {
                return this.target;
            }
        }

        public RecognitionField Field
        {
            get { return field; }
            set { this.field = value; }
        }

        public DWFC.Field FileCabinetField
        {
            get 
            {
                // Resolves only when no file cabinet field was set and a recognition field exists.
                // The result is stored, so later reads reuse it until the setter replaces it. The
                // node's graph must belong to an EditorModel for the lookup to run.
                if (fileCabinetField == null && field != null)
                {
                    this.fileCabinetField = (Graph.Model as EditorModel).Locator.Indexing.GetFileCabinetField(field.Guid);
                }

                return fileCabinetField; 
            }
            set { fileCabinetField = value; }
        }

        /// <summary>
        /// Returning the connection collection means two nodes built over the same collection share
        /// a key.
        /// </summary>
        public override object Key
        {
            get { return target; }
        }

        /// <summary>
        /// Resolves the "ConnectionTarget" node type from the model's type definition.
        /// </summary>
        protected override NodeType GetNodeType()
        {
            return Graph.Model.Type.GetNodeType("ConnectionTarget");
        }
    }
}
