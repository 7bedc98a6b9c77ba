/*
 * Page view model for the processing page. It exposes visibility flags for the print, sign and
 * XML-generation activities, each based on what the current mode's configuration supports within
 * the file-import process. GenerateXml switches metadata generation on or off in the current
 * configuration's business process. When enabling needs a metadata schema that is not yet present,
 * it starts an asynchronous fetch. OnMetadataSchemaReceived then finishes the job on the UI
 * thread, storing the schema and enabling the activity and the XML generation page, or disabling
 * the activity and showing an error. A configuration-saved message makes the checkbox re-read the
 * model.
 */
namespace RalviVik.Printer.Configurator.ViewModel
{
    using System;
    using System.Linq;
    using System.Windows;
    using RalviVik.Printer.Configurator.Infrastructure;
    using System.Windows.Navigation;
    using RalviVik.Jobs.Config;
    using RalviVik.Jobs.Config.Extensions;
    using System.Linq.Expressions;
    using IBusinessProcess = RalviVik.Jobs.Config.ProcessDef;
    using GalaSoft.MvvmLight.Messaging;
    using RalviVik.Silverlight.Common;
    using RalviVik.Silverlight.Controls4;

    public class ProcessingVM : PageVM
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ProcessingVM(MainViewModel main)
            : base(main)
        {
            // The getters and the GenerateXml setter dereference Main.CurrentConfiguration.Model
            // without checks, so a missing configuration is rejected here instead.
            if ((main.CurrentConfiguration == null) || (main.CurrentConfiguration.Model == null))
            {
                throw new ArgumentNullException("ProcessingVM cannot be created without a PrinterConfiguration.");
            }
        }

