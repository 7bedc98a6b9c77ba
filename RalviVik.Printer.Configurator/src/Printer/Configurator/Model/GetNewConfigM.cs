/*
 * Loads everything needed to start a new printer configuration: store dialog headers first, then a
 * fresh configuration for the current source type, then users and roles in parallel for the
 * permissions model. Each asynchronous step sets its own flag before calling OnLoad, and IsLoaded
 * only turns true once all four flags are set, so the last step to finish completes the load. The
 * empty-header path and a failed configuration request set the flags of the skipped steps to true
 * so the load can still finish.
 */
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.WAFClient;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.UserManagement;
using System;

namespace RalviVik.Printer.Configurator.Model
{
    public class GetNewConfigM : BaseServiceModel<GetNewConfigM>
    {
        public GetNewConfigM(params Action<GetNewConfigM>[] postCallbacks)
            : base(postCallbacks)
        {
            // Created in the constructor so the user and role callbacks can store their results
            // into it directly.
            PCAssignmentModel = new ViewModel.PermissionsM();
            configModifiedAfterLoading = false;
        }

        public PrinterConfiguration Configuration { get; private set; }

        public ViewModel.PermissionsM PCAssignmentModel { get; private set; }

        public ObservableCollection<DialogHeader> SDHeaders { get; private set; }

        private bool configLoaded;
        private bool usersLoaded;
        private bool rolesLoaded;
        private bool sdHeadersLoaded;
        /// <summary>
        /// Holds the value AdaptConfigurationToMode returned for the loaded configuration; stays
        /// false if the configuration request fails.
        /// </summary>
        private bool configModifiedAfterLoading;

        public bool ConfigModifiedAfterLoading { get { return configModifiedAfterLoading; } }

        public override void Execute()
        {
            base.Execute();

            // Cleared on each Execute so a repeated run waits for its own callbacks instead of
            // reusing the previous run's completion.
            configLoaded = usersLoaded = rolesLoaded = sdHeadersLoaded = false;

            App.Instance.ConfigSettingsService.GetStoreDialogHeaders(OnSDHeadersLoaded, new StoreDialogQuery());
        }

        private void OnSDHeadersLoaded(GetStoreDialogHeadersCompletedEventArgs e)
        {
            if (!CheckError(e.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetSDHeaders")))
            {
                // With no store dialogs, the error is reported and every flag is set so IsLoaded
                // is true; the configuration, user and role requests are skipped.
                if (e.Result.Count == 0)
                {
                    CheckError(new Wrappers.NoDialogsException(), "DWPC_Info_NoTargetAvailable_secMsg");
                    configLoaded = usersLoaded = rolesLoaded = sdHeadersLoaded = true;
                    this.OnLoad();
                    return;
                }

                sdHeadersLoaded = true;

                SDHeaders = new ObservableCollection<DialogHeader>();

                foreach (StoreDialogHeader dlg in e.Result)
                {
                    SDHeaders.Add(dlg);
                }

                // The configuration is requested only after the headers arrived, so SDHeaders is
                // already filled when it completes.
                App.Instance.ConfigSettingsService.GetNewPrinterConfiguration(SourceType, OnGetNewConfigFinished);

                return;
            }

            // Reached only when the header request failed; all flags are still false here.
            RaiseLoad();
        }

        private void OnGetNewConfigFinished(PrinterConfiguration config, System.Exception ex)
        {
            // Flags are set first so that if the configuration request failed, IsLoaded is already
            // true when OnLoad runs at the end.
            configLoaded = usersLoaded = rolesLoaded = true;

            if (!CheckError(ex, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetNewConfiguration")))
            {
                Configuration = config;

                configModifiedAfterLoading = Locator.CurrentMode.AdaptConfigurationToMode(Configuration);

                // Cleared again while the two requests are outstanding, so the OnLoad at the end
                // of this method does not finish the load before both callbacks have run.
                usersLoaded = rolesLoaded = false;

                // Users and roles are requested in parallel and either may finish first; each
                // callback marks its flag even on error so OnAssignmentModelLoaded still completes
                // the load.
                App.Instance.ConfigSettingsService.GetUsers(args =>
                {
                    usersLoaded = true;

                    if (!CheckError(args.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetUsers")))
                    {
                        PCAssignmentModel.Users = args.Result;
                    }

                    OnAssignmentModelLoaded();
                });

                App.Instance.ConfigSettingsService.GetRoles(args =>
                {
                    rolesLoaded = true;

                    if (!CheckError(args.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetRoles")))
                    {
                        PCAssignmentModel.Roles = args.Result;
                    }

                    OnAssignmentModelLoaded();
                }, new RoleQuery() { QueryUsage = QueryUsage.MaskRecords });
            }

            this.OnLoad();
        }

        private void OnAssignmentModelLoaded()
        {
            // Only the later of the two callbacks passes this check, so Populate runs once, with
            // whichever of Users and Roles loaded successfully.
            if (rolesLoaded && usersLoaded)
            {
                this.PCAssignmentModel.Populate();

                this.OnLoad();
            }
        }

        protected override bool IsLoaded { get { return rolesLoaded && usersLoaded && configLoaded && sdHeadersLoaded; } }
        internal override GetNewConfigM Self { get { return this; } }
    }
}
