/*
 * Loads one printer configuration for editing, together with the data the editor shows beside it.
 * Execute first locks the configuration. Once the lock is held, the configuration is fetched.
 * After that, its relationships are fetched (followed by users and roles), and, when the recognize
 * step names a target, the store dialog and its file cabinet. Six flags track the outstanding
 * requests: each callback sets its own flag, clears the flags of the requests it starts next, and
 * calls base.OnLoad, and IsLoaded is true only when all six are set. Error paths set the flags of
 * the requests that will no longer run, so the load can still end.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.Locks;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;
using System.ServiceModel;
using RalviVik.Silverlight.WAFClient;

namespace RalviVik.Printer.Configurator.Model
{
	public class GetConfigM :
            BaseServiceModel<GetConfigM>
	{

		#region private members
        /// <summary>
        /// One flag per request in the load chain; false means that request is still outstanding,
        /// and IsLoaded needs all six set.
        /// </summary>
        private bool configLoaded;
        private bool dialogLoaded;
        private bool fcLoaded;
        private bool relationsLoaded;
        private bool usersLoaded;
        private bool rolesLoaded;
        /// <summary>
        /// Holds the value AdaptConfigurationToMode returned for the fetched configuration; it
        /// stays false until a configuration has been fetched without error.
        /// </summary>
        private bool configModifiedAfterLoading;
		#endregion

		#region constructor
		/// <summary>
		/// The id is the configuration to lock and load, and the source type is passed on to
		/// GetPrinterConfiguration. The permissions model starts empty and is filled once
		/// relationships, users and roles arrive.
		/// </summary>
		public GetConfigM(Guid id,RalviVik.WAFServices.DataContracts.Common.DocumentSourceType sourceType,  params Action<GetConfigM>[] postCallbacks)
			: base(postCallbacks)
		{
			ConfigId = id;
            PCAssignmentModel = new PermissionsM();
            SourceType = sourceType;
            configModifiedAfterLoading = false;
		}
		#endregion

		#region public properties
        public Guid ConfigId { get; private set; }
        public PrinterConfiguration Configuration { get; private set; }
        public StoreDialog Dialog { get; private set; }
        public DWFileCabinet FileCabinet { get; private set; }
        public PermissionsM PCAssignmentModel { get; set; }

        public bool ConfigModifiedAfterLoading { get { return configModifiedAfterLoading; } }

		#endregion

		#region public methods
        public override void Execute()
        {
            base.Execute();
            // Clearing every flag keeps IsLoaded false until each request of this run has reported
            // back.
            configLoaded = dialogLoaded = fcLoaded = relationsLoaded = usersLoaded = rolesLoaded = false;


            // Loading starts with the lock; nothing is read until OnSettingsLocked sees the
            // outcome.
            App.Instance.ConfigSettingsService.LockSettings(CreateLocks(ConfigId), OnSettingsLocked);
        }

        /// <summary>
        /// A lock already held by the current user is cleared, and the fetch follows in
        /// OnLockCleared. A lock held by someone else, or a configuration that no longer exists,
        /// shows an error and ends the load. A transport error goes to OnLoadFailed.
        /// </summary>
        private void OnSettingsLocked(LockSettingsCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                string Ok = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                string Error = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                // Only one lock was requested in CreateLocks, so the first response is the one for
                // this configuration.
                LockResponse result = e.Result[0];
                switch (result.Response)
                {
                    case DWLockedResponse.Exists:
                        // For an existing lock, the server message is compared to the current user
                        // name, ignoring case; a match means the lock is this user's own.
                        if (result.ServerMessage.Equals(App.Instance.WAFService.UserName, StringComparison.InvariantCultureIgnoreCase))
                        {                           
                            App.Instance.ConfigSettingsService.ClearLock(new LockItem() { SettingID = ConfigId ,SettingType = DWLockedSettings.PrinterConfigurations}, OnLockCleared);

                        }
                        else
                        {
                            string msg3 = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ConfigLocked");
                            string msg4 = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ConfigLockedByAnotherUser");

                            if (Locator != null && Locator.DialogService != null)
                            {
                                Locator.DialogService.ShowError(Error, msg3, msg4, Ok, null);
                            }
                            else
                            {
                                MessageBox.Show(msg3 + "\n" + msg4, Error, MessageBoxButton.OK);
                            }
                            CheckError(new Exception(msg4), msg4);
                            // No further requests will run, so all flags are set to let the load
                            // finish through base.OnLoad.
                            configLoaded = dialogLoaded = fcLoaded = relationsLoaded = usersLoaded = rolesLoaded = true;
                            base.OnLoad();
                        }

                        break;
                    case DWLockedResponse.DoesNotExist:                 
                        string msg5 = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ConfigNotAvailable");
                        string msg6 = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ConfigDeleted");

                        if (Locator != null && Locator.DialogService != null)
                        {
                            Locator.DialogService.ShowError(Error, msg5, msg6, Ok, null);
                        }
                        else
                        {
                            MessageBox.Show(msg5 + "\n" + msg6, Error, MessageBoxButton.OK);
                        }
                        CheckError(new Exception(msg6), msg6);

                        configLoaded = dialogLoaded = fcLoaded = relationsLoaded = usersLoaded = rolesLoaded = true;
                        base.OnLoad();
                        break;
                    // The lock is now held, so the configuration itself can be fetched.
                    case DWLockedResponse.Success:
                        App.Instance.ConfigSettingsService.GetPrinterConfiguration(SourceType, ConfigId, OnGetConfigFinished);
                        break;
                }
            }
            else
            {
                OnLoadFailed(e.Error);
            }

        }

        /// <summary>
        /// Clearing the user's own lock leads to the same fetch as a successful lock; a failure
        /// ends the load through OnLoadFailed.
        /// </summary>
        private void OnLockCleared(System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
                App.Instance.ConfigSettingsService.GetPrinterConfiguration(SourceType, ConfigId,OnGetConfigFinished);
            else
                OnLoadFailed(e.Error);
        }

        /// <summary>
        /// Shows why the configuration could not be loaded, and ends the load in the same way as
        /// the other error paths.
        /// </summary>
        private void OnLoadFailed(Exception error)
        {
            string Error = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
            string msg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetConfiguration");
            string msg1 = error.Message;
            string ok = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

            if (Locator != null && Locator.DialogService != null)
            {
                Locator.DialogService.ShowError(Error, msg, msg1, ok, null);
            }
            else
            {
                MessageBox.Show(msg + "\n" + msg1, Error, MessageBoxButton.OK);
            }
            CheckError(error, error.Message);

            configLoaded = dialogLoaded = fcLoaded = relationsLoaded = usersLoaded = rolesLoaded = true;
            base.OnLoad();
        }

		/// <summary>
		/// Builds the single-item lock request for the printer configuration with the given id.
		/// </summary>
		private static ObservableCollection<LockItem> CreateLocks(Guid gid)
		{
			ObservableCollection<LockItem> settings = new ObservableCollection<LockItem>();
            settings.Add(new LockItem() { SettingID = gid, SettingType = DWLockedSettings.PrinterConfigurations });
			return settings;
		}

        /// <summary>
        /// While Configuration is still null, this records a "Configuration not found" error on the
        /// settings service and in LastError, and reports an error whatever the base check says.
        /// For example, a refused lock before anything was fetched counts as an error here.
        /// Otherwise the base result decides.
        /// </summary>
        protected override bool CheckError(Exception e ,string userFriendlyMsg)
        {
            bool notify = true;
            if (Configuration == null)
            {
                var ex = new ArgumentException("Configuration not found");
                App.Instance.ConfigSettingsService.Errors.Add(ex);
                notify = false;
                LastError = ex;
            }
            return base.CheckError(e, userFriendlyMsg) || !notify;
        }

		#endregion

		#region private methods
        /// <summary>
        /// All flags are set first so that a failed fetch still completes the load. On success, the
        /// flags for each request started here are cleared just before that request is issued.
        /// </summary>
        private void OnGetConfigFinished (PrinterConfiguration config ,Exception ex)
        {

            configLoaded = dialogLoaded = fcLoaded = relationsLoaded = usersLoaded = rolesLoaded = true;
            // Configuration is assigned before CheckError, so a null result makes CheckError
            // report an error and the chain stops here.
            this.Configuration = config;
            if (!CheckError(ex, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetConfiguration")))
            {
                // The configuration is passed to the current mode, and whatever it returns becomes
                // ConfigModifiedAfterLoading.
                configModifiedAfterLoading = Locator.CurrentMode.AdaptConfigurationToMode( config);

                relationsLoaded = usersLoaded = rolesLoaded = false;

                App.Instance.ConfigSettingsService.GetRelationships(OnGetRelationshipsCompleted, new RelationshipQuery()
                {
                    SourceID = ConfigId,
                    SourceType = RelationSettingsType.PrintConfiguration
                });

                // The dialog and its file cabinet are only fetched when the recognize step has a
                // target; otherwise their flags stay set and IsLoaded does not wait for them.
                var pm = new ProcessDefAccessor(config.BusinessProcess);
                if (pm.RecognizeActConfig != null && pm.RecognizeActConfig.Header.Target != null)
                {
                    var rtb = pm.RecognizeActConfig.Header.Target;
                    dialogLoaded = fcLoaded = false;

                    App.Instance.ConfigSettingsService.GetStoreDialog(OnGetDialogFinished, rtb.DialogGuid ,StoreDialogContentFilterFlag.RetrieveHeaderInfo );

                }


                // A process without an add-overlay step is given a default one through the
                // accessor, in the primary process.
                if (pm.AddOverlayActConfig == null)
                {
                    var aocfg = AddOverlayActConfigFactory.Create();
                    pm.AddNewConfig(aocfg, ProcessType.Primary);                  
                }

            }
            // Runs in every case; IsLoaded is still false here while any request started above is
            // pending.
            base.OnLoad();
        }


        /// <summary>
        /// When a dialog comes back, its file cabinet is fetched next, using the GUID in the dialog
        /// header.
        /// </summary>
        private void OnGetDialogFinished(GetStoreDialogCompletedEventArgs e)
        {
            // Both flags are set first, so an error or a null result ends this branch; fcLoaded is
            // cleared again only when the file cabinet request is made.
            dialogLoaded = fcLoaded = true;
            if (!CheckError(e.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetDialog")))
            {
                if (null != e.Result)
                {
                    Dialog = e.Result;
                    fcLoaded = false;
                    App.Instance.ConfigSettingsService.GetFileCabinets(
                        (args) =>
                        {
                            fcLoaded = true;
                            if (!CheckError(args.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetFC")))
                            {
                                // Only the first cabinet returned is kept; an empty result leaves
                                // FileCabinet unset.
                                if (args.Result.Count > 0) FileCabinet = args.Result[0];


                            }
                            base.OnLoad();

                        },
                        new FileCabinetQuery(){Guid = Dialog.Header.FileCabinetGuid});                
                }
            }
            // Called even while the file cabinet request is pending; fcLoaded is then false, so
            // IsLoaded stays false.
            base.OnLoad();
        }

        

		/// <summary>
		/// Users and roles are fetched in parallel once relationships succeed. A fault with code
		/// FAULT_NOT_ENOUGH_RIGHTS_TO_MODIFY gets its own message naming the user and is passed on
		/// with allowContinue false. Any other error gets the generic relationships message.
		/// </summary>
		private void OnGetRelationshipsCompleted(GetRelationshipsCompletedEventArgs e)
		{
            // All three flags are set first, so a failed relationships request still lets
            // OnAssignmentModelLoaded finish.
            relationsLoaded = usersLoaded = rolesLoaded = true;
            bool allowContinue = true;
            string ErrorMessage = "";
            if(e.Error!=null)
            {                
                FaultException fe = e.Error as FaultException;
                if (null != fe && fe.Code.Name == "FAULT_NOT_ENOUGH_RIGHTS_TO_MODIFY")
                {
						ErrorMessage = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_NoRightsToModifyConfiguration", App.Instance.ConfigSettingsService.UserName); 	
						allowContinue = false;
				}
                else
                {
                    ErrorMessage = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetRelationships");		
                }				 
				
            }
			if (!CheckError( e.Error, ErrorMessage ,allowContinue))
			{
                PCAssignmentModel.Relationships =  e.Result;
                // Cleared before the two requests so that OnAssignmentModelLoaded waits for both.
                usersLoaded = rolesLoaded = false;

                App.Instance.ConfigSettingsService.GetUsers(
                    args =>
                    {
                        usersLoaded = true;
                        if (!CheckError(args.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetUsers")))
                        {
                            PCAssignmentModel.Users = args.Result;
                        }
                        OnAssignmentModelLoaded();
                    });

                App.Instance.ConfigSettingsService.GetRoles(
                    args =>
                    {
                        rolesLoaded = true;
                        if (!CheckError(args.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetRoles")))
                        {
                            PCAssignmentModel.Roles = args.Result;
                        }
                        OnAssignmentModelLoaded();
                    }
                    ,new RoleQuery()
                    { QueryUsage = QueryUsage.CompleteResult});
			}
            // When users and roles were requested, their flags are false and this call does
            // nothing; after a relationships error all three flags are set, and the model is
            // populated here.
            OnAssignmentModelLoaded();

		}

        /// <summary>
        /// Only the last of relationships, users and roles to report finds all three flags set. For
        /// example, users arriving after roles triggers Populate and base.OnLoad, while the earlier
        /// roles callback did nothing.
        /// </summary>
        private void OnAssignmentModelLoaded()
        {
            if (relationsLoaded && usersLoaded && rolesLoaded)
            {
                PCAssignmentModel.Populate();
                base.OnLoad();
            }

        }

        #endregion

        /// <summary>
        /// True only once every request in the chain has reported or was never started.
        /// </summary>
        protected override bool IsLoaded
        {
            get { return configLoaded && dialogLoaded && fcLoaded && relationsLoaded && usersLoaded && rolesLoaded; }
        }

        internal override GetConfigM Self
        {
            get { return this; }
        }
    }
}