        #region DataBinding PrintVM from PrintVM

        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            // Paired with the Unregister in Cleanup.
            Messenger.Default.Register<ConfigurationSavedEventArgs>(this, this.OnConfigurationSaved);
        }

        public override void Cleanup()
        {
            base.Cleanup();
            Messenger.Default.Unregister<ConfigurationSavedEventArgs>(this, this.OnConfigurationSaved);
        }

        private void OnConfigurationSaved(ConfigurationSavedEventArgs args)
        {
            // Makes the bound checkbox re-read the activity status from the model after a save.
            RaisePropertyChanged("GenerateXml");
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Print, Sign and Email state is reloaded from the model on each visit so the page reflects
            // the current configuration.
            Locator.Print.InitializeFromModel();
            Locator.Sign.InitializeFromModel();
            Locator.Email.InitializeFromModel();
        }

        public Visibility PrintActivityVisibility
        {
            get
            {
                // Collapsed unless the mode supports print conversion inside the file-import
                // process.
                var supported = Locator.CurrentMode.Config.SupportsActivityInProcess(ProcessType.PrintConversion, ProcessType.FileImport);

                if (!supported)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public Visibility SignActivityVisibility
        {
            get
            {
                var supported = Locator.CurrentMode.Config.SupportsActivityInProcess(ProcessType.Sign, ProcessType.FileImport);

                if (!supported)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }
        
        public Visibility GenerateXmlActivityVisibility
        {
            get
            {
                var supported = Locator.CurrentMode.Config.SupportsActivityInProcess(ProcessType.MetadataGeneration, ProcessType.FileImport);
                // XML generation needs both the activity support and the mode's
                // metadata-generation switch; either one false collapses the option.
                var msSupported = Locator.CurrentMode.Config.MetadataSupport.SupportMetadataGeneration;

                if (!supported || !msSupported)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public string GenerateXmlOptionLabel
        {
            get
            {
                var xmlGenerationPageTitle = App.Instance.Localization.GetLocalizedString("DWPC_MainPage_navXmlGeneration");
                return App.Instance.Localization.GetLocalizedString("DWPC_ProcessingPage_GenerateZugferd", xmlGenerationPageTitle);
            }
        }

        public bool GenerateXml
        {
            get
            {
                // Reads the stored activity status of metadata generation in the current model.
                var activityStatus = Main.CurrentConfiguration.Model.GetActivityStatus(ProcessType.MetadataGeneration);

                return activityStatus.Value;
            }

            set
            {
                var properties = Main.CurrentConfiguration.Model;
                var defAccessor = new ProcessDefAccessor(properties.BusinessProcess);

                // Ignores writes that match the current status, so re-binding the same value
                // triggers no schema fetch.
                if (value == this.GenerateXml)
                {
                    return;
                }

                if (value == true)
                {
                    var metadataTypeId = Constants.GetMetaDocumentTypeId(MetadataIndexingType.WithXsd);

                    // The schema is fetched only when no activity config exists or it has no XML
                    // target for this type ID. The fetch returns later through
                    // OnMetadataSchemaReceived, while the code below carries on at once.
                    if (defAccessor.RecognizeMetadataActConfig == null
                        || !defAccessor.RecognizeMetadataActConfig.HasXmlTarget(metadataTypeId))
                    {
                        this.GetMetadataSchema(metadataTypeId);
                    }

                    // With an existing config, generation is enabled immediately, even while a
                    // schema fetch is still pending. If that fetch fails, the callback disables
                    // the activity again.
                    if (defAccessor.RecognizeMetadataActConfig != null)
                    {
                        defAccessor.RecognizeMetadataActConfig.Enabled = true;
                        defAccessor.RecognizeMetadataActConfig.EnabledSpecified = true;
                        Transformer.EnableActivity(properties, ProcessType.FileImport, ProcessType.MetadataGeneration, true);
                        Main.NavVM.EnablePage("/XmlGeneration", true);
                    }
                }
                else
                {
                    // Turning off clears Enabled on the config when one exists, then always closes
                    // the XML generation page and disables the activity.
                    if (defAccessor.RecognizeMetadataActConfig != null)
                    {
                        defAccessor.RecognizeMetadataActConfig.Enabled = false;
                    }

                    Main.NavVM.EnablePage("/XmlGeneration", false);
                    Transformer.EnableActivity(properties, ProcessType.FileImport, ProcessType.MetadataGeneration, false);
                }
            }
        }

        /// <summary>
        /// Retrieves the metadata schema for the requested type.
        /// </summary>
        /// <param name="metadataTypeId">The requested metadata type
        /// of the schema.</param>
        public void GetMetadataSchema(string metadataTypeId)
        {
            // The busy indicator shown here is hidden again at the start of
            // OnMetadataSchemaReceived, on success and on failure.
            Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Visible;

            GetMetadataSchemaModel model = new GetMetadataSchemaModel(
                                    Locator.RecognitionService,
                                    metadataTypeId,
                                    this.OnMetadataSchemaReceived);
            model.Execute();
        }

        internal void OnMetadataSchemaReceived(GetMetadataSchemaResult result)
        {
            // The result is handled through the UI dispatcher, so model changes, property
            // notifications and the error dialog run on the UI thread.
            Deployment.Current.Dispatcher.BeginInvoke(
                () =>
                {
                    var properties = Main.CurrentConfiguration.Model;
                    var defAccessor = new ProcessDefAccessor(properties.BusinessProcess);
                    Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Collapsed;

                    // A service error takes precedence over a missing schema when choosing the
                    // extra detail text.
                    if (result.Error != null || result.Metadata == null)
                    {
                        string errorTitle = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                        string errorMessage = App.Instance.Localization.GetLocalizedString("DWPC_XmlGenerationPage_GetMetadataSchemaError");
                        string okbutton = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                        string errorMessageAdditionalInfo = string.Empty;

                        if (result.Error != null)
                        {
                            errorMessageAdditionalInfo = App.Instance.Localization.GetLocalizedString("DWPC_XmlGenerationPage_GetMetadataSchemaError_sec", result.Error.Message);
                        }
                        else if (result.Metadata == null)
                        {
                            errorMessageAdditionalInfo = App.Instance.Localization.GetLocalizedString("DWPC_XmlGenerationPage_NoMetadataSchemaFound", result.MetadataTypeId);
                        }

                        // Disables the activity and raises GenerateXml, so a checkbox that was
                        // just ticked falls back to the model's state before the error dialog
                        // appears.
                        Transformer.EnableActivity(properties, ProcessType.FileImport, ProcessType.MetadataGeneration, false);
                        this.RaisePropertyChanged("GenerateXml");
                        Locator.DialogService.ShowError(errorTitle, errorMessage, errorMessageAdditionalInfo, okbutton);
                        return;
                    }

                    // Without a metadata activity config there is nothing to hold the schema, so
                    // generation stays off and the XML page stays closed.
                    if (defAccessor.RecognizeMetadataActConfig == null)
                    {
                        this.RaisePropertyChanged("GenerateXml");
                        return;
                    }

                    // XML schema for metadata extraction has successfully been fetched from server!
                    // Add this schema to the XmlTarget of the metadata document type.
                    defAccessor.RecognizeMetadataActConfig.Header.XmlTarget = new RecognitionXmlTarget();
                    // A fresh XmlTarget replaces any existing one, so only the newly fetched
                    // schema is kept.
                    defAccessor.RecognizeMetadataActConfig.Header.XmlTarget.Metadata = result.Metadata;
                    Transformer.EnableActivity(properties, ProcessType.FileImport, ProcessType.MetadataGeneration, true);
                    Main.NavVM.EnablePage("/XmlGeneration", true);
                });
        }

        #endregion
    }
}
