/*
 * Specializes the recognition graph for the separation editor with lazy setup and a typed view of
 * its owning model. Adding a node to a graph that has no recognition config or face layout first
 * makes the SeparationEditorModel create the separate process. That call binds this graph and
 * every other graph before the base class adds the node.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.Collections.Generic;
using System.Collections.ObjectModel;

using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Silverlight.WAFClient;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Infrastructure.Modes;

using DWFC = RalviVik.WAFServices.DataContracts.FileCabinet;
using PageInfo = RalviVik.Jobs.Config.PageInfo;

namespace RalviVik.Printer.Configurator.Model
{
    public class SeparationGraph : RecognitionGraph
    {
        public SeparationGraph(Mode mode, RalviVik.Silverlight.GraphicalEditing4.Model model, RecognizeActConfig recActConfig, FaceLayout faceLayout, PageInfo pageInfo, ObservableCollection<Overlay> overlays, FaceSample faceSample)
            : base(mode, model, recActConfig, faceLayout, pageInfo, overlays, faceSample)
        {
        }

        /// <summary>
        /// Null when the graph belongs to a model of another type.
        /// </summary>
        public SeparationEditorModel SeparationEditorModel { get { return this.Model as SeparationEditorModel; } }

        protected override GraphType GetGraphType()
        {
            return Model.Type.GetGraphType("SeparationGraph");
        }

		public override void AddNode(NodeType nodeType, double canvasLeft, double canvasTop, double width, double height, string nodeText, string nodeName, NodeCreationMode creationMode, Node parentNode)
		{
            // if the recognition config or the face layout is missing, a separate process has to be set up first
            if (this.RecognizeActConfig == null || this.FaceLayout == null)
            {
                // SetupSeparateProcess rewrites RecognizeActConfig and FaceLayout on every graph
                // of the model, so both values are in place before the base call.
                SeparationEditorModel.SetupSeparateProcess();
            }

            base.AddNode(nodeType, canvasLeft, canvasTop, width, height, nodeText, nodeName, creationMode, parentNode);
		}

        /// <summary>
        /// Defers entirely to the base graph.
        /// </summary>
        public override bool DeleteNode(Node node)
        {
            bool retVal = base.DeleteNode(node);

            return retVal;
        }

        /// <summary>
        /// Collects the ItemZoneNode instances among Nodes, in node order; other node kinds are
        /// left out.
        /// </summary>
        List<ItemZoneNode> GetItemZoneNodes()
        {
            List<ItemZoneNode> itemZoneNodes = new List<ItemZoneNode>();

            foreach (Node n in Nodes)
            {
                if (n is ItemZoneNode)
                {
                    itemZoneNodes.Add(n as ItemZoneNode);
                }
            }

            return itemZoneNodes;
        }
    }
}
