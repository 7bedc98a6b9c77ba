/*
 * Handles the completion events of asynchronous service calls for the configurator model. Each
 * handler first checks for an error and sends it to HandleError or shows a localized warning.
 * Otherwise it stores the result in model state (Headers, CurrentConfiguration, the dialog and
 * cabinet header lists, the rights flags) and publishes an aggregator event for the UI.
 * HandleError treats a "not registered" fault as a lost session, reported at most once per
 * SESSION_TIMEOUT window, and any other error as a communication error. Opening a configuration is
 * a chain carried by UserState: ClearLockCompleted can request LockSettings, an Unlocked lock
 * response requests GetSmartConnect with the same LoadConfigEventArgs, and that completion
 * installs the configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalviVik.WAFServices;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.OCR;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SCConfigurator.Common.ServiceEventArgs;
using RalviVik.Silverlight.Common;
using System.ServiceModel;  
using RalviVik.WAFServices.Exceptions;
using System.Reflection;
using System.ComponentModel;
using System.Resources;
using RalviVik.Desktop.SmartConnect.Common;
using Enums = RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.WAFServices.DataContracts.Locks;




namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public partial class SCModelProvider : ISCModelProvider
    {
        #region functions after a succesfull login called

        /// <summary>
        /// Only AfterLoginOperation.LoadHeaders starts work here; it issues an unfiltered headers
        /// request. Every other value, and the args parameter, leaves the method without any
        /// effect.
        /// </summary>
        private void DoAfterLoginOperations(AfterLoginOperation operation, LoginInfo loginInfo, object args)
        {
            if (operation == AfterLoginOperation.LoadHeaders)
            {
                // An empty SmartConnectQuery asks for all headers. The result arrives
                // asynchronously as the GetSmartConnectHeadersCompleted event, which replaces
                // Headers.
                serviceClient.GetSmartConnectHeadersAsync(loginInfo.Session, new SmartConnectQuery());
            }
            
            operation = AfterLoginOperation.None;
        }

        /// <summary>
        /// Convenience overload for callers that have no extra context; it forwards null as args.
        /// </summary>
        private void DoAfterLoginOperations(AfterLoginOperation operation, LoginInfo loginInfo)
        {
            DoAfterLoginOperations(operation, loginInfo, null);
        }

        #endregion
        #region serviceclient events

        /// <summary>
        /// Central error routing for the completion handlers. The op argument is accepted but not
        /// read, so only the exception type and fault code decide the outcome. args is forwarded as
        /// the Tag of SessionLost.
        /// </summary>
        private void HandleError(Exception e, AfterLoginOperation op, object args)
        {
            FaultException exc = e as FaultException;
            // Only a FaultException whose code name is "FAULT_NOT_REGISTERED" counts as a lost
            // session. Plain exceptions and faults with any other code go to the
            // CommunicationErrorOccured branch.
            if (exc != null && exc.Code.Name == "FAULT_NOT_REGISTERED")
            {
                // Suppresses repeated session-loss handling while a previous loss is still recent.
                // With a 30 second timeout and the last loss stamped at 10:00:00, a fault at
                // 10:00:20 returns here, while one at 10:00:31 proceeds.
                if (SessionExpireTime.AddSeconds(SESSION_TIMEOUT) > DateTime.Now)
                {
                    return;
                }
                
                // The open configuration is closed before subscribers hear of the lost session, so
                // they do not see a configuration tied to a dead session.
                CloseCurrentConfiguration(false);
                // Tag carries the failed call's context (for a configuration load, its
                // LoadConfigEventArgs) so subscribers know which request was lost.
                EventService.Event<SessionLost>().Publish(new SessionLostEventArgs{ Tag = args });
                // Stamping the current time opens the suppression window checked above, so the
                // faults from other calls pending on the same dead session are ignored.
                SessionExpireTime = DateTime.Now;
            }
            else
                EventService.Aggregator.GetEvent<CommunicationErrorOccured>().Publish(new CommunicationErrorEventArgs{ Error = e});
        }

        private void HandleError(Exception e, AfterLoginOperation op)
        {
            HandleError(e, op, null);
        }

        
        /// <summary>
        /// Stores the search dialog headers and announces them. If the caller passed a
        /// DialogHeadersLoadedEventArgs as UserState, that object is filled and republished;
        /// otherwise a fresh one is created. This lets one args object collect the search, info and
        /// store results across three separate completions.
        /// </summary>
        private void serviceClient_GetSearchDialogHeadersCompleted(object sender, GetSearchDialogHeadersCompletedEventArgs e)
        {
            if (e.Error != null)
                HandleError(e.Error, AfterLoginOperation.LoadSearchDialogHeaders);
            else 
            {
                SearchDialogHeaders = e.Result;
                DialogHeadersLoadedEventArgs args = e.UserState as DialogHeadersLoadedEventArgs;
                if (args == null)
                    args = new DialogHeadersLoadedEventArgs();
                args.SearchDialogHeaders = e.Result; 
                args.LoadingFinishedTime = DateTime.Now;
                EventService.Aggregator.GetEvent<DialogHeadersLoaded>().Publish(args);
            }
            
        }
        /// <summary>
        /// Same pattern as the search dialog handler, but it fills only InfoDialogHeaders on the
        /// shared or new args object.
        /// </summary>
        private void serviceClient_GetInfoDialogHeadersCompleted(object sender, GetInfoDialogHeadersCompletedEventArgs e)
        {
            if (e.Error != null)
                HandleError(e.Error, AfterLoginOperation.LoadSearchDialogHeaders);
            else
            {
                InfoDialogHeaders = e.Result;
                DialogHeadersLoadedEventArgs args = e.UserState as DialogHeadersLoadedEventArgs;
                if (args == null)
                    args = new DialogHeadersLoadedEventArgs();
                args.InfoDialogHeaders = e.Result;
                args.LoadingFinishedTime = DateTime.Now;
                EventService.Aggregator.GetEvent<DialogHeadersLoaded>().Publish(args);
            }
        }
        /// <summary>
        /// Takes only the first returned file cabinet as SelectedFC. An empty result changes
        /// nothing and publishes nothing. Errors are routed through HandleError.
        /// </summary>
        private void serviceClient_GetFileCabinetsCompleted(object sender, GetFileCabinetsCompletedEventArgs e)
        {
            if (e.Error != null)
                HandleError(e.Error, AfterLoginOperation.LoadFileCabinet);
            else if (e.Result.Count > 0)
            {
                SelectedFC = e.Result[0];

                // Adapting the configuration needs a target with fields, dialog fields that are
                // already available, and configurationAdaptedToDialog still false. If any of these
                // is missing, the cabinet is still selected but adaptation is skipped here.
                if (CurrentConfiguration != null
                    && CurrentConfiguration.Header.Target != null
                    && CurrentConfiguration.Header.Target.Fields != null
                    && !configurationAdaptedToDialog
                    && dialogFields != null)
                {
                    AdaptConfigurationToDialog(dialogFields); 
                }
            }
        }

        /// <summary>
        /// Same pattern as the other dialog header handlers, filling StoreDialogHeaders on the
        /// shared or new args object.
        /// </summary>
        private void serviceClient_GetStoreDialogHeadersCompleted(object sender, GetStoreDialogHeadersCompletedEventArgs e)
        {
            if (e.Error != null)
                HandleError(e.Error, AfterLoginOperation.LoadSearchDialogHeaders);
            else
            {
                StoreDialogHeaders = e.Result;
                DialogHeadersLoadedEventArgs args = e.UserState as DialogHeadersLoadedEventArgs;
                if (args == null)
                    args = new DialogHeadersLoadedEventArgs();
                args.StoreDialogHeaders = e.Result;
                args.LoadingFinishedTime = DateTime.Now;
                EventService.Aggregator.GetEvent<DialogHeadersLoaded>().Publish(args);
            }
        }

        private void serviceClient_GetFileCabinetHeadersCompleted(object sender, GetFileCabinetHeadersCompletedEventArgs e)
        {
            if (e.Error != null)
                HandleError(e.Error, AfterLoginOperation.LoadFileCabinetHeaders);
            else
            {
                // Headers are sorted by Name before being exposed, so the published collection is
                // alphabetical and does not follow server order.
                var orderedEnumerable = e.Result.OrderBy(f => f.Name);
                FileCabinetHeaders = orderedEnumerable.ToObservableCollection<FileCabinetHeader>();
                EventService.Aggregator.GetEvent<FileCabinetHeadersLoaded>()
                            .Publish(new FileCabinetHeadersLoadedEventArgs
                            {
                                LoadingFinishedTime = DateTime.Now,
                                Headers = FileCabinetHeaders
                            });
            }
           
        }

        /// <summary>
        /// A lock conflict on delete gets its own localized warning, because the configuration is
        /// open elsewhere. All other failures go through HandleError.
        /// </summary>
        private void serviceClient_DeleteSmartConnectsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (e.Error is FaultException<LockException>
                    && ((FaultException<LockException>)e.Error).Code.Name == "FAULT_UNSUCCESSFUL_LOCK")
                {
                    EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(new ShowMessageBoxEventArgs(this, RalviVik.Silverlight.SCConfigurator.Common.Enums.MessageType.Warning, LangWrapper.GetString("Configurator_PopupMessages_ErrorDeleteConfigurtionLocked")));
                }
                else
                    HandleError(e.Error, AfterLoginOperation.DeleteSmartConnects);
            }
            else
            {
                // UserState must be the Guid of the deleted configuration, supplied when the
                // delete was requested; the unboxing cast throws for any other value.
                Guid deletedGuid = (Guid)e.UserState;
                int deleteInd = -1;
                // Linear search that stops at the first header with a matching Guid. At most one
                // entry is removed.
                for (int i = 0; i < Headers.Count; i++)
                {
                    if (Headers[i].Guid == deletedGuid)
                    {
                        deleteInd = i;
                        break;
                    }
                }
                if (deleteInd != -1)
                {
                    Headers.RemoveAt(deleteInd);
                }

                // Published even when no header matched, so listeners learn of the deletion
                // whatever the local list held.
                EventService.Aggregator.GetEvent<SmartConnectConfigurationDeleted>().Publish(new SmartConnectDeletingEventArgs
                {
                    ConfigID = deletedGuid
                });
            }
        }

        /// <summary>
        /// OCRHeaders is assigned before cleanup, and the cleanup also receives the call's
        /// UserState. A null result skips cleanup, but the loaded event is still published with
        /// null Headers.
        /// </summary>
        private void serviceClient_GetOCRHeadersCompleted(object sender, GetOCRHeadersCompletedEventArgs e)
        {
            if (e.Error != null)
                HandleError(e.Error, AfterLoginOperation.LoadOCRHeaders);
            else
            {
                OCRHeaders = e.Result;
                if (e.Result != null)
                    CleanUpResultsForOCRHeaders(e.Result, e.UserState);

                EventService.Aggregator.GetEvent<OCRHeadersLoaded>()
                            .Publish(new OCRHeadersLoadedEventArgs
                                         {
                                             Headers = e.Result,
                                             LoadedFinishedTime = DateTime.Now
                                         });
            }
        }

        /// <summary>
        /// Any unlock failure shows a warning containing the server's message and ends the chain.
        /// No relock or load follows.
        /// </summary>
        private void serviceClient_ClearLockCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                EventService.Aggregator.GetEvent<ShowMessageBox>()
                            .Publish(new ShowMessageBoxEventArgs(
                                           this, 
                                           RalviVik.Silverlight.SCConfigurator.Common.Enums.MessageType.Warning, 
                                           LangWrapper.GetString("Configurator_PopupMessages_ErrorUnLock"),
                                           LangWrapper.GetFormattedString("Configurator_PopupMessages_ErrorUnLockInfo", new object[]{e.Error.Message})));


                return;
            }

            // UserState is expected to be a DWTuple<bool, Guid>. Param1 asks to lock and open the
            // configuration afterwards, and Param2 is its id. A missing tuple, a false flag or
            // Guid.Empty ends the chain here.
            var args = e.UserState as DWTuple<bool, Guid>;
            if (args != null && args.Param1 && args.Param2 != Guid.Empty)
            {
                var locks = CreateLocks(args.Param2);
                // The LoadConfigEventArgs rides along as UserState so LockSettingsCompleted can go
                // on to fetch the configuration. AfterLoad None and LoadRelations true make that a
                // plain open that also loads relationships.
                serviceClient.LockSettingsAsync(loginInfo.Session, locks, new LoadConfigEventArgs
                {
                    ConfigID = args.Param2,
                    AfterLoad = AfterLoadOperation.None,
                    LoadRelations = true,
                    Session = loginInfo.Session
                });
            }
        }

        /// <summary>
        /// Decides whether a configuration may be opened, based on the lock response. Every path
        /// that does not open it publishes SmartConnectLoaded with a null configuration, so
        /// listeners waiting for a load are released.
        /// </summary>
        private void serviceClient_LockSettingsCompleted(object sender, LockSettingsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                EventService.Aggregator.GetEvent<ShowMessageBox>()
                            .Publish(new ShowMessageBoxEventArgs(
                                           this, 
                                           RalviVik.Silverlight.SCConfigurator.Common.Enums.MessageType.Warning, 
                                           LangWrapper.GetString("Configurator_PopupMessages_ErrorConfigurtionLocked"),
                                           LangWrapper.GetFormattedString("Configurator_PopupMessages_ErrorConfigurtionLockedInfo", new object[] { e.Error.Message })));

                EventService.Aggregator.GetEvent<SmartConnectLoaded>()
                            .Publish(new SmartConnectLoadedEventArgs { LoadedConfiguration = null, LoadedFinishedTime = DateTime.Now });
                return;
            }

            // Only the first LockResponse is examined.
            LockResponse response = e.Result[0];

            var loadArgs = e.UserState as LoadConfigEventArgs;

            switch (response.Response)
	        {
		        // This response uses the localized "deleted" message and publishes a null load.
		        case DWLockedResponse.Locked:
                    EventService.Aggregator.GetEvent<ShowMessageBox>()
                                .Publish(new ShowMessageBoxEventArgs(
                                               this, 
                                               RalviVik.Silverlight.SCConfigurator.Common.Enums.MessageType.Warning, 
                                               LangWrapper.GetString("Configurator_PopupMessages_ErrorConfigurtionDeleted")));
                    EventService.Aggregator.GetEvent<SmartConnectLoaded>()
                                .Publish(new SmartConnectLoadedEventArgs { LoadedConfiguration = null, LoadedFinishedTime = DateTime.Now });
                    break;
                // ServerMessage names the lock holder. If it equals the current session user,
                // ignoring case, the user holds the lock themselves and is asked whether to
                // unlock; Guid.Empty is sent when there are no load args. Any other holder gets a
                // locked warning and a null load.
                case DWLockedResponse.KnownUser:
                    if (response.ServerMessage.Equals(loginInfo.Session.User, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Guid guid = loadArgs == null ? Guid.Empty : loadArgs.ConfigID;
                        EventService.Event<AskForUnlock>().Publish(new AskForUnlockEventArgs{ ConfigID = guid });
                    }
                    else
                    {
                        EventService.Aggregator.GetEvent<ShowMessageBox>()
                                    .Publish(new ShowMessageBoxEventArgs(
                                                   this, 
                                                   RalviVik.Silverlight.SCConfigurator.Common.Enums.MessageType.Warning, 
                                                   LangWrapper.GetString("Configurator_PopupMessages_ErrorConfigurtionLocked")));
                        EventService.Aggregator.GetEvent<SmartConnectLoaded>()
                                    .Publish(new SmartConnectLoadedEventArgs { LoadedConfiguration = null, LoadedFinishedTime = DateTime.Now });
                    }
                    break;
                // The lock was granted, so the configuration is fetched. The args session is
                // preferred over the login session, and the same args object is passed as
                // UserState for GetSmartConnectCompleted.
                case DWLockedResponse.Unlocked:
                    if (loadArgs != null)
                    {
                        serviceClient.GetSmartConnectAsync(loadArgs.Session ?? loginInfo.Session,
                                                           loadArgs.ConfigID,
                                                           SmartConnectContentFilterFlags.None, loadArgs);
                    }
                    break;
		        default:
			        break;
	        }

            // Reached after every switch branch on the non-error path. LockSuccessfull is true
            // only for Unlocked, and ConfigID comes from the response rather than from the load
            // args.
            EventService.Aggregator.GetEvent<ConfigurationLocked>()
                        .Publish(new ConfigurationLockedEventArgs 
                                     { 
                                        ConfigID = response.LockSettingID,
                                        LockSuccessfull = (response.Response == DWLockedResponse.Unlocked),
                                        response = response.Response,
                                     });
        }

        /// <summary>
        /// UserState is the DWFunctionalRights value that was queried. Only RightsSmartConnect and
        /// SmartConnectManage update model flags, but RightsChanged is published for any right.
        /// </summary>
        private void serviceClient_HasRightCompleted(object sender, HasRightCompletedEventArgs e)
        {
            if (e.Error != null)
                HandleError(e.Error, AfterLoginOperation.LoadCurrentRights);
            else
            {
                DWFunctionalRights f = (DWFunctionalRights)e.UserState;
                if (f == DWFunctionalRights.RightsSmartConnect)
                    CurrentUserHasRights = e.Result;
                else if (f == DWFunctionalRights.SmartConnectManage)
                    CurrentUserCanManage = e.Result;
                EventService.Aggregator.GetEvent<RightsChanged>().Publish(new RightsChangedEventArgs{ Right = f, Value = e.Result});
            }
            
        }
        private void serviceClient_GetSmartConnectHeadersCompleted(object sender, GetSmartConnectHeadersCompletedEventArgs e)
        {
            if (e.Error != null)
                HandleError(e.Error, AfterLoginOperation.LoadSmartConnectHeader);
            else
            {
                // The header list is cleared and refilled from the result rather than merged.
                Headers.Clear();
                Headers.AddRange(e.Result);

                EventService.Aggregator.GetEvent<SmartConnectHeadersLoaded>()
                            .Publish(new SmartConnectHeadersLoadedEventArgs { Headers = e.Result, LoadedFinishedTime = DateTime.Now });
            }
        }
        /// <summary>
        /// Installs a fetched configuration according to args.AfterLoad. On error, UserState is
        /// passed to HandleError so a SessionLost event carries these load args. Without
        /// LoadConfigEventArgs the result is dropped, and the relationship loading at the end is
        /// skipped too.
        /// </summary>
        private void serviceClient_GetSmartConnectCompleted(object sender, GetSmartConnectCompletedEventArgs e)
        {
            if (e.Error != null)
                HandleError(e.Error, AfterLoginOperation.LoadSmartConnect, e.UserState);
            else
            {
                SmartConnectConfiguration newConfig;
                string s;
                LoadConfigEventArgs args = e.UserState as LoadConfigEventArgs;
                if (args == null)
                    return;

                switch (args.AfterLoad)
                {
                    // Fetches a configuration only to save it as new under the header supplied in
                    // args. It does not become CurrentConfiguration, and SaveConfigurationStarted
                    // is published after the save call is issued.
                    case AfterLoadOperation.LoadAndSave:
                        newConfig = e.Result;
                        newConfig.Header = args.Header;
                        SaveConfiguration(newConfig, SaveFlags.New, args);
                        EventService.Aggregator.GetEvent<SaveConfigurationStarted>()
                                    .Publish(new SaveConfigurationStartedEventArgs
                                                 {
                                                     SavingStartTime = DateTime.Now,
                                                     SavedConfiguration = newConfig
                                                 });
                        break;
                    // Duplicates the configuration with a fresh Guid and a localized "copy" name
                    // made unique by EnsureUniqeConfigName. It is then opened like a normal load
                    // and marked unsaved through FireIsSaved(false), since it exists only locally.
                    case AfterLoadOperation.LoadAndDuplicate:
                        newConfig = e.Result;
                        newConfig.Header.Guid = Guid.NewGuid();
                        s = newConfig.Header.Name;
                        s = LangWrapper.GetFormattedString("Configurator_GeneralStrings_DuplicateName", new object[] { s });
                        newConfig.Header.Name = EnsureUniqeConfigName(s);

                        CurrentConfiguration = e.Result;
                        CleanUpConfiguration(CurrentConfiguration);
                        // The file cabinet is loaded only when the target names a cabinet with a
                        // non-empty Guid.
                        if (CurrentConfiguration.Header.Target != null
                            && CurrentConfiguration.Header.Target.FileCabinetGuid != Guid.Empty)
                        {
                            StartLoadingFileCabinet(CurrentConfiguration.Header.Target.FileCabinetGuid);
                        }

                        EventService.Aggregator.GetEvent<SmartConnectLoaded>()
                                    .Publish(new SmartConnectLoadedEventArgs
                                                 {
                                                     LoadedConfiguration = e.Result,
                                                     LoadedFinishedTime = DateTime.Now
                                                 });
                        FireIsSaved(false);
                        break;
                    // Plain open: the result becomes CurrentConfiguration after cleanup, and its
                    // target cabinet, if any, starts loading.
                    case AfterLoadOperation.None:
                        CurrentConfiguration = e.Result;
                        CleanUpConfiguration(CurrentConfiguration);
                        if (CurrentConfiguration.Header.Target != null
                            && CurrentConfiguration.Header.Target.FileCabinetGuid != Guid.Empty)
                        {
                            StartLoadingFileCabinet(CurrentConfiguration.Header.Target.FileCabinetGuid);
                        }

                        EventService.Aggregator.GetEvent<SmartConnectLoaded>()
                                    .Publish(new SmartConnectLoadedEventArgs
                                                 {
                                                     LoadedConfiguration = e.Result,
                                                     LoadedFinishedTime = DateTime.Now
                                                 });
                        break;
                }
                // LoadRelations applies to every AfterLoad mode, LoadAndSave included. The lock
                // path from ClearLockCompleted sets it to true.
                if (args.LoadRelations)
                {
                    StartLoadingRelationships();
                }
            }
        }
        #endregion //serviceclient events
        
    }
}
