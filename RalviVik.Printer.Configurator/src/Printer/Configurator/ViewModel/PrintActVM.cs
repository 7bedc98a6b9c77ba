/*
 * Backs the print activity tile, binding its controls to the PrintActConfig, PrinterProcessConfig
 * and PrintActivityDef read from BusinessProcessAccessor. The GetPrinters command asks
 * DesktopDataBuilder for the printer names asynchronously. OnPrintersLoaded stores the reply in
 * LastPrinters, rebuilds AvailablePrinters through PopulatePrinters, re-enables the command and
 * opens the combo box after a delay. IsAssignedPrinterValid checks the configured printer name
 * against LastPrinters, and that result drives the warning indicator. The optional PDF is kept as
 * the single PrintFile at index 0 of PrintAdditionalFiles. Computed properties raise no
 * notifications of their own, so each setter raises them for every property that depends on what
 * it changed.
 */
namespace RalviVik.Printer.Configurator.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure;
    using RalviVik.Silverlight.Controls4;
    using RalviVik.Silverlight.DesktopClient;
    using GalaSoft.MvvmLight.Command;

    public class PrintActVM : TileVM
    {
        /// <summary>
        /// Items source of the printer combo box; PopulatePrinters puts defaultPrinter at index 0
        /// on every rebuild.
        /// </summary>
        private ObservableCollection<PrinterVM> availablePrinters = new ObservableCollection<PrinterVM>();
        /// <summary>
        /// False while a printer request is in flight, so GetPrinters cannot start a second one
        /// before OnPrintersLoaded runs.
        /// </summary>
        private bool canGetPrinters;

        /// <summary>
        /// Entry with an empty Name, reused on every rebuild; selecting it while forwarding is
        /// enabled writes "" into PrinterName, which IsAssignedPrinterValid treats as valid.
        /// </summary>
        private PrinterVM defaultPrinter = new PrinterVM
                                               {
                                                   Name = "",
                                                   DisplayName =
                                                       App.Instance.Localization.GetLocalizedString(
                                                           "DWPC_DefaultPrinterName"), Valid = true
                                               };

        private bool isPrinterComboBoxDropDownOpen;

        private PrinterVM selectedPrinter;

        public PrintActVM(MainViewModel mainVM) : base(mainVM)
        {
            this.OpenAdditionalDoc = new RelayCommand(this.OnOpenAdditionalDoc);
            this.GetPrinters = new RelayCommand(this.OnGetPrinters, () => this.CanGetPrinters);
            // Must follow the command creation: the CanGetPrinters setter calls
            // GetPrinters.RaiseCanExecuteChanged, which would dereference null before GetPrinters
            // was assigned.
            this.CanGetPrinters = true;
            // LastPrinters is still null here, so any configured printer that has a name is listed
            // as not verified until printers are fetched.
            this.InitializeFromModel();
        }

        public PrinterProcessConfig PrinterProcessConfig
        {
            get
            {
                return this.BusinessProcessAccessor.PrinterProcessConfig;
            }
        }

        public PrintActConfig PrintActConfig
        {
            get
            {
                return this.BusinessProcessAccessor.PrintActConfig;
            }
        }

        public ProcessDef PrintActivityDef
        {
            get
            {
                return this.BusinessProcessAccessor.PrintActivityDef;
            }
        }

        /// <summary>
        /// The first check marks the printer valid when there is no config or no name. The second
        /// overrides it only when LastPrinters has entries: the name must be in the list (ordinal,
        /// case-sensitive string.Equals) or be empty. Example: name "A" with LastPrinters ["A","B"]
        /// gives true, with ["B"] gives false, and with null or an empty list it stays false from
        /// the first check.
        /// </summary>
        public bool IsAssignedPrinterValid
        {
            get
            {
                bool ret = false;

                if (this.PrintActConfig == null || this.PrintActConfig.PrinterConnection == null
                    || string.IsNullOrEmpty(this.PrintActConfig.PrinterConnection.PrinterName))
                {
                    ret = true;
                }

                if (this.LastPrinters != null && this.LastPrinters.Count > 0 && this.PrintActConfig != null
                    && this.PrintActConfig.PrinterConnection != null)
                {
                    string validPrinter =
                        this.LastPrinters.Where(
                            p => p.Equals(this.PrintActConfig.PrinterConnection.PrinterName)).FirstOrDefault();

                    ret = (validPrinter != null) || string.IsNullOrEmpty(this.PrintActConfig.PrinterConnection.PrinterName);
                }

                return ret;
            }
        }

        public RelayCommand OpenAdditionalDoc { get; private set; }

        public RelayCommand GetPrinters { get; private set; }

        /// <summary>
        /// Null means printers were never fetched or the last fetch failed; an empty list means the
        /// fetch succeeded and found none; WarningIndicatorText tells these two cases apart.
        /// </summary>
        public List<string> LastPrinters { get; private set; }

        public bool CanConfigureActivity
        {
            get
            {
                // Both objects are needed because the setters below write to PrintActConfig and
                // read PrintActivityDef.Enabled.
                return this.PrintActConfig != null && this.PrintActivityDef != null;
            }
        }

        public Visibility ActivityVisibility
        {
            get
            {
                return this.CanConfigureActivity ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public bool IsPrinterComboBoxDropDownOpen
        {
            get
            {
                return this.isPrinterComboBoxDropDownOpen;
            }

            set
            {
                this.isPrinterComboBoxDropDownOpen = value;
                this.RaisePropertyChanged("IsPrinterComboBoxDropDownOpen");
            }
        }

        public bool CanGetPrinters
        {
            get
            {
                return this.canGetPrinters;
            }

            set
            {
                this.canGetPrinters = value;
                this.GetPrinters.RaiseCanExecuteChanged();
            }
        }

        public bool RedirectToPrinter
        {
            get
            {
                bool ret = false;
                // Without an activity definition, forwarding reads as off.
                if (this.PrintActivityDef != null)
                {
                    ret = this.PrintActivityDef.Enabled;
                }

                return ret;
            }

            set
            {
                // Acts only on a real change, so repeated bindings do not reset the overlay flag
                // or clear files.
                if (this.PrintActivityDef != null && value != this.PrintActivityDef.Enabled)
                {
                    if (value)
                    {
                        // A null PrinterName marks forwarding as off, so enabling turns it into
                        // "", which selects the default printer.
                        if (this.PrintActConfig.PrinterConnection.PrinterName == null)
                        {
                            this.PrintActConfig.PrinterConnection.PrinterName = string.Empty;
                        }
                    }
                    else
                    {
                        // Turning forwarding off resets the overlay option, drops every additional
                        // file and nulls the printer name, then notifies the bindings that read
                        // them.
                        this.PrinterProcessConfig.PrintWithoutOverlaySpecified = true;
                        this.PrinterProcessConfig.PrintWithoutOverlay = false;
                        this.RaisePropertyChanged("PrintWithoutOverlay");

                        this.PrintActConfig.PrintAdditionalFiles.Clear();

                        this.PrintActConfig.PrinterConnection.PrinterName = null;
                        this.RaisePropertyChanged("IsPrintAdditionalDocumentChecked");
                        this.RaisePropertyChanged("PdfFileName");
                    }

                    // Passes the new state to Transformer.EnableActivity for the
                    // PrinterProcess/Print pair; the notifications after it let RedirectToPrinter
                    // and IsOpenAdditionalDocEnabled be read again.
                    Transformer.EnableActivity(
                        this.PrinterConfig, ProcessType.PrinterProcess, ProcessType.Print, value);
                    this.RaisePropertyChanged("IsOpenAdditionalDocEnabled");
                    this.RaisePropertyChanged("RedirectToPrinter");
                }
            }
        }

        public Visibility WarningIndicatorVisibility
        {
            get
            {
                return this.IsAssignedPrinterValid ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public string WarningIndicatorText
        {
            get
            {
                // Empty while the assigned printer is valid; otherwise "not verified" when no list
                // was fetched and "not accessible" when one was. Example: a fetch returning no
                // printers with name "X" gives "not accessible".
                if (this.WarningIndicatorVisibility == Visibility.Collapsed)
                {
                    return string.Empty;
                }

                if (this.LastPrinters == null)
                {
                    return App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_PrinterNotVerified");
                }

                return App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_PrinterNotAccesible");
            }
        }

        public string GetPrintersBtnTooltip
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_ProcessingPage_btnGetPrintersTooltip");
            }
        }

        public string WarningIndicatorTooltip
        {
            get
            {
                string toolTip = string.Empty;
                if (this.WarningIndicatorVisibility == Visibility.Collapsed)
                {
                    return toolTip;
                }

                if (this.LastPrinters == null)
                {
                    // The label of the get-printers button is put into the message, so the tooltip
                    // names the control that verifies the printer.
                    string linkText = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingPage_btnGetPrinters");
                    toolTip = App.Instance.Localization.GetLocalizedString(
                        "DWPC_ErrorMsg_PrinterNotVerifiedToolTip",
                        new object[] { linkText });
                }
                else
                {
                    string printerName = string.Empty;
                    if (this.PrintActConfig != null && this.PrintActConfig.PrinterConnection != null)
                    {
                        printerName = this.PrintActConfig.PrinterConnection.PrinterName;
                    }

                    // The message names the printer only when the config has a non-empty name.
                    if (!string.IsNullOrEmpty(printerName))
                    {
                        toolTip = App.Instance.Localization.GetLocalizedString(
                            "DWPC_ErrorMsg_PrinterNotAccesibleToolTipWithName",
                            new object[] { printerName });
                    }
                    else
                    {
                        toolTip = App.Instance.Localization.GetLocalizedString(
                            "DWPC_ErrorMsg_PrinterNotAccesibleToolTip");
                    }
                }

                return toolTip;
            }
        }

        public ObservableCollection<PrinterVM> AvailablePrinters
        {
            get
            {
                return this.availablePrinters;
            }

            set
            {
                this.availablePrinters = value;
                this.RaisePropertyChanged("AvailablePrinters");
            }
        }

        public PrinterVM SelectedPrinter
        {
            get
            {
                return this.selectedPrinter;
            }

            // The config is only written while forwarding is enabled; with it off the selection
            // changes only the combo box, as it does when PrintActivityDef is missing.
            set
            {
                this.selectedPrinter = value;
                // The warning notifications follow because a new selection can change PrinterName,
                // which IsAssignedPrinterValid reads.
                if (this.selectedPrinter != null && this.PrintActConfig != null
                    && this.PrintActConfig.PrinterConnection != null && this.PrintActivityDef != null
                    && this.PrintActivityDef.Enabled)
                {
                    this.PrintActConfig.PrinterConnection.PrinterName = this.selectedPrinter.Name;
                }

                this.RaisePropertyChanged("SelectedPrinter");
                this.RaisePropertyChanged("WarningIndicatorVisibility");
                this.RaisePropertyChanged("WarningIndicatorTooltip");
                this.RaisePropertyChanged("WarningIndicatorText");
            }
        }

        public bool PrintWithoutOverlay
        {
            get
            {
                return this.PrinterProcessConfig != null && this.PrinterProcessConfig.PrintWithoutOverlay;
            }

            set
            {
                // The Specified flag is set on every write, so an explicit false is stored as set,
                // not as absent.
                if (this.PrinterProcessConfig != null && value != this.PrinterProcessConfig.PrintWithoutOverlay)
                {
                    this.PrinterProcessConfig.PrintWithoutOverlaySpecified = true;
                    this.PrinterProcessConfig.PrintWithoutOverlay = value;
                    this.RaisePropertyChanged("PrintWithoutOverlay");
                }
            }
        }

        public bool IsPrintAdditionalDocumentChecked
        {
            get
            {
                // There is no separate field: the box counts as checked whenever the list has at
                // least one file.
                return this.PrintActConfig != null && this.PrintActConfig.PrintAdditionalFiles != null
                       && this.PrintActConfig.PrintAdditionalFiles.Count > 0;
            }

            set
            {
                if (this.PrintActConfig != null)
                {
                    if (value)
                    {
                        // Adds one empty PrintFile only when the list is empty, so index 0 exists
                        // for PDFData and PdfFileName; unchecking clears every file.
                        if (this.PrintActConfig.PrintAdditionalFiles.Count == 0)
                        {
                            this.PrintActConfig.PrintAdditionalFiles.Add(new PrintFile());
                        }
                    }
                    else
                    {
                        this.PrintActConfig.PrintAdditionalFiles.Clear();
                    }

                    this.RaisePropertyChanged("IsPrintAdditionalDocumentChecked");
                    this.RaisePropertyChanged("IsOpenAdditionalDocEnabled");
                    this.RaisePropertyChanged("PdfFileName");
                }
            }
        }

        public bool IsOpenAdditionalDocEnabled
        {
            get
            {
                // The file picker is usable only while forwarding is on and the box is checked.
                return this.RedirectToPrinter && this.IsPrintAdditionalDocumentChecked;
            }
        }

        public byte[] PDFData
        {
            get
            {
                byte[] ret = null;
                // Reads and writes go to index 0 only while the box is checked; otherwise the
                // getter returns null and the setter does nothing.
                if (this.PrintActConfig != null && this.IsPrintAdditionalDocumentChecked)
                {
                    ret = this.PrintActConfig.PrintAdditionalFiles[0].Data;
                }

                return ret;
            }

            set
            {
                if (this.PrintActConfig != null && this.IsPrintAdditionalDocumentChecked)
                {
                    this.PrintActConfig.PrintAdditionalFiles[0].Data = value;
                    // A non-null value enables the file; null disables it and also clears its
                    // name, so no name is left without data.
                    if (value != null)
                    {
                        this.PrintActConfig.PrintAdditionalFiles[0].Enabled = true;
                    }
                    else
                    {
                        this.PrintActConfig.PrintAdditionalFiles[0].Enabled = false;
                        this.PrintActConfig.PrintAdditionalFiles[0].FileName = string.Empty;
                        this.RaisePropertyChanged("PdfFileName");
                    }
                }
            }
        }

        public string PdfFileName
        {
            get
            {
                string ret = string.Empty;
                if (this.PrintActConfig != null && this.IsPrintAdditionalDocumentChecked)
                {
                    ret = this.PrintActConfig.PrintAdditionalFiles[0].FileName;
                }

                return ret;
            }

            set
            {
                // Writes are dropped while unchecked, yet the notification is still raised, so the
                // bound field reads back the stored value, which is "" when unchecked.
                if (this.PrintActConfig != null && this.IsPrintAdditionalDocumentChecked)
                {
                    this.PrintActConfig.PrintAdditionalFiles[0].FileName = value;
                }

                this.RaisePropertyChanged("PdfFileName");
            }
        }

        internal override void InitializeFromModel()
        {
            base.InitializeFromModel();

            // Without a print config there is nothing to select against, so the list is left
            // untouched.
            if (this.PrintActConfig != null)
            {
                this.PopulatePrinters(this.LastPrinters);
            }
        }

        /// <summary>
        /// Called after a save; it makes the bindings read again the values held in the config
        /// objects.
        /// </summary>
        internal void RaiseAllPropertiesChanged()
        {
            this.RaisePropertyChanged("RedirectToPrinter");
            this.RaisePropertyChanged("IsPrinterComboBoxDropDownOpen");
            this.RaisePropertyChanged("SelectedPrinter");
            this.RaisePropertyChanged("WarningIndicatorVisibility");
            this.RaisePropertyChanged("WarningIndicatorText");
            this.RaisePropertyChanged("PrintWithoutOverlay");
            this.RaisePropertyChanged("IsPrintAdditionalDocumentChecked");
            this.RaisePropertyChanged("PdfFileName");
            this.RaisePropertyChanged("IsOpenAdditionalDocEnabled");
        }

        protected override void OnConfigurationSaved(ConfigurationSavedEventArgs args)
        {
            base.OnConfigurationSaved(args);
            this.RaiseAllPropertiesChanged();
        }

        internal override void RaiseCanExecuteChangedForAllCommands()
        {
            // GetPrinters is the only command whose CanExecute changes.
            this.GetPrinters.RaiseCanExecuteChanged();
        }

        private void OnOpenAdditionalDoc()
        {
            // Allows one .pdf file at a time; canceling the dialog leaves the stored file
            // unchanged.
            var dialog = new OpenFileDialog
                             {
                                 Filter = "PDF Files (.pdf)|*.pdf",
                                 FilterIndex = 1,
                                 Multiselect = false
                             };

            if (dialog.ShowDialog() == true)
            {
                using (System.IO.BinaryReader reader = new System.IO.BinaryReader(dialog.File.OpenRead()))
                {
                    // Allocates a buffer sized to the file through the PDFData setter, which sets
                    // Enabled, then reads into the array the getter returns. The cast to int
                    // limits a file to int.MaxValue bytes.
                    this.PDFData = new byte[reader.BaseStream.Length];
                    reader.Read(this.PDFData, 0, (int)reader.BaseStream.Length);
                }

                // The name is set after the data, once the data has been read.
                this.PdfFileName = dialog.File.Name;
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch. Clearing the selection first means a stale entry cannot
        /// stay selected. Because SelectedPrinter writes back to the config while forwarding is
        /// enabled, each selection below can also set PrinterName.
        /// </summary>
        private void PopulatePrinters(List<string> printers)
        {
            this.AvailablePrinters.Clear();
            this.SelectedPrinter = null;
            this.AvailablePrinters.Add(this.defaultPrinter);

            if (printers != null)
            {
                foreach (string printer in printers)
                {
                    // One fixed printer name is never offered as a target.
                    if (printer != "RalviVik Printer")
                    {
                        var pvm = new PrinterVM
                                      {
                                          Name = printer,
                                          DisplayName = printer,
                                          Valid = true
                                      };
                        this.AvailablePrinters.Add(pvm);

                        // Selects the entry whose name equals the configured one; if the name
                        // appears twice, the later entry wins.
                        if (this.PrintActConfig != null && this.PrintActConfig.PrinterConnection != null
                            && this.PrintActConfig.PrinterConnection.PrinterName == printer)
                        {
                            this.SelectedPrinter = pvm;
                        }
                    }
                }
            }

            // If nothing matched, a configured non-empty name is kept as an invalid entry at index
            // 1, right after the default, with " (Not verified)" added when no list was fetched.
            // Example: name "X" and printers ["A","B"] give [Default, X, A, B] with X selected and
            // Valid false; with no name the default entry is selected.
            if (this.SelectedPrinter == null)
            {
                if (this.PrintActConfig != null && this.PrintActConfig.PrinterConnection != null
                    && !string.IsNullOrEmpty(this.PrintActConfig.PrinterConnection.PrinterName))
                {
                    var pvm = new PrinterVM
                                  {
                                      Name = this.PrintActConfig.PrinterConnection.PrinterName,
                                      DisplayName = this.PrintActConfig.PrinterConnection.PrinterName,
                                      Valid = false
                                  };
                    if (printers == null)
                    {
                        pvm.DisplayName += " (Not verified)";
                    }

                    this.AvailablePrinters.Insert(1, pvm);
                    this.SelectedPrinter = pvm;
                }
                else
                {
                    if (this.AvailablePrinters.Count > 0)
                    {
                        this.SelectedPrinter = this.AvailablePrinters[0];
                    }
                }
            }
        }

        /// <summary>
        /// Linear search of AvailablePrinters by exact Name; returns the first match, or null when
        /// there is none.
        /// </summary>
        private PrinterVM GetPrinter(string printer)
        {
            foreach (PrinterVM pvm in this.AvailablePrinters)
            {
                if (pvm.Name == printer)
                {
                    return pvm;
                }
            }

            return null;
        }

        private void OnGetPrinters()
        {
            // Without an initialized DesktopDataBuilder no request is made; an error dialog is
            // shown and the command stays enabled.
            if (!DesktopDataBuilder.Initialized)
            {
                string titleText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                string mainText =
                    App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_WebClientURLNotAvailableMain");
                string subText =
                    App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_WebClientURLNotAvailable");
                string okText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                Locator.DialogService.ShowError(titleText, mainText, subText, okText, null);
            }
            else
            {
                // Disabled before the request and re-enabled only in OnPrintersLoaded, so the
                // command cannot be run twice at once. The UI is frozen with a loading message
                // until the callback unfreezes it.
                this.CanGetPrinters = false;

                App.Instance.PluginRoot.Freeze(20, App.Instance.Localization.GetLocalizedString("DWPC_InfoMsg_LaodingPrinters"));
                DesktopDataBuilder.Instance.Request<GetPrinters>(this.OnPrintersLoaded, false);
            }
        }

        private void OnPrintersLoaded(GetPrinters data)
        {
            // Unfreezes first, so dialogs shown below are not blocked by the frozen UI.
            App.Instance.PluginRoot.UnFreeze();

            string okText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
            string titleText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
            string mainText = string.Empty;
            string subText = string.Empty;
            bool showInfoError = false;

            if (data.HasError)
            {
                // On error, LastPrinters is reset to null, so the configured printer is shown as
                // not verified, not as inaccessible.
                this.LastPrinters = null;
                if (data.LastError.DesktopNotInstalled)
                {
                    mainText = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DesktopServiceNotRunningMain");
                    subText = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DesktopServiceNotRunning");
                }
                else if (data.LastError.PendingToken)
                {
                    showInfoError = true;
                    titleText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");
                    mainText =
                        App.Instance.Localization.GetLocalizedString("DWPC_InfoMsg_AllowConnectionToDesktopServiceMain");
                    subText = App.Instance.Localization.GetLocalizedString(
                        "DWPC_InfoMsg_AllowConnectionToDesktopService");
                }
                else if (data.LastError.DesktopNotStarted || data.LastError.PrinterServiceNotRegistered)
                {
                    mainText = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_UnexpectedError");
                    subText = App.Instance.Localization.GetLocalizedString(
                        "RalviVik_Silverlight_DesktopClient_PrinterServiceNotRegistered");
                }
                else
                {
                    // For any other error, the text returned by the service is placed in the
                    // message.
                    mainText = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_UnexpectedError");
                    subText = App.Instance.Localization.GetLocalizedString(
                        "DWPC_ErrorMsg_DesktopServiceError",
                        data.LastError.Message);
                }

                if (showInfoError)
                {
                    Locator.DialogService.ShowInfo(titleText, mainText, subText, okText);
                }
                else
                {
                    Locator.DialogService.ShowError(titleText, mainText, subText, okText);
                }
            }
            else if (data.Printers == null)
            {
                // A successful reply with no list still becomes an empty list, so the printers
                // count as verified even though none exist.
                this.LastPrinters = new List<string>();
            }
            else
            {
                this.LastPrinters = new List<string>(data.Printers);
            }

            // Runs after errors as well, so the combo box always matches LastPrinters. The command
            // is re-enabled, and the drop-down opens after a one-second delay.
            this.PopulatePrinters(this.LastPrinters);
            this.CanGetPrinters = true;

            this.OpenComboBoxWithDelay(1000);
        }

        // somehow the combo box doesn't display the correct output when it opens up directly
        // after we populated the printer list
        internal void OpenComboBoxWithDelay(int delay)
        {
            // A background thread waits so the UI thread is not blocked during the delay.
            System.Threading.Thread _delayThread = new System.Threading.Thread(this.OpenComboBoxDelayed);
            _delayThread.Start(delay);
        }

        private void OpenComboBoxDelayed(object parameter)
        {
            // Start passes the delay as a boxed object, so it must be an int for this cast to
            // succeed.
            int delay = (int)parameter;
            System.Threading.Thread.Sleep(delay);
            // The property is set on the UI dispatcher because the binding must be notified on
            // that thread.
            Deployment.Current.Dispatcher.BeginInvoke(() => { this.IsPrinterComboBoxDropDownOpen = true; });
        }
    }
}
