/*
 * Compares a store dialog and its file cabinet with the recognition target held in a printer
 * configuration's business process, then brings the configuration in line with them.
 * GetDialogChanges builds a DialogChanges record of removed, added, recreated, relabelled and
 * locked fields plus the field order. AdaptConfigurationToDialogChanges applies that record to the
 * recognition target, to the graph links in the model view model and to the index assignments, and
 * disables the Recognize or Index activity when nothing is left connected. ChangeDialog runs both
 * steps on the old target, installs the new target, builds a file cabinet or basket store target
 * shared by the store and index configs, and broadcasts a DialogChanged message. Dialog and
 * recognition fields are matched mostly by database name plus field type, and file cabinet fields
 * by GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.ObjectModel;
using RalviVik.Printer.Configurator.Wrappers;

namespace RalviVik.Printer.Configurator.Model
{
    public static class DialogChanger
    {
        #region public methods

        /// <summary>
        /// Returns true when any recognition field has links in its first value-target collection,
        /// or when the index config holds any assignment. Either config may be absent, and with
        /// both absent the result is false.
        /// </summary>
        internal static bool ConfigurationUsesFields(PrinterConfiguration configuration)
        {
            bool configurationUsesFields = false;
            ProcessDefAccessor acci = new ProcessDefAccessor(configuration.BusinessProcess);
            RecognizeActConfig recConfig = acci.RecognizeActConfig;
            IndexActConfig idxConfig = acci.IndexActConfig;

            if (recConfig is not null)
            {
                RecognitionTarget recTarget = recConfig.Header.Target;
                if(CountIncomingConnections(recTarget) > 0)
                    configurationUsesFields = true;
            }
            if(idxConfig is not null)
            {
                if(idxConfig.Assignments.Count > 0)
                    configurationUsesFields = true;
            }

            return configurationUsesFields;
        }

        /// <summary>
        /// Narrower check in which only fields matching the given list by DB name and type count. A
        /// recognition field counts when its first value-target collection is non-empty, and an
        /// index assignment counts when its name and type match a list field. Once the flag is
        /// true, the index loop can still run but cannot reset it.
        /// </summary>
        internal static bool ConfigurationUsesFields(PrinterConfiguration configuration, List<RalviVik.Jobs.Config.RecognitionField> fields)
        {
            bool configurationUsesFields = false;
            ProcessDefAccessor acci = new ProcessDefAccessor(configuration.BusinessProcess);
            RecognizeActConfig recConfig = acci.RecognizeActConfig;
            IndexActConfig idxConfig = acci.IndexActConfig;
            if (recConfig is not null)
            {
                RecognitionTarget recTarget = recConfig.Header.Target;
                foreach (RecognitionField recField in recTarget.Fields)
                {
                    if(FieldListContainsField(fields, recField))
                    {
                        // Reads only the first value-target collection, the same one
                        // CountIncomingConnections sums.
                        if(recField.ValueTargets[0].Count > 0)
                        {
                            configurationUsesFields = true;
                            break;
                        }
                    }
                }
            }
            if (idxConfig is not null)
            {
                foreach (RecognitionField field in fields)
                {
                    if (AssignmentsContainAssignmentForField(idxConfig.Assignments, field))
                    {
                        configurationUsesFields = true;
                        break;
                    }
                }
            }
            return configurationUsesFields;
        }

        /// <summary>
        /// Returns true on the first assignment whose target name equals the field's DB name and
        /// whose field type equals its type.
        /// </summary>
        private static bool AssignmentsContainAssignmentForField(ObservableCollection<IndexAssignment> assignments, RecognitionField recFld)
        {
            bool containsAssignmentForField = false;
            foreach (IndexAssignment assignment in assignments)
            {
                if (assignment.TargetFieldName == recFld.DBFieldName &&
                    assignment.FieldType == recFld.DWFieldType)
                {
                    containsAssignmentForField = true;
                    break;
                }
            }

            return containsAssignmentForField;
        }

        /// <summary>
        /// Matches by DB name and type rather than by reference, so an equal field from another
        /// list still counts.
        /// </summary>
        private static bool FieldListContainsField(List<RecognitionField> fieldList, RecognitionField field)
        {
            bool containsField = false;
            foreach (RecognitionField fl in fieldList)
            {
                if (fl.DBFieldName == field.DBFieldName && fl.DWFieldType == field.DWFieldType)
                {
                    containsField = true;
                    break;
                }
            }

            return containsField;
        }

        /// <summary>
        /// Makes two passes: recognition fields are checked against the dialog, then dialog fields
        /// against the recognition target and the cabinet. A null dialog yields an empty record,
        /// while recTarget must be non-null because its Fields are enumerated.
        /// </summary>
        internal static DialogChanges GetDialogChanges(RecognitionTarget recTarget, StoreDialog dialog, DWFileCabinet fileCabinet)
        {
            DialogChanges dlgChanges = new DialogChanges();
            if (dialog is null)
                return dlgChanges;

            DialogField dlgField;
            RecognitionField recField;
            foreach (RecognitionField recognitionField in recTarget.Fields)
            {
                dlgField = GetDialogField(recognitionField, dialog);
                // A hidden dialog field is treated like a missing one, so its recognition field is
                // scheduled for removal.
                if (dlgField is null || !dlgField.Visible)
                {
                    dlgChanges.RemovedFields.Add(recognitionField);
                }
                else
                {
                    // Records the DB name, the old label and the new label, so the label can be
                    // rewritten by name later.
                    if (dlgField.DisplayName != recognitionField.DlgLabel)
                        dlgChanges.FieldLabelChanges.Add(new FieldLabelChange(recognitionField.DBFieldName, recognitionField.DlgLabel, dlgField.DisplayName));
                }
            }

            Field fcFld;
            foreach (DialogField dialogField in dialog.Fields)
            {
                recField = GetRecognitionField(dialogField, recTarget);
                // Only visible dialog fields without a counterpart are added; hidden ones are
                // ignored.
                if (recField is null && dialogField.Visible)
                {
                    dlgChanges.AddedFields.Add(dialogField);
                }
                // Same name and type but a different GUID means the field was recreated; its new
                // GUID is copied onto the recognition field later.
                if (recField is not null && recField.Guid != dialogField.FieldGuid)
                {
                    dlgChanges.RecreatedFields.Add(dialogField);
                }

                fcFld = GetFileCabinetField(dialogField.FieldGuid, fileCabinet);
                // A field counts as locked when the cabinet field found by GUID has any
                // fixed-entry type other than ReadOnly, or when the dialog itself marks it locked.
                // A dialog field can be both added and locked.
                if ((fcFld is not null && fcFld.FixedEntry != FixedEntryTypes.ReadOnly) || dialogField.Locked)
                {
                    dlgChanges.LockedFields.Add(dialogField);
                }
            }

            // The order holds only visible dialog fields, paired as name and order number.
            List<FieldPosition> fieldsOrder = GetFieldsOrder(dialog);

            // Whenever fields are added or removed, the dialog order is taken. Otherwise it is
            // taken only if it differs from the target. Example: the target has A=1, B=2 and the
            // dialog A=2, B=1; the counts match but A differs, so the order is set.
            if(dlgChanges.RemovedFields.Count > 0 || dlgChanges.AddedFields.Count > 0)
                dlgChanges.FieldsOrder = fieldsOrder;
            else
            {
                List<FieldPosition> recField_order = GetFieldsOrder(recTarget);
                if (!FieldsOrdersAreEqual(recField_order, fieldsOrder))
                    dlgChanges.FieldsOrder = fieldsOrder;
            }
            return dlgChanges;
        }

        ///<summary>
        ///Changes the configuration corresponding to the given dialog changes by modifying the connected graphs,
        ///variable key in storing actConfigs or removing entries. 
        ///</summary>
        internal static bool AdaptConfigurationToDialogChanges(
            PrinterConfiguration configuration, 
            ModelVM indexingModelVM, 
            DialogChanges dialogChanges, 
            out List<string>clearedFieldNames)
        {
            // Counts removals in both the recognition and the index config; only this count drives
            // the return value.
            int clearedRemovedIndicesCount = 0;
            // Counts fields whose links were cleared because they are locked; it is reported
            // through ClearedFieldsCount.
            int clearedLockedIndicesCount = 0;

            // Receives the dialog label of each recognition field whose links were cleared because
            // it is locked.
            clearedFieldNames = new List<string>();
            ProcessDefAccessor acci = new ProcessDefAccessor(configuration.BusinessProcess);
            RecognizeActConfig recognitionCfg = acci.RecognizeActConfig;
            IndexActConfig indexingCfg = acci.IndexActConfig;

            if (recognitionCfg is not null)
            {
                RecognitionTarget recTarget = recognitionCfg.Header.Target;
                RecognitionField recField = null;

                foreach (FieldLabelChange change in dialogChanges.FieldLabelChanges)
                {
                    // Looks up by DB name only, because a label change carries no type.
                    recField = GetRecognitionField(change.FieldDbName, recTarget);
                    if (recField is not null)
                    {
                        recField.DlgLabel = change.NewLabel;
                    }
                }

                foreach (DialogField dlgField in dialogChanges.RecreatedFields)
                {
                    recField = GetRecognitionField(dlgField, recTarget);
                    if (recField is not null)
                    {
                        // Copying the GUID here matters, because the locked-field check below and
                        // later cabinet lookups match by GUID.
                        recField.Guid = dlgField.FieldGuid;
                    }
                }

                RecognitionField addedField = null;
                foreach (DialogField dialogField in dialogChanges.AddedFields)
                {
                    // The new field takes its name, label, GUID and type from the dialog and is
                    // appended; its order number comes from SetFieldsOrder below.
                    addedField = RecognitionFieldFactory.Create();
                    addedField.DBFieldName = dialogField.DBName;
                    addedField.DlgLabel = dialogField.DisplayName;
                    addedField.Guid = dialogField.FieldGuid;
                    addedField.DWFieldType = dialogField.Type;
                    //Add field as visible.
                    addedField.Visible = true;
                    recTarget.Fields.Add(addedField);
                }

                // Runs after additions so new fields also get their positions. Names not found in
                // the target are skipped.
                if (dialogChanges.FieldsOrder.Count > 0)
                    SetFieldsOrder(recTarget, dialogChanges.FieldsOrder);

                foreach (RecognitionField removedField in dialogChanges.RemovedFields)
                {
                    // Fields not found in this target are skipped and not counted.
                    if (recTarget.Fields.Contains(removedField))
                    {
                        if(indexingModelVM is not null)
                        {
                            // The links are copied to a separate list before deletion, so the loop
                            // does not enumerate the collection the deletions act on. Without a
                            // view model the graph links are left alone and only the field is
                            // removed.
                            List<Connection> removeConnections = new List<Connection>();
                            foreach (Connection conn in removedField.ValueTargets[0])
                                removeConnections.Add(conn);
                            foreach (Connection conn in removeConnections)
                                indexingModelVM.DeleteLinkFromAnyGraph(conn);
                        }
                        recTarget.Fields.Remove(removedField);
                        clearedRemovedIndicesCount++;
                    }
                }


                // Runs after removals, so only fields that remain are checked. A field is treated
                // as locked by GUID match, which is why recreated GUIDs are copied first.
                foreach (RecognitionField recognitionField in recTarget.Fields)
                {
                    if (recognitionField.ValueTargets[0].Count > 0 &&
                        ContainsField(dialogChanges.LockedFields, recognitionField.Guid))
                    {
                        clearedFieldNames.Add(recognitionField.DlgLabel);
                        if(indexingModelVM is not null)
                        {
                            List<Connection> removeConnections = new List<Connection>();
                            foreach (Connection conn in recognitionField.ValueTargets[0])
                                removeConnections.Add(conn);
                            foreach (Connection conn in removeConnections)
                                indexingModelVM.DeleteLinkFromAnyGraph(conn);
                        }
                        // Cleared here as well, so the model loses the links even when no view
                        // model is given.
                        recognitionField.ValueTargets[0].Clear();
                        clearedLockedIndicesCount++;
                    }
                }

                // With no links left on any field, the Recognize activity is switched off.
                if(CountIncomingConnections(recTarget) == 0)
                {
                    Infrastructure.Transformer.EnableActivity(configuration, ProcessType.PrinterProcess, ProcessType.Recognize, false);
                }
            }

            if (indexingCfg is not null)
            {
                IndexAssignment assignment;
                foreach (DialogField dlgField in dialogChanges.RecreatedFields)
                {
                    // For a recreated field, a variable-valued assignment gets its key set to the
                    // new GUID string; other value kinds are left unchanged.
                    assignment = indexingCfg.GetAssignment(dlgField.DBName);
                    if (assignment != null && assignment.ValueBin is Variable)
                        (assignment.ValueBin as Variable).Key = dlgField.FieldGuid.ToString();
                }

                foreach (RecognitionField removedField in dialogChanges.RemovedFields)
                {
                    // A deleted assignment also counts toward the true return value.
                    if (indexingCfg.ContainsAssignmentForField(removedField))
                    {
                        indexingCfg.DeleteAssignment(removedField);
                        clearedRemovedIndicesCount++;
                    }
                }

                foreach (DialogField dlgField in dialogChanges.LockedFields)
                {
                    // Matches by target field name only and removes only the first match. These
                    // removals are not counted.
                    assignment = GetAssignment(indexingCfg.Assignments, dlgField.DBName);
                    if (assignment is not null)
                        indexingCfg.Assignments.Remove(assignment);
                }
                // With no assignments left, the Index activity is switched off.
                if (indexingCfg.Assignments.Count == 0)
                    Infrastructure.Transformer.EnableActivity(configuration, ProcessType.PrinterProcess, ProcessType.Index, false);
            }

            // Only locked clears are reported here, while the return value reflects removals
            // alone.
            dialogChanges.ClearedFieldsCount = clearedLockedIndicesCount;
            return clearedRemovedIndicesCount > 0;
        }

        /// <summary>
        /// Returns the first assignment whose target field name equals fieldName, or null; the type
        /// is not compared.
        /// </summary>
        private static IndexAssignment GetAssignment(ObservableCollection<IndexAssignment> assignments, string fieldName)
        {
            IndexAssignment assignment = null;
            foreach (IndexAssignment ass in assignments)
            {
                if (ass.TargetFieldName == fieldName)
                {
                    assignment = ass;
                    break;
                }
            }

            return assignment;
        }

        /// <summary>
        /// Matches dialog fields by GUID only.
        /// </summary>
        private static bool ContainsField(List<DialogField> fields, Guid fieldGuid)
        {
            bool containsField = false;
            foreach (DialogField field in fields)
            {
                if (field.FieldGuid == fieldGuid)
                {
                    containsField = true;
                    break;
                }
            }

            return containsField;
        }

        /// <summary>
        /// Order matters: the old target is adapted to the new dialog before it is replaced, so
        /// links and assignments of vanished or locked fields are dropped first.
        /// </summary>
        internal static void ChangeDialog(PrinterConfiguration configuration, ModelVM indexingModelVM, DWFileCabinet fileCabinet,
            StoreDialog storeDialog, RecognitionTarget newRecTarget, StoreTargetType type, string basketName, System.Guid bGuid)
        {
            RecognitionTarget oldRecTarget = null;

            ProcessDefAccessor acci = new ProcessDefAccessor(configuration.BusinessProcess);

            RecognizeActConfig recognitionConfig;
            // With no recognition config, a fresh one is created and registered and no adapting
            // happens.
            if (acci.RecognizeActConfig is null)
            {
                recognitionConfig = RecognizeActConfigFactory.Create();
                acci.AddNewConfig(recognitionConfig, ProcessType.Recognize);
            }
            else
                oldRecTarget = acci.RecognizeActConfig.Header.Target;

            if (oldRecTarget is not null)
            {
                DialogChanges dlgChanges = GetDialogChanges(oldRecTarget, storeDialog, fileCabinet);
                // Both the result and the cleared names are discarded here.
                AdaptConfigurationToDialogChanges(configuration, indexingModelVM, dlgChanges, out List<string> clearedFieldNames);
            }

            // Reads the config back through the accessor, so a config added above is the one that
            // receives the target.
            acci.RecognizeActConfig.Header.Target = newRecTarget;

            RecognitionTargetBase newTarget = null;

            // Only these two target types build a store target; both copy the dialog and cabinet
            // identity from the new recognition target.
            switch (type)
            {
                case StoreTargetType.FileCabinet:
                    FileCabinetTarget fcTarget = FileCabinetTargetFactory.Create();
                    fcTarget.DialogGuid = newRecTarget.DialogGuid;
                    fcTarget.DialogName = newRecTarget.DialogName;
                    fcTarget.DialogType = newRecTarget.DialogType;
                    fcTarget.FileCabinetGuid = newRecTarget.FileCabinetGuid;
                    fcTarget.FileCabinetName = newRecTarget.FileCabinetName;
                    //color printer configuration tile in OverviewPage
                    configuration.Header.StoreTargetName = newRecTarget.FileCabinetName;
                    newTarget = fcTarget;
                    break;
                case StoreTargetType.Basket:
                    BasketTarget b_target = BasketTargetFactory.Create();
                    b_target.BasketName = basketName;
                    b_target.BasketGuid = bGuid;
                    b_target.DialogGuid = newRecTarget.DialogGuid;
                    b_target.DialogName = newRecTarget.DialogName;
                    b_target.FileCabinetGuid = newRecTarget.FileCabinetGuid;
                    b_target.FileCabinetName = newRecTarget.FileCabinetName;
                    b_target.DialogType = newRecTarget.DialogType;
                    //color printer configuration tile in OverviewPage
                    configuration.Header.StoreTargetName = basketName;
                    newTarget = b_target;
                    break;
            }

            // The store config is created on demand, and its target wrapper is always replaced by
            // a new one.
            if (acci.StoreActConfig == null)
                acci.AddNewConfig(StoreActConfigFactory.Create(), ProcessType.Store);
            acci.StoreActConfig.Target = StoreActConfigTargetFactory.Create();
            acci.StoreActConfig.Target.Item = newTarget;

            // The store activity is enabled only when its definition exists.
            if (acci.StoreActivityDef != null)
            {
                acci.StoreActivityDef.Enabled = true;
                Infrastructure.Transformer.EnableActivity(configuration, ProcessType.PrinterProcess, ProcessType.Store, true);
            }

            // A new index config starts with an empty assignment list. An existing one keeps its
            // assignments, and only its target changes to the same instance the store config
            // holds.
            if (acci.IndexActConfig == null)
            {
                acci.AddNewConfig(IndexActConfigFactory.Create(), ProcessType.Index);
                acci.IndexActConfig.Assignments = new ObservableCollection<IndexAssignment>();
            }
            acci.IndexActConfig.Target = newTarget;

            // Sends a null payload under the DialogChanged token, so listeners act on the token
            // alone.
            Messenger.Default.Send<object>(null, MessageToken.DialogChanged);
        }
 
        #endregion

        #region private methods

        /// <summary>
        /// Equal when both lists have the same count and each name in order1 appears in order2 with
        /// the same order number. Lookup is by name, so list order is irrelevant, and a duplicate
        /// name matches its first entry.
        /// </summary>
        private static bool FieldsOrdersAreEqual(List<FieldPosition> order1, List<FieldPosition> order2)
        {
            bool ordersAreEqual = true;
            FieldPosition posInOther = null;
            if (order1.Count != order2.Count)
            {
                ordersAreEqual = false;
            }
            else
            {
                foreach (FieldPosition pos in order1)
                {
                    posInOther = GetFieldPosition(pos.FieldDbName, order2);
                    if (posInOther == null || posInOther.OrderNumber != pos.OrderNumber)
                    {
                        ordersAreEqual = false;
                        break;
                    }
                }
            }
            return ordersAreEqual;
        }

        private static FieldPosition GetFieldPosition(string fldDbName, List<FieldPosition> fldPositions)
        {
            FieldPosition fldPosition = null;
            foreach (FieldPosition position in fldPositions)
            {
                if (position.FieldDbName == fldDbName)
                {
                    fldPosition = position;
                    break;
                }
            }

            return fldPosition;
        }

        /// <summary>
        /// Hidden dialog fields are left out, so this list can be shorter than dialog.Fields.
        /// </summary>
        private static List<FieldPosition> GetFieldsOrder(StoreDialog dialog)
        {
            List<FieldPosition> fieldsOrder = new List<FieldPosition>();
            foreach (DialogField dlgField in dialog.Fields)
            {
                if (dlgField.Visible)
                    fieldsOrder.Add(new FieldPosition(dlgField.DBName, dlgField.OrderNumber));
            }
            return fieldsOrder;
        }

        /// <summary>
        /// Includes every recognition field, hidden or not.
        /// </summary>
        private static List<FieldPosition> GetFieldsOrder(RecognitionTarget recTarget)
        {
            List<FieldPosition> fieldsOrder = new List<FieldPosition>();
            foreach (RecognitionField recField in recTarget.Fields)
            {
                fieldsOrder.Add(new FieldPosition(recField.DBFieldName, recField.OrderNumber));
            }
            return fieldsOrder;
        }

        /// <summary>
        /// Sets order numbers by name; positions without a matching field are ignored.
        /// </summary>
        private static void SetFieldsOrder(RecognitionTarget recTarget, List<FieldPosition> fieldsOrder)
        {
            RecognitionField recField = null;
            foreach (FieldPosition pos in fieldsOrder)
            {
                recField = GetRecognitionField(pos.FieldDbName, recTarget);
                if (recField != null)
                {
                    recField.OrderNumber = pos.OrderNumber;
                }
            }
        }

        /// <summary>
        /// Matches by DB name and type; a null dialog gives null, and so does no match.
        /// </summary>
        private static DialogField GetDialogField(RecognitionField recField, StoreDialog dialog)
        {
            DialogField fld = null;
            if (dialog != null)
            {
                foreach (DialogField dialogFld in dialog.Fields)
                {
                    if (recField.DBFieldName == dialogFld.DBName &&
                        recField.DWFieldType == dialogFld.Type)
                    {
                        fld = dialogFld;
                        break;
                    }
                }
            }
            return fld;
        }

        /// <summary>
        /// Same rule as GetDialogField in the opposite direction; a null target gives null.
        /// </summary>
        private static RecognitionField GetRecognitionField(DialogField dlgField, RecognitionTarget recTarget)
        {
            RecognitionField fld = null;
            if (recTarget != null)
            {
                foreach (RecognitionField recField in recTarget.Fields)
                {
                    if (recField.DBFieldName == dlgField.DBName &&
                        recField.DWFieldType == dlgField.Type)
                    {
                        fld = recField;
                        break;
                    }
                }
            }

            return fld;
        }

        /// <summary>
        /// Matches by name only and returns the first hit.
        /// </summary>
        private static RecognitionField GetRecognitionField(string fldDbName, RecognitionTarget recTarget)
        {
            RecognitionField fld = null;
            if (recTarget != null)
            {
                foreach (RecognitionField recField in recTarget.Fields)
                {
                    if (recField.DBFieldName == fldDbName)
                    {
                        fld = recField;
                        break;
                    }
                }
            }

            return fld;
        }

        /// <summary>
        /// Sums the sizes of each field's first value-target collection; for fields holding 2, 0
        /// and 1 links the result is 3.
        /// </summary>
        private static int CountIncomingConnections(RecognitionTarget recTarget)
        {
            int incomingConnectionsCount = 0;
            foreach (RecognitionField recField in recTarget.Fields)
            {
                incomingConnectionsCount += recField.ValueTargets[0].Count;
            }

            return incomingConnectionsCount;
        }

        /// <summary>
        /// Returns true when any recognition field's lock or entry values changed, so the caller
        /// knows to save.
        /// </summary>
        internal static bool EnrichFieldInformation(PrinterConfiguration config, DWFileCabinet fileCabinet, StoreDialog storeDialog)
        {
            DialogField dlgField;
            Field fcField;
            
            ProcessDefAccessor acci = new ProcessDefAccessor(config.BusinessProcess);
            RecognizeActConfig recConfig = acci.RecognizeActConfig;

            bool isSaveConfiguration = false;
            if (recConfig != null)
            {
                foreach (RecognitionField recField in recConfig.Header.Target.Fields)
                {
                    dlgField = GetDialogField(recField, storeDialog);
                    fcField = GetFileCabinetField(recField, fileCabinet);
                    // The call comes before the || so every field is enriched even after an
                    // earlier field already returned true.
                    isSaveConfiguration = EnrichRecognitionField(recField, dlgField, fcField) || isSaveConfiguration;
                }
            }

            return isSaveConfiguration;
        }

        /// <summary>
        /// Starts from the dialog's fixed and dynamic entries, lets the cabinet field override
        /// them, and then compares the result with the recognition field. Example: dialog fixed
        /// entry "X" and cabinet type FixedValue with value "Y" give a fixed entry of "Y", a
        /// dynamic entry of Nothing and an FCFixedEntryType of "FixedValue".
        /// </summary>
        internal static bool EnrichRecognitionField(RecognitionField recFld, DialogField dlgFld, Field fcFld)
        {
            bool enriched = false;
            string fixedEntry = null;
            DWSystemVariableName dynamicEntry = DWSystemVariableName.Nothing;
            string fcFixedEntry = null;

            // Without a dialog field, both entries fall back to null and Nothing, and the lock
            // stays as it is.
            if (dlgFld != null)
            {
                fixedEntry = dlgFld.FixedEntry;
                if (dlgFld.DynamicEntry != null)
                    dynamicEntry = dlgFld.DynamicEntry.Value;
                if (recFld.Locked != dlgFld.Locked)
                {
                    recFld.Locked = dlgFld.Locked;
                    enriched = true;
                }
            }

            if (fcFld != null)
            {
                // Any fixed-entry type other than ReadOnly overrides the dialog: the dynamic entry
                // is dropped, and the fixed value comes from the cabinet only for FixedValue,
                // otherwise it is cleared.
                if (fcFld.FixedEntry != FixedEntryTypes.ReadOnly)
                {
                    dynamicEntry = DWSystemVariableName.Nothing;
                    fcFixedEntry = fcFld.FixedEntry.ToString();
                    if (fcFld.FixedEntry == FixedEntryTypes.FixedValue)
                        fixedEntry = fcFld.FixedValue;
                    else
                        fixedEntry = null;
                }
                // The decimal and length updates below do not set the return flag.
                if (recFld.DigitsAfterDecimalPoint != fcFld.DigitsAfterDecimalPoint)
                {
                    recFld.DigitsAfterDecimalPoint = fcFld.DigitsAfterDecimalPoint;
                }
                if (recFld.MaxLength != fcFld.DWLength)
                {
                    recFld.MaxLength = fcFld.DWLength;
                }
            }

            // Only the lock and these three entry values decide the return value.
            if (recFld.FixedEntry != fixedEntry)
            {
                recFld.FixedEntry = fixedEntry;
                enriched = true;
            }
            if (recFld.DynamicEntry != dynamicEntry)
            {
                recFld.DynamicEntry = dynamicEntry;
                enriched = true;
            }

            if (recFld.FCFixedEntryType != fcFixedEntry)
            {
                recFld.FCFixedEntryType = fcFixedEntry;
                enriched = true;
            }

            return enriched;
        }


        /// <summary>
        /// Returns null when either the field or the cabinet is null; otherwise it matches by the
        /// field's GUID.
        /// </summary>
        private static Field GetFileCabinetField(RecognitionField recFld, DWFileCabinet fileCabinet)
        {
            Field fcField = null;
            if (recFld != null && fileCabinet != null)
                fcField = GetFileCabinetField(recFld.Guid, fileCabinet);

            return fcField;
        }

        /// <summary>
        /// Returns the first cabinet field with this GUID, or null when there is none or the
        /// cabinet is null.
        /// </summary>
        private static Field GetFileCabinetField(Guid fieldGuid, DWFileCabinet fileCabinet)
        {
            Field fld = null;

            if (fileCabinet != null)
            {
                foreach (Field field in fileCabinet.Fields)
                {
                    if (field.Guid == fieldGuid)
                    {
                        fld = field;
                        break;
                    }
                }
            }

            return fld;
        }

        #endregion
    }
}
