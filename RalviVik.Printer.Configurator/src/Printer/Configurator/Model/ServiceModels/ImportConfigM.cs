/*
 * Imports a printer configuration from a local file and then loads users and roles for its
 * permissions model. The file is read and checked synchronously in ImportConfigurationAsync, but
 * the outcome is handed back through a thread-pool item and the dispatcher, so
 * OnImportConfigurationFinished runs later on the UI thread like a service callback. From there
 * the flow matches GetNewConfigM: users and roles are requested in parallel and IsLoaded turns
 * true once the configuration, user and role flags are all set.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Silverlight.WAFClient;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.UserManagement;

namespace RalviVik.Printer.Configurator.Model.ServiceModels
{
    public class ImportConfigM : BaseServiceModel<ImportConfigM>
    {
        public ImportConfigM(FileInfo fileInfo, params Action<ImportConfigM>[] postCallbacks)
            : base(postCallbacks)
        {
            File = fileInfo;
            PcAssignmentModel = new PermissionsM();
            configModifiedAfterLoading = false;
        }

        public FileInfo File { get; private set; }

        public PrinterConfiguration Configuration { get; private set; }

        public PermissionsM PcAssignmentModel { get; private set; }

        private bool configLoaded;
        private bool usersLoaded;
        private bool rolesLoaded;
        private bool configModifiedAfterLoading;

        public bool ConfigModifiedAfterLoading { get { return configModifiedAfterLoading; } }

        public override void Execute()
        {
            base.Execute();

            configLoaded = usersLoaded = rolesLoaded = false;

            ImportConfigurationAsync(OnImportConfigurationFinished);
        }

        private void OnImportConfigurationFinished(PrinterConfiguration config, System.Exception ex)
        {
            // Set first so that a failed import leaves IsLoaded true when OnLoad runs at the end.
            configLoaded = usersLoaded = rolesLoaded = true;

            if (!CheckError(ex, App.Instance.Localization.GetLocalizedString("Configuration could not be imported.")))
            {
                Configuration = config;

                configModifiedAfterLoading = Locator.CurrentMode.AdaptConfigurationToMode(config);

                // Cleared while both requests are outstanding; each callback sets its flag even on
                // error, and the second to finish populates the model.
                usersLoaded = rolesLoaded = false;

                App.Instance.ConfigSettingsService.GetUsers(args =>
                {
                    usersLoaded = true;

                    if (!CheckError(args.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetUsers")))
                    {
                        PcAssignmentModel.Users = args.Result;
                    }

                    OnAssignmentModelLoaded();
                });

                App.Instance.ConfigSettingsService.GetRoles(args =>
                {
                    rolesLoaded = true;

                    if (!CheckError(args.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetRoles")))
                    {
                        PcAssignmentModel.Roles = args.Result;
                    }

                    OnAssignmentModelLoaded();
                }, new RoleQuery() { QueryUsage = QueryUsage.MaskRecords });
            }

            this.OnLoad();
        }

        private void OnAssignmentModelLoaded()
        {
            // Passes only for the later of the two callbacks, so Populate runs once.
            if (rolesLoaded && usersLoaded)
            {
                this.PcAssignmentModel.Populate();

                this.OnLoad();
            }
        }

        protected override bool IsLoaded { get { return rolesLoaded && usersLoaded && configLoaded; } }
        internal override ImportConfigM Self { get { return this; } }

        private void ImportConfigurationAsync(Action<PrinterConfiguration, Exception> callback)
        {
            PrinterConfiguration importedConfig = null;

            Exception exception = null;
            try
            {
                // Any exception from opening or deserializing is kept rather than thrown, and
                // becomes the inner exception below when no configuration was read.
                using (Stream stream = File.OpenRead())
                {
                    importedConfig = Serializer.DeserializeConfig<PrinterConfiguration>(stream);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            if(importedConfig == null)
                exception = new Exception("The file doesn't contain a valid configuration.", exception);
            else
            {
                // A Windows printer configuration may be imported while the source type is desktop
                // device; any other mismatch is rejected, for example a desktop device file
                // imported for a Windows printer.
                bool seamlessMode = importedConfig.Header.SourceType == DocumentSourceType.WindowsPrinter
                    && this.SourceType == DocumentSourceType.DesktopDevice;
                if (importedConfig.Header.SourceType != this.SourceType && !seamlessMode)
                    exception = new RalviVik.Jobs.Config.Exceptions.InvalidConfigurationTypeException(SourceType);
            }

            // The callback is never called directly: the thread-pool item posts it back through
            // the dispatcher, so it runs after Execute returns and on the UI thread. The
            // configuration is passed along even when a type mismatch set the exception.
            ThreadPool.QueueUserWorkItem((state) =>
            {

                EventHandler<ConfigSettingsService.NewConfigCompletedEventArgs> handler = OnImportConfigurationCompleted;
                // The callback travels as the event arguments' user state and is read back in
                // OnImportConfigurationCompleted.
                ConfigSettingsService.NewConfigCompletedEventArgs args = new ConfigSettingsService.NewConfigCompletedEventArgs(SourceType, importedConfig, exception, false, callback);

                Deployment.Current.Dispatcher.BeginInvoke(handler, this, args);
            });
        }

        private void OnImportConfigurationCompleted(object sender, ConfigSettingsService.NewConfigCompletedEventArgs e)
        {
            var callback = e.UserState as Action<PrinterConfiguration, Exception>;
            callback(e.Result, e.Error);
        }
    }
}
