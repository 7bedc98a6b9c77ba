/*
 * Static extension helpers that inspect and edit printer configurations and their process
 * definitions, mostly by branching on the runtime type of each activity config. One group decides
 * whether an activity config or process counts as configured. Another finds zone-based elements
 * that can be pruned and strips them, either all of them or, when a product license is missing,
 * only the barcode ones. CanPruneIndexActConfig and PruneIndexActConfig apply the same test: an
 * index assignment goes when its recognition field's first value target has no connection whose
 * source is not a ZoneSource. The rest reorders connections, collects and counts separation rules,
 * relinks zones and anchors to their definitions, and rewrites process identifiers. Methods that
 * change process identities or the separate process then call UpdateProcessDefReferences, which
 * repoints the separate and select activities at the current processes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Jobs.Config.Extensions
{
    public static partial class ConfigExtensions
    {
        /// <summary>
        /// Checks if initialized, empty process elements are available. 
        /// </summary>
        /// <param name="processConfig"></param>
        /// <param name="parentProcess"></param>
        /// <returns></returns>
        public static Boolean CanPrune(this ProcessConfig processConfig, ProcessDef parentProcess)
        {
            // Start from the general configured check; for every config type except the two below,
            // that check is also the prune answer.
            Boolean result = IsConfigured(parentProcess, processConfig);

            // Recognize and index configs replace the general result with their own prune test, so
            // for these two types IsConfigured does not affect the outcome.
            if (processConfig is RecognizeActConfig)
                result = CanPruneRecognizeActConfig(processConfig as RecognizeActConfig, parentProcess);
            else if (processConfig is IndexActConfig)
                result = CanPruneIndexActConfig(processConfig as IndexActConfig, parentProcess);

            return result;
        }

        /// <summary>
        /// Under a PrinterProcessDef, returns true when any field's first value target has a
        /// zone-sourced connection, or when the body or a face layout still holds anchors or zones.
        /// Under any other parent, it falls back to IsConfigured.
        /// </summary>
        public static Boolean CanPruneRecognizeActConfig(RecognizeActConfig actConfig, ProcessDef parentProcess)
        {
            Boolean result = false;

            // Non-printer parents need no zone scan; the general configured check decides for
            // them.
            if (!(parentProcess is PrinterProcessDef))
                result = IsConfigured(parentProcess, actConfig);
            else if (actConfig.Header.Target != null && actConfig.Header.Target.Fields != null)
            {
                // Each field is assumed to have at least one value target, because only
                // ValueTargets[0] is read.
                foreach (RecognitionField rField in actConfig.Header.Target.Fields)
                {
                    // Only whether the list is non-empty matters here; the first field with any
                    // zone-sourced connection settles the result and ends the field scan.
                    List<Connection> zoneConnections = new List<Connection>();
                    foreach (Connection c in rField.ValueTargets[0])
                    {
                        if (c.Source is ZoneSource)
                            zoneConnections.Add(c);
                    }
                    if (zoneConnections.Count > 0)
                    {
                        result = true;
                        break;
                    }
                }

                // This runs even when no field matched, so element definitions left in the body
                // alone are enough to allow pruning.
                if (actConfig.Body.AnchorDefs.Count > 0 || actConfig.Body.ZoneDefs.Count > 0)
                    result = true;
                // The face layout scan can still set true after the checks above, but it never
                // resets the result to false.
                foreach (FaceLayout faceLayout in actConfig.Body.FaceLayouts)
                {
                    if (faceLayout.Anchors.Count > 0 || faceLayout.Zones.Count > 0)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true when at least one assignment targets a recognition field (matched on name
        /// and type) whose first value target holds only ZoneSource connections or none at all.
        /// This matches what PruneIndexActConfig would remove.
        /// </summary>
        public static Boolean CanPruneIndexActConfig(IndexActConfig actConfig, ProcessDef parentProcess)
        {
            Boolean result = false;
            ProcessDefAccessor accessor = new ProcessDefAccessor(parentProcess);
            // With no recognize activity in the parent process, there is nothing to compare
            // against, so the result stays false.
            RecognizeActConfig recActConfig = accessor.RecognizeActConfig;

            if (recActConfig != null)
            {
                List<IndexAssignment> assignmentsWithOnlyZoneConnections = new List<IndexAssignment>();
                foreach (IndexAssignment assignment in actConfig.Assignments)
                {
                    // Assignments whose field is not found are ignored, so they never make the
                    // config prunable.
                    RecognitionField recField = GetField(recActConfig, assignment.TargetFieldName, assignment.FieldType);
                    if (recField != null)
                    {
                        ObservableCollection<Connection> connections = recField.ValueTargets[0];
                        // Example: a field with connections [ZoneSource] qualifies, as does an
                        // empty list, but [ZoneSource, other source] does not because the loop
                        // finds the non-zone one.
                        Boolean hasNonZoneConnection = false;
                        foreach (Connection c in connections)
                        {
                            if (!(c.Source is ZoneSource))
                            {
                                hasNonZoneConnection = true;
                                break;
                            }
                        }

                        if (!hasNonZoneConnection)
                            assignmentsWithOnlyZoneConnections.Add(assignment);
                    }
                }

                // The list is only used for its count; any single qualifying assignment is enough.
                if (assignmentsWithOnlyZoneConnections.Count > 0)
                    result = true;
            }

            return result;
        }

        /// <summary>
        /// Dispatches on the concrete config type. Types without a branch raise
        /// NotSupportedException, so a caller has to check the type, or know it is one of the six
        /// handled here, before calling.
        /// </summary>
        public static void Prune(this ProcessConfig processConfig, ProcessDef parentProcess)
        {
            if (processConfig is AddOverlayActConfig)
                PruneAddOverlayActConfig(processConfig as AddOverlayActConfig, parentProcess);
            else if (processConfig is IndexActConfig)
                PruneIndexActConfig(processConfig as IndexActConfig, parentProcess);
            else if (processConfig is RecognizeActConfig)
            {
                // A recognize config with an XmlTarget is handled as the metadata variant; without
                // one, zone connections and elements are stripped instead.
                RecognizeActConfig recActCfg = processConfig as RecognizeActConfig;
                if(recActCfg.Header.XmlTarget == null)
                    PruneRecognizeActConfig(recActCfg, parentProcess);
                else
                    PruneRecognizeMetadataActConfig(recActCfg, parentProcess);
            }
            else if (processConfig is SeparateActConfig)
                PruneSeparateActConfig(processConfig as SeparateActConfig, parentProcess);
            else if (processConfig is SignActConfig)
                PruneSignActConfig(processConfig as SignActConfig, parentProcess);
            else if (processConfig is EmailActConfig)
                PruneEmailActConfig(processConfig as EmailActConfig, parentProcess);
            else
		        throw new NotSupportedException(String.Format("The Prune() method is not implemented (yet) for ProcessConfigs of type {0}.", processConfig.GetType()));
        }

        /// <summary>
        /// Drops every overlay, after which IsAddOverlayActConfigConfigured reports false because
        /// the count is zero.
        /// </summary>
        public static void PruneAddOverlayActConfig(AddOverlayActConfig actConfig, ProcessDef parentProcess)
        {
            actConfig.Overlays.Clear();
        }

        /// <summary>
        /// Clearing Binary is what makes IsSignActConfigConfigured return false afterwards; the
        /// Certificate object itself is kept.
        /// </summary>
        public static void PruneSignActConfig(SignActConfig actConfig, ProcessDef parentProcess)
        {
            actConfig.Certificate.Binary = null;
            actConfig.Certificate.SKI = null;
        }

        /// <summary>
        /// Email configs are accepted by Prune but left unchanged.
        /// </summary>
        public static void PruneEmailActConfig(EmailActConfig actConfig, ProcessDef parentProcess)
        {
            //do nothing
        }

        /// <summary>
        /// Removes the same assignments that CanPruneIndexActConfig counts: those whose matching
        /// recognition field has only zone-sourced connections, or none, in its first value target.
        /// </summary>
        public static void PruneIndexActConfig(IndexActConfig actConfig, ProcessDef parentProcess)
        {
            ProcessDefAccessor accessor = new ProcessDefAccessor(parentProcess);
            RecognizeActConfig recActConfig = accessor.RecognizeActConfig;

            if (recActConfig != null)
            {
                // Assignments are collected first and removed after the scan, because removing
                // from a collection while enumerating it with foreach throws.
                List<IndexAssignment> assignmentsToBeRemoved = new List<IndexAssignment>();
                foreach (IndexAssignment assignment in actConfig.Assignments)
                {
                    RecognitionField recField = GetField(recActConfig, assignment.TargetFieldName, assignment.FieldType);
                    // Assignments with no matching field are left in place.
                    if (recField != null)
                    {
                        ObservableCollection<Connection> connections = recField.ValueTargets[0];
                        Boolean hasNonZoneConnection = false;
                        foreach (Connection c in connections)
                        {
                            if (!(c.Source is ZoneSource))
                            {
                                hasNonZoneConnection = true;
                                break;
                            }
                        }

                        if (!hasNonZoneConnection)
                            assignmentsToBeRemoved.Add(assignment);
                    }
                }

                // Each collected assignment came from Assignments itself, so each Remove finds its
                // item.
                foreach (IndexAssignment assignment in assignmentsToBeRemoved)
                {
                    actConfig.Assignments.Remove(assignment);
                }
            }

        }

        public static void PruneSeparateActConfig(SeparateActConfig actConfig, ProcessDef parentProcess)
        {
            actConfig.SeparationRules.Clear();
        }

        /// <summary>
        /// Removes every ZoneSource connection from all value targets of all fields, not only the
        /// first, and then deletes all anchors and zones. Connections with other source types
        /// survive.
        /// </summary>
        public static void PruneRecognizeActConfig(RecognizeActConfig actConfig, ProcessDef parentProcess)
        {
            if (actConfig.Header.Target != null && actConfig.Header.Target.Fields != null)
            {
                foreach (RecognitionField rField in actConfig.Header.Target.Fields)
                {
                    foreach (ObservableCollection<Connection> valueTarget in rField.ValueTargets)
                    {
                        // Collect-then-remove avoids changing the ObservableCollection while it is
                        // being enumerated.
                        List<Connection> toConnectionToBeRemoved = new List<Connection>();
                        foreach (Connection c in valueTarget)
                        {
                            if (c.Source is ZoneSource)
                                toConnectionToBeRemoved.Add(c);
                        }
                        foreach (Connection con in toConnectionToBeRemoved)
                        {
                            valueTarget.Remove(con);
                        }
                    }
                }
            }

            // Passing false removes all anchors and zones, not just barcode ones.
            PruneElements(actConfig, false);
        }

        /// <summary>
        /// Resets the metadata form of a recognize config. Once XmlTarget is null, later calls to
        /// Prune and IsConfigured take the non-metadata recognize branch for this config.
        /// </summary>
        public static void PruneRecognizeMetadataActConfig(RecognizeActConfig actConfig, ProcessDef parentProcess)
        {
            actConfig.Header.XmlTarget = null;
            actConfig.Body.AnchorDefs.Clear();
            actConfig.Body.ZoneDefs.Clear();
            // Only TableDefs is null-checked; AnchorDefs, ZoneDefs and FaceLayouts are expected to
            // exist.
            if(actConfig.Body.TableDefs != null)
            {
                actConfig.Body.TableDefs.Clear();
            }
            // Face layouts themselves are kept, so their count still lines up with other configs;
            // only their content and metadata are cleared.
            foreach (FaceLayout faceLayout in actConfig.Body.FaceLayouts)
            {
                faceLayout.Anchors.Clear();
                faceLayout.Zones.Clear();
                faceLayout.Metadata = null;
            }
        }

        /// <summary>
        /// Removes only barcode-sourced connections and barcode zones and zone definitions, keeping
        /// anchors and all other zones. Returns true if anything was removed.
        /// </summary>
        public static Boolean PruneBarcodeElementsFromRecognizeActConfig(RecognizeActConfig actConfig)
        {
            Boolean cfgChanged = false;

            if (actConfig.Header.Target != null && actConfig.Header.Target.Fields != null)
            {
                foreach (RecognitionField rField in actConfig.Header.Target.Fields)
                {
                    foreach (ObservableCollection<Connection> valueTarget in rField.ValueTargets)
                    {
                        List<Connection> toConnectionToBeRemoved = new List<Connection>();
                        foreach (Connection c in valueTarget)
                        {
                            // Only BarcodeZoneSource connections qualify, which is narrower than
                            // the ZoneSource test used by PruneRecognizeActConfig.
                            if (c.Source is BarcodeZoneSource)
                                toConnectionToBeRemoved.Add(c);
                        }
                        foreach (Connection con in toConnectionToBeRemoved)
                        {
                            valueTarget.Remove(con);
                            // Set inside the removal loop, so the flag turns true only when at
                            // least one connection is actually removed.
                            cfgChanged = true;
                        }
                    }
                }
            }

            // The ternary keeps an earlier true while still always running PruneElements, so both
            // parts are pruned regardless of the first result.
            cfgChanged = PruneElements(actConfig, true) ? true : cfgChanged;
            
            return cfgChanged;
        }

        /// <summary>
        /// With deleteOnlyBarcodeElements false, clears all anchors and zones in every face layout
        /// and all anchor and zone definitions in the body. With true, removes only BarcodeZone and
        /// BarcodeZoneDef items and leaves anchors alone. Returns true only when something was
        /// removed.
        /// </summary>
        public static Boolean PruneElements(RecognizeActConfig recActCfg, Boolean deleteOnlyBarcodeElements)
        {
            Boolean cfgChanged = false;

            foreach (FaceLayout fl in recActCfg.Body.FaceLayouts)
            {
                List<Zone> zonesToBeDeleted = new List<Zone>();
                // Anchors are cleared only when present, so an already empty layout does not
                // report a change.
                if (!deleteOnlyBarcodeElements && fl.Anchors.Count > 0)
                {
                    fl.Anchors.Clear();
                    cfgChanged = true;
                }
                foreach (Zone zone in fl.Zones)
                {
                    // In full mode every zone is collected; in barcode mode only BarcodeZone
                    // instances are collected.
                    if (!deleteOnlyBarcodeElements ||
                        zone is BarcodeZone)
                        zonesToBeDeleted.Add(zone);
                }

                // Removal is done after the scan so the Zones collection is not modified during
                // its own enumeration.
                foreach (Zone zone in zonesToBeDeleted)
                {
                    fl.Zones.Remove(zone);
                    cfgChanged = true;
                }
            }
            // The same collect-then-remove pattern is repeated for the body-level definitions.
            List<ZoneDef> zoneDefsToBeDeleted = new List<ZoneDef>();

            // Anchor definitions are kept in barcode mode, matching the per-layout anchor handling
            // above.
            if (!deleteOnlyBarcodeElements && recActCfg.Body.AnchorDefs.Count > 0)
            {
                recActCfg.Body.AnchorDefs.Clear();
                cfgChanged = true;
            }
            foreach (ZoneDef zoneDef in recActCfg.Body.ZoneDefs)
            {
                if (!deleteOnlyBarcodeElements ||
                    zoneDef is BarcodeZoneDef)
                    zoneDefsToBeDeleted.Add(zoneDef);
            }
            foreach (ZoneDef zoneDef in zoneDefsToBeDeleted)
            {
                recActCfg.Body.ZoneDefs.Remove(zoneDef);
                cfgChanged = true;
            }

            // Example: one layout with 2 anchors and a barcode zone, in barcode mode, removes just
            // the zone and returns true; in full mode the anchors go too.
            return cfgChanged;
        }

        /// <summary>
        /// Reordering connections. Used in case of PrinterProcessDef
        /// </summary>
        /// <param name="recField"></param>
        /// <param name="moveItems"></param>
        public static void ReorderConnections(this RecognitionField recField, List<MoveItem> moveItems)
        {
            // Only the first value target of the field is reordered.
            ReorderConnections(recField.ValueTargets[0], moveItems);
        }

        /// <summary>
        /// Reordering connections. Used in case of RecognizePrinterProcessDef
        /// </summary>
        /// <param name="xmlItem"></param>
        /// <param name="moveItems"></param>
        public static void ReorderConnections(this XmlItem xmlItem, List<MoveItem> moveItems)
        {
            ReorderConnections(xmlItem.ConnectionTarget, moveItems);
        }

        /// <summary>
        /// Builds the new order in a temporary list by asking, for each new position, which old
        /// index moves there, and then replaces the collection contents. Example: [A, B, C] with
        /// moves (old 1 to new 0, old 2 to new 1, old 0 to new 2) becomes [B, C, A].
        /// </summary>
        public static void ReorderConnections(ObservableCollection<Connection> connections, List<MoveItem> moveItems)
        {
            List<Connection> tempConnections = new List<Connection>();

            // moveItems must cover every new index from 0 to Count-1; any gap raises
            // ArgumentException before the collection is touched, because the clear below comes
            // after this loop.
            for (int newItemIndex = 0; newItemIndex < connections.Count; newItemIndex++)
            {
                int oldItemIndex = GetOldItemIndex(moveItems, newItemIndex);
                if (oldItemIndex == -1)
                    throw new ArgumentException(String.Format("Illegal MoveItem request. Item with new index {0} was not found.",newItemIndex));

                // An old index outside the collection range makes this indexer throw.
                tempConnections.Add(connections[oldItemIndex]);
            }

            // Clearing and re-adding, instead of moving items in place, lets the collection keep
            // the same instance while its contents take the new order.
            connections.Clear();

            for (int i = 0; i < tempConnections.Count; i++)
                connections.Add(tempConnections[i]);
        }

        /// <summary>
        /// Linear search for the first MoveItem with the requested new index; returns -1 when none
        /// matches, which the caller treats as an illegal request.
        /// </summary>
        private static int GetOldItemIndex(List<MoveItem> moveItems, int newItemIndex)
        {
            int oldItemIndex = -1;
            for (int i = 0; i < moveItems.Count; i++)
            {
                if (moveItems[i].NewItemIndex == newItemIndex)
                {
                    oldItemIndex = moveItems[i].OldItemIndex;
                    break;
                }
            }
            return oldItemIndex;
        }

        /// <summary>
        /// Needs both a face layout carrying metadata of the given type and at least one connection
        /// from a meta zone anywhere in the fields.
        /// </summary>
        public static Boolean IsIndexingFromMetadataConfigured(this RecognizeActConfig recActConfig, String metaIndexingTypeId)
        {
            return recActConfig.ContainsMetadata(metaIndexingTypeId) && recActConfig.HasConnectionsFromMetaZones();
        }

        /// <summary>
        /// Returns true when any face layout's metadata has the requested document type id; layouts
        /// without metadata are skipped.
        /// </summary>
        public static Boolean ContainsMetadata(this RecognizeActConfig recActConfig, String metaTypeId)
        {
            Boolean result = false;
            foreach (FaceLayout faceLayout in recActConfig.Body.FaceLayouts)
            {
                if (faceLayout.Metadata != null && faceLayout.Metadata.DocumentTypeId == metaTypeId)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Checks only the header's XmlTarget, not the face layouts, and is false when any link in
        /// the chain is null.
        /// </summary>
        public static Boolean HasXmlTarget(this RecognizeActConfig recActConfig, String metaTypeId)
        {
            return recActConfig.Header.XmlTarget != null && recActConfig.Header.XmlTarget.Metadata != null && recActConfig.Header.XmlTarget.Metadata.DocumentTypeId == metaTypeId;
        }

        /// <summary>
        /// Returns the metadata of the first face layout whose document type id matches, or null
        /// when none matches or the id is null or empty.
        /// </summary>
        public static XmlMetadata GetMetadata(this RecognizeActConfig recActConfig, String metaTypeId)
        {
            XmlMetadata xmlMeta = null;
            if (!String.IsNullOrEmpty(metaTypeId))
            {
                foreach (FaceLayout faceLayout in recActConfig.Body.FaceLayouts)
                {
                    if (faceLayout.Metadata != null && faceLayout.Metadata.DocumentTypeId == metaTypeId)
                    {
                        xmlMeta = faceLayout.Metadata;
                        break;
                    }
                }
            }

            return xmlMeta;
        }

        /// <summary>
        /// Scans every value target of every field for a connection whose source is a
        /// MetaZoneSource. Header.Target.Fields is assumed non-null once Target exists.
        /// </summary>
        public static Boolean HasConnectionsFromMetaZones(this RecognizeActConfig recActConfig)
        {
            Boolean result = false;
            if (recActConfig.Header.Target != null)
            {
                foreach (RecognitionField recField in recActConfig.Header.Target.Fields)
                {
                    foreach (ObservableCollection<Connection> valueTarget in recField.ValueTargets)
                    {
                        foreach (Connection c in valueTarget)
                        {
                            if (c.Source is MetaZoneSource)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Looks a field up by both database name and field type; a name match with a different
        /// type does not count. Returns the first match, or null when there is no target, no
        /// fields, or no match.
        /// </summary>
        public static RecognitionField GetField(this RecognizeActConfig config, String fieldDbName, DWFieldType fieldType)
        {
            RecognitionField result = null;
            if (config.Header.Target != null && config.Header.Target.Fields != null)
            {
                foreach (RecognitionField f in config.Header.Target.Fields)
                {
                    if (f.DBFieldName == fieldDbName && f.DWFieldType == fieldType)
                    {
                        result = f;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Removes separation rules whose top-level rule is a RuleGroup with null or no children.
        /// Rules of any other kind are kept even if they hold nothing, and a null config is a
        /// no-op.
        /// </summary>
        public static void RemoveEmptySeparationRules(this SeparateActConfig config)
        {
            if (config == null)
                return;

            RuleGroup ruleGrp;
            // Deletions are collected during the scan and applied afterwards, so SeparationRules
            // is not modified while being enumerated.
            List<SeparationRule> rulesToBeDeleted = new List<SeparationRule>();
            foreach (SeparationRule sepRule in config.SeparationRules)
            {
                if (sepRule.Rule is RuleGroup)
                {
                    ruleGrp = sepRule.Rule as RuleGroup;

                    if (ruleGrp.Childs == null || ruleGrp.Childs.Count == 0)
                        rulesToBeDeleted.Add(sepRule);
                }
            }

            foreach (SeparationRule sepRule in rulesToBeDeleted)
                config.SeparationRules.Remove(sepRule);
        }
        /// <summary>
        /// Only recognize printer, separate printer and plain printer processes are evaluated; any
        /// other process type yields false. The order of the tests decides which check runs for an
        /// object that matches more than one type.
        /// </summary>
        public static Boolean IsConfigured(this ProcessDef processDef)
        {
            Boolean result = false;

            if (processDef is RecognizePrinterProcessDef)
                result = IsRecognizePrinterProcessConfigured(processDef as RecognizePrinterProcessDef);
            else if (processDef is SeparatePrinterProcessDef)
                result = IsSeparatePrinterProcessConfigured(processDef as SeparatePrinterProcessDef);
            else if (processDef is PrinterProcessDef)
                result = IsPrinterProcessConfigured(processDef as PrinterProcessDef);

            return result;
        }

        /// <summary>
        /// Configured means the select-process activity exists, is enabled, and its config passes
        /// IsConfigured, which for a select config means a selected process is set.
        /// </summary>
        public static Boolean IsRecognizePrinterProcessConfigured(RecognizePrinterProcessDef processDef)
        {
            Boolean result = false;

            if (processDef != null)
            {
                ProcessDefAccessor accessor = new ProcessDefAccessor(processDef);
                SelectProcessActConfig selActCfg = accessor.SelectProcessActConfig;
                ActivityDef selProcActDef = accessor.SelectProcessActivityDef;

                // Short-circuit order matters: the Enabled and IsConfigured checks run only after
                // both the definition and config have been found non-null.
                result = selProcActDef != null && selActCfg != null && selProcActDef.Enabled && IsConfigured(processDef, selActCfg);
            }

            return result;
        }

        /// <summary>
        /// Configured means the separate activity exists, is enabled, and holds at least one
        /// separation rule through IsSeparateActConfigConfigured.
        /// </summary>
        public static Boolean IsSeparatePrinterProcessConfigured(SeparatePrinterProcessDef processDef)
        {
            Boolean result = false;

            if (processDef != null)
            {
                ProcessDefAccessor accessor = new ProcessDefAccessor(processDef);
                SeparateActConfig sepActCfg = accessor.SeparateActConfig;
                ActivityDef sepActDef = accessor.SeparateActivityDef;

                result = sepActDef != null && sepActCfg != null && sepActDef.Enabled && IsConfigured(processDef, sepActCfg);
            }

            return result;
        }

        /// <summary>
        /// A plain printer process counts as configured when its store activity is present and
        /// enabled and its target names a file cabinet with a non-empty Guid.
        /// </summary>
        public static Boolean IsPrinterProcessConfigured(PrinterProcessDef processDef)
        {
            Boolean result = false;

            if (processDef != null)
            {
                ProcessDefAccessor accessor = new ProcessDefAccessor(processDef);
                StoreActConfig storeActCfg = accessor.StoreActConfig;
                ActivityDef storeActDef = accessor.StoreActivityDef;

                result = storeActDef != null && storeActCfg != null && storeActDef.Enabled && IsConfigured(processDef, storeActCfg);
            }

            return result;
        }

        /// <summary>
        /// Dispatches to the per-type check; unmatched types, and a null config (which fails every
        /// type test), return false.
        /// </summary>
        public static Boolean IsConfigured(this ProcessDef parentProcess, ProcessConfig processConfig)
        {
            Boolean result = false;

            if (processConfig is AddOverlayActConfig)
                result = IsAddOverlayActConfigConfigured(parentProcess, processConfig as AddOverlayActConfig);
            else if (processConfig is EmailActConfig)
                result = IsEmailActConfigConfigured(parentProcess, processConfig as EmailActConfig);
            else if (processConfig is IndexActConfig)
                result = IsIndexActConfigConfigured(parentProcess, processConfig as IndexActConfig);
            else if (processConfig is NotifyUserActConfig)
                result = IsNotifyUserActConfigConfigured(parentProcess, processConfig as NotifyUserActConfig);
            else if (processConfig is PrintActConfig)
                result = IsPrintActConfigConfigured(parentProcess, processConfig as PrintActConfig);
            else if (processConfig is RecognizeActConfig)
            {
                RecognizeActConfig recActCfg = processConfig as RecognizeActConfig;
                // As in Prune, the presence of an XmlTarget selects the metadata check over the
                // zone/connection check.
                if(recActCfg.Header.XmlTarget == null)
                    result = IsRecognizeActConfigConfigured(parentProcess, recActCfg);
                else
                    result = IsRecognizeMetadataActConfigConfigured(parentProcess, recActCfg);
            }
            else if (processConfig is SignActConfig)
                result = IsSignActConfigConfigured(parentProcess, processConfig as SignActConfig);
            else if (processConfig is SelectProcessActConfig)
                result = IsSelectProcessActConfigConfigured(parentProcess, processConfig as SelectProcessActConfig);
            else if (processConfig is SeparateActConfig)
                result = IsSeparateActConfigConfigured(parentProcess, processConfig as SeparateActConfig);
            else if (processConfig is StartIntellixActConfig)
                result = IsStartIntellixActConfigConfigured(parentProcess, processConfig as StartIntellixActConfig);
            else if (processConfig is StoreActConfig)
                result = IsStoreActConfigConfigured(parentProcess, processConfig as StoreActConfig);
            else if (processConfig is PrinterProcessConfig)
                result = IsPrinterProcessConfigConfigured(parentProcess, processConfig as PrinterProcessConfig);
            else if (processConfig is ImportActConfig)
                result = IsImportActConfigConfigured(parentProcess, processConfig as ImportActConfig);
            else if (processConfig is ConvertActConfig)
                result = IsConvertActConfigConfigured(parentProcess, processConfig as ConvertActConfig);
            else if (processConfig is ImproveActConfig)
                result = IsImproveActConfigConfigured(parentProcess, processConfig as ImproveActConfig);
            else if (processConfig is ExternalIndexActConfig)
                result = IsExternalIndexActConfigConfigured(parentProcess, processConfig as ExternalIndexActConfig);
            else if (processConfig is PluginIndexActConfig)
                result = IsPluginIndexActConfigConfigured(parentProcess, processConfig as PluginIndexActConfig);

            return result;
        }

        /// <summary>
        /// Requires at least one overlay; an empty or null list means not configured.
        /// </summary>
        public static Boolean IsAddOverlayActConfigConfigured(ProcessDef parentProcess, AddOverlayActConfig actConfig)
        {
            return actConfig != null && actConfig.Overlays != null && actConfig.Overlays.Count > 0;
        }

        /// <summary>
        /// The config's own Enabled flag is the whole test.
        /// </summary>
        public static Boolean IsEmailActConfigConfigured(ProcessDef parentProcess, EmailActConfig actConfig)
        {
            return actConfig != null && actConfig.Enabled;
        }

        /// <summary>
        /// Requires at least one index assignment.
        /// </summary>
        public static Boolean IsIndexActConfigConfigured(ProcessDef parentProcess, IndexActConfig actConfig)
        {
            return actConfig != null && actConfig.Assignments != null && actConfig.Assignments.Count > 0;
        }

        /// <summary>
        /// Mere presence counts as configured for this type.
        /// </summary>
        public static Boolean IsNotifyUserActConfigConfigured(ProcessDef parentProcess, NotifyUserActConfig actConfig)
        {
            return actConfig != null;
        }

        /// <summary>
        /// A printer name must be set; its value is not otherwise checked.
        /// </summary>
        public static Boolean IsPrintActConfigConfigured(ProcessDef parentProcess, PrintActConfig actConfig)
        {
            return actConfig != null && actConfig.PrinterConnection != null && actConfig.PrinterConnection.PrinterName != null;
        }

        /// <summary>
        /// Returns true if a recognition field has a connection (printer process) or if zone definitions exist (recognize or separate process).
        /// </summary>
        /// <param name="parentProcess"></param>
        /// <param name="actConfig"></param>
        /// <returns></returns>
        public static Boolean IsRecognizeActConfigConfigured(ProcessDef parentProcess, RecognizeActConfig actConfig)
        {
            // Header is read without a null check, so actConfig.Header must exist whenever
            // actConfig is non-null.
            Boolean result = false;
            if (actConfig == null || actConfig.Header.Target == null || actConfig.Header.Target.Fields == null)
                return result;

            // For printer processes any non-empty value target in any field is enough. Example:
            // three fields, only the second has one connection in its second value target, and the
            // result is true.
            if (parentProcess is PrinterProcessDef)
            {
                foreach (RecognitionField recField in actConfig.Header.Target.Fields)
                {
                    foreach (ObservableCollection<Connection> connections in recField.ValueTargets)
                    {
                        if (connections.Count > 0)
                        {
                            result = true;
                            break;
                        }
                    }
                    // The inner break leaves only the value-target loop; this check ends the field
                    // loop once a connection has been found.
                    if (result)
                        break;
                }
            }
            else if (parentProcess is RecognizePrinterProcessDef || parentProcess is SeparatePrinterProcessDef)
            {
                // Recognize and separate printer processes ignore connections and look only at
                // zone definitions; any other parent falls through to false.
                result = actConfig.Body.ZoneDefs.Count > 0;
            }
            return result;
        }

        /// <summary>
        /// A metadata recognize config counts as configured only when its XmlTarget metadata has at
        /// least one item and the Enabled flag is both specified and true.
        /// </summary>
        public static Boolean IsRecognizeMetadataActConfigConfigured(ProcessDef parentProcess, RecognizeActConfig actConfig)
        {
            Boolean result = false;

            if (actConfig == null ||
                actConfig.Header.XmlTarget == null ||
                actConfig.Header.XmlTarget.Metadata == null ||
                actConfig.Header.XmlTarget.Metadata.Items == null ||
                actConfig.Header.XmlTarget.Metadata.Items.Count == 0)
                result = false;
            else
                result = actConfig.EnabledSpecified && actConfig.Enabled;
            // Example: five metadata items but EnabledSpecified false gives false; no items at all
            // gives false whatever the flags say.
            return result;
        }

        private static Boolean HasIncomingConnections(ObservableCollection<Item> items)
        {
            Boolean result = false;
            if (items != null)
                foreach (Item item in items)
                {
                    if (item is XmlItem)
                        result = (item as XmlItem).ConnectionTarget != null && (item as XmlItem).ConnectionTarget.Count > 0;
                    else
                        result = HasIncomingConnections((item as ItemGroup).Items);

                    if (result)
                        break;
                }
            return result;
        }

        /// <summary>
        /// A certificate binary must be present; PruneSignActConfig clears exactly this value.
        /// </summary>
        public static Boolean IsSignActConfigConfigured(ProcessDef parentProcess, SignActConfig actConfig)
        {
            return actConfig != null && actConfig.Certificate != null && actConfig.Certificate.Binary != null;
        }

        /// <summary>
        /// Configured once a target process has been selected; UpdateProcessDefReferences keeps
        /// that selection pointed at the right process.
        /// </summary>
        public static Boolean IsSelectProcessActConfigConfigured(ProcessDef parentProcess, SelectProcessActConfig actConfig)
        {
            return actConfig != null && actConfig.SelectedProcess != null;
        }

        /// <summary>
        /// At least one separation rule is required.
        /// </summary>
        public static Boolean IsSeparateActConfigConfigured(ProcessDef parentProcess, SeparateActConfig actConfig)
        {
            return actConfig != null && actConfig.SeparationRules != null && actConfig.SeparationRules.Count > 0;
        }

        /// <summary>
        /// Mere presence counts as configured for this type.
        /// </summary>
        public static Boolean IsStartIntellixActConfigConfigured(ProcessDef parentProcess, StartIntellixActConfig actConfig)
        {
            return actConfig != null;
        }

        /// <summary>
        /// Requires a target item naming a file cabinet whose Guid is not Guid.Empty.
        /// </summary>
        public static Boolean IsStoreActConfigConfigured(ProcessDef parentProcess, StoreActConfig actConfig)
        {
            if (actConfig != null && actConfig.Target != null && actConfig.Target.Item != null && actConfig.Target.Item.FileCabinetGuid != null)
                return actConfig.Target.Item.FileCabinetGuid != Guid.Empty;
            else
                return false;
        }

        /// <summary>
        /// Mere presence counts as configured for this type.
        /// </summary>
        public static Boolean IsPrinterProcessConfigConfigured(ProcessDef parentProcess, PrinterProcessConfig processConfig)
        {
            return processConfig != null;
        }

        /// <summary>
        /// The whitelist must list at least one document type or at least one file extension;
        /// either alone is enough.
        /// </summary>
        public static Boolean IsImportActConfigConfigured(ProcessDef parentProcess, ImportActConfig actConfig)
        {
            return actConfig != null && actConfig.Filter != null && actConfig.Filter.WhiteList != null && ((actConfig.Filter.WhiteList.DocTypes != null && actConfig.Filter.WhiteList.DocTypes.Count > 0) || (actConfig.Filter.WhiteList.FileExtensions != null && actConfig.Filter.WhiteList.FileExtensions.Count > 0));
        }

        /// <summary>
        /// Any conversion target other than None counts as configured.
        /// </summary>
        public static Boolean IsConvertActConfigConfigured(ProcessDef parentProcess, ConvertActConfig actConfig)
        {
            return actConfig != null && actConfig.TargetType != DocConversionTargetType.None;
        }

        /// <summary>
        /// At least one of rotate or deskew must be switched on.
        /// </summary>
        public static Boolean IsImproveActConfigConfigured(ProcessDef parentProcess, ImproveActConfig actConfig)
        {
            return actConfig != null && (actConfig.Rotate || actConfig.Deskew);
        }

        /// <summary>
        /// Mere presence counts as configured for this type.
        /// </summary>
        public static Boolean IsExternalIndexActConfigConfigured(ProcessDef parentProcess, ExternalIndexActConfig actConfig)
        {
            return actConfig != null;
        }

        /// <summary>
        /// Mere presence counts as configured for this type.
        /// </summary>
        public static Boolean IsPluginIndexActConfigConfigured(ProcessDef parentProcess, PluginIndexActConfig actConfig)
        {
            return actConfig != null;
        }
                
        /// <summary>
        /// Removes elements that depend on the product named by dwProductName; only the value
        /// "BarcodeAndForms" triggers any change, and only recognize and separate configs are
        /// handled. Returns true when anything was removed.
        /// </summary>
        public static Boolean PruneActConfigForMissingLicense(this ProcessDef parentProcess, ProcessConfig actConfig, String dwProductName)
        {
            Boolean cfgChanged = false;
            if (actConfig is RecognizeActConfig)
            {
                RecognizeActConfig recActCfg = actConfig as RecognizeActConfig;
                if (dwProductName == "BarcodeAndForms")
                {
                    // Under a separate process all anchors and zones are removed, not only barcode
                    // ones.
                    if (parentProcess is SeparatePrinterProcessDef)
                    {
                        cfgChanged = PruneElements(recActCfg, false) ? true : cfgChanged;
                    }
                    else if (parentProcess is PrinterProcessDef)
                    {
                        // Under a plain printer process only barcode connections and zones go,
                        // then index assignments that pointed at now-empty fields are dropped.
                        cfgChanged = PruneBarcodeElementsFromRecognizeActConfig(recActCfg) ? true : cfgChanged;
                        ProcessDefAccessor acc = new ProcessDefAccessor(parentProcess);
                        IndexActConfig idxActCfg = acc.IndexActConfig;
                        // The index cleanup runs after the barcode prune so that fields emptied by
                        // it are seen as having no connections.
                        if (idxActCfg != null)
                        {
                            cfgChanged = RemoveIndexAssignmentsForFieldsWithoutConnections(recActCfg, idxActCfg) ? true : cfgChanged;
                        }
                    }
                }
            }
            else if (actConfig is SeparateActConfig &&  parentProcess is SeparatePrinterProcessDef)
            {
                // Separation rules are pruned only when the config belongs to a separate printer
                // process.
                SeparateActConfig sepActCfg = actConfig as SeparateActConfig;
                if (dwProductName == "BarcodeAndForms")
                {
                    List<SeparationRule> rulesToBeDeleted = new List<SeparationRule>();
                    TextVariable txtVariable;
                    NumericVariable numVariable;
                    DateVariable dateVariable;
                    foreach (SeparationRule sepRule in sepActCfg.SeparationRules)
                    {
                        // Only RuleGroup rules are inspected, and only their direct children;
                        // nested groups are not searched.
                        if (sepRule.Rule is RuleGroup)
                        {
                            foreach (Rule innerRule in (sepRule.Rule as RuleGroup).Childs)
                            {
                                if (innerRule is TextVariableRule)
                                {
                                    txtVariable = (innerRule as TextVariableRule).Variable;
                                    // A single child variable hinted as a barcode marks the whole
                                    // separation rule for deletion, whether the variable is text,
                                    // numeric or date.
                                    if (txtVariable.ObjectTypeHint == ObjectTypeHint.ObjectType_Barcode)
                                        rulesToBeDeleted.Add(sepRule);
                                }
                                else if (innerRule is NumericVariableRule)
                                {
                                    numVariable = (innerRule as NumericVariableRule).Variable;
                                    if (numVariable.ObjectTypeHint == ObjectTypeHint.ObjectType_Barcode)
                                        rulesToBeDeleted.Add(sepRule);
                                }
                                else if (innerRule is DateVariableRule)
                                {
                                    dateVariable = (innerRule as DateVariableRule).Variable;
                                    if (dateVariable.ObjectTypeHint == ObjectTypeHint.ObjectType_Barcode)
                                        rulesToBeDeleted.Add(sepRule);
                                }
                            }
                        }
                    }
                    // Removal happens after the scan so SeparationRules is not changed while it is
                    // enumerated.
                    foreach (SeparationRule sepRule in rulesToBeDeleted)
                    {
                        sepActCfg.SeparationRules.Remove(sepRule);
                        cfgChanged = true;
                    }
                }
            }

            return cfgChanged;
        }

        /// <summary>
        /// Drops index assignments whose field exists but whose first value target holds no
        /// connections. Assignments for fields not found are kept. Returns true when at least one
        /// assignment was removed.
        /// </summary>
        private static Boolean RemoveIndexAssignmentsForFieldsWithoutConnections(RecognizeActConfig recActCfg, IndexActConfig idxActCfg)
        {
            Boolean result = false;
            RecognitionField recField;
            List<IndexAssignment> assignmentsToBeRemoved = new List<IndexAssignment>();
            foreach (IndexAssignment assignment in idxActCfg.Assignments)
            {
                recField = GetField(recActCfg, assignment.TargetFieldName, assignment.FieldType);
                if (recField != null && recField.ValueTargets[0].Count == 0)
                    assignmentsToBeRemoved.Add(assignment);
            }

            foreach (IndexAssignment assignment in assignmentsToBeRemoved)
            {
                idxActCfg.Assignments.Remove(assignment);
                result = true;
            }

            return result;
        }
                
        /// <summary>
        /// Finds the first separation rule whose sample page index equals pageIndex and returns the
        /// text variable rules nested inside it. Returns an empty list when no rule matches.
        /// </summary>
        public static List<TextVariableRule> GetTextRules(this SeparateActConfig sepActConfig, Int32 pageIndex)
        {            
            List<TextVariableRule> result = new List<TextVariableRule>();
            SeparationRule matchingRule = null;
            foreach (SeparationRule sepRule in sepActConfig.SeparationRules)
            {
                if (sepRule.SamplePageIndex == pageIndex)
                {
                    matchingRule = sepRule;
                    break;
                }
            }

            if (matchingRule != null)
            {
                AddTextVariableRules(matchingRule.Rule, result);
            }
            
            return result;
        }

        /// <summary>
        /// Collects text variable rules from every separation rule in order into one flat list.
        /// </summary>
        public static List<TextVariableRule> GetTextRules(this SeparateActConfig sepActConfig)
        {
            List<TextVariableRule> result = new List<TextVariableRule>();
            foreach (SeparationRule sepRule in sepActConfig.SeparationRules)
            {
                AddTextVariableRules(sepRule.Rule, result);
            }
            return result;
        }

        /// <summary>
        /// Depth-first walk: groups recurse into their children in order, text variable rules are
        /// appended, and all other rule types are skipped.
        /// </summary>
        private static void AddTextVariableRules(Rule rule, List<TextVariableRule> textRules)
        {
            if (rule is RuleGroup)
            {
                RuleGroup group = rule as RuleGroup;
                foreach (Rule innerRule in group.Childs)
                {
                    AddTextVariableRules(innerRule, textRules);
                }
            }
            else if (rule is TextVariableRule)
            {
                textRules.Add(rule as TextVariableRule);
            }
        }

        /// <summary>
        /// Counts atomic rules under the config's single top-level rule; a null config or null rule
        /// gives 0.
        /// </summary>
        public static Int32 GetAtomicRuleCount(this SelectProcessActConfig selectActConfig)
        {
            Int32 result = 0;
            if(selectActConfig != null)
                CountAtomicRules(selectActConfig.Rule, ref result);

            return result;
        }

        /// <summary>
        /// Counts atomic rules per separation rule and sums them. Example: two rules with 2 and 3
        /// atomic leaves give 5.
        /// </summary>
        public static Int32 GetAtomicRuleCount(this SeparateActConfig sepActConfig)
        {
            Int32 result = 0;
            Int32 count = 0;
            if (sepActConfig != null)
            {
                foreach (SeparationRule sepRule in sepActConfig.SeparationRules)
                {
                    // result is reset before each rule because CountAtomicRules adds to the value
                    // passed in; the running total lives in count.
                    result = 0;
                    CountAtomicRules(sepRule.Rule, ref result);
                    count += result;
                }
            }

            return count;
        }

        /// <summary>
        /// Adds one to count for each AtomicRule reached through any depth of RuleGroups. Null
        /// rules and other rule types add nothing, so callers must start count at the value they
        /// want to add to.
        /// </summary>
        public static void CountAtomicRules(Rule rule, ref Int32 count)
        {
            if (rule == null)
                return;

            if (rule is RuleGroup)
            {
                RuleGroup group = rule as RuleGroup;
                foreach (Rule innerRule in  group.Childs)
                    CountAtomicRules(innerRule, ref count);
            }
            else if (rule is AtomicRule)
            {
                count += 1;
            }
        }

        /// <summary>
        /// Sets the Configured flag on the first activity entry of the given type. A missing
        /// header, list or matching entry makes the call a silent no-op.
        /// </summary>
        public static void SetActivityStatus(this PrinterConfiguration printerConfiguration, ProcessType aType, Boolean enabled)
        {
            if (printerConfiguration.Header == null)
                return;

            if (printerConfiguration.Header.ConfiguredActivities == null)
                return;

            ConfiguredActivity status = printerConfiguration.Header.ConfiguredActivities.Where(c => c.Type == aType).FirstOrDefault();
            if (status != null)
                status.Configured = enabled;
        }

        /// <summary>
        /// Returns the Configured flag of the first entry of the given type, or null when the
        /// header, the list or a matching entry is missing, so null means "unknown" rather than
        /// false.
        /// </summary>
        public static Boolean? GetActivityStatus(this PrinterConfiguration printerConfiguration, ProcessType aType)
        {
            Boolean? result = null;
            if (printerConfiguration.Header != null && printerConfiguration.Header.ConfiguredActivities != null)
            {
                ConfiguredActivity status = printerConfiguration.Header.ConfiguredActivities.Where(c => c.Type == aType).FirstOrDefault();
                if (status != null)
                    result = status.Configured;
            }
            return result;
        }

        /// <summary>
        /// Same lookup keyed by the enum name as text; the string must equal Type.ToString()
        /// exactly, including case.
        /// </summary>
        public static Boolean? GetActivityStatus(this PrinterConfiguration printerConfiguration, String processType)
        {
            Boolean? result = null;
            if (printerConfiguration.Header != null && printerConfiguration.Header.ConfiguredActivities != null)
            {
                foreach (ConfiguredActivity cfgActivity in printerConfiguration.Header.ConfiguredActivities)
                {
                    if (cfgActivity.Type.ToString() == processType)
                    {
                        result = cfgActivity.Configured;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Recursively attaches definitions looked up by DefGuid from the root zone definitions to
        /// a meta group and every nested group and meta zone.
        /// </summary>
        private static void LinkMetaElementsWithMetaElementDefs(MetaGroup metaGroup, ObservableCollection<ZoneDef> rootZoneDefs)
        {
            metaGroup.Definition = FindMetaElementDef(rootZoneDefs, metaGroup.DefGuid);
            foreach (MetaElement elem in metaGroup.Items)
            {
                if (elem is MetaGroup)
                    LinkMetaElementsWithMetaElementDefs(elem as MetaGroup, rootZoneDefs);
                else if (elem is MetaZone)
                    elem.Definition = FindMetaElementDef(rootZoneDefs, elem.DefGuid);
            }
        }

        /// <summary>
        /// Returns the column definition in the table definition whose Guid equals the column
        /// zone's DefGuid, or null when none matches.
        /// </summary>
        public static ColumnZoneDef GetColumnZoneDef(this RecognizeActConfig config, TableZoneDef tableZoneDef, ColumnZone columnZone)
        {
            ColumnZoneDef columnZoneDef = null;
            foreach (ColumnZoneDef colZoneDef in tableZoneDef.ColumnZoneDefs)
            {
                if (colZoneDef.Guid == columnZone.DefGuid)
                {
                    columnZoneDef = colZoneDef;
                    break;
                }
            }

            return columnZoneDef;
        }

        /// <summary>
        /// Links the references in the recognition configuration and assigns new Guids to connections and elements.
        /// </summary>
        /// <param name="config"></param>
        public static void PopulateRuntimeProperties(this RecognizeActConfig config)
        {
            // Runs in two passes: first it gives each connection a new Guid and a back-reference
            // to its containing value target, and links face layout zones and anchors to their
            // definitions. Then it walks all elements to assign new Guids, definitions and
            // relative anchors.
            if (config == null)
                return;

            if (config.Header == null)
                return;

            if (config.Header.Target != null && config.Header.Target.Fields != null)
            {
                foreach (RecognitionField rField in config.Header.Target.Fields)
                {
                    foreach (ObservableCollection<Connection> connTarget in rField.ValueTargets)
                    {
                        foreach (Connection connection in connTarget)
                        {
                            // Guids are regenerated on every call, so connection identities do not
                            // survive across calls.
                            connection.Guid = Guid.NewGuid();
                            // The back-reference lets a connection reach the value target list
                            // that holds it.
                            connection.ValueTarget = connTarget;
                        }
                    }
                }
            }

            foreach (FaceLayout faceLayout in config.Body.FaceLayouts)
            {
                foreach (Zone zone in faceLayout.Zones)
                {
                    if (zone is MetaGroup)
                        LinkMetaElementsWithMetaElementDefs(zone as MetaGroup, config.Body.ZoneDefs);
                    else if (zone is TableZone)
                    {
                        TableZone tableZone = zone as TableZone;
                        // The table's own definition must resolve before its columns can, because
                        // the column lookup reads tableZone.Definition.
                        zone.Definition = config.Body.ZoneDefs.Where(zDef => zDef.Guid == zone.DefGuid).FirstOrDefault();
                        // A missing table or column definition is treated as an error and raises
                        // ArgumentException, while other zones and anchors just keep a null
                        // definition.
                        if (zone.Definition == null)
                        {
                            throw new ArgumentException("Did not find TableZoneDef of TableZone with DefGuid " + tableZone.DefGuid);
                        }

                        foreach (Zone child in tableZone.ChildZones)
                        {
                            if (child is ColumnZone)
                            {
                                ColumnZone colZone = child as ColumnZone;
                                // Passes the table definition as TableZoneDef; if the resolved
                                // definition is some other ZoneDef type this argument is null.
                                ColumnZoneDef colZoneDef = GetColumnZoneDef(config, tableZone.Definition as TableZoneDef, colZone);
                                if (colZoneDef != null)
                                {
                                    colZone.Definition = colZoneDef;
                                }
                                else
                                {
                                    throw new ArgumentException("Did not find ColumnZoneDef of ColumnZone with DefGuid " + colZone.DefGuid);
                                }
                            }
                        }
                    }
                    else
                        zone.Definition = config.Body.ZoneDefs.Where(zDef => zDef.Guid == zone.DefGuid).FirstOrDefault();
                }
                foreach (Anchor anchor in faceLayout.Anchors)
                    anchor.Definition = config.Body.AnchorDefs.Where(aDef => aDef.Guid == anchor.DefGuid).FirstOrDefault();
            }

            // The second pass covers every element and definition the config exposes, including
            // ones not reached by the face layout loop above.
            IEnumerable<Element> allElems = config.GetAllElements();
            IEnumerable<ElementDef> allDefs = config.GetAllElementDefs();

            foreach (Element el in allElems)
            {
                // Each element also gets a fresh Guid; its DefGuid is what still ties it to its
                // definition.
                el.Guid = Guid.NewGuid();
                ElementDef def = allDefs.Where(d => d.Guid == el.DefGuid).FirstOrDefault();
                if (def != null)
                {
                    el.Definition = def;
                    // For source zone definitions, the zone is tied to the element built from the
                    // anchor definition named by AnchorDefGuid, found by matching that element's
                    // DefGuid.
                    if (def is SourceZoneDef)
                    {
                        ElementDef relDef = allDefs.Where(d => d.Guid == (def as SourceZoneDef).AnchorDefGuid).FirstOrDefault();
                        if (relDef != null)
                        {
                            Element relEl = allElems.Where(r => r.DefGuid == relDef.Guid).FirstOrDefault();
                            // The cast to Anchor yields null when the related element is not an
                            // Anchor, which leaves RelativeElement null.
                            if (relEl != null)
                                (el as Zone).RelativeElement = relEl as Anchor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Captures the header name and Guid and the process ids so they can be put back with
        /// SetIdentifiers. The separate process id is filled only when that process exists.
        /// </summary>
        public static ConfigIdentifiers GetIdentifiers(this PrinterConfiguration cfg)
        {
            ConfigIdentifiers result = new ConfigIdentifiers(cfg.Header.Name, cfg.Header.Guid, cfg.RecognizeProcess.Id, cfg.BusinessProcess.Id);
            if (cfg.SeparateProcess != null)
                result.SeparateProcessGuid = cfg.SeparateProcess.Id;

            return result;
        }

        /// <summary>
        /// Gives the configuration and each process a new identity, points each process's PCId at
        /// the new header Guid, and optionally renames it.
        /// </summary>
        public static void SetNewIdentifiers(this PrinterConfiguration cfg, String newConfigName)
        {
            // A null or empty name keeps the current name.
            Boolean nameChanged = !String.IsNullOrEmpty(newConfigName);
            cfg.Header.Guid = Guid.NewGuid();

            cfg.RecognizeProcess.Id = Guid.NewGuid();
            cfg.RecognizeProcess.PCId = cfg.Header.Guid;

            cfg.BusinessProcess.Id = Guid.NewGuid();
            cfg.BusinessProcess.PCId = cfg.Header.Guid;

            if (cfg.SeparateProcess != null)
            {
                cfg.SeparateProcess.Id = Guid.NewGuid();
                cfg.SeparateProcess.PCId = cfg.Header.Guid;
            }

            if (nameChanged)
                cfg.Header.Name = newConfigName;

            // Must come after the new ids are set so the separate and select activity references
            // pick them up.
            cfg.UpdateProcessDefReferences();
        }

        /// <summary>
        /// Restores identities taken by GetIdentifiers. The header Guid is reused as every
        /// process's PCId, and the separate process id is applied only when both the process and a
        /// stored id exist.
        /// </summary>
        public static void SetIdentifiers(this PrinterConfiguration cfg, ConfigIdentifiers identifiers)
        {
            Boolean nameChanged = !String.IsNullOrEmpty(identifiers.Name);

            cfg.Header.Guid = identifiers.HeaderGuid;

            cfg.RecognizeProcess.Id = identifiers.RecognizeProcessGuid;
            cfg.RecognizeProcess.PCId = identifiers.HeaderGuid;

            cfg.BusinessProcess.Id = identifiers.BusinessProcessGuid;
            cfg.BusinessProcess.PCId = identifiers.HeaderGuid;

            if (cfg.SeparateProcess != null)
            {
                // When no separate id was captured, the existing separate process keeps its
                // current id but still gets the new PCId.
                if (identifiers.SeparateProcessGuid != null)
                    cfg.SeparateProcess.Id = identifiers.SeparateProcessGuid;
                cfg.SeparateProcess.PCId = identifiers.HeaderGuid;
            }

            if (nameChanged)
                cfg.Header.Name = identifiers.Name;

            // Run last so the references reflect the restored ids and name.
            cfg.UpdateProcessDefReferences();
        }
        
        /// <summary>
        /// Rewrites process references in place and returns true if any value changed. The first
        /// document and every tailing rule of the separate activity point at the business process.
        /// The select activity points at the separate process when it exists and is enabled,
        /// otherwise at the business process.
        /// </summary>
        public static Boolean UpdateProcessDefReferences(this PrinterConfiguration cfg)
        {
            Boolean cfgChanged = false;
            // Every reference is stamped with the current configuration name as its PCName.
            String cfgName = cfg.Header.Name;

            if (cfg.SeparateProcess != null)
            {
                ProcessDefAccessor accessor = new ProcessDefAccessor(cfg.SeparateProcess);
                SeparateActConfig sepActCfg = accessor.SeparateActConfig;

                if (sepActCfg != null)
                {
                    // Each of Id, PCName and Type is compared before assignment, so an already
                    // consistent configuration returns false.
                    if(sepActCfg.ProcessDefForFirstDocument.Id != cfg.BusinessProcess.Id)
                    {
                        sepActCfg.ProcessDefForFirstDocument.Id = cfg.BusinessProcess.Id;
                        cfgChanged = true;
                    }
                    if (sepActCfg.ProcessDefForFirstDocument.PCName != cfgName)
                    {
                        sepActCfg.ProcessDefForFirstDocument.PCName = cfgName;
                        cfgChanged = true;
                    }
                    if (sepActCfg.ProcessDefForFirstDocument.Type != ProcessType.BusinessProcess.ToString())
                    {
                        sepActCfg.ProcessDefForFirstDocument.Type = ProcessType.BusinessProcess.ToString();
                        cfgChanged = true;
                    }
                    // Each separation rule's tailing document reference gets the same business
                    // process target as the first document.
                    foreach (SeparationRule rule in sepActCfg.SeparationRules)
                    {
                        if(rule.ProcessDefForTailingDocument.Id != cfg.BusinessProcess.Id)
                        {
                            rule.ProcessDefForTailingDocument.Id = cfg.BusinessProcess.Id;
                            cfgChanged = true;
                        }
                        if (rule.ProcessDefForTailingDocument.PCName != cfgName)
                        {
                            rule.ProcessDefForTailingDocument.PCName = cfgName;
                            cfgChanged = true;
                        }
                        if (rule.ProcessDefForTailingDocument.Type != ProcessType.BusinessProcess.ToString())
                        {
                            rule.ProcessDefForTailingDocument.Type = ProcessType.BusinessProcess.ToString();
                            cfgChanged = true;
                        }
                    }
                }
            }

            // A separate process that exists but is disabled is bypassed: the select activity then
            // targets the business process directly.
            if (cfg.SeparateProcess != null && cfg.SeparateProcess.Enabled)
            {
                ProcessDefAccessor accessor = new ProcessDefAccessor(cfg.RecognizeProcess);
                SelectProcessActConfig selActCfg = accessor.SelectProcessActConfig;

                if(selActCfg != null)
                {
                    // Example: after DisableSeparateProcess, this branch is skipped and the else
                    // branch moves the selection from the separate id to the business id,
                    // returning true.
                    if(selActCfg.SelectedProcess.Id != cfg.SeparateProcess.Id)
                    {
                        selActCfg.SelectedProcess.Id = cfg.SeparateProcess.Id;
                        cfgChanged = true;
                    }
                    if(selActCfg.SelectedProcess.PCName != cfgName)
                    {
                        selActCfg.SelectedProcess.PCName = cfgName;
                        cfgChanged = true;
                    }
                    if (selActCfg.SelectedProcess.Type != ProcessType.SeparateProcess.ToString())
                    {
                        selActCfg.SelectedProcess.Type = ProcessType.SeparateProcess.ToString();
                        cfgChanged = true;
                    }
                }
            }
            else
            {
                // Also reached when the separate process was cleared to null.
                ProcessDefAccessor accessor = new ProcessDefAccessor(cfg.RecognizeProcess);
                SelectProcessActConfig selActCfg = accessor.SelectProcessActConfig;

                if (selActCfg != null)
                {
                    if (selActCfg.SelectedProcess.Id != cfg.BusinessProcess.Id)
                    {
                        selActCfg.SelectedProcess.Id = cfg.BusinessProcess.Id;
                        cfgChanged = true;
                    }
                    if (selActCfg.SelectedProcess.PCName != cfgName)
                    {
                        selActCfg.SelectedProcess.PCName = cfgName;
                        cfgChanged = true;
                    }
                    if (selActCfg.SelectedProcess.Type != ProcessType.BusinessProcess.ToString())
                    {
                        selActCfg.SelectedProcess.Type = ProcessType.BusinessProcess.ToString();
                        cfgChanged = true;
                    }
                }
            }

            return cfgChanged;
        }
        
        /// <summary>
        /// Replaces any existing separate process with a new one from the factory, relinks
        /// references, and gives its recognize activity one new empty face layout per business face
        /// layout so the layout counts line up.
        /// </summary>
        public static SeparatePrinterProcessDef SetupSeparateProcess(this PrinterConfiguration cfg)
        {
            cfg.SeparateProcess = SeparatePrinterProcessDefFactory.Create();
            // References are updated immediately after creation, before the face layouts are
            // added.
            cfg.UpdateProcessDefReferences();

            ProcessDefAccessor sepAccessor = new ProcessDefAccessor(cfg.SeparateProcess);
            ProcessDefAccessor businessAccessor = new ProcessDefAccessor(cfg.BusinessProcess);

            RecognizeActConfig separateActConfig = sepAccessor.RecognizeActConfig;
            RecognizeActConfig businessActConfig = businessAccessor.RecognizeActConfig;

            // By this point cfg.SeparateProcess has already been replaced with the new instance.
            if (businessActConfig == null)
                throw new InvalidOperationException("Cannot setup a SeparatePrinterProcessDef with a RecognizeActConfig when the RecognizeActConfig of the business PrinterProcessDef is missing.");

            // The loop variable is only used for counting; the added layouts are new and do not
            // copy business content.
            foreach (FaceLayout businessFaceLayout in businessActConfig.Body.FaceLayouts)
                separateActConfig.Body.FaceLayouts.Add(FaceLayoutFactory.Create());
            return cfg.SeparateProcess;
        }

        /// <summary>
        /// Removing the separate process sends the select activity back to the business process
        /// through the reference update.
        /// </summary>
        public static void ClearSeparateProcess(this PrinterConfiguration cfg)
        {
            cfg.SeparateProcess = null;
            cfg.UpdateProcessDefReferences();
        }

        /// <summary>
        /// Creates the separate process when missing, then sets Enabled to whether it is actually
        /// configured, so enabling an unconfigured separate process leaves it disabled.
        /// </summary>
        public static void EnableSeparateProcess(this PrinterConfiguration cfg)
        {
            if (cfg.SeparateProcess == null)
                cfg.SetupSeparateProcess();

            cfg.SeparateProcess.Enabled = IsConfigured(cfg.SeparateProcess);
            // References follow the resulting Enabled flag, choosing the separate or the business
            // process for the select activity.
            cfg.UpdateProcessDefReferences();
        }

        /// <summary>
        /// Keeps the separate process but disables it; with no separate process there is nothing to
        /// change and references are not touched.
        /// </summary>
        public static void DisableSeparateProcess(this PrinterConfiguration cfg)
        {
            if (cfg.SeparateProcess != null)
            {
                cfg.SeparateProcess.Enabled = false;
                cfg.UpdateProcessDefReferences();
            }
        }
    }
}
