/*
 * Provides the shared behaviour of indexing graphs: it builds the links between zone nodes on a
 * face layout and connection target nodes, and answers membership questions about the graph's
 * nodes. GetExternalLinks walks every zone of the face layout and every connection of each zone.
 * For each connection it resolves the target and creates a link only when GetZoneNode and
 * GetConnectionTargetNode both find an end node. The membership checks are linear scans that stop
 * at the first match.
 */
using System.Collections.Generic;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Silverlight.GraphicalEditing4;
using System.Collections.ObjectModel;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Class for Indexing activity graph.
    /// </summary>
    public abstract class IndexingBaseGraph : RecognitionGraph
    {
        #region CTor

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public IndexingBaseGraph(Mode mode, RalviVik.Silverlight.GraphicalEditing4.Model model,
                        RecognizeActConfig recActConfig, FaceLayout faceLayout, PageInfo pageInfo,
                        ObservableCollection<RalviVik.Jobs.Config.Overlay> overlays,
                        FaceSample faceSample)
            : base(mode, model, recActConfig, faceLayout, pageInfo, overlays, faceSample)
        { }

        #endregion

        /// <summary>
        /// Checks if the given nodeList contains a ConnectionTargetNode with the given target.
        /// </summary>
        protected bool NodeListContainsNodeForTarget(List<RalviVik.Silverlight.GraphicalEditing4.Node> nodeList, ObservableCollection<Connection> target)
        {
            // Stays false for an empty list or when no ConnectionTargetNode matches.
            bool b = false;

            foreach (RalviVik.Silverlight.GraphicalEditing4.Node n in nodeList)
            {
                // Nodes of any other type are skipped, so plain zone nodes in the list never
                // match.
                if (n is ConnectionTargetNode)
                {
                    ConnectionTargetNode ctNode = n as ConnectionTargetNode;

                    // For an ObservableCollection, == is reference equality: only the very same
                    // target collection matches, not another collection holding the same
                    // connections.
                    if (ctNode.Target == target)
                    {
                        b = true;
                        break;
                    }
                }
            }

            return b;
        }

        /// <summary>
        /// Creates the graph's external links.
        /// </summary>
        protected override List<RalviVik.Silverlight.GraphicalEditing4.Link> GetExternalLinks()
        {
            // The list is returned empty rather than null when there is no face layout or no
            // connection resolves.
            var externalLinks = new List<RalviVik.Silverlight.GraphicalEditing4.Link>();

            // Without a face layout there are no zones to walk, so the graph gets no external
            // links.
            if (FaceLayout != null)
            {
                // All zones on this layout
                var Zones = RecognizeActConfig.GetZones(FaceLayout);
                foreach (RalviVik.Jobs.Config.Zone Z in Zones)
                {
                    var allConns = RecognizeActConfig.GetAllConnectionsForZone(Z) as List<Connection>;
                    foreach (Connection C in allConns)
                    {
                        // A connection whose target cannot be resolved produces no link.
                        var target = RecognizeActConfig.GetConnectionTarget(C);
                        if (target != null)
                        {
                            // Both end nodes are looked up in this graph per connection; a zone or
                            // target with no node here is silently left unlinked.
                            ZoneNode sourceNode = GetZoneNode(Z);
                            ConnectionTargetNode targetNode = GetConnectionTargetNode(target);

                            if (sourceNode != null && targetNode != null)
                            {
                                // Column zones are tested first and get a ColumnConnectionLink;
                                // every other zone node gets a SmartConnectionLink. Both carry the
                                // mode, parent process, this graph and the underlying connection
                                // C.
                                if (sourceNode is ColumnZoneNode)
                                {
                                    var connLink = new ColumnConnectionLink(Mode, ParentProcessType, ParentProcess, this, sourceNode, targetNode, C);
                                    externalLinks.Add(connLink);
                                }
                                else if(sourceNode != null)
                                {
                                    var connLink = new SmartConnectionLink(Mode, ParentProcessType, ParentProcess, this, sourceNode, targetNode, C);
                                    externalLinks.Add(connLink);
                                }
                            }
                        }
                    }
                }
            }

            return externalLinks;
        }

        /// <summary>
        /// Called by VM when the SampleDocument changes.
        /// </summary>
        public void MoveElementsIntoPage()
        {
            // IndexingEditorModel.OnSampleDocumentSet calls this on every graph after the base
            // model and view models have reacted.
            GetGraphSize();

            foreach (Node node in Nodes)
            {
                if (node is SmartAnchorNode)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Returns true if the graph contains a table segment node.
        /// </summary>
        public bool ContainsTableSegmentNode
        {
            get
            {
                bool b = false;

                // The is test also matches subclasses of TableSegmentNode, and the scan stops at
                // the first hit.
                foreach (RalviVik.Silverlight.GraphicalEditing4.Node node in Nodes)
                {
                    if (node is TableSegmentNode)
                    {
                        b = true;
                        break;
                    }
                }

                return b;
            }
        }

        /// <summary>
        /// Returns true if the graph contains a table zone node.
        /// </summary>
        public bool ContainsTableZoneNode
        {
            get
            {
                bool b = false;

                // Same first-match scan as ContainsTableSegmentNode, here for TableZoneNode and
                // its subclasses; an empty graph yields false.
                foreach (RalviVik.Silverlight.GraphicalEditing4.Node node in Nodes)
                {
                    if (node is TableZoneNode)
                    {
                        b = true;
                        break;
                    }
                }
                return b;
            }
        }
    }
}
