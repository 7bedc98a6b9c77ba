/*
 * Page view model for the permissions page. It shows the current configuration's permissions
 * model, with one exception: when navigation returns to the configuration already loaded, the
 * existing view model is kept, and the ID check in OnNavigatedTo decides this. A messenger
 * subscription clears the remembered ID when the current configuration becomes null, so the next
 * visit reloads. ActiveConfiguration reads and writes the Active flag of the current
 * configuration's header directly.
 */
namespace RalviVik.Printer.Configurator.ViewModel
{
    using System;
    using System.Windows.Navigation;
    using RalviVik.WAFServices.DataContracts.Common;
    using GalaSoft.MvvmLight.Messaging;

    public class PermissionsVM : PageVM
    {
        /// <summary>
        /// Guid of the configuration last shown, kept as a string; empty or null means the next
        /// navigation reloads.
        /// </summary>
        private string currentConfigID;

        private PermissionsM pcAssignmentVM;

        public PermissionsVM(MainViewModel main)
            : base(main)
        {
        }
        
        /// <summary>
        /// ViewModel for the PermissionsControl
        /// </summary>
        public PermissionsM PCAssignmentVM
        {
            get { return pcAssignmentVM; }
            set
            {
                pcAssignmentVM = value;
                RaisePropertyChanged("PCAssignmentVM");
            }
        }

        /// <summary>
        /// Handles Databinding for the CheckBoxActiveConfiguration on the PermissionsPage
        /// </summary>
        public bool ActiveConfiguration
        {
            // Main.CurrentConfiguration and its Model must be set, as no null check is made.
            get { return Main.CurrentConfiguration.Model.Header.Active; }
            set 
            { 
                Main.CurrentConfiguration.Model.Header.Active = value;
                RaisePropertyChanged("ActiveConfiguration");
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Show the permissions page only in a load context!
            // We do not want to show the PermissionsPage if only 
            // a Jobs Restart has taken place
            if (!string.IsNullOrEmpty(currentConfigID)
                && Main.CurrentConfiguration.Model.Header.Guid.ToString().Equals(currentConfigID))
            {
                return;
            }
            this.currentConfigID = Main.CurrentConfiguration.Model.Header.Guid.ToString();
            // The setter raises PropertyChanged, so the bound control switches to the
            // configuration's own permissions model.
            this.PCAssignmentVM = Main.CurrentConfiguration.PermissionsModel;
        }

        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            // Paired with the Unregister in Cleanup, so this instance stops receiving
            // configuration-change messages once cleaned up.
            Messenger.Default.Register<GalaSoft.MvvmLight.Messaging.PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
        }

        public override void Cleanup()
        {
            Messenger.Default.Unregister<GalaSoft.MvvmLight.Messaging.PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
            base.Cleanup();
        }

        private void OnCurrentConfigurationChanged(GalaSoft.MvvmLight.Messaging.PropertyChangedMessage<PrinterConfigurationVM> propertyChangedMessage)
        {
            // Only a change to null clears the ID; switching to another configuration is caught by
            // the Guid comparison in OnNavigatedTo.
            if (propertyChangedMessage.NewValue == null)
            {
                ClearPermissionCurrentConfigID();
            }
        }

        internal override void RaiseCanExecuteChangedForAllCommands()
        {
        }

        internal void ClearPermissionCurrentConfigID()
        {
            this.currentConfigID = string.Empty;
        }
    }
}
