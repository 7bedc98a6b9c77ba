/*
 * Provides the graph for the XML generation editor, which links recognized zones to the XML
 * metadata items that accept connections. GetExternalNodes walks the metadata item tree in the
 * config header and makes one ConnectionTargetNode for each XML item that has a connection target.
 * AddLink builds a Connection and registers it in RecognizeActConfig under the zone and that
 * target. It then wraps the connection in a SmartConnectionLink or ColumnConnectionLink and stores
 * the link in ExternalLinks. DeleteLink reverses this through RecognizeActConfig.DeleteConnection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.GraphicalEditing4;
using System.Collections.ObjectModel;

namespace RalviVik.Printer.Configurator.Model
{
    public class XmlGenerationGraph : IndexingBaseGraph
    {
        public XmlGenerationGraph(Infrastructure.Modes.Mode mode, RalviVik.Silverlight.GraphicalEditing4.Model model, RecognizeActConfig recActConfig, FaceLayout faceLayout, PageInfo pageInfo, ObservableCollection<Overlay> overlays, FaceSample faceSample)
            : base(mode, model, recActConfig, faceLayout, pageInfo, overlays, faceSample)
        {
            // The check runs after the base constructor has already received the model, and any
            // other model type is rejected with an ArgumentException. Because of this check, the
            // XmlGenerationEditorModel property yields a non-null value for the model given here.
            if (!(model is XmlGenerationEditorModel))
            {
                throw new ArgumentException("XmlGenerationGraph cannot be constructed within a Model of type " + model.GetType().ToString());
            }
        }

        public XmlGenerationEditorModel XmlGenerationEditorModel
        {
            get
            {
                return this.Model as XmlGenerationEditorModel;
            }
        }


        protected override GraphType GetGraphType()
        {
            // The graph type is looked up on the model's type under the fixed key
            // "XmlGenerationGraph".
            var type = this.Model.Type.GetGraphType("XmlGenerationGraph");
            return type;
        }

        /// <summary>
        /// Hides the base Model with an EditorModel-typed view, but only for callers that see this
        /// class's type; code that goes through the base type reads the base property.
        /// </summary>
        public new EditorModel Model
        {
            get
            {
                return base.Model as EditorModel;
            }
        }
  
        protected override List<Node> GetExternalNodes()
        {

            // The list stays empty when the header has no XmlTarget, Metadata or Items.
            List<Node> result = new List<Node>();
            
            //signed metadata
            if(RecognizeActConfig.Header.XmlTarget != null && RecognizeActConfig.Header.XmlTarget.Metadata != null && RecognizeActConfig.Header.XmlTarget.Metadata.Items != null)
            {
                GetExternalNodes_Recursive( RecognizeActConfig.Header.XmlTarget.Metadata.Items, result);
            }

            return result;
        }

        /// <summary>
        /// Walks depth-first in collection order, and an XmlItem without a ConnectionTarget adds
        /// nothing. Any item that is not an XmlItem is treated as an ItemGroup and descended into.
        /// For example, items [A, G[B, C]] where only A and C have targets yield nodes [A, C].
        /// </summary>
        private void GetExternalNodes_Recursive(ObservableCollection<Item> items, List<Node> result)
        {
            ConnectionTargetNode node;
            XmlItem item;

            foreach(Item i in items)
            {
                if(i is XmlItem)
                {
                    item = i as XmlItem;

                    if (item.ConnectionTarget != null)
                    {
                        node = new ConnectionTargetNode(item.ConnectionTarget, item, this);
                        result.Add(node);
                    }
                }
                else
                {
                    GetExternalNodes_Recursive((i as ItemGroup).Items, result);
                }
            }
        }

        /// <summary>
        /// A link is only built for the Smart or Column link type with a ZoneNode source and a
        /// ConnectionTargetNode target; in every other case null is returned and the config is left
        /// unchanged.
        /// </summary>
        public override Link AddLink(LinkType linkType, Node sourceNode, Node targetNode)
        {
            LinkBase result = null;
            Type linkRuntimeType = linkType.TypeDefinition.ModelRuntimeType;

            if (linkRuntimeType == typeof(SmartConnectionLink) || linkRuntimeType == typeof(ColumnConnectionLink))
            {
                if (sourceNode is ZoneNode && targetNode is ConnectionTargetNode)
                {
                    ZoneNode zoneNode = sourceNode as ZoneNode;
                    ConnectionTargetNode conTargetNode = targetNode as ConnectionTargetNode;

                    Zone zone = zoneNode.Zone;
                    ObservableCollection<Connection> target = conTargetNode.Target;

                    // The connection is registered in the config, using the current culture,
                    // before the link object that carries it is created.
                    Connection connection = ConnectionFactory.Create();
                    RecognizeActConfig.AddXmlConnection(connection, zone, target, System.Globalization.CultureInfo.CurrentCulture);

                    if (linkRuntimeType == typeof(SmartConnectionLink))
                    {
                        result = new SmartConnectionLink(this.Mode, this.ParentProcessType, this.ParentProcess, this, sourceNode, targetNode, connection);
                    }
                    else if (linkRuntimeType == typeof(ColumnConnectionLink))
                    {
                        result = new ColumnConnectionLink(this.Mode, this.ParentProcessType, this.ParentProcess, this, sourceNode, targetNode, connection);
                    }
                    else
                    {
				        //Should not happen
                        throw new ArgumentException("XmlGenerationGraph does not support adding a Link of type " + linkRuntimeType.ToString());
                    }

                    // New links go into ExternalLinks, and then the model refreshes its
                    // recognize-metadata activity status.
                    ExternalLinks.Add(result);
                    this.Model.UpdateRecognizeMetadataActivityStatus();
                }
            }

            return result;
        }


        /// <summary>
        /// Returns true only for a Smart or Column link whose Connection the config can still map
        /// to a target. The connection is first deleted from the config, and the link is then
        /// removed from Links if it is there.
        /// </summary>
        public override bool DeleteLink(Link link)
        {
            bool result = false;

            Connection con = null;

            if (link is SmartConnectionLink)
            {
                con = (link as SmartConnectionLink).Connection;
            }
            else if (link is ColumnConnectionLink)
            {
                con = (link as ColumnConnectionLink).Connection;
            }

            if (con != null)
            {
                // A null target means the config does not hold this connection, so nothing is
                // deleted and false is returned.
                ObservableCollection<Connection> target = RecognizeActConfig.GetConnectionTarget(con);

                if (target != null)
                {
                    RecognizeActConfig.DeleteConnection(con);

                    if (Links.Contains(link))
                    {
                        Links.Remove(link);
                    }
                    
                    result = true;
                }
            }

            return result;
        }
    }
}
