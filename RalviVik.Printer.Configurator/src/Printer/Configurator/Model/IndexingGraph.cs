using System;
using System.Collections.Generic;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;
using System.Collections.ObjectModel;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Class for Indexing activity graph.
    /// </summary>
    public class IndexingGraph : IndexingBaseGraph
    {
        #region Const defining node position

        const Double c_pageHeaderHeight = 110;
        const Double c_pageFooterHeight = 25;
        const Double c_groupMarginLeft = 70;
        const Double c_groupMarginRight = 70;
        const Double c_groupHeaderHeight = 40;
        const Double c_groupFooterHeight = 25;
        const Double c_groupDistance = 25;
        const Double c_zoneMarginLeft = 32;
        const Double c_zoneMarginRight = 32;
        const Double c_zoneWidth = 350;
        const Double c_zoneHeight = 30;
        const Double c_zoneDistance = 15;
        /// <summary>
        /// 32 + 350 + 32 = 414 wide group.
        /// </summary>
        const Double c_groupWidth = c_zoneMarginLeft + c_zoneWidth + c_zoneMarginRight;
        /// <summary>
        /// 414 + 70 + 70 = 554 wide page.
        /// </summary>
        const Double c_pageWidth = c_groupWidth + c_groupMarginLeft + c_groupMarginRight;

        #endregion

        #region Fields

        private IndexActConfig indexActConfig;

        #endregion

        #region CTor
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public IndexingGraph(Mode mode, RalviVik.Silverlight.GraphicalEditing4.Model model,
                            RecognizeActConfig recActConfig, IndexActConfig indexActConfig, FaceLayout faceLayout, PageInfo pageInfo,
                            ObservableCollection<RalviVik.Jobs.Config.Overlay> overlays,
                            FaceSample faceSample)
            : base(mode, model, recActConfig, faceLayout, pageInfo, overlays, faceSample)
        {
            // The type check runs after the base constructor, so the base already ran with this
            // model; later code casts Model to IndexingEditorModel.
            if (!(model is IndexingEditorModel))
            {
                throw new ArgumentException("IndexingGraph cannot be constructed within a Model of type " + model.GetType());
            }

            this.indexActConfig = indexActConfig;
        }

        #endregion

        /// <summary>
        /// Returns the IndexingEditorModel.
        /// </summary>
        public IndexingEditorModel IndexingEditorModel
        {
            get
            {
                return (Model as IndexingEditorModel);
            }
        }

        /// <summary>
        /// Creates the GraphType for Indexing graphs.
        /// </summary>
        protected override GraphType GetGraphType()
        {
            return Model.Type.GetGraphType("IndexingGraph");
        }

        protected override ObservableCollection<Node> GetNodes()
        {
            var result = base.GetNodes();

            // Virtual pages have no recognized zones of their own; their nodes come from the
            // metadata tree.
            if (IsVirtual)
            {
                var rootMetaGroup = FindRootMetaGroup();
                var rootMetaGroupDef = FindRootMetaGroupDef();

                // The first MetaGroup on the layout must belong to the first MetaGroupDef; any
                // mismatch or absence throws.
                if (rootMetaGroup != null && rootMetaGroupDef != null && rootMetaGroup.DefGuid == rootMetaGroupDef.Guid)
                {
                    double height = AddMetaZoneNodes(rootMetaGroup.Items, rootMetaGroupDef.Items, result);
                    VirtualPageNode pageNode = new VirtualPageNode(rootMetaGroup, rootMetaGroupDef, c_pageWidth, height, this);
                    result.Add(pageNode as Node);
                }
                else
                {
                    throw new Exception("IndexingGraph is marked as virtual but underlying RecognizeActConfig does not contain root MetaGroupDef and MetaGroup objects.");
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the root MetaGroup.
        /// </summary>
        /// <returns>Returns the found MetaGroup or null.</returns>
        private MetaGroup FindRootMetaGroup()
        {
            MetaGroup result = null;

            // Only the first MetaGroup on the layout counts as the root.
            foreach (Zone zone in this.FaceLayout.Zones)
            {
                if (zone is MetaGroup)
                {
                    result = zone as MetaGroup;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the root MetaGroupDef.
        /// </summary>
        /// <returns>Returns the found MetaGroupDef (hopefully not null).</returns>
        private MetaGroupDef FindRootMetaGroupDef()
        {
            MetaGroupDef result = null;

            // The first MetaGroupDef among the zone definitions is taken as the root definition.
            foreach (ZoneDef zone in this.RecognizeActConfig.Body.ZoneDefs)
            {
                if (zone is MetaGroupDef)
                {
                    result = zone as MetaGroupDef;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Finds a MetaGroupDef in the given list.
        /// </summary>
        /// <param name="metaElementDefs">The list to search in.</param>
        /// <param name="defGuid">The Guid to search for.</param>
        /// <returns>Returns the found MetaGroupDef (possibly null).</returns>
        private MetaGroupDef FindMetaGroupDef(ObservableCollection<MetaElementDef> metaElementDefs, Guid defGuid)
        {
            MetaGroupDef result = null;

            foreach (MetaElementDef med in metaElementDefs)
            {
                if (med is MetaGroupDef && med.Guid == defGuid)
                {
                    result = med as MetaGroupDef;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Finds a MetaZoneDef in the given list.
        /// </summary>
        /// <param name="metaElementDefs">The list to search in.</param>
        /// <param name="defGuid">The Guid to search for.</param>
        /// <returns>Returns the found MetaZoneDef (possibly null).</returns>
        private MetaZoneDef FindMetaZoneDef(ObservableCollection<MetaElementDef> metaElementDefs, Guid defGuid)
        {
            MetaZoneDef result = null;

            foreach (MetaElementDef med in metaElementDefs)
            {
                if (med is MetaZoneDef && med.Guid == defGuid)
                {
                    result = med as MetaZoneDef;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Add MetaZones to node collection.
        /// </summary>
        /// <param name="metaElements">The nodes to add.</param>
        /// <param name="metaElementDefs">The element defs that correspond to the given node collection.</param>
        /// <param name="nodesResult">A reference to the collection the nodes will be added to.</param>
        /// <returns>Returns the vertical size that the page would take if all child elements where stacked on top of each other.</returns>
        private double AddMetaZoneNodes(ObservableCollection<MetaElement> metaElements, ObservableCollection<MetaElementDef> metaElementDefs, ObservableCollection<Node> nodesResult)
        {
            int n = 0;
            int iGroupCount = 0;
            double currentGroupHeight = 0;
            // Groups stack downward starting below the page header.
            double currentGroupTop = c_pageHeaderHeight;
            int iElements = 0;

            if (metaElements != null)
            {
                foreach (MetaElement me in metaElements)
                {
                    if (me is MetaGroup)
                    {
                        var xmlMetaGroup = me as MetaGroup;
                        MetaGroupDef metaGroupDef = FindMetaGroupDef(metaElementDefs, xmlMetaGroup.DefGuid);

                        // Groups with no matching definition or no items are skipped and take up
                        // no space.
                        if (metaGroupDef != null && xmlMetaGroup.Items != null)
                        {
                            ++iGroupCount;

                            var xmlMetaElements = xmlMetaGroup.Items;
                            // The height counts all items, including ones that are not MetaZone or
                            // have no definition, so those still leave empty slots.
                            currentGroupHeight = this.CalcGroupHeight(xmlMetaElements.Count);
                            MetaZoneGroupNode groupNode = new MetaZoneGroupNode(xmlMetaGroup, metaGroupDef, c_groupWidth, currentGroupHeight, c_groupMarginLeft, currentGroupTop, this);
                            nodesResult.Add(groupNode as Node);
                            iElements = 0;

                            foreach (var xmlMetaElement in xmlMetaElements)
                            {
                                if (xmlMetaElement is MetaZone)
                                {
                                    // The slot number rises before the definition check, so a zone
                                    // without a definition leaves a gap in its place.
                                    ++iElements;
                                    var xmlZone = xmlMetaElement as MetaZone;
                                    var metaZoneDef = FindMetaZoneDef(metaGroupDef.Items, xmlZone.DefGuid);

                                    if (metaZoneDef != null)
                                    {
                                        MetaZoneNode zoneNode = null;

                                        // set the bounding box and height

                                        var metaZoneBoundingBox = CalcZoneBoundingBox(currentGroupTop, iElements);
                                        // This writes the computed layout back into the
                                        // configuration object itself.
                                        xmlZone.BoundingBox = metaZoneBoundingBox;

                                        // create the node
                                        if (xmlZone is MetaTextZone)
                                        {
                                            zoneNode = new MetaTextZoneNode(Locator.CurrentMode, ParentProcessType, ParentProcess, xmlZone as MetaTextZone, this);
                                        }
                                        else if (xmlZone is MetaDateZone)
                                        {
                                            zoneNode = new MetaDateZoneNode(Locator.CurrentMode, ParentProcessType, ParentProcess, xmlZone as MetaDateZone, this);
                                        }
                                        else if (xmlZone is MetaNumericZone)
                                        {
                                            zoneNode = new MetaNumericZoneNode(Locator.CurrentMode, ParentProcessType, ParentProcess, xmlZone as MetaNumericZone, this);
                                        }

                                        if (zoneNode != null)
                                        {
                                            nodesResult.Add(zoneNode as Node);
                                            ++n;
                                        }
                                    }
                                }
                            }

                            // Each group moves the next one down by its height plus the 25 gap.
                            currentGroupTop += currentGroupHeight + c_groupDistance;
                        }
                    }
                }
            }

            // The last group's gap is removed, then 25 is added back; with no groups the result is
            // 110 + 25 = 135.
            return currentGroupTop + c_groupDistance - ((iGroupCount > 0) ? c_groupDistance : 0D);

        } // end of method 

        private MeasuredRectangle CalcZoneBoundingBox(double currentGroupTop, int zoneNumber)
        {
            MeasuredRectangle metaZoneBoundingBox = new MeasuredRectangle();

            metaZoneBoundingBox.Width = c_zoneWidth;
            metaZoneBoundingBox.Height = c_zoneHeight;
            metaZoneBoundingBox.Left = c_groupMarginLeft + c_zoneMarginLeft;
            // Zone 1 sits 40 below the group top, and each next zone is 45 further (30 + 15); zone
            // 3 of a group at 110 is at 110 + 40 + 90 = 240.
            metaZoneBoundingBox.Top = currentGroupTop + c_groupHeaderHeight + (zoneNumber - 1) * (c_zoneHeight + c_zoneDistance);
            metaZoneBoundingBox.Unit = LengthUnit.Pixel;

            return metaZoneBoundingBox;
        }

        private double CalcGroupHeight(int xmlItemCount)
        {
            // For 3 items: 40 + 90 + 30 + 25 = 185; with 0 items the -15 gives 50.
            var h =  c_groupHeaderHeight +                      // group header height

                     xmlItemCount * c_zoneHeight +              // zone height
                     (xmlItemCount - 1) * c_zoneDistance +      // zone to zone distance
                     c_groupFooterHeight;

            return h;
        }

        /// <summary>
        /// Creates the graph's external nodes.
        /// </summary>
        protected override List<Node> GetExternalNodes()
        {
            var externalNodes = new List<Node>();

            foreach (RecognitionField field in this.RecognizeActConfig.Header.Target.Fields)
            {
                // One target node is created for each value target, so a field with several
                // targets shows several nodes.
                foreach (ObservableCollection<Connection> connection in field.ValueTargets)
                {
                    RalviVik.WAFServices.DataContracts.FileCabinet.Field ffield =
                        IndexingEditorModel.PageViewModel.GetFileCabinetField(field.Guid);

                    ConnectionTargetNode ctn = new ConnectionTargetNode(connection, field, ffield, this);
                    externalNodes.Add(ctn);
                }
            }

            return externalNodes;
        }

        /// <summary>
        /// Adds a link of the given type between the two nodes if the link type and the nodes are compatible.
        /// </summary>
        public override Link AddLink(LinkType linkType, Node sourceNode, Node targetNode)
        {
            // NOTE: This is expected to be called when all *used* zones and 
            // their connections have already been defined. SmartConnectionLink
            // objects are tied to an already existing Connection, so if that
            // connection does not exist in the list returned from 
            // RecognizeActConfig.GetConnectionTarget(), this will fail miserably.

            SmartConnectionLink result = null;
            Type type = (linkType.TypeDefinition.ModelRuntimeType);
            if (type == typeof(SmartConnectionLink))
            {
                if (sourceNode is ZoneNode && targetNode is ConnectionTargetNode)
                {
                    var zoneNode = sourceNode as ZoneNode;
                    var connectionTargetNode = targetNode as ConnectionTargetNode;

                    var zone = zoneNode.Zone;
                    var connectionTarget = connectionTargetNode.Target;

                    // The connection is stored before the link is built, so the link always refers
                    // to a connection that is in the config.
                    var conn = ConnectionFactory.Create();

                    // the newly created connection is set in AddConnection
                    this.RecognizeActConfig.AddConnection(conn, zone, connectionTarget, System.Globalization.CultureInfo.CurrentCulture);

                    result = new SmartConnectionLink(Mode, ParentProcessType, ParentProcess, this, sourceNode, targetNode, conn as Connection);
                    ExternalLinks.Add(result);

                    // if adding the link *actually* added a new connection to the 
                    // connectiontarget, then we need to update the index.
                    RalviVik.Jobs.Config.RecognitionField rf = RecognizeActConfig.GetField(connectionTarget);
                    // Index status is updated after the assignment and recognition status after
                    // that.
                    IndexActConfig.AddAssignment(rf); // this will check if we need to add it
                    (Model as EditorModel).UpdateIndexActivityStatus();

                    (Model as EditorModel).UpdateRecognizeActivityStatus();
                }
            }
            return result;
        }

        public override bool DeleteLink(Link link)
        {
            bool retValue = false;

            if (link is SmartConnectionLink)
            {
                Connection conn = (link as SmartConnectionLink).Connection;
                var target = this.RecognizeActConfig.GetConnectionTarget(conn);

                if (target != null)
                {
                    // The connection is deleted before the count check, so an empty target means
                    // this was its last connection.
                    this.RecognizeActConfig.DeleteConnection(conn);

                    // Only the last connection removes the field's index assignment.
                    if (target.Count == 0)
                    {
                        RalviVik.Jobs.Config.RecognitionField rf = RecognizeActConfig.GetField(target);
                        IndexActConfig.DeleteAssignment(rf);
                        (Model as EditorModel).UpdateIndexActivityStatus(); 
                        (Model as EditorModel).UpdateRecognizeActivityStatus();
                    }

                    // the root of this call was actually a DeleteLink operation,
                    // so ideally we should never get here, else we risk a 
                    // StackOverflowException.
                    if (Links.Contains(link))
                    {
                        // Removing the link only when it is still present keeps a
                        // collection-driven delete from running again.
                        Links.Remove(link);
                    }

                    // True only when the connection still had a target; other link types return
                    // false.
                    retValue = true;
                }
            }

            return retValue;
        }

        #region Public Properties

        /// <summary>
        /// Provides access to the index activity config.
        /// </summary>
        public IndexActConfig IndexActConfig
        {
            get
            {
                return this.indexActConfig;
            }
            set
            {
                indexActConfig = value;
            }
        }

        #endregion
    }
}
