/*
 * Drives the import page and reinitializes the import view-model only when the page is shown for a
 * configuration it was not last initialized for. currentConfigID remembers the configuration
 * header Guid from the last initialization. A change of the current configuration clears it, so
 * the next navigation to the page compares against a cleared value.
 */
using System;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Popups;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Silverlight.Common;
using System.Windows;
using System.Windows.Navigation;
using RalviVik.Printer.Configurator.Model;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Jobs.Config.Extensions;


namespace RalviVik.Printer.Configurator.ViewModel
{
    public class ImportVM : PageVM
    {
        public ImportVM(MainViewModel main)
            : base(main)
        {
        }



        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Comparing Guids skips reinitialization when the user returns to the page for the
            // same configuration, so the page keeps its current state.
            if (this.currentConfigID != this.Main.CurrentConfiguration.Model.Header.Guid)
            {
                this.currentConfigID = this.Main.CurrentConfiguration.Model.Header.Guid;
                Locator.Import.InitializeFromModel();
            }
        }

        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            // The current configuration is announced as a property-changed message, so the
            // handler below is reached through it.
            Messenger.Default.Register<PropertyChangedMessage<PrinterConfigurationVM>>(this, m => OnCurrentConfigurationChanged(m.NewValue));
        }

        public override void Cleanup()
        {
            Messenger.Default.Unregister<PropertyChangedMessage<PrinterConfigurationVM>>(this);
            base.Cleanup();
        }

        protected override void OnCurrentConfigurationChanged(PrinterConfigurationVM config)
        {
            base.OnCurrentConfigurationChanged(config);
            // Forgets which configuration the page was last initialized for, so the next visit
            // runs the comparison afresh.
            this.currentConfigID = Guid.Empty;
        }

        


        internal override void InitializeCommands()
        {
            base.InitializeCommands();
        }

        /// <summary>
        /// Left empty, so this page refreshes no command availability.
        /// </summary>
        internal override void RaiseCanExecuteChangedForAllCommands()
        {
            
        }

        Guid currentConfigID = Guid.Empty;
    }
}
