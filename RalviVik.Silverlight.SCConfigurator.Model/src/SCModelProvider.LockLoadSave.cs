using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Desktop.SmartConnect.Common.Validator;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Extensions;
using RalviVik.Silverlight.SCConfigurator.Common.ServiceEventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;
using RalviVik.WAFServices;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.Locks;
using RalviVik.WAFServices.DataContracts.OCR;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.UserManagement;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    /// <summary>
    /// Provides the Model used in the Smart Connect Configurator.
    /// </summary>
    public partial class SCModelProvider : ISCModelProvider
    {
        /// <summary>
        /// Snapshot of the current configuration as sent by SaveConfiguration, applied when the save completes.
        /// </summary>
        private string pendingSavedSnapshot;
        /// <summary>
        /// Completion of SaveSmartConnectAsync. UserState is the SaveConfigEventArgs built in
        /// SaveConfiguration, so a result with any other state is ignored after the error check.
        /// </summary>
        void serviceClient_SaveSmartConnectCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // On failure the UserState is kept for the error handler together with NewAction,
                // so the save can be handled again after a new login.
                tempConfig = e.UserState as SmartConnectConfiguration;
                pendingSavedSnapshot = null;
                HandleError(e.Error, AfterLoginOperation.NewAction, e.UserState);

                return;
            }

            var args = e.UserState as SaveConfigEventArgs;
            if (args == null)
            {
                return;
            }

            if (pendingSavedSnapshot != null && args.Configuration == CurrentConfiguration)
            {
                OriginalConfiguration = pendingSavedSnapshot;
            }
            pendingSavedSnapshot = null;

            // A plain save goes on to write the access rights; only a save started with AfterLoad
            // None, marked Publish, announces the changed configuration instead, and its
            // relationships are not saved here.
            if (args.AfterSave == AfterSaveOperation.None)
            {
                SaveRelationships(args);
            }
            else
            {
                EventService.Aggregator.GetEvent<AlertConfigurationChanged>().Publish(new ConfigurationChangedEventArgs { Configuration = args.Configuration });

            }

            // SaveConfigurationFinished and the saved state are raised before the relationship
            // call returns, so listeners may see the save as finished while rights are still being
            // written.
            EventService.Aggregator.GetEvent<SaveConfigurationFinished>()
                .Publish(new SaveConfigurationFinishedEventArgs { SavingFinishTime = DateTime.Now, 
                    SavedConfiguration = args.Configuration });

            FireIsSaved(true);

            // Headers are reloaded so a new name, validity flag or modification time appears in
            // the list.
            StartLoadingSmartConnectHeaders();
        }

        #region Unlocking Configuration

        /// <summary>
        /// Unlocks the given configuration.
        /// </summary>
        /// <param name="guid">The GUID.</param>
        public void UnLockConfiguration(Guid guid)
        {
            UnLockConfiguration(guid, false);
        }

        /// <summary>
        /// Unlocks the given configuration and, if the bool is set, tries to lock it again.
        /// </summary>
        public void UnLockConfiguration(Guid guid, bool lockAndLoad)
        {
            // The flag and the guid travel as user state to the ClearLock completion, which
            // decides whether to lock and load again.
            var args = new DWTuple<bool, Guid>(lockAndLoad,guid);
                //since we have a general "unassign" event fired on a regular browser page load
                //we check to make sure that smart connect was previously loaded
                //so on browser refresh we don't try and unlock a config that isn't loaded
                if(Headers.ContainsHeaderGuid(guid))
            serviceClient.ClearLockAsync(loginInfo.Session, new LockItem { SettingID = guid, SettingType = DWLockedSettings.SmartConnect}, args);
        }
        #endregion Unlocking Configuration

        #region Locking Configuration

        /// <summary>
        /// Locks the given configuration.
        /// </summary>
        public void LockConfiguration(Guid guid)
        {
            // check if the new current configuration exists in the headers collection
            if (Headers.ContainsHeaderGuid(guid))
            {
                //Lock Cofiguration
                var locks = CreateLocks(guid);

                //At this point, the rest of the selection work is found inside serviceClient_LockSettingsCompleted
                serviceClient.LockSettingsAsync(loginInfo.Session, locks);
            }
        }

        #endregion Locking Configuration

        /// <summary>
        /// Retreives element names for execution result type
        /// </summary>
        /// <param name="erType">Execution result type</param>
        public void PopulateElementNames(ExecutionResultType erType)
        {
            // Each message gets an ElementName: the name of the element its ObjectIdentifier
            // points to, or "--" when the identifier is not a guid, is Guid.Empty, or matches no
            // element in CurrentConfiguration.
            bool has;
            Guid id;

            // Requires CurrentConfiguration and erType.Messages to be set; this loop does not
            // check either for null.
            foreach (var message in erType.Messages.Message)
            {
                id = Guid.Empty;
                has = CommonHelper.TryParseGuid(out id, message.ObjectIdentifier);

                if (has && id != Guid.Empty)
                {
                    var element = CurrentConfiguration.FindElementDef(id);

                    if (element != null)
                    {
                        message.ElementName = element.Name;
                    }
                    else
                    {
                        message.ElementName = "--";
                    }
                }
                else
                {
                    message.ElementName = "--";
                }
            }
        }

        #region Validation

        /// <summary>
        /// Checks if the active <see cref="CurrentConfiguration"/> is valid.
        /// </summary>
        public bool IsConfigurationValid()
        {
            return IsConfigurationValid(CurrentConfiguration);
        }
        /// <summary>
        /// Checks if the given configuration is valid.
        /// </summary>
        /// <param name="config"></param>
        public bool IsConfigurationValid(SmartConnectConfiguration config)
        {
            // A null configuration counts as invalid. Warnings are allowed; only an Error severity
            // makes it invalid.
            if (config != null)
            {
                var validator = new DefaultValidatorFacade();
                var tempResult = validator.Validate(config, LangWrapper);

                return tempResult.Result != ValidationResultSeverity.Error;
            }
            return false;
        }
        #endregion Validation

        #region Starting Load

        /// <summary>
        /// Starts the loading new configuration.
        /// </summary>
        public void StartLoadingNewConfiguration(SmartConnectType scType)
        {
            // A new configuration exists only on the client until it is saved; it gets its own
            // guid at once so relationships can point to it.
            CurrentConfiguration = new SmartConnectConfiguration(scType);
            CurrentConfiguration.Header.Guid = System.Guid.NewGuid();
            // The default name is numbered by a counter that only grows, so new configurations
            // started in one session get different names.
            CurrentConfiguration.Header.Name = LangWrapper.GetFormattedString("Configurator_GeneralStrings_SmartConnectName", currentNewConfig);
            currentNewConfig++;
            CurrentConfiguration.Header.IsDefaultName = true;
            CurrentConfiguration.InitializeProcessConfig();

            // The creator is given Read and Manage on the new configuration, so the later save
            // writes rights that let this user open and edit it again.
            Relationships = new ObservableCollection<Relationship>();
            Relationships.Add(new Relationship(CurrentConfiguration.Header.Guid, RelationSettingsType.SmartConnect, loginInfo.Session.UserGuid, RelationSettingsType.GeneralProfile, RelationRight.Read));
            Relationships.Add(new Relationship(CurrentConfiguration.Header.Guid, RelationSettingsType.SmartConnect, loginInfo.Session.UserGuid, RelationSettingsType.GeneralProfile, RelationRight.Manage));
            // Marked as loaded and snapshotted at once, so a later compare of Relationships with
            // OriginalRelations shows no change until the user edits the rights.
            RelationshipsLoaded = true;

            OriginalRelations = GetSerializedRelations(Relationships);

            EventService.Aggregator.GetEvent<SmartConnectConfigurationStarted>()
                .Publish(new SmartConnectConfigurationStartedEventArgs { LoadingFinishTime = DateTime.Now, Configuration = CurrentConfiguration });

            // A new configuration starts unsaved.
            FireIsSaved(false);
        }

        /// <summary>
        /// Starts loading a Smartconnect configuration.
        /// </summary>
        /// <param name="gid">The guid.</param>
        /// <param name="session">see above</param>
        public void StartLoadingSmartConnectConfiguration(Guid gid, ClientServiceSession session)
        {
            LoadConfigEventArgs packageArgs;
            ClientServiceSession thisSession;

            // Without any session nothing can be called, so the request is dropped without an
            // event.
            if (session == null && loginInfo.Session == null)
            {
                return;
            }

            // Guid.Empty means no configuration; no lock, load or event follows.
            if (gid != Guid.Empty)
            {
                // start locking of the selected configuration.
                var locks = CreateLocks(gid);

                // An explicit session takes priority over the stored login session.
                thisSession = session ?? loginInfo.Session;

                //Silverlight can't Stop any running async calls 
                //withoug a timeout since it's callbacks are not cancel-able
                //this causes rapid "just-clicking" of headers to 
                //queue up ViewUpdate events
                //so now we check before load config completed to see should we continue
                RelationshipsLoaded = false;
                //Reload other things when completed
                packageArgs = new LoadConfigEventArgs { AfterLoad = AfterLoadOperation.Load, ConfigID = gid, LoadRelations = true };
                
                // Loading starts with the lock; the LoadConfigEventArgs carry the load and
                // relationship reload to the lock completion.
                serviceClient.LockSettingsAsync(thisSession, locks, packageArgs);

                EventService.Aggregator.GetEvent<SmartConnectLoading>()
                    .Publish(new SmartConnectLoadingEventArgs { LoadingConfigurationGuid = gid, LoadingStartedTime = DateTime.Now });
            }
        }

        private static ObservableCollection<LockItem> CreateLocks(Guid gid)
        {
            ObservableCollection<LockItem> locks = new ObservableCollection<LockItem>();
            locks.Add(new LockItem { SettingID = gid, SettingType = DWLockedSettings.SmartConnect });
            return locks;
        }

        public void StartLoadingSmartConnectConfiguration(Guid gid)
        {
            StartLoadingSmartConnectConfiguration(gid, null);
        }

        /// <summary>
        /// Starts loading smart connect headers.
        /// </summary>
        public void StartLoadingSmartConnectHeaders()
        {
            // Only headers the user may at least read are requested.
            var query = new SmartConnectQuery() { Right = RelationRight.Read };
            serviceClient.GetSmartConnectHeadersAsync(loginInfo.Session, query);

            EventService.Aggregator.GetEvent<SmartConnectHeadersLoading>()
                .Publish(new SmartConnectHeadersLoadingEventArgs { LoadingStartedTime = DateTime.Now });
        }

        /// <summary>
        /// Saves the relationships.
        /// </summary>
        public void SaveRelationships(SaveConfigEventArgs args)
        {
            // Bail out if we have no relationships
            if (Relationships != null && Relationships.Count > 0)
            {
                RelationshipQuery query = new RelationshipQuery
                {
                    SourceID = args.Configuration.Header.Guid,
                    SourceType = RelationSettingsType.SmartConnect
                };

                // A user without Manage rights replaces only their own relationship to the
                // configuration, so rights held by others are left as stored.
                if (!CurrentUserCanManage)
                {
                    // Save the default relationship even if the user can't, as only this one will have been initialized

                    query.TargetID = loginInfo.Session.UserGuid;
                    query.TargetType = RelationSettingsType.GeneralProfile;
                }

                // execute the save relations service call
                serviceClient.ReplaceRelationshipsAsync(loginInfo.Session, query, Relationships, args);
            }
        }

        /// <summary>
        /// Starts the loading OCR headers.
        /// </summary>
        public void StartLoadingOCRHeaders()
        {
            StartLoadingOCRHeaders(null);
        }

        /// <summary>
        /// Starts the loading OCR headers.
        /// </summary>
        /// <param name="userState">State of the user.</param>
        public void StartLoadingOCRHeaders(object userState)
        {
            // A null user state is replaced by 0, so the completion always receives a non-null
            // state.
            var userState2 = userState == null ? 0 : userState;
            serviceClient.GetOCRHeadersAsync(loginInfo.Session, new OCRQuery(), userState2);

            EventService.Aggregator.GetEvent<OCRHeadersLoading>().Publish(new OCRHeadersLoadingEventArgs { LoadingStartedTime = DateTime.Now });
        }

        /// <summary>
        /// Starts deleting smart connect configuration.
        /// </summary>
        /// <param name="guid">The GUID of the configuration.</param>
        public void StartDeletingSmartConnectConfiguration(Guid guid)
        {
            // The guid is passed as user state so the completion knows which configuration was
            // asked for. SkipIfDependent is passed as the delete flag.
            serviceClient.DeleteSmartConnectsAsync(loginInfo.Session, new SmartConnectQuery { Guid = guid }, DeleteFlags.SkipIfDependent, guid);
        }

        /// <summary>
        /// Starts the loading file cabinet headers.
        /// </summary>
        public void StartLoadingFileCabinetHeaders()
        {
            serviceClient.GetFileCabinetHeadersAsync(loginInfo.Session, new FileCabinetQuery());

            EventService.Aggregator.GetEvent<FileCabinetHeadersLoading>().Publish(new FileCabinetHeadersLoadingEventArgs { LoadingStartedTime = DateTime.Now });
        }

        /// <summary>
        /// Starts the loading dialog headers.
        /// </summary>
        /// <param name="types">The types of the dialog to load.</param>
        public void StartLoadingDialogHeaders(DialogTypes types)
        {
            var eventArgs = new DialogHeadersLoadedEventArgs() { DialogTypesToLoad = types };

            // The requested types are kept in a field as well as in the event args for use by the
            // completions.
            tempTypes = types;
            if (types == DialogTypes.Search)
            {
                serviceClient.GetSearchDialogHeadersAsync(loginInfo.Session, new SearchDialogQuery(), eventArgs);
            }
            else if (types == DialogTypes.StoreAndInfo)
            {
                serviceClient.GetStoreDialogHeadersAsync(loginInfo.Session, new StoreDialogQuery(), eventArgs);
                serviceClient.GetInfoDialogHeadersAsync(loginInfo.Session, new InfoDialogQuery(), eventArgs);
            }

            EventService.Aggregator.GetEvent<DialogHeadersLoading>()
                .Publish(new DialogHeadersLoadingEventArgs { LoadingStartedTime = DateTime.Now, DialogTypesToLoad = types });
        }

        /// <summary>
        /// Starts loading file cabinet with the given guid.
        /// </summary>
        /// <param name="guid">The guid.</param>
        public void StartLoadingFileCabinet(Guid guid)
        {
            // The requested guid is kept in a field for the completion of this call.
            tempFCGuid = guid;
            serviceClient.GetFileCabinetsAsync(loginInfo.Session, new FileCabinetQuery { Guid = guid });
        }

        /// <summary>
        /// Starts the loading dialog.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="header">The header.</param>
        public void StartLoadingDialog<T>(T header) where T : DialogHeader
        {
            StartLoadingDialog(header, null);
        }

        /// <summary>
        /// Publishes the dialog loading event.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="header">The header.</param>
        private void PublishDialogLoadingEvent<T>(T header) where T : DialogHeader
        {
            EventService.Aggregator.GetEvent<DialogLoading<T>>()
                .Publish(new DialogLoadingArgs<T> { LoadingStartTime = DateTime.Now });
        }

        /// <summary>
        /// Starts the loading user headers.
        /// </summary>
        public void StartLoadingUserHeaders()
        {
            serviceClient.GetUserHeadersAsync(loginInfo.Session, new UserQuery());
            EventService.Aggregator.GetEvent<UserHeadersLoading>()
                .Publish(new UserHeadersLoadingEventArgs { LoadingStartTime = DateTime.Now });

        }

        /// <summary>
        /// Starts the loading relationships.
        /// </summary>
        public void StartLoadingRelationships()
        {
            // Needs a current configuration; this reads CurrentConfiguration.Header without a null
            // check.
            var query = new RelationshipQuery { SourceID = CurrentConfiguration.Header.Guid, SourceType = RelationSettingsType.SmartConnect };
            serviceClient.GetRelationshipsAsync(loginInfo.Session, query);

            EventService.Aggregator.GetEvent<RelationshipsLoading>()
                .Publish(new RelationshipsLoadingEventArgs { LoadingStartTime = DateTime.Now });
        }

        public void StartLoadingGeneralProfileHeaders()
        {
            serviceClient.GetGeneralProfileHeadersAsync(loginInfo.Session, new GeneralProfileQuery());
            EventService.Aggregator.GetEvent<GeneralProfilesLoading>()
                .Publish(new GeneralProfilesLoadingEventArgs { LoadingStartTime = DateTime.Now });
        }

        public void StartLoadingRoleHeaders()
        {
            serviceClient.GetRoleHeadersAsync(loginInfo.Session, new RoleQuery() { QueryUsage = QueryUsage.Read });
            EventService.Aggregator.GetEvent<RoleHeadersLoading>()
                .Publish(new RoleHeadersLoadingEventArgs { LoadingStartTime = DateTime.Now });

        }
        #endregion Starting Load

        #region Configuartion methods

        /// <summary>
        /// Determines whether the gieven configuration name is unique.
        /// </summary>
        /// <param name="configName">Name of the config.</param>
        /// <returns>
        ///   <c>true</c> if [is configuration name uniqe] [the specified config name]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsConfigurationNameUniqe(string configName)
        {
            // Names are compared by exact, case-sensitive string equality.
            foreach (var header in Headers)
            {
                if (header.Name == configName)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the configuration header by name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>The <see cref="SmartConnectHeader"/>.</returns>
        public SmartConnectHeader GetConfigurationHeaderByName(string name)
        {
            SmartConnectHeader selectedConfigHeader = null;
            // Returns null when no header matches; a header whose Name is null makes Equals throw.
            selectedConfigHeader = Headers.Where(h => h.Name.Equals(name)).FirstOrDefault();

            return selectedConfigHeader;
        }

        /// <summary>
        /// Returns source unchanged when no header has that name; otherwise appends the lowest free
        /// suffix. Example: with "Scan" and "Scan 1" taken, the result is "Scan 2". The loop ends
        /// because Headers is finite, so some suffix is always free.
        /// </summary>
        private string EnsureUniqeConfigName(string source)
        {
            if (Headers.Where(h => h.Name == source).Count() > 0)
            {
                bool end = true;
                int pos = 1;

                while (end)
                {
                    var headersWithSameNames = from h in Headers
                                               where h.Name == source + " " + pos
                                               select h;
                    if (headersWithSameNames.Count() == 0)
                    {
                        source = source + " " + pos;
                        end = false;
                    }
                    else
                    {
                        pos++;
                    }
                }

            }
            return source;
        }

        /// <summary>
        /// Saves the currently loaded configuration.
        /// </summary>
        public void SaveCurrentConfiguration(SaveFlags flags)
        {
            // The snapshot is taken when the save is sent (in SaveConfiguration) and applied only
            // when it completes successfully, so a failed save leaves the configuration marked as changed.
            SaveConfiguration(CurrentConfiguration, flags);
        }

        /// <summary>
        /// Saves the configuration with the given flags.
        /// </summary>
        /// <param name="config">The config.</param>
        /// <param name="flags">The flags.</param>
        private bool SaveConfiguration(SmartConnectConfiguration config, SaveFlags flags)
        {
            return SaveConfiguration(config, flags, null);
        }

        private bool SaveConfiguration(SmartConnectConfiguration config, SaveFlags flags, LoadConfigEventArgs args)
        {
            if (config != null)
            {
                // Only a Default save gives an empty guid a new value; other flags send the guid
                // unchanged.
                if (flags == SaveFlags.Default && config.Header.Guid == Guid.Empty)
                {
                    config.Header.Guid = Guid.NewGuid();
                }

                    config.Header.LastModified = DateTime.Now;

                // Validity is stored in the header so the header list can show it without loading
                // the full configuration.
                config.Header.IsValid = IsConfigurationValid(config);

                var eventArgs = new SaveConfigEventArgs() {Configuration = config, AfterSave = AfterSaveOperation.None};                
 
                // Only a save that is part of a load with AfterLoad None publishes
                // AlertConfigurationChanged on completion.
                if (args != null && args.AfterLoad == AfterLoadOperation.None)
                {
                    eventArgs.AfterSave = AfterSaveOperation.Publish;
                }

                // Taken after the header is stamped and before the call, so the completion finds it.
                if (config == CurrentConfiguration)
                    pendingSavedSnapshot = GetSerializedConfiguration(config);
                serviceClient.SaveSmartConnectAsync(loginInfo.Session, config, flags, eventArgs);
                // Tag tells listeners whether the saved configuration is the one open in the
                // editor.
                bool tag = false;
                if (CurrentConfiguration != null && CurrentConfiguration.Header.Guid == config.Header.Guid)
                {
                    tag = true;
                }

                EventService.Aggregator.GetEvent<SaveConfigurationStarted>()
                    .Publish(new SaveConfigurationStartedEventArgs { SavingStartTime = DateTime.Now, SavedConfiguration = config, Tag = tag });

                
                // True means the save was sent, not that it succeeded; completion is reported by
                // SaveConfigurationFinished or HandleError.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Duplicates the configuration with the given GUID.
        /// </summary>
        /// <param name="guid">The GUID.</param>
        public void DuplicateConfiguration(Guid guid)
        {
            LoadConfigEventArgs packageArgs;
            // The source is read without taking a lock; the completion builds the copy and loads
            // its relationships too.
            packageArgs = new LoadConfigEventArgs { AfterLoad = AfterLoadOperation.LoadDuplicate, ConfigID = guid , LoadRelations = true };
            serviceClient.GetSmartConnectAsync(loginInfo.Session, guid, SmartConnectContentFilterFlags.None, packageArgs);
        }

        /// <summary>
        /// Closes the current configuration.
        /// </summary>
        public void CloseCurrentConfiguration()
        {
            CloseCurrentConfiguration(true);
        }

        /// <summary>
        /// Closes the current configuration.
        /// </summary>
        /// <param name="withClearLock">if set to <c>true</c> [with clear lock].</param>
        public void CloseCurrentConfiguration(bool withClearLock)
        {
            if (CurrentConfiguration != null)
            {
                // The lock is cleared only when the configuration is saved, so unsaved work keeps
                // its lock.
                if (IsConfigurationSaved)
                {
                    if (withClearLock)
                    {
                        serviceClient.ClearLockAsync(loginInfo.Session, new LockItem
                        {
                            SettingID = CurrentConfiguration.Header.Guid,
                            SettingType = DWLockedSettings.SmartConnect
                        });
                    }
                }

                // The snapshots are reset before the configuration and collections, and the state
                // is reported as saved, so nothing appears to have unsaved changes after closing.
                OriginalConfiguration = string.Empty;
                OriginalRelations = string.Empty;
                CurrentConfiguration = null;
                ClearCollections();
                FireIsSaved(true);
            }
        }
        #endregion Configuration
    }
}
