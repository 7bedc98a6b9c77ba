namespace RalviVik.Printer.Configurator.Infrastructure.Metadata
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using RalviVik.Jobs.Config;
    using RalviVik.Jobs.Config.Extensions;
    using RalviVik.Printer.Configurator.Infrastructure.Modes;
    using RalviVik.Printer.Configurator.Model;
    using RalviVik.Printer.Configurator.ViewModel;
    using RalviVik.Silverlight.GraphicalEditing4;
    using RalviVik.WAFServices.DataContracts.Common;

    /// <summary>
    /// Static helpers that keep the XML metadata of a recognition configuration in step with the
    /// editor model: virtual face layouts, meta zone definitions, graphs and the header field
    /// connections that point at metadata zones.
    /// </summary>
    public static class MetadataProcessor
    {
        /// <summary>
        /// Checks whether the recognition actions configuration contains metadata
        /// </summary>
        /// <param name="recActCfg">Recognition actions configuration</param>
        /// <returns>true if an xml metadata definition is present, false otherwise</returns>
        public static bool ContainsMetadata(RecognizeActConfig recActCfg)
        {
            bool result = false;

            foreach (FaceLayout faceLayout in recActCfg.Body.FaceLayouts)
            {
                if (faceLayout.IsVirtual)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks whether the recognition actions configuration contains an xml definition for the given metadata type
        /// </summary>
        /// <param name="recActCfg">Recognition actions configuration</param>
        /// <param name="metaType">Metadata type</param>
        /// <returns>true if an xml metadata definition for the given metadata type is present, false otherwise</returns>
        public static bool ContainsMetadata(RecognizeActConfig recActCfg, MetadataIndexingType metaType)
        {
            string metaDocTypeId = Constants.GetMetaDocumentTypeId(metaType);
            return recActCfg.ContainsMetadata(metaDocTypeId);
        }

        /// <summary>
        /// Removes all connections that refer to xml nodes and removes all xml metadata
        /// </summary>
        /// <param name="editorModel">>Printer configuration editor model</param>
        /// <param name="connectionsToBePreserved">collection of connections to be maintained (may be null)</param>
        public static bool RemoveMetadata(EditorModel editorModel, List<Connection> connectionsToBePreserved)
        {
            PrinterConfiguration printerConfiguration = editorModel.Configuration;

            ProcessDefAccessor processDefAccess = new ProcessDefAccessor(printerConfiguration.BusinessProcess);
            RecognizeActConfig recActCfg = processDefAccess.RecognizeActConfig;
            IndexActConfig idxActCfg = processDefAccess.IndexActConfig;
            IndexAssignment assignment;

            bool metadataWasRemoved = false;

            if (recActCfg != null)
            {
                List<FaceLayout> virtualFaceLayoutsToBeRemoved = new List<FaceLayout>();
                List<Graph> graphsToBeRemoved = new List<Graph>();
                List<MetaElementDef> metaElementDefsToBeRemoved = new List<MetaElementDef>();

                // remove all connections that refer to xml nodes from the header fields
                foreach (RecognitionField recField in recActCfg.Header.Target.Fields)
                {
                    List<Connection> connectionsToBeRemoved;
                    foreach (ObservableCollection<Connection> connections in recField.ValueTargets)
                    {
                        connectionsToBeRemoved = new List<Connection>();

                        foreach (Connection conn in connections)
                        {
                            if (conn.Source is MetaZoneSource)
                            {
                                // A null list means every metadata connection is removed.
                                // Preserved connections are compared by reference.
                                if (connectionsToBePreserved == null || !connectionsToBePreserved.Contains(conn))
                                {
                                    connectionsToBeRemoved.Add(conn);
                                }
                            }
                        }

                        // Removal happens after the scan because the collection being enumerated
                        // cannot be changed during the foreach.
                        foreach (Connection connToBeRemoved in connectionsToBeRemoved)
                        {
                            connections.Remove(connToBeRemoved);
                        }

                        // Once a value target has no connections left, its index assignment is
                        // dropped as well. The assignment is matched by the field Guid used as the
                        // variable key.
                        if (connections.Count == 0 && idxActCfg != null)
                        {
                            assignment = FindAssignment(idxActCfg, recField.Guid.ToString());
                            if (assignment != null)
                            {
                                idxActCfg.Assignments.Remove(assignment);
                            }
                        }
                    }
                }

                // collect all meta element defs    
                foreach (ZoneDef zoneDef in recActCfg.Body.ZoneDefs)
                {
                    if (zoneDef is MetaElementDef)
                    {
                        metaElementDefsToBeRemoved.Add(zoneDef as MetaElementDef);
                    }
                }
                // remove all meta element defs
                foreach (MetaElementDef metaElementDef in metaElementDefsToBeRemoved)
                {
                    recActCfg.Body.ZoneDefs.Remove(metaElementDef);
                }

                // remove all virtual face layouts
                for (int faceLayoutIndex = 0; faceLayoutIndex < recActCfg.Body.FaceLayouts.Count; faceLayoutIndex++)
                {
                    FaceLayout faceLayout = recActCfg.Body.FaceLayouts[faceLayoutIndex];
                    if (faceLayout.IsVirtual)
                    {
                        virtualFaceLayoutsToBeRemoved.Add(faceLayout);

                        if (editorModel is IndexingEditorModel)
                        {
                            // The graph is taken from the same index as the face layout, so this
                            // relies on editorModel.Graphs being kept parallel to FaceLayouts. The
                            // layouts are only collected here and removed after the loop so the
                            // index stays valid.
                            graphsToBeRemoved.Add(editorModel.Graphs[faceLayoutIndex]);
                        }
                    }
                }
                // remove associated graphs
                foreach (Graph graphToBeRemoved in graphsToBeRemoved)
                {
                    editorModel.Graphs.Remove(graphToBeRemoved);
                }

                // remove associated face samples as well
                foreach (FaceLayout faceLayoutToBeRemoved in virtualFaceLayoutsToBeRemoved)
                {
                    FaceSample faceSampleToBeRemoved = recActCfg.GetFaceSample(faceLayoutToBeRemoved.FaceSampleGuid);
                    // metadataWasRemoved becomes true only when a face sample was found and
                    // removed. A virtual layout without a sample is still removed but does not
                    // count.
                    if (faceSampleToBeRemoved != null)
                    {
                        recActCfg.Body.FaceSamples.Remove(faceSampleToBeRemoved);
                        metadataWasRemoved = true;
                    }

                    recActCfg.Body.FaceLayouts.Remove(faceLayoutToBeRemoved);
                }
            }

            return metadataWasRemoved;
        }

        /// <summary>
        /// Search for an instance of IndexAssignment by a given variable key
        /// </summary>
        /// <param name="idxActCfg"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static IndexAssignment FindAssignment(IndexActConfig idxActCfg, string key)
        {
            IndexAssignment result = null;
            foreach (IndexAssignment assignment in idxActCfg.Assignments)
            {
                if (assignment.ValueBin is Variable && (assignment.ValueBin as Variable).Key == key)
                {
                    result = assignment;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Updates the editor model with the given xml metadata. Removes all connections to matching xml nodes.
        /// </summary>
        /// <param name="editorModel">is updated by this method (may not be null)</param>
        /// <param name="metadata">xml metadata (may not be null)</param>
        /// <param name="currentMode">current mode of the printer configurator application</param>
        public static void UpdateMetadata(EditorModel editorModel, XmlMetadata metadata, Mode currentMode)
        {
            PrinterConfiguration printerConfiguration = editorModel.Configuration;

            ProcessDefAccessor processDefAccess = new ProcessDefAccessor(printerConfiguration.BusinessProcess);
            RecognizeActConfig recActCfg = processDefAccess.RecognizeActConfig;

            if (recActCfg != null)
            {
                // Nothing happens unless metadata of this document type already exists. The first
                // import of a new document type goes through ReplaceMetadata, not through this
                // method.
                if (recActCfg.ContainsMetadata(metadata.DocumentTypeId))
                {
                    FaceLayout virtualFaceLayout = recActCfg.GetVirtualFaceLayout(metadata.DocumentTypeId);

                    if (virtualFaceLayout != null)
                    {
                        // The preserved connections must be collected before ReplaceMetadata
                        // removes the old meta zone definitions. After that, FindElementDef can no
                        // longer resolve their XPath.
                        List<Connection> connectionsToBePreserved = CollectConnectionsToBePreserved(recActCfg, metadata.Items);
                        ReplaceMetadata(editorModel, metadata, currentMode, connectionsToBePreserved);
                    }
                }
            }
        }

        /// <summary>
        /// Some connections have to be preserved during an update of metadata (e.g.when printing a pdf).
        /// This method detects such connections.
        /// </summary>
        /// <param name="recActCfg">recognition actions configuration</param>
        /// <param name="metaItems">new set of xml metadata items</param>
        /// <returns>A collection of connections to be preserved (may be empty but not null)</returns>
        private static List<Connection> CollectConnectionsToBePreserved(RecognizeActConfig recActCfg, ObservableCollection<RalviVik.Jobs.Config.Item> metaItems)
        {
            List<Connection> result = new List<Connection>();

            if (recActCfg.Header.Target != null && recActCfg.Header.Target.Fields != null)
            {
                MetaZoneSource metaZoneSource;
                ElementDef elementDef;
                MetaZoneDef metaZoneDef;
                XmlItem xmlItem;

                // iterate over all connections in the header section and check whether there is an xml metadata item for each connection
                foreach (RecognitionField recField in recActCfg.Header.Target.Fields)
                {
                    foreach (ObservableCollection<Connection> connections in recField.ValueTargets)
                    {
                        foreach (Connection conn in connections)
                        {
                            if (conn.Source is MetaZoneSource)
                            {
                                metaZoneSource = conn.Source as MetaZoneSource;
                                elementDef = recActCfg.FindElementDef(metaZoneSource.ZoneDefGuid);
                                if (elementDef != null && elementDef is MetaZoneDef)
                                {
                                    metaZoneDef = elementDef as MetaZoneDef;
                                    // let's check the existence of an matching xml metadata item
                                    xmlItem = FindXmlItem(metaItems, metaZoneDef.XPath);
                                    if (xmlItem != null)
                                    {
                                        // A connection is kept only if the new item at the same
                                        // XPath has the same data type. For example, a text source
                                        // pointing at what is now a date item is dropped.
                                        if ((metaZoneSource is MetaTextZoneSource && xmlItem is XmlTextItem) ||
                                                (metaZoneSource is MetaDateZoneSource && xmlItem is XmlDateItem) ||
                                                    (metaZoneSource is MetaNumericZoneSource && xmlItem is XmlNumericItem))
                                        {
                                            // store xpath temporarily for a later use
                                            metaZoneSource.XPathTmpCopy = metaZoneDef.XPath;

                                            // add connection to the result
                                            result.Add(conn);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Recursive search for an xml item with a given xpath expression.
        /// </summary>
        /// <param name="metaItems">xml metadata items</param>
        /// <param name="xPath">xpath expression</param>
        /// <returns>an xml item which matches the given xpath expression, otherwise null</returns>
        private static XmlItem FindXmlItem(ObservableCollection<RalviVik.Jobs.Config.Item> metaItems, string xPath)
        {
            XmlItem result = null;

            foreach (RalviVik.Jobs.Config.Item item in metaItems)
            {
                if (item is XmlItem)
                {
                    if ((item as XmlItem).XPath == xPath)
                    {
                        result = item as XmlItem;
                        break;
                    }
                }
                else
                {
                    // Any item that is not an XmlItem is assumed to be an ItemGroup. Another item
                    // type would give a null Items collection here.
                    result = FindXmlItem((item as ItemGroup).Items, xPath);
                    if (result != null)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Replaces old xml metadata by new ones. Removes all connections to matching xml nodes except the ones to be preserved.
        /// </summary>
        /// <param name="editorModel">is updated by this method (may not be null)</param>
        /// <param name="metadata">xml metadata (may not be null)</param>
        /// <param name="currentMode">current mode of the printer configurator application</param>
        /// <param name="connectionsToBePreserved">collection of connections to be maintained (may be null)</param>
        public static bool ReplaceMetadata(EditorModel editorModel, XmlMetadata metadata, Mode currentMode, List<Connection> connectionsToBePreserved)
        {
            PrinterConfiguration printerConfiguration = editorModel.Configuration;

            ProcessDefAccessor processDefAccess = new ProcessDefAccessor(printerConfiguration.BusinessProcess);
            RecognizeActConfig recActCfg = processDefAccess.RecognizeActConfig;

            bool metadataWasReplaced = false;

            if (recActCfg != null)
            {
                // remove old metadata
                RemoveMetadata(editorModel, connectionsToBePreserved);

                // try to add new meta data ...
                if (metadata.Items != null)
                {
                    // create a dummy face sample as a pre-requisite
                    FaceSample faceSample = FaceSampleFactory.Create();
                    // The face sample is a placeholder required for each face layout. Its
                    // resolution is set only so that it holds a value.
                    faceSample.HorizontalResolutionDpi = 150u;
                    faceSample.VerticalResolutionDpi = 150u;

                    // add new face sample to act config
                    recActCfg.Body.FaceSamples.Add(faceSample);

                    // create a virtual face layout      
                    FaceLayout virtualFaceLayout = FaceLayoutFactory.Create();
                    virtualFaceLayout.IsVirtual = true;
                    virtualFaceLayout.Name = metadata.DocumentTypeId;
                    virtualFaceLayout.Metadata = metadata;
                    virtualFaceLayout.FaceSampleGuid = faceSample.Guid;

                    // add new virtual face layout to act config
                    recActCfg.Body.FaceLayouts.Add(virtualFaceLayout);

                    // create new meta zone defs from metadata and add them to virtual face layout
                    AddMetaZonesFromMetaItems(metadata, recActCfg, virtualFaceLayout, currentMode, connectionsToBePreserved);

                    metadataWasReplaced = true;

                    // create and add graph
                    if (editorModel is IndexingEditorModel)
                    {
                        // The new virtual layout was just appended, so its index is Count - 1. The
                        // graph is created from that index to stay parallel to FaceLayouts.
                        int virtualFaceLayoutIndex = recActCfg.Body.FaceLayouts.Count - 1;
                        Graph graph = editorModel.CreateGraph(virtualFaceLayoutIndex);
                        editorModel.AddGraph(graph);
                    }
                }
            }

            return metadataWasReplaced;
        }

        /// <summary>
        /// Strips a namespace prefix. "ns:Invoice" becomes "Invoice". A name ending in ':' or
        /// without a colon is returned unchanged.
        /// </summary>
        private static string GetRootElementName(string fullName)
        {
            string rootElement = fullName;
            int colonPos = fullName.LastIndexOf(':');
            if (colonPos >= 0 && fullName.Length > colonPos + 1)
            {
                rootElement = fullName.Substring(colonPos + 1);
            }

            return rootElement;
        }

        /// <summary>
        /// Extracts all xml items from the given xml metadata items and converts them to ordinary meta zone definitions.
        /// Adds them all to the given face layout.
        /// </summary>
        /// <param name="metadata">xml metadata definitions</param>
        /// <param name="recActCfg">recognition actions configuration</param>
        /// <param name="virtualFaceLayout">virtual face layout of the recognition actions configuration</param>
        /// <param name="connectionsToBePreserved">collection of connections to be maintained (may be null)</param>
        /// <param name="currentMode">current mode of the printer configurator application</param>
        private static void AddMetaZonesFromMetaItems(XmlMetadata metadata, RecognizeActConfig recActCfg, FaceLayout virtualFaceLayout, Mode currentMode, List<Connection> connectionsToBePreserved)
        {
            ItemGroup itemGroup;
            MetaGroupDef metaGroupDef;
            MetaGroup metaGroup;
            MetaZoneDef metaZoneDef;
            MetaZone zone;
            List<XmlItem> xmlItemsFlatList;
            List<Connection> incommingConnections;
            MetaZoneSource metaZoneSource;

            // create main metagroupdef
            MetaGroupDef mainMetaGroupDef = MetaGroupDefFactory.Create();
            mainMetaGroupDef.Name = metadata.DocumentTypeId;
            mainMetaGroupDef.Description = metadata.DocumentTypeDescription;
            recActCfg.Body.ZoneDefs.Add(mainMetaGroupDef);

            // create main metagroup
            MetaGroup metaGroupIK = MetaGroupFactory.Create();
            metaGroupIK.DefGuid = mainMetaGroupDef.Guid;
            metaGroupIK.Definition = mainMetaGroupDef;
            metaGroupIK.Text = GetRootElementName(metadata.DocumentTypeId);
            virtualFaceLayout.Zones.Add(metaGroupIK);

            if (metadata.Items != null)
            {
                foreach (RalviVik.Jobs.Config.Item item in metadata.Items)
                {
                    if (item is ItemGroup)
                    {
                        itemGroup = item as ItemGroup;

                        // process plain item groups
                        if (itemGroup.GroupType == ItemGroupType.Group && itemGroup.Items != null)
                        {
                            xmlItemsFlatList = new List<XmlItem>();
                            GetXmlItemFlatList(itemGroup, xmlItemsFlatList, string.Empty, -1);

                            // create with metagroupdef
                            metaGroupDef = MetaGroupDefFactory.Create();
                            metaGroupDef.Name = itemGroup.Name;
                            mainMetaGroupDef.Items.Add(metaGroupDef);

                            // create metagroup
                            metaGroup = MetaGroupFactory.Create();
                            metaGroup.DefGuid = metaGroupDef.Guid;
                            metaGroup.Definition = metaGroupDef;
                            metaGroupIK.Items.Add(metaGroup);

                            // iterate over xml items                                             
                            foreach (XmlItem xmlItem in xmlItemsFlatList)
                            {
                                // create metatextzone
                                metaZoneDef = CreateMetaZoneDef(xmlItem);
                                zone = null;

                                if (xmlItem is XmlTextItem)
                                {
                                    zone = CreateMetaTextZone(metaZoneDef, xmlItem as XmlTextItem);
                                }
                                else if (xmlItem is XmlDateItem)
                                {
                                    zone = CreateMetaDateZone(metaZoneDef, xmlItem as XmlDateItem);
                                }
                                else if (xmlItem is XmlNumericItem)
                                {
                                    zone = CreateMetaNumericZone(metaZoneDef, xmlItem as XmlNumericItem);
                                }

                                if (zone != null)
                                {
                                    metaGroupDef.Items.Add(metaZoneDef);
                                    metaGroup.Items.Add(zone);

                                    // Callers may pass null for connectionsToBePreserved; an empty
                                    // list is used in that case.
                                    incommingConnections = GetConnectionsForXmlItem(connectionsToBePreserved ?? new List<Connection>(), xmlItem);

                                    foreach (Connection connection in incommingConnections)
                                    {
                                        if (connection.Source is MetaZoneSource)
                                        {
                                            metaZoneSource = connection.Source as MetaZoneSource;
                                            // The temporary XPath is cleared once the source
                                            // points at the new definition. This way one source
                                            // cannot be matched a second time by a later item with
                                            // the same XPath.
                                            metaZoneSource.XPathTmpCopy = null;
                                            metaZoneSource.ZoneDefGuid = metaZoneDef.Guid;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private static List<Connection> GetConnectionsForXmlItem(List<Connection> connections, XmlItem xmlItem)
        {
            List<Connection> result = new List<Connection>();

            MetaZoneSource metaZoneSource;

            foreach (Connection conn in connections)
            {
                if (conn.Source is MetaZoneSource)
                {
                    metaZoneSource = conn.Source as MetaZoneSource;
                    if (metaZoneSource.XPathTmpCopy == xmlItem.XPath)
                    {
                        // let's check the match of data types
                        if ((metaZoneSource is MetaTextZoneSource && xmlItem is XmlTextItem) ||
                                (metaZoneSource is MetaDateZoneSource && xmlItem is XmlDateItem) ||
                                    (metaZoneSource is MetaNumericZoneSource && xmlItem is XmlNumericItem))
                        {
                            result.Add(conn);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Creates a MetaZoneDef based on a given XmlItem. Copies the xpath, the categories and the description to the new instance of MetaZoneDef.
        /// </summary>
        /// <param name="xmlItem">xml item (may not be null)</param>
        /// <returns>New MetaZoneDef instance</returns>
        internal static MetaZoneDef CreateMetaZoneDef(XmlItem xmlItem)
        {
            MetaZoneDef metaZoneDef = MetaZoneDefFactory.Create();
            metaZoneDef.Categories = xmlItem.Categories;
            metaZoneDef.XPath = xmlItem.XPath;
            // Each definition gets a new Guid as its name, so the names are unique but differ
            // every time metadata is rebuilt.
            metaZoneDef.Name = Guid.NewGuid().ToString();
            metaZoneDef.Description = xmlItem.Description;

            return metaZoneDef;
        }

        /// <summary>
        /// Iterates over the item group structure and collects a flat list of all XmlItem instances.
        /// </summary>
        /// <param name="item">item or item group</param>
        /// <param name="result">result list (may not be null)</param>
        /// <param name="parentXPath">partent xpath where to append the item's xpath to</param>
        /// <param name="rowIndex">an optional row index indicating the relative row position</param>
        internal static void GetXmlItemFlatList(Item item, List<XmlItem> result, string parentXPath, int rowIndex)
        {
            if (item is ItemGroup)
            {
                // The parent path is reset on every group, so only an XmlItemGroup contributes a
                // prefix. A plain group hands an empty prefix to its children even when it sits
                // below an XmlItemGroup.
                parentXPath = string.Empty; // this clears the root element name of the xml document (cannot be contained in xpath)

                ItemGroup itemGroup = item as ItemGroup;
                if (item is XmlItemGroup)
                {
                    parentXPath = (item as XmlItemGroup).XPath;
                }

                bool tableColumns = itemGroup.GroupType == ItemGroupType.TableColumns;
                bool tableRows = itemGroup.GroupType == ItemGroupType.TableRows;

                int ignoredTableColumns = 0;
                Item child;

                if (itemGroup.Items != null)
                {
                    for (int i = 0; i < itemGroup.Items.Count; i++)
                    {
                        child = itemGroup.Items[i];
                        // In a TableColumns group the direct XmlItem children are column
                        // definitions and are not flattened. They are counted so that the row
                        // groups after them are numbered from 0.
                        if (tableColumns && child is XmlItem)
                        {
                            ignoredTableColumns++;
                        }
                        else
                        {
                            if (tableColumns)
                            {
                                // Example: with two column items followed by three row groups, the
                                // row groups sit at i = 2, 3 and 4 and get row indexes 0, 1 and 2.
                                rowIndex = i - ignoredTableColumns;
                            }
                            else if (!tableRows)
                            {
                                rowIndex = -1;
                            }
                            GetXmlItemFlatList(child, result, parentXPath, rowIndex);
                        }
                    }
                }
            }
            else if (item is XmlItem)
            {
                XmlItem xmlItem = item as XmlItem;
                // Leading dots are stripped so a relative item path such as ".//Amount" joins its
                // parent directly. With a parent "/Invoice" the result is "/Invoice//Amount". The
                // stored XPath is overwritten, so running this twice on the same item prefixes the
                // parent path a second time.
                string parsedXPath = xmlItem.XPath.TrimStart(new char[] { '.' });
                xmlItem.XPath = parentXPath + parsedXPath;
                if (rowIndex >= 0)
                {
                    // Row numbers shown to the user start at 1. The description is appended to in
                    // place, so an item flattened twice gets two numbers, as in "Amount 1 1".
                    xmlItem.Description += " " + (rowIndex + 1);
                }
                result.Add(xmlItem);
            }
        }

        /// <summary>
        /// Create a MetaTextZone
        /// </summary>
        /// <param name="metaZoneDef">The MetaTextZone needs to be assigned to a MetaZoneDef</param>
        /// <param name="xmlTextItem">Text to be assigned to completed MetaTextZone</param>
        internal static MetaTextZone CreateMetaTextZone(MetaZoneDef metaZoneDef, XmlTextItem xmlTextItem)
        {
            MetaTextZone textZone = MetaTextZoneFactory.Create();
            textZone.DefGuid = metaZoneDef.Guid;
            textZone.Text = xmlTextItem.Content;
            textZone.Definition = metaZoneDef;
            return textZone;
        }

        /// <summary>
        /// Create a MetaDateZone
        /// </summary>
        /// <param name="metaZoneDef">The MetaDateZone needs to be assigned to a MetaZoneDef</param>
        /// <param name="xmlDateItem">Text to be assigned to completed MetaDateZone</param>
        internal static MetaDateZone CreateMetaDateZone(MetaZoneDef metaZoneDef, XmlDateItem xmlDateItem)
        {
            MetaDateZone dateZone = MetaDateZoneFactory.Create();
            dateZone.DefGuid = metaZoneDef.Guid;

            if (xmlDateItem.ContentSpecified)
            {
                // The text takes the short date format of the current culture, while Date keeps
                // the full value. A date without content leaves the zone empty and DateSpecified
                // unset.
                dateZone.Text = xmlDateItem.Content.ToShortDateString();
                dateZone.Date = xmlDateItem.Content;
                dateZone.DateSpecified = true;
            }

            dateZone.Definition = metaZoneDef;
            return dateZone;
        }

        /// <summary>
        /// Create a MetaNumericZone
        /// </summary>
        /// <param name="metaZoneDef">The MetaNumericZone needs to be assigned to a MetaZoneDef</param>
        /// <param name="xmlNumericItem">Text to be assigned to completed MetaNumericZone</param>
        internal static MetaNumericZone CreateMetaNumericZone(MetaZoneDef metaZoneDef, XmlNumericItem xmlNumericItem)
        {
            MetaNumericZone numericZone = MetaNumericZoneFactory.Create();
            numericZone.DefGuid = metaZoneDef.Guid;

            if (xmlNumericItem.ContentSpecified)
            {
                numericZone.Text = xmlNumericItem.Content.ToString();
                numericZone.Number = xmlNumericItem.Content;
                numericZone.NumberSpecified = true;
            }

            numericZone.Definition = metaZoneDef;
            return numericZone;
        }

        /// <summary>
        /// Recursively counts the incoming connections of all xml items in the given collection of items.
        /// </summary>
        /// <param name="items">ObservableCollection of items</param>
        public static int CountIncomingConnections(ObservableCollection<RalviVik.Jobs.Config.Item> items)
        {
            XmlItem xmlItem;

            int countIncomingConnections = 0;
            foreach (RalviVik.Jobs.Config.Item item in items)
            {
                if (item is XmlItem)
                {
                    xmlItem = item as XmlItem;
                    if (xmlItem.ConnectionTarget != null)
                    {
                        countIncomingConnections += xmlItem.ConnectionTarget.Count;
                    }
                }
                else
                {
                    // Every item that is not an XmlItem is assumed to be an ItemGroup with a
                    // non-null Items collection.
                    countIncomingConnections += CountIncomingConnections((item as ItemGroup).Items);
                }
            }

            return countIncomingConnections;
        }

        /// <summary>
        /// Creates a row group by flattening a table column group structure. 
        /// </summary>
        /// <param name="tableColumnsItem">ItemGroup configuration of group type TableColumns</param>
        /// <param name="recMetadataActCfg">recognition metadata actions configuration</param>
        public static ItemGroup CreateRowFromColumns(ItemGroup tableColumnsItem, RecognizeActConfig recMetadataActCfg)
        {
            if (tableColumnsItem.GroupType != ItemGroupType.TableColumns)
            {
                throw new ArgumentException("CreateRowFromColumns() needs an ItemGroup of type TableColumns as input.");
            }

            // A single-column table is rejected here; IsSingleColumnTable detects that case so the
            // caller can wrap the item directly.
            if (tableColumnsItem.Items == null || tableColumnsItem.Items.Count <= 1)
            {
                throw new ArgumentException("CreateRowFromColumns() needs an ItemGroup with more than one child item. If the ItemGroup has only a single child item, please create an XmlItemVM instead of a TableRowsGroupVM.");
            }

            ItemGroup itemGroupRow = new ItemGroup();
            itemGroupRow.Items = new ObservableCollection<RalviVik.Jobs.Config.Item>();
            itemGroupRow.GroupType = ItemGroupType.TableRows;
            itemGroupRow.Name = tableColumnsItem.Name;

            foreach (RalviVik.Jobs.Config.Item item in tableColumnsItem.Items)
            {
                if (item is XmlItem)
                {
                    // A clone of the item is added, so the new row does not share its XmlItem
                    // instances with the column group.
                    itemGroupRow.Items.Add(Clone(item as XmlItem));
                }
            }

            return itemGroupRow;
        }

        /// <summary>
        /// Standard XmlItems are simply wrapped in their ViewModel counterparts.
        /// </summary>
        /// <param name="item">xml item definitions</param>
        /// <param name="parentGroupVM">item's parent group</param>
        /// <param name="recMetadataActCfg">recognition metadata actions config</param>
        public static XmlItemVM WrapXmlItem(XmlItem item, ItemGroupVM parentGroupVM, RecognizeActConfig recMetadataActCfg)
        {
            XmlItemVM result = null;

            if (item is XmlTextItem)
            {
                result = new XmlTextItemVM(item as XmlTextItem, parentGroupVM, recMetadataActCfg);
            }
            else if (item is XmlDateItem)
            {
                result = new XmlDateItemVM(item as XmlDateItem, parentGroupVM, recMetadataActCfg);
            }
            else if (item is XmlNumericItem)
            {
                result = new XmlNumericItemVM(item as XmlNumericItem, parentGroupVM, recMetadataActCfg);
            }

            return result;
        }

        public static bool IsSingleColumnTable(ItemGroup itemGrp)
        {
            bool result = false;

            int xmlItemCount = 0;

            if (itemGrp.GroupType == ItemGroupType.TableColumns)
            {
                // Only the leading run of XmlItems is counted, stopping at the first row group.
                // One column followed by any number of rows gives true.
                foreach (RalviVik.Jobs.Config.Item item in itemGrp.Items)
                {
                    if (!(item is XmlItem))
                    {
                        break;
                    }
                    xmlItemCount++;
                }

                result = xmlItemCount == 1;
            }

            return result;
        }

        /// <summary>
        /// Clone an instance of class XmlTextItemVM
        /// </summary>
        /// <param name="original">instance to be cloned (may not be null)</param>
        /// <param name="recMetadataActCfg">recognition actions configuration</param>
        public static XmlTextItemVM Clone(XmlTextItemVM original, RecognizeActConfig recMetadataActCfg)
        {
            XmlTextItem copyXmlItem = Clone(original.WrappedXmlTextItem);
            XmlItemVM copyVM = WrapXmlItem(copyXmlItem, original.ParentGroup, recMetadataActCfg);

            return copyVM as XmlTextItemVM;
        }

        /// <summary>
        /// Clone an instance of class XmlDateItemVM
        /// </summary>
        /// <param name="original">instance to be cloned (may not be null)</param>
        /// <param name="recMetadataActCfg">recognition actions configuration</param>
        public static XmlDateItemVM Clone(XmlDateItemVM original, RecognizeActConfig recMetadataActCfg)
        {
            XmlDateItem copyXmlItem = Clone(original.WrappedXmlDateItem);
            XmlItemVM copyVM = WrapXmlItem(copyXmlItem, original.ParentGroup, recMetadataActCfg);

            return copyVM as XmlDateItemVM;
        }

        /// <summary>
        /// Clone an instance of class XmlNumericItemVM
        /// </summary>
        /// <param name="original">instance to be cloned (may not be null)</param>
        /// <param name="recMetadataActCfg">recognition metadata actions configuration</param>
        public static XmlNumericItemVM Clone(XmlNumericItemVM original, RecognizeActConfig recMetadataActCfg)
        {
            XmlNumericItem copyXmlItem = Clone(original.WrappedXmlNumericItem);
            XmlItemVM copyVM = WrapXmlItem(copyXmlItem, original.ParentGroup, recMetadataActCfg);

            return copyVM as XmlNumericItemVM;
        }

        /// <summary>
        /// Simple clone method for instances of ItemGroup
        /// </summary>
        /// <param name="original">instance of ItemGroup to be cloned (may not be null)</param>
        /// <returns>cloned instance of ItemGroup</returns>
        public static ItemGroup Clone(ItemGroup original)
        {
            XmlItem clonedItem;
            ItemGroup copy = new ItemGroup();
            copy.Items = new ObservableCollection<RalviVik.Jobs.Config.Item>();
            copy.GroupType = original.GroupType;
            copy.Name = original.Name;
            copy.EditorOptions = original.EditorOptions;

            foreach (RalviVik.Jobs.Config.Item item in original.Items)
            {
                clonedItem = null;

                if (item is XmlTextItem)
                {
                    clonedItem = Clone(item as XmlTextItem);
                }
                else if (item is XmlDateItem)
                {
                    clonedItem = Clone(item as XmlDateItem);
                }
                else if (item is XmlNumericItem)
                {
                    clonedItem = Clone(item as XmlNumericItem);
                }

                if (clonedItem != null)
                {
                    copy.Items.Add(clonedItem);
                }
            }

            return copy;
        }

        /// <summary>
        /// Simple clone method for instances of XmlItem
        /// </summary>
        /// <param name="original">instance of XmlItem to be cloned (may not be null)</param>
        /// <returns>cloned instance of XmlItem</returns>
        public static XmlItem Clone(XmlItem original)
        {
            XmlItem clonedItem = null;

            if (original is XmlTextItem)
            {
                clonedItem = Clone(original as XmlTextItem);
            }
            else if (original is XmlNumericItem)
            {
                clonedItem = Clone(original as XmlNumericItem);
            }
            else if (original is XmlDateItem)
            {
                clonedItem = Clone(original as XmlDateItem);
            }

            return clonedItem;
        }

        /// <summary>
        /// Simple clone method for instances of XmlTextItem
        /// </summary>
        /// <param name="original">instance of XmlTextItem to be cloned (may not be null)</param>
        /// <returns>cloned instance of XmlTextItem</returns>
        public static XmlTextItem Clone(XmlTextItem original)
        {
            XmlTextItem copy = new XmlTextItem();
            CopyXmlItem(original, copy);
            return copy;
        }

        /// <summary>
        /// Simple clone method for instances of XmlDateItem
        /// </summary>
        /// <param name="original">instance of XmlDateItem to be cloned (may not be null)</param>
        /// <returns>cloned instance of XmlDateItem</returns>
        public static XmlDateItem Clone(XmlDateItem original)
        {
            XmlDateItem copy = new XmlDateItem();
            CopyXmlItem(original, copy);
            return copy;
        }

        /// <summary>
        /// Simple clone method for instances of XmlNumericItem
        /// </summary>
        /// <param name="original">instance of XmlNumericItem to be cloned (may not be null)</param>
        /// <returns>cloned instance of XmlNumericItem</returns>
        public static XmlNumericItem Clone(XmlNumericItem original)
        {
            XmlNumericItem copy = new XmlNumericItem();
            CopyXmlItem(original, copy);
            return copy;
        }

        private static void CopyXmlItem(XmlItem original, XmlItem copy)
        {
            copy.Categories = original.Categories;
            // The copy starts with an empty connection list, so cloned items never carry over
            // incoming connections. Categories and EditorOptions are shared by reference, not
            // copied.
            copy.ConnectionTarget = new ObservableCollection<Connection>();
            copy.Description = original.Description; 
            copy.EditorOptions = original.EditorOptions;
            copy.XPath = original.XPath;
            copy.VariableId = original.VariableId;
        }

        /// <summary>
        /// Clone an instance of class TableRowsGroupVM
        /// </summary>
        /// <param name="original">instance to be cloned (may not be null)</param>
        /// <param name="recMetadataActCfg">recognition actions configuration</param>
        public static TableRowsGroupVM Clone(TableRowsGroupVM original, RecognizeActConfig recMetadataActCfg)
        {
            ItemGroup newItemGroup = Clone(original.WrappedItemGroup);
            TableRowsGroupVM copyVM = new TableRowsGroupVM(newItemGroup, original.ParentGroup, recMetadataActCfg);

            XmlItemVM copyItemVM;

            // ChildItems is filled here from the cloned items, so the order of the view-model
            // children matches the order of the cloned group.
            foreach (RalviVik.Jobs.Config.Item item in newItemGroup.Items)
            {
                if (item is XmlItem)
                {
                    copyItemVM = WrapXmlItem(item as XmlItem, copyVM, recMetadataActCfg);
                    copyVM.ChildItems.Add(copyItemVM);
                }
            }

            return copyVM;
        }

        /// <summary>
        /// Determines the row's index / row number (counting starts at 1)
        /// </summary>
        /// <param name="rowGroup">instance of ItemGroup of group type TableRows</param>
        /// <param name="items">search items</param>
        public static int GetRowNumber(ItemGroup rowGroup, ObservableCollection<RalviVik.Jobs.Config.Item> items)
        {
            int rowNumber = -1;

            ItemGroup currentRowGroup;
            int rowIndex = 0;

            foreach (RalviVik.Jobs.Config.Item item in items)
            {
                if (item is ItemGroup && (item as ItemGroup).GroupType == ItemGroupType.TableRows)
                {
                    // Only TableRows groups are counted, so the column items before them do not
                    // shift the number. The groups are compared by reference, and -1 means the
                    // group was not found.
                    rowIndex++;
                    currentRowGroup = item as ItemGroup;

                    if (currentRowGroup == rowGroup)
                    {
                        rowNumber = rowIndex;
                        break;
                    }
                }
            }

            return rowNumber;
        }

        /// <summary>
        /// Determines the number of child rows of a table
        /// </summary>
        /// <param name="tableGroup">instance of ItemGroup of group type TableColumns</param>
        public static int CountTableChildRows(ItemGroup tableGroup)
        {
            if (tableGroup.GroupType != ItemGroupType.TableColumns)
            {
                throw new ArgumentException("CountTableChildRows() method must be called with an ItemGroup of type TableColumns.");
            }

            int result = 0;

            foreach (RalviVik.Jobs.Config.Item item in tableGroup.Items)
            {
                if (item is ItemGroup && (item as ItemGroup).GroupType == ItemGroupType.TableRows)
                {
                    result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Detects the table row group that contains the given child.
        /// </summary>
        /// <param name="parentTable">instance of ItemGroup of group type TableColumns</param>
        /// <param name="rowChild">instance of XmlItem</param>
        public static ItemGroup FindTableRow(ItemGroup parentTable, XmlItem rowChild)
        {
            ItemGroup result = null;

            if (parentTable.GroupType != ItemGroupType.TableColumns)
            {
                throw new ArgumentException("FindRow() method must be called with an ItemGroup of type TableColumns.");
            }

            ItemGroup itemGroupRow;
            foreach (RalviVik.Jobs.Config.Item item in parentTable.Items)
            {
                if (item is ItemGroup && (item as ItemGroup).GroupType == ItemGroupType.TableRows)
                {
                    itemGroupRow = item as ItemGroup;
                    foreach (RalviVik.Jobs.Config.Item childItem in itemGroupRow.Items)
                    {
                        if (childItem == rowChild)
                        {
                            result = itemGroupRow;
                            break;
                        }
                    }
                }

                // This stops the outer loop once the row is found. The inner break only leaves the
                // search through the row's children.
                if (result != null)
                {
                    break;
                }
            }

            return result;
        }
    }
}
