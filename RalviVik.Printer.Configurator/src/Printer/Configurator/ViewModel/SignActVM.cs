/*
 * Tile view model for the Sign activity of the printer process. It reads and writes the signature
 * configuration through BusinessProcessAccessor, exposes a SignDocument toggle, and offers two
 * commands that ask the desktop client to pick or display a certificate. Turning SignDocument on
 * without a certificate binary starts the certificate request instead; the load handler then sets
 * SignDocument again, finishing the toggle. Messenger subscriptions refresh CertificateID before a
 * save and switch signing off when the imported document types stop including PDF.
 */
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class SignActVM : TileVM
    {
        /// <summary>
        /// Backing value for CanGetSignatureCertificate. Writing the field directly skips the
        /// command's CanExecuteChanged notification.
        /// </summary>
        public bool canGetSignatureCertificate;

        public SignActVM(MainViewModel mainVM)
            : base(mainVM)
        {
            // The command must exist before CanGetSignatureCertificate is assigned, because that
            // setter calls GetSignatureCertificate.RaiseCanExecuteChanged and would throw a
            // NullReferenceException on a null command.
            GetSignatureCertificate = new GalaSoft.MvvmLight.Command.RelayCommand(OnGetSignatureCertificate, () => CanGetSignatureCertificate);
            CanGetSignatureCertificate = true;
            // Created before InitializeFromModel, because the CertificateBytes setter it triggers
            // calls ShowSignatureCertificate.RaiseCanExecuteChanged.
            ShowSignatureCertificate = new GalaSoft.MvvmLight.Command.RelayCommand(OnShowSignatureCertificate, CanShowSignatureCertificate);

            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<object>(this, MessageToken.BeforeSaveConfiguration, OnBeforeSaveConfiguration);

            InitializeFromModel();
        }

        private void OnBeforeSaveConfiguration(object obj)
        {
            RaisePropertyChanged("CertificateID");
        }

        internal override void InitializeFromModel()
        {
            base.InitializeFromModel();
            InitSignActConfig();
        }

        /// <summary>
        /// With no config, the CertificateID and CertificateBytes setters store nothing and only
        /// raise notifications. SignDocument = false still runs the setter's disable path whenever
        /// SignActivityDef exists.
        /// </summary>
        private void InitSignActConfig()
        {
            if (SignActConfig == null)
            {
                SignDocument = false;
                CertificateID = "";
                CertificateBytes = null;
            }
            else
            {
                // The certificate setters write only when Certificate is non-null, so one is
                // created here to give later assignments a place to store values.
                if (SignActConfig.Certificate == null)
                    SignActConfig.Certificate = new CertificateConfig();
                // Writing the stored values back through the setters raises CertificateID change
                // and the show command's CanExecuteChanged. Because the ID is assigned first, a
                // blank SKI with a non-null binary is then filled in by the CertificateBytes
                // setter.
                CertificateID = SignActConfig.Certificate.SKI;
                CertificateBytes = SignActConfig.Certificate.Binary;
            }
            RaisePropertyChanged("SignDocument");
        }

        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();

            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<ImportedDocTypesChangedEventArgs>(this, OnImportFileTypeChanged);
        }

        public override void Cleanup()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister<ImportedDocTypesChangedEventArgs>(this, OnImportFileTypeChanged);
            base.Cleanup();
        }

        private void OnImportFileTypeChanged(ImportedDocTypesChangedEventArgs obj)
        {
            // The compound assignment can only keep or clear the flag: true &= false gives false.
            // The setter runs either way, so when the flag is already false its disable path runs
            // again.
            SignDocument &= FileTypeIsPdf;
        }

        public bool CanGetSignatureCertificate
        {
            get { return canGetSignatureCertificate; }
            set
            {
                canGetSignatureCertificate = value;
                GetSignatureCertificate.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// CanExecute predicate for ShowSignatureCertificate; it is re-evaluated whenever
        /// CertificateBytes is assigned.
        /// </summary>
        public bool CanShowSignatureCertificate()
        {
            return CertificateBytes != null;
        }

        #region Properties

        public bool CanConfigureActivity
        {
            get { return SignActConfig != null && SignActivityDef != null; }
        }

        public System.Windows.Visibility ActivityVisibility
        {
            get
            {
                if (CanConfigureActivity)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Collapsed;
            }
        }

        public GalaSoft.MvvmLight.Command.RelayCommand GetSignatureCertificate { get; private set; }

        public GalaSoft.MvvmLight.Command.RelayCommand ShowSignatureCertificate { get; private set; }

        /// <summary>
        /// The setter ignores its value; the configuration changes only through
        /// BusinessProcessAccessor, for example AddNewConfig in SignDocument.
        /// </summary>
        public SignActConfig SignActConfig
        {
            get { return BusinessProcessAccessor.SignActConfig; }
            set { }
        }

        public ProcessDef SignActivityDef
        {
            get { return BusinessProcessAccessor.SignActivityDef; }
        }

        public bool FileTypeIsPdf
        {
            // A null list of import types counts as PDF being allowed, so signing is kept.
            get { return MainVM.Locator.CurrentMode.CurrentImportDocTypes == null || MainVM.Locator.CurrentMode.CurrentImportDocTypes.Contains("Pdf"); }
        }

        public string CertificateID
        {
            get
            {
                if (SignActConfig != null && SignActConfig.Certificate != null)
                    return SignActConfig.Certificate.SKI;
                return null;
            }
            // Stores the value only when a config and a certificate exist, but raises the change
            // notification in every case.
            set
            {
                if (SignActConfig != null && SignActConfig.Certificate != null)
                {
                    SignActConfig.Certificate.SKI = value;
                }
                RaisePropertyChanged("CertificateID");
            }
        }

        private byte[] CertificateBytes
        {
            get
            {
                if (SignActConfig != null && SignActConfig.Certificate != null)
                    return SignActConfig.Certificate.Binary;
                return null;
            }
            set
            {
                if (SignActConfig != null && SignActConfig.Certificate != null)
                {
                    SignActConfig.Certificate.Binary = value;
                    // When a binary arrives and there is no SKI yet, CertificateID is filled from
                    // GetCertificateIdFromBinary, which returns a localized text whatever the
                    // bytes are.
                    if (value != null && string.IsNullOrWhiteSpace(SignActConfig.Certificate.SKI))
                        CertificateID = GetCertificateIdFromBinary(value);
                }
                ShowSignatureCertificate.RaiseCanExecuteChanged();
            }
        }

        private string GetCertificateIdFromBinary(byte[] binary)
        {
            return App.Instance.Localization.GetLocalizedString("DWPC_SignatureControl_NoCertificatePreviewAvailable");
        }

        /// <summary>
        /// The getter reports SignActivityDef.Enabled, not the last value assigned, so an
        /// assignment that returns early leaves it unchanged.
        /// </summary>
        public bool SignDocument
        {
            get 
            {
                return SignActivityDef != null && SignActivityDef.Enabled;
            }
            set
            {
                if (SignActivityDef != null)
                {
                    if (value)
                    {
                        if (SignActConfig == null)
                        {
                            // The next line reads SignActConfig again through the accessor,
                            // relying on AddNewConfig having made the new config available there.
                            BusinessProcessAccessor.AddNewConfig(SignActConfigFactory.Create(), ProcessType.Sign);
                        }
                        if (SignActConfig.Certificate == null || SignActConfig.Certificate.Binary == null)
                        {
                            // Without a certificate binary, the activity is not enabled here and
                            // no change is raised. OnSignatureCertificateLoaded later sets
                            // SignDocument again once the request completes.
                            GetSignatureCertificate.Execute(null);
                            return;
                        }
                        // Enabling cancels any earlier request to clear the sign configuration on
                        // save.
                        Locator.CurrentMode.RemoveActivityToBeCleared(PrinterProcessDef, ProcessType.Sign);
                    }
                    else
                    {
                        // Disabling keeps the configuration for now but registers it to be cleared
                        // when the configuration is saved.
                        Locator.CurrentMode.AddActivityToBeClearedOnSave(PrinterConfig.BusinessProcess, BusinessProcessAccessor.SignActConfig);
                    }
                    Transformer.EnableActivity(PrinterConfig, ProcessType.PrinterProcess, ProcessType.Sign, value);
                }
                // Raised even when SignActivityDef is null, so bound controls re-read the getter,
                // which then returns false.
                RaisePropertyChanged("SignDocument");
            }
        }
        #endregion // Properties
        #region Command Implementations

        private void OnGetSignatureCertificate()
        {
            // Without an initialized desktop client, the error is shown and the method returns
            // before the command is disabled or the UI frozen.
            if (!RalviVik.Silverlight.DesktopClient.DesktopDataBuilder.Initialized)
            {
                var title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                var msg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_WebClientURLNotAvailableMain");
                var detail = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_WebClientURLNotAvailable");
                var okBtnText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                Locator.DialogService.ShowError(title, msg, detail, okBtnText, null);
                return;
            }
            // Disables the command and freezes the UI until OnSignatureCertificateLoaded, which
            // undoes both.
            CanGetSignatureCertificate = false;
            App.Instance.PluginRoot.Freeze(0, 0, App.Instance.Localization.GetLocalizedString("DWPC_InfoMsg_PleaseSelectTheSignatureCertificate"));
            RalviVik.Silverlight.DesktopClient.DesktopDataBuilder.Instance.Request<RalviVik.Silverlight.DesktopClient.GetSignatureCertificate>(OnSignatureCertificateLoaded, false, new object[0]);
        }

        private void OnSignatureCertificateLoaded(RalviVik.Silverlight.DesktopClient.GetSignatureCertificate serviceModel)
        {
            CanGetSignatureCertificate = true;
            App.Instance.PluginRoot.UnFreeze();

            // Three outcomes. On an error or an empty result, SignDocument falls back to whether a
            // certificate binary is already stored. For example, a toggle that started the request
            // with no stored binary gets CertificateBytes null, so SignDocument = false runs the
            // disable path.
            if (serviceModel.HasError)
            {
                HandleError(serviceModel);
                SignDocument = CertificateBytes != null;
            }
            else if (serviceModel.Certificate != null)
            {
                // Bytes are set first: their setter may fill a blank SKI with the localized
                // placeholder, and the next line then overwrites the ID with the issuer name, or
                // null.
                CertificateBytes = serviceModel.Certificate.Binary;
                CertificateID = serviceModel.Certificate.IssuerName != null ? serviceModel.Certificate.IssuerName.ToString() : null;
                // The binary is now stored, so the setter passes its certificate check and enables
                // the activity instead of starting another request.
                SignDocument = true;
            }
            else
            {
                SignDocument = CertificateBytes != null;
            }
        }

        /// <summary>
        /// Checks the LastError flags in priority order. A pending token is shown as an information
        /// dialog; every other case is shown as an error. The last branch passes LastError.Message
        /// into the localized detail text.
        /// </summary>
        private void HandleError(RalviVik.Silverlight.DesktopClient.ServiceData data)
        {
            string okBtnText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
            string titleText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
            string mainText = string.Empty;
            string secText = string.Empty;
            bool isInfoMsg = false;

            if (data.LastError.DesktopNotInstalled)
            {
                mainText = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DesktopServiceNotRunningMain");
                secText = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DesktopServiceNotRunning");
            }
            else if (data.LastError.PendingToken)
            {
                isInfoMsg = true;
                titleText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");
                mainText = App.Instance.Localization.GetLocalizedString("DWPC_InfoMsg_AllowConnectionToDesktopServiceMain");
                secText = App.Instance.Localization.GetLocalizedString("DWPC_InfoMsg_AllowConnectionToDesktopService");
            }
            else if (data.LastError.DesktopNotStarted || data.LastError.SignatureServiceNotRegistered)
            {
                mainText = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_UnexpectedError");
                secText = App.Instance.Localization.GetLocalizedString("RalviVik_Silverlight_DesktopClient_SignatureServiceNotRegistered");
            }
            else
            {
                mainText = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_UnexpectedError");
                secText = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DesktopServiceError", data.LastError.Message);
            }
            if (isInfoMsg)
                Locator.DialogService.ShowInfo(titleText, mainText, secText, okBtnText, null);
            else
                Locator.DialogService.ShowError(titleText, mainText, secText, okBtnText, null);
        }

        private void OnShowSignatureCertificate()
        {
            if (!RalviVik.Silverlight.DesktopClient.DesktopDataBuilder.Initialized)
            {
                var title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                var msg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_WebClientURLNotAvailableMain");
                var detail = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_WebClientURLNotAvailable");
                var okBtnText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                Locator.DialogService.ShowError(title, msg, detail, okBtnText, null);
                return;
            }
            // Sends the stored certificate bytes to the desktop client for display; the command's
            // CanExecute requires them to be non-null.
            var certInfo = new RalviVik.Desktop.Plugins.Signature.CertificateInfo() { Binary = CertificateBytes };
            RalviVik.Silverlight.DesktopClient.DesktopDataBuilder.Instance.Request<RalviVik.Silverlight.DesktopClient.ShowSignatureCertificate>(OnShowSignatureCertificateDialogClosed, false, certInfo);
        }

        /// <summary>
        /// Only an error result needs handling; a successful close changes no state.
        /// </summary>
        private void OnShowSignatureCertificateDialogClosed(RalviVik.Silverlight.DesktopClient.ShowSignatureCertificate serviceModel)
        {
            if (serviceModel.HasError)
                HandleError(serviceModel);
        }

        #endregion // Command Implementations
    }
}
