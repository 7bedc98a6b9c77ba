/*
 * Checks a SmartConnect configuration against the dialogs, OCR settings and fields currently on
 * the server, and handles the completions of several asynchronous service calls.
 * CleanUpConfiguration starts a typed dialog load for the recognition target and an OCR header
 * load, passing one CleanUpConfigArgs along as user state. The dialog completion handlers pass
 * results to CleanUpResultForDialog and publish typed DialogLoaded events through the Prism event
 * aggregator. The store handler also adapts the target fields to the dialog once, guarded by the
 * configurationAdaptedToDialog flag. The remaining handlers store loaded user, role, profile and
 * relationship data, publish a matching loaded event, and send failures to HandleError with the
 * operation that failed.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.DesktopClient;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.ServiceEventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.Silverlight.Localization;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.OCR;
using Microsoft.Practices.Prism.Events;
using RalviVik.WAFServices.DataContracts;

#endregion Usings

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public partial class SCModelProvider : ISCModelProvider
    {
        #region Implementation of ISCModelProvider

        public void CleanUpConfiguration(SmartConnectConfiguration config)
        {
            // The same args object is passed to both the dialog load and the OCR header load, so
            // both cleanups share one context.
            CleanUpConfigArgs args = new CleanUpConfigArgs(config);

            Guid searchDg = config.Header.Target.DialogGuid;
            // A target with an empty dialog guid skips the dialog cleanup, and dialog types other
            // than Search, Store and InfoDialog do nothing, but the OCR header load below runs in
            // every case.
            if (searchDg != Guid.Empty)
            {
                // based on the recognition target clean up the dialog in there
                switch (config.Header.Target.DialogType)
                {
                    case DWDialogTypes.Search:
                        // The header is cast with as, so a header of a different runtime type
                        // reaches StartLoadingDialog as null.
                        StartLoadingDialog<SearchDialogHeader>(config.Header.Target.Header as SearchDialogHeader, args);
                        break;

                    case DWDialogTypes.Store:
                        StartLoadingDialog<StoreDialogHeader>(config.Header.Target.Header as StoreDialogHeader, args);
                        break;

                    case DWDialogTypes.InfoDialog:
                        StartLoadingDialog<InfoDialogHeader>(config.Header.Target.Header as InfoDialogHeader, args);
                        break;

                    default:
                        break;
                }
            }

            StartLoadingOCRHeaders(args);
        }

        private void serviceClient_GetSearchDialogCompleted(object sender, GetSearchDialogCompletedEventArgs e)
        {
            // On error the handler returns before any cleanup or event, so subscribers to
            // DialogLoaded get nothing for a failed load.
            if (e.Error != null)
            {
                // normally this error means that the dialog does not exist anymore...
                HandleError(e.Error, AfterLoginOperation.LoadingFileCabinets);
                return;
            }
            // CleanUpResultForDialog receives the result even when it is null; only the event
            // publish is guarded by the null check.
            CleanUpResultForDialog(e.Result, e.UserState);
            if (e.Result != null)
            {
                PublishDialogLoadedEvent<SearchDialogHeader>(e.Result.Header, e.Result);
            }
        }

        /// <summary>
        /// checks if the configuration contains any markings for OCR zones that do not exist anymore (because somebody deleted them).
        /// </summary>
        /// <param name="ocrHeaders"></param>
        /// <param name="p"></param>
        private void CleanUpResultsForOCRHeaders(ObservableCollection<OCRConfigHeader> ocrHeaders, object p)
        {
            // Character used as the list marker in front of each element name in the warning text.
            char errChar = Convert.ToChar(9679);

            CleanUpConfigArgs args = p as CleanUpConfigArgs;
            // Any user state other than CleanUpConfigArgs ends the method without touching the
            // configuration.
            if (args == null) return;

            // we need to find out whether the current OCR guid is in the list
            OCRConfigHeader ocrHeader = ocrHeaders.Where(ocr => ocr.Guid == CurrentConfiguration.Header.DefaultOCRSettingsGuid).FirstOrDefault();
            if (ocrHeader == null)
            {
                ocrHeader = new OCRConfigHeader();
                ocrHeader.Guid = Guid.Empty;
            }

            IEnumerable<ZoneDef> allZones = CurrentConfiguration.GetAllZoneDefs();
            IEnumerable<AnchorDef> allAnchors = CurrentConfiguration.GetAllAnchorDefs();

            List<ElementDef> errList = new List<ElementDef>();
            foreach (ZoneDef def in allZones)
            {
                // Zones with Guid.Empty reference no OCR settings and are left alone; only
                // non-empty guids absent from ocrHeaders are reassigned.
                if (def.OCRSettingsGuid != Guid.Empty)
                {
                    var ocrs = ocrHeaders.Where(ocr => ocr.Guid == def.OCRSettingsGuid).FirstOrDefault();
                    if (ocrs == null)
                    {
                        def.OCRSettingsGuid = ocrHeader.Guid;
                        errList.Add(def);
                    }
                }
            }
            // Anchors get the same treatment as zones, and both kinds go into one errList so a
            // single warning covers them.
            foreach (AnchorDef def in allAnchors)
            {
                if (def.OCRSettingsGuid != Guid.Empty)
                {
                    var ocrs = ocrHeaders.Where(ocr => ocr.Guid == def.OCRSettingsGuid).FirstOrDefault();
                    if (ocrs == null)
                    {
                        def.OCRSettingsGuid = ocrHeader.Guid;
                        errList.Add(def);
                    }
                }
            }

            // The warning is published only if at least one zone or anchor was reassigned; the
            // reassignment itself has already happened on the returned def objects.
            if (errList.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var elemDef in errList)
                {
                    sb.AppendLine("\t" + errChar + " " + elemDef.Name);
                }
                EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(
                    new ShowMessageBoxEventArgs(
                        this,
                        MessageType.Warning,
                            LangWrapper.GetString("Configurator_PopupMessages_WarningOCRSettingsCleanedUpMainInstruction"),
                            LangWrapper.GetFormattedString("Configurator_PopupMessages_WarningOCRSettingsCleanedUp",
                                sb.ToString())));
            }
        }

        private void ClearSysFields<T>(Dialog<T> dialog) where T : DialogHeader
        {
            // Removes every field that is not user defined except the one with DBName
            // "RalviVikFulltext"; a null dialog is ignored.
            if (dialog == null) return;
            // Special treatment for system constants
            List<DialogField> sysFields = new List<DialogField>();
            foreach (DialogField dfld in dialog.Fields)
            {
                if (!dfld.IsUserDefinedField &&
                    dfld.DBName != "RalviVikFulltext")
                {
                    sysFields.Add(dfld);
                }
            }
            // Removal happens in a second pass so the Fields collection is not changed while the
            // first loop enumerates it.
            foreach (DialogField sysFld in sysFields)
            {
                dialog.Fields.Remove(sysFld);
            }
        }

        private void AdaptConfigurationToDialog(List<DialogField> dialogFields)
        {
            // Check compatibility of fields in the loaded dialog and the configuration
            List<Field> fcFields = FileCabinet.Fields;
            // Configured target fields that no longer exist in the dialog but still have
            // connections; these are only reported, not kept.
            List<RecognitionField> rFldTargets = new List<RecognitionField>();
            // Dialog fields that cannot be written but had connections; their connections get
            // cleared below.
            var locked = new List<RecognitionField>();
            ObservableCollection<RecognitionField> wrappedFields = WrapAndIntersectFields(dialogFields);

            // Search the DB fields expected by the configuration in the loaded dialog. 
            RecognitionField currRecFld;
            foreach (RecognitionField recFld in CurrentConfiguration.Header.Target.Fields)
            {
                // Names match case-insensitively, and two null names also match; a null name never
                // matches a non-null one. For example "Invoice_No" in the configuration matches
                // "INVOICE_NO" in the dialog.
                var res = from fl in wrappedFields where (fl.DBFieldName == null ? recFld.DBFieldName == null : (recFld.DBFieldName != null && fl.DBFieldName.ToLower().Equals(recFld.DBFieldName.ToLower()))) select fl;
                // Configured fields without a match and without connections drop out silently when
                // the field list is replaced below.
                if ((currRecFld = res.FirstOrDefault<RecognitionField>()) == null)
                {
                    // Currently only unmapped fields are of interest
                    if (HasConnections(recFld))
                    {
                        rFldTargets.Add(recFld);
                    }
                }
            }

            // Restricted configurations skip the writability check, so their connections are kept
            // even on locked fields.
            if (CurrentConfiguration.Header.SmartConnectType != SmartConnectType.Restricted)
            {
                foreach (RecognitionField recFld in wrappedFields)
                {
                    // Unlike the match above, these lookups compare name and type exactly and
                    // case-sensitively; a miss yields null, and IsFieldWritable treats null as
                    // writable.
                    DialogField dField = GetDialogField(recFld.DBFieldName, recFld.DWFieldType, dialogFields);
                    Field fcField = GetFileCabinetField(recFld.DBFieldName, recFld.DWFieldType, fcFields);

                    if (!IsFieldWritable(fcField, dField))
                    {
                        if (HasConnections(recFld))
                        {
                            // This is a problem as there is at least one target/source connection
                            locked.Add(recFld);
                            // first target is always "normal" value
                            if (recFld.ValueTargets[0].IncomingConnection != null)
                                recFld.ValueTargets[0].IncomingConnection.Clear();
                            // Only the first two value targets are looked at, matching
                            // HasConnections; the field stays in the list but loses its incoming
                            // connections.
                            if (recFld.ValueTargets.Count == 2 && recFld.ValueTargets[1].IncomingConnection != null)
                                recFld.ValueTargets[1].IncomingConnection.Clear();
                        }
                    }
                }
            }
            
            // we must not add fields to a dialog anymore - as this is not allowed as of 6.0, so no "added" list!
            CurrentConfiguration.Header.Target.Fields = wrappedFields;

            // notify all connection tabs
            EventService.Aggregator.GetEvent<TargetDialogChanged>().Publish(new TargetDialogChangedEventArgs() { NewTarget = CurrentConfiguration.Header.Target });

            // The field list was replaced, so the configuration is marked as not saved even when
            // no warning follows.
            FireIsSaved(false);

            // One warning combines both problems: the detail text gets a missing section and a
            // locked section, each only if that list is non-empty.
            if (rFldTargets.Count > 0 || locked.Count > 0)
            {
                string errMessage = LangWrapper.GetFormattedString("Configurator_PopupMessages_WarningTargetDialogFieldsCleanedUp_MI");
                StringBuilder sbRFld = new StringBuilder();
                foreach (RecognitionField rf in rFldTargets)
                {
                    sbRFld.AppendLine("\t" + blackCircle + " " + rf.DlgLabel);
                }
                StringBuilder sbLock = new StringBuilder();
                foreach (RecognitionField rl in locked)
                {
                    sbLock.AppendLine("\t" + blackCircle + " " + rl.DlgLabel);
                }

                string errDetail = LangWrapper.GetString("Configurator_PopupMessages_WarningTargetDialogFieldsCleanedUp") + "\n";
                if (rFldTargets.Count > 0)
                {
                    errDetail += "\n" + LangWrapper.GetFormattedString("Configurator_PopupMessages_WarningTargetDialogFieldsMissing", sbRFld.ToString());
                }
                if (locked.Count > 0)
                {
                    errDetail += "\n" + LangWrapper.GetFormattedString("Configurator_PopupMessages_WarningTargetDialogFieldsLocked", sbLock.ToString());
                }

                EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(
                    new ShowMessageBoxEventArgs(
                        this,
                        MessageType.Warning,
                            errMessage, errDetail));
            } 
            // Set after every run, warning or not, so the store dialog handler adapts the
            // configuration only once.
            configurationAdaptedToDialog = true;
        }

        /// <summary>
        /// Linear search returning the first field with equal DBName and type, or null if none
        /// matches.
        /// </summary>
        private DialogField GetDialogField(string fieldName, DWFieldType fieldType, List<DialogField> dialogFields)
        {
            DialogField dfResult = null;
            
            foreach (DialogField dField in dialogFields)
            {
                if (dField.DBName == fieldName && dField.Type == fieldType)
                {
                    dfResult = dField;
                    break;
                }
            }

            return dfResult;
        }

        /// <summary>
        /// Same search as GetDialogField but over file cabinet fields, comparing against DWType.
        /// </summary>
        private Field GetFileCabinetField(string fieldName, DWFieldType fieldType, List<Field> fcFields)
        {
            Field fldResult = null;
            foreach (Field fld in fcFields)
            {
                if (fld.DBName == fieldName && fld.DWType == fieldType)
                {
                    fldResult = fld;
                    break;
                }
            }

            return fldResult;
        }

        private bool HasConnections(RecognitionField f)
        {
            // A field counts as connected if its first, or with exactly two targets either, value
            // target has a non-null, non-empty IncomingConnection. With three or more targets it
            // returns false.
            if (f.ValueTargets.Count == 0) return false;

            if (f.ValueTargets.Count == 1 && f.ValueTargets[0].IncomingConnection != null && f.ValueTargets[0].IncomingConnection.Count > 0)
            {
                return true;
            }
            else if (f.ValueTargets.Count == 2)
            {
                // Example: two targets, the first with a null connection list and the second with
                // one connection, gives true.
                if ((f.ValueTargets[0].IncomingConnection != null && f.ValueTargets[0].IncomingConnection.Count > 0) ||
                    (f.ValueTargets[1].IncomingConnection != null && f.ValueTargets[1].IncomingConnection.Count > 0))
                {
                    return true;
                }
            }
            return false;
        }

        private void serviceClient_GetInfoDialogCompleted(object sender, GetInfoDialogCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // normally this error means that the dialog does not exist anymore...
                HandleError(e.Error, AfterLoginOperation.LoadingFileCabinets);
                return;
            }
            // Unlike the search and store handlers, a null result here skips
            // CleanUpResultForDialog as well as the event.
            if (e.Result != null)
            {
                CleanUpResultForDialog(e.Result, e.UserState);
                PublishDialogLoadedEvent<InfoDialogHeader>(e.Result.Header, e.Result);
            }
        }

        private void serviceClient_GetStoreDialogCompleted(object sender, GetStoreDialogCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // normally this error means that the dialog does not exist anymore...
                HandleError(e.Error, AfterLoginOperation.LoadingFileCabinets);
                return;
            }
            // The cleanup runs before the event publish, so subscribers receive the dialog after
            // CleanUpResultForDialog has processed it.
            CleanUpResultForDialog(e.Result, e.UserState);
            if (e.Result != null)
            {
                PublishDialogLoadedEvent(e.Result.Header, e.Result);
                // Only store dialogs drive field adaptation, and only while no adaptation has run
                // yet and a file cabinet is selected; it works on the dialogFields member, not on
                // e.Result.
                if (!configurationAdaptedToDialog && SelectedFC != null)
                {
                    AdaptConfigurationToDialog(dialogFields);
                }
            }
        }

        /// <summary>
        /// Publishes the event that the given dialog has been loaded.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="header"></param>
        /// <param name="dialog"></param>
        private void PublishDialogLoadedEvent<T>(T header, Dialog<T> dialog) where T : DialogHeader
        {
            // The event type is generic over the header type, so search, store and info dialog
            // loads reach separate subscribers.
            DialogLoadedArgs<T> args = new DialogLoadedArgs<T>();
            args.LoadedDialog = dialog;
            args.LoadingFinishTime = DateTime.Now;

            EventService.Aggregator.GetEvent<DialogLoaded<T>>().Publish(args);
        }

        private void serviceClient_GetUserHeadersCompleted(object sender, GetUserHeadersCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                HandleError(e.Error, AfterLoginOperation.LoadingUsers);
                return;
            }

            // The loaded list is stored on the provider before the event goes out, so subscribers
            // can read UserHeaders as well as the event args.
            UserHeaders = e.Result;

            UserHeadersLoadedEventArgs eventArgs = new UserHeadersLoadedEventArgs();
            eventArgs.Headers = e.Result;
            eventArgs.LoadingFinishTime = DateTime.Now;

            EventService.Aggregator.GetEvent<UserHeadersLoaded>().Publish(eventArgs);
        }

        private void serviceClient_GetRelationshipsCompleted(object sender, GetRelationshipsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                HandleError(e.Error, AfterLoginOperation.LoadingRelationships);
                return;
            }

            Relationships = e.Result;
            // Relationships is assigned before the flag and the snapshot, so both reflect the
            // newly loaded list.
            RelationshipsLoaded = true;

            // save a copy of the original relations in serialized form
            OriginalRelations = GetSerializedRelations(Relationships);

            // Fire this event so the GUI can get what it needs
            RelationshipsLoadedEventArgs eventArgs = new RelationshipsLoadedEventArgs();
            eventArgs.Relationships = e.Result;
            eventArgs.LoadingFinishTime = DateTime.Now;
            EventService.Aggregator.GetEvent<RelationshipsLoaded>().Publish(eventArgs);
        }

        private void serviceClient_ReplaceRelationshipsCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // The user state is passed to HandleError so the failure can be tied to the save
                // request that caused it.
                HandleError(e.Error, AfterLoginOperation.SavingRelations, e.UserState);
                return;
            }
            // set the new changed relations now as the current ones
            OriginalRelations = GetSerializedRelations(Relationships);
            // The configuration-changed alert goes out only when the call was started with
            // SaveConfigEventArgs; other user states just refresh the snapshot.
            SaveConfigEventArgs args = e.UserState as SaveConfigEventArgs;
            if (args != null)
            {
                EventService.Aggregator.GetEvent<AlertConfigurationChanged>().Publish(
                    new ConfigurationChangedEventArgs
                        {
                            Configuration = args.Configuration
                        });
            }
        }

        private void serviceClient_GetGeneralProfileHeadersCompleted(object sender, GetGeneralProfileHeadersCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                HandleError(e.Error, AfterLoginOperation.LoadingGeneralProfiles);
                return;
            }
            // Stored on the provider before publishing, as with the user and role headers.
            GeneralProfileHeaders = e.Result;

            GeneralProfilesLoadedEventArgs eventArgs = new GeneralProfilesLoadedEventArgs();
            eventArgs.Headers = e.Result;
            eventArgs.LoadingFinishTime = DateTime.Now;
            EventService.Aggregator.GetEvent<GeneralProfilesLoaded>().Publish(eventArgs);
        }

        private void serviceClient_GetRoleHeadersCompleted(object sender, GetRoleHeadersCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                HandleError(e.Error, AfterLoginOperation.LoadingRoles);
                return;
            }
            // Same pattern as the user headers: store the result, then publish it with its finish
            // time.
            RoleHeaders = e.Result;

            RoleHeadersLoadedEventArgs eventArgs = new RoleHeadersLoadedEventArgs();
            eventArgs.Headers = e.Result;
            eventArgs.LoadingFinishTime = DateTime.Now;
            EventService.Aggregator.GetEvent<RoleHeadersLoaded>().Publish(eventArgs);
        }

        public bool IsFieldWritable(Field fcField, DialogField dlgFld)
        {
            // Missing information means writable: if either field is null the result stays true.
            // With both present, a writable cabinet field whose dialog field is Locked gives
            // false.
            bool isWritable = true;

            if (fcField != null && dlgFld != null)
            {
                isWritable = fcField.Writable && !dlgFld.Locked;
            }
            return isWritable;
        }

        #endregion Implementation of ISCModelProvider
    }
}
