/*
 * Brings a loaded printer configuration up to the current configurator version and keeps its
 * enabled flags consistent with what is actually configured.
 * TransformConfigurationToCurrentVersion stamps the assembly version into the header. It then runs
 * three migration stages in a fixed order, each made of small idempotent-style repair steps, and
 * finishes with SyncEnabledWithConfiguredStates. That sync step turns activities and processes on
 * or off through EnableActivity. EnableActivity also updates the header activity status and
 * broadcasts an ActivityEnabledEventArgs message through the MVVM Light messenger. Every step
 * reports whether it changed anything, and those results are OR-ed into a single flag telling the
 * caller the configuration was modified.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.WAFServices.DataContracts.Common;
using GalaSoft.MvvmLight.Messaging;
using DWConstants = RalviVik.WAFServices.DataContracts.Common.Constant;
using ProcessType = RalviVik.Jobs.Config.ProcessType;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    /// <summary>
    /// Stateless helper: every method works only on the PrinterConfiguration (and Mode) passed in,
    /// mutating it in place.
    /// </summary>
    public static class Transformer
    {
        /// <summary>
        /// Transforms the configuration to the current configurator version if necessary
        /// </summary>
        /// <returns>
        /// Return true if configuration was changed during transformation
        /// </returns>
        public static bool TransformConfigurationToCurrentVersion(PrinterConfiguration config, Mode currentMode)
        {
            // Accumulates the change flags of all steps; any single step reporting a change makes
            // the whole call return true.
            bool changed = false;

            var configuratorVersion = GetConfiguratorVersion();
            // A missing version and any differing version, older or newer, are both treated as a
            // change and overwritten with the running assembly's version.
            if (config.Header.ConfiguratorVersion == null || config.Header.ConfiguratorVersion != configuratorVersion)
            {
                config.Header.ConfiguratorVersion = configuratorVersion;
                changed = true;
            }

            // The step call is placed before "|| changed" on purpose: with short-circuit
            // evaluation the reverse order would skip the migration once changed is already true.
            changed = TransformConfigurationFromSP2ToAnteater(config) || changed;

            changed = TransformConfigurationFromAnteaterToBarracuda(config) || changed;

            changed = TransformConfigurationFromBarracudaToCheetah(config) || changed;

            // Sync runs after the structural stages, so enabled flags are derived from the already
            // migrated content rather than from the old layout.
            changed = SyncEnabledWithConfiguredStates(config,currentMode) || changed;

            return changed;
        }

        /// <summary>
        /// Gets the configurator version from the version of the executing assembly
        /// </summary>
        /// <returns>the configurator version</returns>
        private static string GetConfiguratorVersion()
        {
            // The version comes from the configurator's own assembly, so a configuration saved by
            // a newer or older build is always re-stamped on load.
            var systemAssembly = Assembly.GetExecutingAssembly();
            // Parsing FullName yields the assembly's version as a Version object whose ToString
            // gives the dotted version string stored in the header.
            var assemblyName = new AssemblyName(systemAssembly.FullName);
            return assemblyName.Version.ToString();
        }

        /// <summary>
        /// Transform from SP2 to Anteater. Changes SP2 IndexAssignments and FixedValueBins 
        /// to Anteater RecognitionFields and IndexingFromFixed actions
        /// </summary>
        /// <param name="config">the config to transform</param>
        /// <returns>true if transformation was needed</returns>
        private static bool TransformConfigurationFromSP2ToAnteater(PrinterConfiguration config)
        {
            // Set as soon as any constant-valued assignment is seen, whether it was converted or
            // removed.
            bool modified = false;

            // Only the business process is migrated here; the recognize and separate processes are
            // not touched by this stage.
            var procAccess = new ProcessDefAccessor(config.BusinessProcess);
            var recognizeActConfig = procAccess.RecognizeActConfig;
            var indexActConfig = procAccess.IndexActConfig;
            var signActConfig = procAccess.SignActConfig;

            // Both the recognize and the index configurations are needed, because constants are
            // moved from index assignments onto recognition fields; without either, nothing is
            // done.
            if (recognizeActConfig != null && indexActConfig != null)
            {
                var recFields = recognizeActConfig.Header.Target.Fields;
                // Assignments whose target field no longer exists are collected here and removed
                // after the loop, so the collection is not modified while it is being enumerated.
                var removeAssignments = new List<IndexAssignment>();

                foreach (IndexAssignment idxAssignment in indexActConfig.Assignments)
                {
                    // Only assignments still holding a DWConstants value bin are migrated;
                    // assignments already holding variables are skipped, so they do not count as a
                    // change.
                    if (idxAssignment.ValueBin is DWConstants)
                    {
                        // The recognition field is matched on both field type and database field
                        // name; the first match wins.
                        var recognitionField = GetRecognitionField(recFields, idxAssignment.FieldType, idxAssignment.TargetFieldName);
                        if (recognitionField != null)
                        {
                            Variable valueBin = null;
                            ConnectionSource connectionSource = null;

                            // Each constant kind maps to a variable of the matching kind plus a
                            // fixed-value connection source carrying the constant's value, e.g. a
                            // TextConstant "ABC" becomes a TextVariable and a StringValue "ABC".
                            if (idxAssignment.ValueBin is TextConstant)
                            {
                                var constant = idxAssignment.ValueBin as TextConstant;
                                string value = constant.Value;
                                valueBin = new TextVariable();
                                connectionSource = new StringValue() { Value = value };
                            }
                            else if (idxAssignment.ValueBin is TextListConstant)
                            {
                                var constant = idxAssignment.ValueBin as TextListConstant;
                                // A text list constant is flattened into one CRLF-joined string,
                                // because the fixed value is stored as a single StringValue.
                                string value = ConvertTextListToString(constant.Value);
                                valueBin = new TextListVariable();
                                connectionSource = new StringValue() { Value = value };
                            }
                            else if (idxAssignment.ValueBin is NumericConstant)
                            {
                                var constant = idxAssignment.ValueBin as NumericConstant;
                                double value = constant.Value;
                                valueBin = new NumericVariable();
                                // The numeric fixed value is stored as float, so the double
                                // constant is narrowed.
                                connectionSource = new NumericValue() { Value = (float)value };
                            }
                            else if (idxAssignment.ValueBin is DateConstant)
                            {
                                var constant = idxAssignment.ValueBin as DateConstant;
                                var value = constant.Value;
                                valueBin = new DateVariable();
                                connectionSource = new DateValue() { Value = value };
                            }

                            // The new variable is bound to the recognition field by the field's
                            // Guid as key, while keeping the original target field name.
                            valueBin.Name = idxAssignment.TargetFieldName;
                            valueBin.Key = recognitionField.Guid.ToString();
                            valueBin.ObjectTypeHint = ObjectTypeHint.IndexFile;

                            // The assignment now reads its value from the recognition field
                            // instead of carrying the constant itself.
                            idxAssignment.ValueBin = valueBin;

                            // A fixed value is added to the field's first value target list only
                            // if no connection with the same source type exists there yet; when
                            // one exists, that existing connection is kept as it is.
                            var existingConnection = GetConnectionForFixedValueType(recognitionField, connectionSource.GetType());
                            if (existingConnection == null)
                            {
                                var connection = ConnectionFactory.Create();
                                connection.Source = connectionSource;
                                recognitionField.ValueTargets[0].Add(connection);
                            }
                        }
                        else
                        {
                            // No matching recognition field means the constant has nowhere to
                            // live, so the assignment is dropped entirely.
                            removeAssignments.Add(idxAssignment);
                        }

                        modified = true;
                    }
                }

                foreach (var remAssignment in removeAssignments)
                {
                    indexActConfig.Assignments.Remove(remAssignment);
                }
            }

            return modified;
        }

        /// <summary>
        /// Transform from Anteater to Barracuda
        /// </summary>
        /// <param name="config">the config to transform</param>
        /// <returns>true if transformation was needed</returns>
        private static bool TransformConfigurationFromAnteaterToBarracuda(PrinterConfiguration config)
        {
            bool modified = false;

            // The non-short-circuit "|" makes both steps run even if the first already reports a
            // change; "||" would skip CreateBarcodeLists.
            modified = ReplacePrefixesWithFixedValues(config) |
                       CreateBarcodeLists(config);

            return modified;
        }

        /// <summary>
        /// Transform from Barracuda to Cheetah
        /// </summary>
        /// <param name="config">the config to transform</param>
        /// <returns>true if transformation was needed</returns>
        private static bool TransformConfigurationFromBarracudaToCheetah(PrinterConfiguration config)
        {
            bool modified = false;

            // As with the previous stage, "|" guarantees both repairs run regardless of the first
            // result.
            modified = EnsureFaceLayoutsForXmlGeneration(config) |
                       EnsureTableDefs(config);

            return modified;
        }

        /// <summary>
        /// Ensures that all needed table definitions are set.
        /// </summary>
        /// <param name="config">the config to transform</param>
        /// <returns>true if transformation was needed</returns>
        private static bool EnsureTableDefs(PrinterConfiguration config)
        {
            bool modified = false;

            // Only the business process's metadata recognition configuration is repaired.
            var procAccess = new ProcessDefAccessor(config.BusinessProcess);
            var recognizeMetaActConfig = procAccess.RecognizeMetadataActConfig;

            if (recognizeMetaActConfig != null)
            {
                // A missing table definition list is replaced with an empty one, so code that
                // iterates TableDefs can rely on it being non-null.
                if (recognizeMetaActConfig.Body.TableDefs == null)
                {
                    recognizeMetaActConfig.Body.TableDefs = new ObservableCollection<TableDef>();
                    modified = true;
                }

                // Each existing table definition gets an empty zone list if it has none;
                // definitions that already have one are left untouched.
                foreach (var tableDef in recognizeMetaActConfig.Body.TableDefs)
                {
                    if (tableDef.SegmentTableZones == null)
                    {
                        tableDef.SegmentTableZones = new ObservableCollection<Guid>();
                        modified = true;
                    }
                }
            }

            return modified;
        }

        /// <summary>
        /// Ensures that FaceLayouts are set correctly to have the same number for 
        /// RecognizeActConfig.Body.FaceLayout and RecognizeMetadataActConfig.Body.FaceLayout.
        /// </summary>
        /// <param name="config">the config to transform</param>
        /// <returns>true if transformation was needed</returns>
        private static bool EnsureFaceLayoutsForXmlGeneration(PrinterConfiguration config)
        {
            bool modified = false;

            var procAccess = new ProcessDefAccessor(config.BusinessProcess);
            var recActConfig = procAccess.RecognizeActConfig;
            var recMetaActConfig = procAccess.RecognizeMetadataActConfig;

            if (recActConfig != null && recMetaActConfig != null)
            {
                // The metadata layout count is forced to match the recognition layout count, by
                // trimming the surplus at the end or appending new layouts.
                int resInputFaceLayoutCount = recActConfig.Body.FaceLayouts.Count;
                int resOutputFaceLayoutCount = recMetaActConfig.Body.FaceLayouts.Count;

                if (resInputFaceLayoutCount != resOutputFaceLayoutCount)
                {
                    List<FaceLayout> removeFaceLayouts = new List<FaceLayout>();
                    // Collects the surplus layouts from the last index downwards. Example: input
                    // 3, output 5 gives i = 4 and 3, leaving indices 0..2; when output is not
                    // larger, the loop does not run.
                    for (int i = resOutputFaceLayoutCount - 1; i > resInputFaceLayoutCount - 1; i--)
                    {
                        removeFaceLayouts.Add(recMetaActConfig.Body.FaceLayouts[i]);
                    }

                    // Removal is done in a second pass so indices are not shifted while the
                    // candidates are still being chosen.
                    foreach (var item in removeFaceLayouts)
                    {
                        recMetaActConfig.Body.FaceLayouts.Remove(item);
                    }

                    // Appends missing layouts. Example: input 5, output 2 adds three new layouts
                    // for i = 2, 3 and 4. When output was larger, this loop does not run after
                    // trimming.
                    for (int i = resOutputFaceLayoutCount; i < resInputFaceLayoutCount; i++)
                    {
                        recMetaActConfig.Body.FaceLayouts.Add(FaceLayoutFactory.Create());
                    }

                    // Reached only when the counts differed, so equal counts leave the layouts and
                    // the flag untouched even if their contents differ.
                    modified = true;
                }
            }

            return modified;
        }

        /// <summary>
        /// Transforms all barcode zones to have a barcode list assigned
        /// </summary>
        /// <param name="config">the config to transform</param>
        /// <returns>true if transformation was needed</returns>
        private static bool CreateBarcodeLists(PrinterConfiguration config)
        {
            ProcessDefAccessor procAccess;
            RecognizeActConfig recActConfig;
            bool modified = false;

            // Barcode zones are repaired in the recognize configuration of all three processes;
            // each process is handled only if it, and its recognize configuration, exist.
            procAccess = new ProcessDefAccessor(config.BusinessProcess);
            recActConfig = procAccess.RecognizeActConfig;
            if (recActConfig != null)
            {
                modified = CreateBarcodeLists(recActConfig);
            }

            if (config.RecognizeProcess != null)
            {
                procAccess = new ProcessDefAccessor(config.RecognizeProcess);
                recActConfig = procAccess.RecognizeActConfig;
                if (recActConfig != null)
                {
                    // The repair call comes first so it runs even when an earlier process already
                    // reported a change.
                    modified = CreateBarcodeLists(recActConfig) || modified;
                }
            }

            if (config.SeparateProcess != null)
            {
                procAccess = new ProcessDefAccessor(config.SeparateProcess);
                recActConfig = procAccess.RecognizeActConfig;
                if (recActConfig != null)
                {
                    modified = CreateBarcodeLists(recActConfig) || modified;
                }
            }

            return modified;
        }

        /// <summary>
        /// Transforms all barcode zones to have a barcode list assigned in the given RecognizeActConfig
        /// </summary>
        /// <param name="recActCfg">the RecognizeActConfig to transform</param>
        /// <returns>true if transformation was needed</returns>
        private static bool CreateBarcodeLists(RecognizeActConfig recActCfg)
        {
            bool modified = false;

            // Walks every zone of every face layout; only BarcodeZone instances are considered.
            foreach (var layout in recActCfg.Body.FaceLayouts)
            {
                foreach (var zone in layout.Zones)
                {
                    if (zone is BarcodeZone)
                    {
                        var barcodeZone = zone as BarcodeZone;

                        // Zones that already have a barcode list, even an empty one, are not
                        // counted as changes.
                        if (barcodeZone.Barcodes == null)
                        {
                            barcodeZone.Barcodes = new ObservableCollection<Barcode>();
                            modified = true;
                        }
                    }
                }
            }

            return modified;
        }

        /// <summary>
        /// Replaces defined prefixes with new StringValue connections and resets the prefixes
        /// </summary>
        /// <param name="config">the config to transform</param>
        /// <returns>true if transformation was needed</returns>
        private static bool ReplacePrefixesWithFixedValues(PrinterConfiguration config)
        {
            bool modified = false;
            StringValue sf;
            Connection c;
            int index;
            // Pairs of (new fixed-value connection, original connection carrying the prefix); the
            // list is shared across fields and is never cleared.
            var prefixList = new List<Tuple<Connection, Connection>>();
            var procAccess = new ProcessDefAccessor(config.BusinessProcess);
            var recActCfg = procAccess.RecognizeActConfig;

            if (recActCfg != null)
            {
                // Prefixes are handled only in the first value target list of each recognition
                // field of the business process.
                foreach (var recField in recActCfg.Header.Target.Fields)
                {
                    foreach (var existingConnection in recField.ValueTargets[0])
                    {
                        // Only non-empty prefixes are converted; the new StringValue connection
                        // carries the prefix text.
                        if (!string.IsNullOrEmpty(existingConnection.Source.Prefix))
                        {
                            sf = StringValueFactory.Create();
                            sf.Value = existingConnection.Source.Prefix;

                            c = ConnectionFactory.Create();
                            c.Source = sf;

                            prefixList.Add(new Tuple<Connection, Connection>(c, existingConnection));
                        }
                    }

                    // Insertions happen after the enumeration above, so the list being enumerated
                    // is not modified mid-loop. Pairs collected for earlier fields are not found
                    // in this field's list (index -1), so they are skipped here.
                    foreach (var prefix in prefixList)
                    {
                        // The position is looked up again for every pair because each insertion
                        // shifts the later connections. Example: [A("X-"), B("Y-")] becomes
                        // [S("X-"), A, B] and then [S("X-"), A, S("Y-"), B].
                        index = GetIndexOfConnection(prefix.Item2, recField.ValueTargets[0]);
                        if (index >= 0)
                        {
                            // Inserting at the original's index places the fixed prefix value
                            // directly in front of the connection it used to prefix, keeping the
                            // concatenation order.
                            recField.ValueTargets[0].Insert(index, prefix.Item1);
                            // The prefix is cleared so the text is not emitted twice and a second
                            // run finds nothing to convert.
                            prefix.Item2.Source.Prefix = string.Empty;
                            modified = true;
                        }
                    }
                }
            }

            return modified;
        }

        /// <summary>
        /// Get index of connection specified in connectionList
        /// </summary>
        /// <param name="connection">the connection to search for</param>
        /// <param name="connectionList">the connection list to search in</param>
        /// <returns>the index if found, otherwhise -1</returns>
        private static int GetIndexOfConnection(Connection connection, ObservableCollection<Connection> connectionList)
        {
            int i = -1;
            // Linear scan comparing each entry to the target with ==; returns the first hit, or -1
            // when the connection is not in the list.
            for (int indx = 0; indx < connectionList.Count; indx++)
            {
                if (connectionList[indx] == connection)
                {
                    i = indx;
                    break;
                }
            }

            return i;
        }

        /// <summary>
        /// Turns one activity on or off inside the chosen parent process, keeps the process's own
        /// Enabled flag in line with IsConfigured, and mirrors the change into the header activity
        /// status where applicable.
        /// </summary>
        public static void EnableActivity(PrinterConfiguration config, ProcessType parentProcessType, ProcessType activityType,
            bool enabled)
        {
            // Only the separate process needs its cross references refreshed when its enabled
            // state flips.
            var hasOnlyOne = false;
            ProcessDef procDef = null;
            // Any other parent type leaves procDef null, so only the header status step at the end
            // can apply.
            switch (parentProcessType)
            {
                case ProcessType.RecognizePrinterProcess:
                    procDef = config.RecognizeProcess;
                    break;
                case ProcessType.SeparatePrinterProcess:
                    procDef = config.SeparateProcess;
                    hasOnlyOne = true;
                    break;
                case ProcessType.PrinterProcess:
                    procDef = config.BusinessProcess;
                    break;
            }

            if (procDef != null)
            {
                var procAcess = new ProcessDefAccessor(procDef);
                var activityDef = procAcess.GetActivityDef(activityType);
                if (activityDef != null)
                {
                    var procConfig = procAcess.GetProcessConfig(activityDef.ConfigId, activityType);
                    if (procConfig != null)
                    {
                        // Equivalent to "!enabled || configured": disabling is always allowed,
                        // while enabling requires the activity's configuration to be complete;
                        // otherwise nothing changes and no message is sent.
                        if ((enabled && procDef.IsConfigured(procConfig)) || !enabled)
                        {
                            activityDef.Enabled = enabled;
                          
                            // The process is enabled exactly when it is configured as a whole; the
                            // flag is written, and the separate process's references updated, only
                            // when it actually differs.
                            if (procDef.Enabled != procDef.IsConfigured())
                            {
                                procDef.Enabled = procDef.IsConfigured();
                                if (hasOnlyOne)
                                {
                                    config.UpdateProcessDefReferences();
                                }
                            }

                            // Broadcasts through the MVVM Light default messenger so registered
                            // listeners can react to the toggle.
                            Messenger.Default.Send(new ActivityEnabledEventArgs(parentProcessType, activityType, enabled));
                        }
                    }
                }
            }

            // Runs even when the process, activity or configuration was not found or enabling was
            // refused, so the header status can show "enabled" although the activity itself was
            // not switched on.
            if (IsActivityReflectedInHeaderActivities(parentProcessType, activityType))
            {
                config.SetActivityStatus(activityType, enabled);
            }
        }

        /// <summary>
        /// Reconciles each activity's Enabled flag and its header status with whether its
        /// configuration is complete, calling EnableActivity for every correction. It returns true
        /// if any correction or header change was made.
        /// </summary>
        internal static bool SyncEnabledWithConfiguredStates(PrinterConfiguration config, Mode currentMode)
        {
            bool changed = false;

            // recognize process
            if (config.RecognizeProcess != null)
            {
                // The recognize process handles its Recognize, Import and SelectProcess activities
                // individually; each exists optionally and is skipped when its configuration is
                // missing.
                var procAccess = new ProcessDefAccessor(config.RecognizeProcess);
                if (config.RecognizeProcess.RecognizeActivity != null)
                {
                    var activityDef = config.RecognizeProcess.RecognizeActivity;
                    var procConfig = procAccess.GetProcessConfig(activityDef.ConfigId, activityDef.Type);
                    if (procConfig != null)
                    {
                        var isConfigured = config.RecognizeProcess.IsConfigured(procConfig);
                        // Recognize has no header-status branch: it only follows its configured
                        // state.
                        if (activityDef.Enabled)
                        {
                            if (!isConfigured)
                            {
                                EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.Recognize, false);
                                changed = true;
                            }
                        }
                        else
                        {
                            if (isConfigured)
                            {
                                EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.Recognize, true);
                                changed = true;
                            }

                        }
                    }
                }

                if (config.RecognizeProcess.ImportActivity != null)
                {
                    var activityDef = config.RecognizeProcess.ImportActivity;
                    var procConfig = procAccess.GetProcessConfig(activityDef.ConfigId, activityDef.Type);
                    if (procConfig != null)
                    {
                        // Import may be enabled only if the mode either defines no licence
                        // requirement for it or holds the required product licence.
                        var mayConfigured = true;
                        var configurableActivity = currentMode.Config.GetConfigurableActivity(ProcessType.RecognizePrinterProcess, ProcessType.Import);
                        if (configurableActivity != null && configurableActivity.RequiredLicense != null && !currentMode.HaveLicense(configurableActivity.RequiredLicense.Product))
                        {
                            mayConfigured = false;
                        }

                        var isConfigured = config.RecognizeProcess.IsConfigured(procConfig);
                        var imported = config.GetActivityStatus(ProcessType.Import);
                        // Enabled import: an incomplete configuration or a missing licence turns
                        // it off; otherwise a header status of false is corrected by re-enabling
                        // it, which also rewrites the header.
                        if (activityDef.Enabled)
                        {
                            if (!isConfigured)
                            {
                                EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.Import, false);
                                changed = true;
                            }
                            else if (!mayConfigured)
                            {
                                EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.Import, false);
                                changed = true;
                                // Losing the licence also narrows the import whitelist to Pdf
                                // only.
                                SwitchImportDocTypeToPdf(procConfig as ImportActConfig, currentMode);
                            }
                            else if (imported != null && !imported.Value)
                            {
                                EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.Import, true);
                                changed = true;
                            }
                        }
                        else
                        {
                            // Disabled import: it is switched on if configured and licensed. In
                            // the remaining cases a header status still showing true is reset by
                            // an explicit disable.
                            if (isConfigured)
                            {
                                if (mayConfigured)
                                {
                                    EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.Import, true);
                                    changed = true;
                                }
                                else if (imported != null && imported.Value)
                                {
                                    EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.Import, false);
                                    changed = true;
                                }
                            }
                            else if (imported != null && imported.Value)
                            {
                                EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.Import, false);
                                changed = true;
                            }
                        }
                    }
                }

                if (config.RecognizeProcess.SelectProcessActivity != null)
                {
                    var activityDef = config.RecognizeProcess.SelectProcessActivity;
                    var procConfig = procAccess.GetProcessConfig(activityDef.ConfigId, activityDef.Type);
                    if (procConfig != null)
                    {
                        var isConfigured = config.RecognizeProcess.IsConfigured(procConfig);
                        // SelectProcess follows the same pattern without a licence check: the
                        // configured state wins, and otherwise the header status is brought in
                        // line.
                        var reindex = config.GetActivityStatus(ProcessType.SelectProcess);
                        if (activityDef.Enabled)
                        {
                            if (!isConfigured)
                            {
                                EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.SelectProcess, false);
                                changed = true;
                            }
                            else if (reindex != null && !reindex.Value)
                            {
                                EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.SelectProcess, true);
                                changed = true;
                            }
                        }
                        else
                        {
                            if (isConfigured)
                            {
                                EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.SelectProcess, true);
                                changed = true;
                            }
                            else if (reindex != null && reindex.Value)
                            {
                                EnableActivity(config, ProcessType.RecognizePrinterProcess, ProcessType.SelectProcess, false);
                                changed = true;
                            }
                        }
                    }
                }

                // Set unconditionally after the per-activity fixes, because EnableActivity only
                // rewrites the process flag when it was asked to and allowed to act.
                config.RecognizeProcess.Enabled = config.RecognizeProcess.IsConfigured();
            }

            // separate process
            if (config.SeparateProcess != null)
            {
                // The separate process mirrors the recognize process: Recognize follows its
                // configured state only, while Separate also reconciles the header status.
                var procAccess = new ProcessDefAccessor(config.SeparateProcess);
                if (config.SeparateProcess.RecognizeActivity != null)
                {
                    var activityDef = config.SeparateProcess.RecognizeActivity;
                    var procConfig = procAccess.GetProcessConfig(activityDef.ConfigId, activityDef.Type);
                    if (procConfig != null)
                    {
                        var isConfigured = config.SeparateProcess.IsConfigured(procConfig);
                        if (activityDef.Enabled)
                        {
                            if (!isConfigured)
                            {
                                EnableActivity(config, ProcessType.SeparatePrinterProcess, ProcessType.Recognize, false);
                                changed = true;
                            }
                        }
                        else
                        {
                            if (isConfigured)
                            {
                                EnableActivity(config, ProcessType.SeparatePrinterProcess, ProcessType.Recognize, true);
                                changed = true;
                            }
                        }
                    }
                }

                if (config.SeparateProcess.SeparateActivity != null)
                {
                    var activityDef = config.SeparateProcess.SeparateActivity;
                    var procConfig = procAccess.GetProcessConfig(activityDef.ConfigId, activityDef.Type);
                    if (procConfig != null)
                    {
                        var isConfigured = config.SeparateProcess.IsConfigured(procConfig);
                        var separate = config.GetActivityStatus(ProcessType.Separate);
                        if (activityDef.Enabled)
                        {
                            if (!isConfigured)
                            {
                                EnableActivity(config, ProcessType.SeparatePrinterProcess, ProcessType.Separate, false);
                                changed = true;
                            }
                            else if (separate != null && !separate.Value)
                            {
                                EnableActivity(config, ProcessType.SeparatePrinterProcess, ProcessType.Separate, true);
                                changed = true;
                            }
                        }
                        else
                        {
                            if (isConfigured)
                            {
                                EnableActivity(config, ProcessType.SeparatePrinterProcess, ProcessType.Separate, true);
                                changed = true;
                            }
                            else if (separate != null && separate.Value)
                            {
                                EnableActivity(config, ProcessType.SeparatePrinterProcess, ProcessType.Separate, false);
                                changed = true;
                            }
                        }
                    }
                }

                config.SeparateProcess.Enabled = config.SeparateProcess.IsConfigured();
            }

            // business process
            if (config.BusinessProcess != null)
            {
                var procAccess = new ProcessDefAccessor(config.BusinessProcess);

                // all activities in business process are controlled by their configuration
                foreach (var activityDef in config.BusinessProcess.Activities)
                {
                    // The type from ProcessDefAccessor.GetProcessType is used both as the header
                    // status key and as the activity type passed to EnableActivity under
                    // PrinterProcess.
                    var procConfig = procAccess.GetProcessConfig(activityDef.ConfigId, activityDef.Type);
                    if (procConfig != null)
                    {
                        var isConfigured = config.BusinessProcess.IsConfigured(procConfig);
                        var enabled = activityDef.Enabled;
                        var parentProcessType = ProcessDefAccessor.GetProcessType(activityDef.Type);
                        // A null header status means no entry exists, and it never triggers a
                        // correction on its own.
                        var headerActStatus = config.GetActivityStatus(parentProcessType);

                        if (enabled)
                        {
                            if (!isConfigured)
                            {
                                EnableActivity(config, ProcessType.PrinterProcess, parentProcessType, false);
                                changed = true;
                            }
                            else if (headerActStatus != null && !headerActStatus.Value)
                            {
                                EnableActivity(config, ProcessType.PrinterProcess, parentProcessType, true);
                                changed = true;
                            }
                        }
                        else
                        {
                            if (isConfigured)
                            {
                                EnableActivity(config, ProcessType.PrinterProcess, parentProcessType, true);
                                changed = true;
                            }
                            else if (headerActStatus != null && headerActStatus.Value)
                            {
                                EnableActivity(config, ProcessType.PrinterProcess, parentProcessType, false);
                                changed = true;
                            }
                        }
                    }
                }

                // indexing from metadata is controlled by its configuration
                if (procAccess.RecognizeActConfig != null)
                {
                    // The header's metadata indexing mode is derived from the recognize
                    // configuration, using the document type id of the Strict metadata indexing
                    // mode.
                    var metaDocTypeId = Constants.GetMetaDocumentTypeId(MetadataIndexingType.Strict);
                    var isConfigured = procAccess.RecognizeActConfig.IsIndexingFromMetadataConfigured(metaDocTypeId);
                    // Configured forces the header to "Strict"; not configured clears it to null
                    // only if it currently says "Strict", so any other stored value survives.
                    if (isConfigured && config.Header.IndexingFromMetadata != MetadataIndexingType.Strict.ToString())
                    {
                        config.Header.IndexingFromMetadata = MetadataIndexingType.Strict.ToString();
                        changed = true;
                    }
                    else if (!isConfigured && config.Header.IndexingFromMetadata == MetadataIndexingType.Strict.ToString())
                    {
                        config.Header.IndexingFromMetadata = null;
                        changed = true;
                    }
                }

                // As for the other processes, the business process's flag is forced to match
                // IsConfigured after its activities were reconciled.
                config.BusinessProcess.Enabled = config.BusinessProcess.IsConfigured();
            }

            return changed;
        }

        /// <summary>
        /// Restricts the import whitelist to the single document type "Pdf" and publishes that list
        /// to the mode; does nothing when the filter, whitelist or type list is missing.
        /// </summary>
        private static void SwitchImportDocTypeToPdf(ImportActConfig impActCfg, Mode currentMode)
        {
            if (impActCfg.Filter != null &&
                impActCfg.Filter.WhiteList != null &&
                impActCfg.Filter.WhiteList.DocTypes != null)
            {
                // Rewrites unless the list is exactly ["Pdf"]. The Count == 0 test precedes the
                // index so an empty list never reaches [0]. Example: ["Pdf","Tiff"] or ["Tiff"] is
                // replaced, ["Pdf"] is kept.
                if (impActCfg.Filter.WhiteList.DocTypes.Count > 1 ||
                    impActCfg.Filter.WhiteList.DocTypes.Count == 0 ||
                    impActCfg.Filter.WhiteList.DocTypes[0] != "Pdf")
                {
                    // The mode receives its own new list, separate from the whitelist collection
                    // that is cleared and refilled below.
                    List<string> importDocTypes = new List<string>();
                    importDocTypes.Add("Pdf");

                    impActCfg.Filter.WhiteList.DocTypes.Clear();
                    impActCfg.Filter.WhiteList.DocTypes.Add("Pdf");
                    currentMode.CurrentImportDocTypes = importDocTypes;
                }
            }
        }

        /// <summary>
        /// Check if a deactivation of an activity reflects in ui, e.g. when recognition is disabled, 
        /// header recognition's state changes in ui and vice versa
        /// </summary>
        /// <param name="parentProcessType">the parent process type of the activity</param>
        /// <param name="activityType">the type of the activity</param>
        /// <returns>true if deactivation of the activity should reflect in ui</returns>
        public static bool IsActivityReflectedInHeaderActivities(ProcessType parentProcessType, ProcessType activityType)
        {
            // Defaults to true, so activity types not listed below are always reflected in the
            // header.
            bool result = true;
            // Process-level types are never header activities.
            if (activityType == ProcessType.RecognizePrinterProcess ||
                activityType == ProcessType.SeparatePrinterProcess ||
                activityType == ProcessType.PrinterProcess)
            {
                result = false;
            }

            // Each remaining type is reflected only under one parent: Import and SelectProcess
            // under RecognizePrinterProcess, Recognize under PrinterProcess, Separate under
            // SeparatePrinterProcess. Example: (SeparatePrinterProcess, Recognize) gives false.
            if (activityType == ProcessType.Import && parentProcessType != ProcessType.RecognizePrinterProcess)
            {
                result = false;
            }
            if (activityType == ProcessType.Recognize && parentProcessType != ProcessType.PrinterProcess)
            {
                result = false;
            }
            if (activityType == ProcessType.SelectProcess && parentProcessType != ProcessType.RecognizePrinterProcess)
            {
                result = false;
            }
            if (activityType == ProcessType.Separate && parentProcessType != ProcessType.SeparatePrinterProcess)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Finds the first connection in the field's first value target list whose source has
        /// exactly the given runtime type (subclasses do not match); returns null if there is none.
        /// </summary>
        private static Connection GetConnectionForFixedValueType(RecognitionField recFld, Type fixedValueType)
        {
            Connection connection = null;
            foreach (var existingConnection in recFld.ValueTargets[0])
            {
                if (existingConnection.Source.GetType() == fixedValueType)
                {
                    connection = existingConnection;
                    break;
                }
            }

            return connection;
        }

        /// <summary>
        /// Joins the items with CRLF and no trailing separator, e.g. ["A","B","C"] gives
        /// "A\r\nB\r\nC"; an empty list gives an empty string.
        /// </summary>
        public static string ConvertTextListToString(ObservableCollection<string> textList)
        {
            string value = string.Empty;

            for (int i = 0; i < textList.Count; i++)
            {
                value += textList[i];
                if (i < textList.Count - 1)
                {
                    value += "\r\n";
                }
            }

            return value;
        }

        /// <summary>
        /// Returns the first field matching both the database field name and the field type, or
        /// null when none matches or the sequence is empty.
        /// </summary>
        private static RecognitionField GetRecognitionField(IEnumerable<RecognitionField> recognitionFields, DWFieldType fieldType, string fieldName)
        {
            RecognitionField recField = null;

            foreach (var field in recognitionFields)
            {
                if (field.DBFieldName == fieldName && field.DWFieldType == fieldType)
                {
                    recField = field;
                    break;
                }
            }

            return recField;
        }
    }
}
