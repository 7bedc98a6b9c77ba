/*
 * Releases the server lock on the configuration held by a PrinterConfigurationVM, then finishes
 * through the base model's OnLoad. Execute resets the closed flag, builds a LockItem from the
 * header's Guid and passes it to the config settings service. OnLockCleared records any error,
 * sets the flag that IsLoaded reports and calls OnLoad. With no configuration, model or header,
 * OnLockCleared runs at once with null, so the close still completes.
 */
using System;
using System.ComponentModel;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.WAFServices.DataContracts.Locks;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Closes the open configuration: releases the lock taken when it was loaded.
    /// </summary>
    public class CloseConfigM : BaseServiceModel<CloseConfigM>
    {
        private bool closed;

        public CloseConfigM(PrinterConfigurationVM configuration, params Action<CloseConfigM>[] postCallbacks)
            : base(postCallbacks)
        {
            Configuration = configuration;
        }

        public PrinterConfigurationVM Configuration { get; private set; }

        public override void Execute()
        {
            base.Execute();
            // Reset so IsLoaded reads false while the clear call is pending, also on a repeated
            // Execute.
            closed = false;

            if (Configuration == null || Configuration.Model == null || Configuration.Model.Header == null)
            {
                OnLockCleared(null);
                return;
            }

            LockItem lockItem = new LockItem();
            lockItem.SettingID = Configuration.Model.Header.Guid;
            lockItem.SettingType = DWLockedSettings.PrinterConfiguration;
            App.Instance.ConfigSettingsService.ClearLock(lockItem, OnLockCleared);
        }

        private void OnLockCleared(AsyncCompletedEventArgs e)
        {
            // A null e, from the shortcut path, gives CheckError a null error and a null message.
            CheckError(e != null ? e.Error : null, e != null && e.Error != null ? e.Error.Message : null);
            closed = true;
            base.OnLoad();
        }

        protected override bool IsLoaded
        {
            get { return closed; }
        }

        internal override CloseConfigM Self
        {
            get { return this; }
        }
    }
}
