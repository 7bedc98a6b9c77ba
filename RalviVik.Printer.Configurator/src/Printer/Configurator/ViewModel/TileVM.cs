/*
 * Serves as the common base for the activity tile view models. It keeps the MainViewModel and
 * builds one ProcessDefAccessor each for the business, recognize and separate processes of the
 * current printer configuration. The accessors stay null until InitializeFromModel runs, and
 * derived tiles such as the email tile read activity settings through them. Once the handlers are
 * registered, a PrinterConfigurationVM property-changed message rebuilds the accessors, and
 * Cleanup removes both handlers. PrinterConfig and the process definition properties resolve the
 * current model on every read and return null down the chain when no configuration is loaded.
 */
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Wrappers;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public abstract class TileVM : VM
    {
        #region Fields
        private MainViewModel mainVM;
        /// <summary>
        /// Each accessor is null before initialization and when its process is missing from the
        /// configuration.
        /// </summary>
        private ProcessDefAccessor businessAccessor;
        private ProcessDefAccessor recognizeAccessor;
        private ProcessDefAccessor separateAccessor;
        #endregion

        #region constructor
        public TileVM(MainViewModel mainVM)
        {
            this.mainVM = mainVM;
        }
        #endregion

        #region Properties
        public MainViewModel MainVM
        {
            get { return this.mainVM; }
        }

        public ProcessDefAccessor BusinessProcessAccessor
        {
            get { return this.businessAccessor; }
        }

        public ProcessDefAccessor RecognizeProcessAccessor
        {
            get { return this.recognizeAccessor; }
        }

        public ProcessDefAccessor SeparateProcessAccessor
        {
            get { return this.separateAccessor; }
        }
        #endregion

        #region MVVM plumbing
        /// <summary>
        /// This adds the save and configuration-change handlers to whatever the base class
        /// registers.
        /// </summary>
        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            Messenger.Default.Register<ConfigurationSavedEventArgs>(this, OnConfigurationSaved);
            // This handler is registered without a token or a sender filter, and it rebuilds the
            // accessors.
            Messenger.Default.Register<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
        }

        public override void Cleanup()
        {
            // remove handlers
            Messenger.Default.Unregister<ConfigurationSavedEventArgs>(this, OnConfigurationSaved);
            // The same handler delegates that RegisterForMessages added are removed before the
            // base cleanup runs.
            Messenger.Default.Unregister<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
            
            base.Cleanup();
        }
        #endregion

        #region Model
        internal virtual void InitializeFromModel()
        {
            // If no configuration or model is loaded, the accessors keep whatever they held before
            // rather than being reset to null.
            if ((this.MainVM.CurrentConfiguration != null) && (this.MainVM.CurrentConfiguration.Model != null))
            {
                GetProcessAccessors(this.MainVM.CurrentConfiguration.Model);
            }
        }

        /// <summary>
        /// The process definitions are read from MainVM's current model rather than from
        /// printerConfig. Both therefore have to refer to the same configuration, as they do at
        /// both call sites.
        /// </summary>
        private void GetProcessAccessors(PrinterConfiguration printerConfig)
        {
            // access ProcessDef CONTENT only
            if (printerConfig.BusinessProcess != null)
            {
                this.businessAccessor = new ProcessDefAccessor(this.PrinterProcessDef);
            }
            else
            {
                this.businessAccessor = null;
            }

            if (printerConfig.RecognizeProcess != null)
            {
                this.recognizeAccessor = new ProcessDefAccessor(this.RecognizeProcessDef);
            }
            else
            {
                this.recognizeAccessor = null;
            }

            if (printerConfig.SeparateProcess != null)
            {
                this.separateAccessor = new ProcessDefAccessor(this.SeparateProcessDef);
            }
            else
            {
                this.separateAccessor = null;
            }
        }

        protected virtual void OnCurrentConfigurationChanged(PropertyChangedMessage<PrinterConfigurationVM> propertyChangedMessage)
        {
            // A null new value leaves the accessors as they were. Otherwise they are rebuilt from
            // MainVM's current configuration rather than from the message's value.
            if (propertyChangedMessage.NewValue != null)
            {
                GetProcessAccessors(this.MainVM.CurrentConfiguration.Model);
            }
        }

        /// <summary>
        /// This is an empty hook that derived tiles can override to react to a saved configuration.
        /// </summary>
        protected virtual void OnConfigurationSaved(ConfigurationSavedEventArgs args)
        {
        }
        #endregion

        #region Backing Processes
        /// <summary>
        /// The value is read again on each access, so the process definition properties below
        /// follow whatever configuration MainVM currently holds.
        /// </summary>
        public global::RalviVik.Jobs.Config.PrinterConfiguration PrinterConfig
        {
            get
            {
                if (this.MainVM.CurrentConfiguration != null)
                {
                    return this.MainVM.CurrentConfiguration.Model;
                }
                return null;
            }
        }

        public PrinterProcessDef PrinterProcessDef
        {
            get
            {
                if (this.PrinterConfig != null)
                {
                    return this.PrinterConfig.BusinessProcess;
                }
                return null;
            }
        }

        public RecognizePrinterProcessDef RecognizeProcessDef
        {
            get
            {
                if (this.PrinterConfig != null)
                {
                    return this.PrinterConfig.RecognizeProcess;
                }
                return null;
            }
        }

        public SeparatePrinterProcessDef SeparateProcessDef
        {
            get
            {
                if (this.PrinterConfig != null)
                {
                    return this.PrinterConfig.SeparateProcess;
                }
                return null;
            }
        }
        #endregion

    }
}
