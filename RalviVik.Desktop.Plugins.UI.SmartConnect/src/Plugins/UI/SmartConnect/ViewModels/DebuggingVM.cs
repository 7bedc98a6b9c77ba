/*
 * Backs a debugging panel whose buttons forward window, process, screenshot, text-extraction and
 * message-debugging requests to a debug service that is looked up by name. Initialize starts a
 * background task that polls the lookup once a second until it returns an ISmartConnectDbgService,
 * and DeInitialize stops that polling. Until the service is found, every click handler does
 * nothing. Handlers that need a window handle read it from a bound text field as hexadecimal
 * through TryParseHexHandle and show an error box on bad input. Both combo-box lists are filled
 * once in the constructor, and their first entries are the default selections.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.UI.SmartConnect.Common;
using Microsoft.Practices.Prism.Commands;
using RalviVik.Desktop.Plugins.Base;

namespace RalviVik.Desktop.Plugins.UI.SmartConnect.ViewModels
{
    internal class DebuggingVM : BaseViewModel
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(DebuggingVM));
        /// <summary>
        /// Used only for switching the mouse cursor and showing message boxes.
        /// </summary>
        private readonly IFrameworkFacade messageTransmitter;
        /// <summary>
        /// Called by name in Initialize. Its result is cast with 'as', so a result of the wrong
        /// type counts the same as not found and is retried.
        /// </summary>
        private readonly Func<string, object> retrieveService;

        /// <summary>
        /// Written by the background task in Initialize and null until that lookup succeeds. Every
        /// handler checks it, so clicks made before then are silently ignored.
        /// </summary>
        private ISmartConnectDbgService smartConnectDbgService;
        /// <summary>
        /// Volatile so that the polling loop on the background thread sees the write made by
        /// DeInitialize on another thread.
        /// </summary>
        private volatile bool isDeInitializing;

        /// <summary>
        /// Each ButtonCommand pairs a Click event, wired in the constructor, with a CanClick flag.
        /// The view reaches them through the ClickCommand properties below.
        /// </summary>
        private readonly ButtonCommand retrieveTopLevelWindowsCommand,
                                       retrieveProcessInformationCommand,
                                       retrieveWindowsOfProcessCommand,
                                       retrieveWindowInformationCommand,
                                       makeScreenshotCommand,
                                       makeTextshotCommand,
                                       createFaceSampleRenditionCommand,
                                       extractViaClipboardCommand,
                                       retrieveWindowHierarchyCommand,
                                       enableMessageDebuggingCommand,
                                       disableMessageDebuggingCommand;

        private bool isOmitEmptyTitleWindowEnabled;
        /// <summary>
        /// These hold raw text from the view and are parsed only when a command runs, so invalid
        /// text is reported at click time rather than while typing.
        /// </summary>
        private string processId,
                       windowInformationHwnd,
                       makeScreenshotHwnd,
                       makeTextshotHwnd;
        private ObservableCollection<ComboBoxMemberVM<ExtractionToolkit>> availableToolkits;
        private ComboBoxMemberVM<ExtractionToolkit> selectedToolkit;
        private bool isTextshotAsXml;
        private string extractViaClipboardHwnd;

        private string hierarchyHwnd;

        private ObservableCollection<ComboBoxMemberVM<TechMethod>> availableTechMethods;
        private ComboBoxMemberVM<TechMethod> selectedTechMethod;
        private string messageDebuggingHwnd;


        public DelegateCommand<object> RetrieveTopLevelWindowsCommand { get { return retrieveTopLevelWindowsCommand.ClickCommand; } }
        public DelegateCommand<object> RetrieveProcessInformationCommand { get { return retrieveProcessInformationCommand.ClickCommand; } }
        public DelegateCommand<object> RetrieveWindowsOfProcessCommand { get { return retrieveWindowsOfProcessCommand.ClickCommand; } }
        public DelegateCommand<object> RetrieveWindowInformationCommand { get { return retrieveWindowInformationCommand.ClickCommand; } }
        public DelegateCommand<object> MakeScreenshotCommand { get { return makeScreenshotCommand.ClickCommand; } }
        public DelegateCommand<object> MakeTextshotCommand { get { return makeTextshotCommand.ClickCommand; } }
        public DelegateCommand<object> CreateFaceSampleRenditionCommand { get { return createFaceSampleRenditionCommand.ClickCommand; } }
        public DelegateCommand<object> ExtractViaClipboardCommand { get { return extractViaClipboardCommand.ClickCommand; } }
        public DelegateCommand<object> RetrieveWindowHierarchyCommand { get { return retrieveWindowHierarchyCommand.ClickCommand; } }
        public DelegateCommand<object> EnableMessageDebuggingCommand { get { return enableMessageDebuggingCommand.ClickCommand; } }
        public DelegateCommand<object> DisableMessageDebuggingCommand { get { return disableMessageDebuggingCommand.ClickCommand; } }
        /// <summary>
        /// Each setter raises change notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public bool IsOmitEmptyTitleWindowEnabled { get { return isOmitEmptyTitleWindowEnabled; } set { isOmitEmptyTitleWindowEnabled = value; OnPropertyChanged("IsOmitEmptyTitleWindowEnabled"); } }
        public string ProcessId { get { return processId; } set { processId = value; OnPropertyChanged("ProcessId"); } }
        public string WindowInformationHwnd { get { return windowInformationHwnd; } set { windowInformationHwnd = value; OnPropertyChanged("WindowInformationHwnd"); } }
        public string MakeScreenshotHwnd { get { return makeScreenshotHwnd; } set { makeScreenshotHwnd = value; OnPropertyChanged("MakeScreenshotHwnd"); } }
        public string MakeTextshotHwnd { get { return makeTextshotHwnd; } set { makeTextshotHwnd = value; OnPropertyChanged("MakeTextshotHwnd"); } }
        public ObservableCollection<ComboBoxMemberVM<ExtractionToolkit>> AvailableToolkits { get { return availableToolkits; } }
        public ComboBoxMemberVM<ExtractionToolkit> SelectedToolkit { get { return selectedToolkit; } set { selectedToolkit = value; OnPropertyChanged("SelectedToolkit"); } }
        public bool IsTextshotAsXml { get { return isTextshotAsXml; } set { isTextshotAsXml = value; OnPropertyChanged("IsTextshotAsXml"); } }
        public string ExtractViaClipboardHwnd { get { return extractViaClipboardHwnd; } set { extractViaClipboardHwnd = value; OnPropertyChanged("ExtractViaClipboardHwnd"); } }
        public string HierarchyHwnd { get { return hierarchyHwnd; } set { hierarchyHwnd = value; OnPropertyChanged("HierarchyHwnd"); } }
        public ObservableCollection<ComboBoxMemberVM<TechMethod>> AvailableTechMethods { get { return availableTechMethods; } }
        public ComboBoxMemberVM<TechMethod> SelectedTechMethod { get { return selectedTechMethod; } set { selectedTechMethod = value; OnPropertyChanged("SelectedTechMethod"); } }
        public string MessageDebuggingHwnd { get { return messageDebuggingHwnd; } set { messageDebuggingHwnd = value; OnPropertyChanged("MessageDebuggingHwnd"); } }

        /// <summary>
        /// Only builds the commands and lists and does not contact the service. Initialize must be
        /// called separately before any button has an effect.
        /// </summary>
        public DebuggingVM(Func<string, object> retrieveService, IFrameworkFacade messageTransmitter)
        {
            this.retrieveService = retrieveService;
            this.messageTransmitter = messageTransmitter;

            retrieveTopLevelWindowsCommand          = new ButtonCommand();
            retrieveTopLevelWindowsCommand.Click   += OnRetrieveTopLevelWindowsCommand_Click;
            retrieveProcessInformationCommand       = new ButtonCommand();
            retrieveProcessInformationCommand.Click+= RetrieveProcessInformationCommand_Click;
            retrieveWindowsOfProcessCommand         = new ButtonCommand();
            retrieveWindowsOfProcessCommand.Click  += OnRetrieveWindowsOfProcessCommand_Click;
            retrieveWindowInformationCommand        = new ButtonCommand();
            retrieveWindowInformationCommand.Click += OnRetrieveWindowInformationCommand_Click;
            makeScreenshotCommand                   = new ButtonCommand();
            makeScreenshotCommand.Click            += OnMakeScreenshotCommand_Click;
            makeTextshotCommand                     = new ButtonCommand();
            makeTextshotCommand.Click              += OnMakeTextshotCommand_Click;
            createFaceSampleRenditionCommand        = new ButtonCommand();
            createFaceSampleRenditionCommand.Click += OnCreateFaceSampleRendition_Click;
            extractViaClipboardCommand              = new ButtonCommand();
            extractViaClipboardCommand.Click       += OnExtractViaClipboardCommand_Click;
            retrieveWindowHierarchyCommand          = new ButtonCommand();
            retrieveWindowHierarchyCommand.Click   += OnRetrieveWindowHierarchyCommand_Click;
            enableMessageDebuggingCommand           = new ButtonCommand();
            enableMessageDebuggingCommand.Click    += OnEnableMessageDebuggingCommand_Click;
            disableMessageDebuggingCommand          = new ButtonCommand();
            disableMessageDebuggingCommand.Click   += OnDisableMessageDebuggingCommand_Click;
            // Only the enable command starts clickable. The enable and disable handlers then swap
            // both flags, so after a successful call just one of the two is clickable.
            disableMessageDebuggingCommand.CanClick = false;

            availableToolkits = new ObservableCollection<ComboBoxMemberVM<ExtractionToolkit>>();
            availableToolkits.Add(new ComboBoxMemberVM<ExtractionToolkit>("TextGrabSDK",             ExtractionToolkit.TextGrabSDK));
            availableToolkits.Add(new ComboBoxMemberVM<ExtractionToolkit>("ScreenScraperSDK",        ExtractionToolkit.ScreenScraperSDK));
            availableToolkits.Add(new ComboBoxMemberVM<ExtractionToolkit>("UiAutomation",            ExtractionToolkit.UiAutomation));
            availableToolkits.Add(new ComboBoxMemberVM<ExtractionToolkit>("OcrServiceOnly",          ExtractionToolkit.OcrServiceOnly));
            availableToolkits.Add(new ComboBoxMemberVM<ExtractionToolkit>("OcrServiceWithCorrection",ExtractionToolkit.OcrServiceWithCorrection));
            // Assigned to the field rather than the property, so no change notification fires
            // during construction. The default is TextGrabSDK.
            selectedToolkit = availableToolkits.FirstOrDefault();

            availableTechMethods = new ObservableCollection<ComboBoxMemberVM<TechMethod>>();
            availableTechMethods.Add(new ComboBoxMemberVM<TechMethod>("Internal",   TechMethod.Internal));
            availableTechMethods.Add(new ComboBoxMemberVM<TechMethod>("InternalEx", TechMethod.InternalEx));
            availableTechMethods.Add(new ComboBoxMemberVM<TechMethod>("External",   TechMethod.External));
            selectedTechMethod = availableTechMethods.FirstOrDefault();
        }

        private void OnRetrieveTopLevelWindowsCommand_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                try
                {
                    // The wait cursor is set before the blocking call, and the finally block
                    // resets it to null even if the service throws.
                    messageTransmitter.SwitchMouseCursor(System.Windows.Input.Cursors.Wait);
                    smartConnectDbgService.RetrieveTopLevelWindows(IsOmitEmptyTitleWindowEnabled);
                }
                finally
                {
                    messageTransmitter.SwitchMouseCursor(null);
                }
            }
        }

        private void RetrieveProcessInformationCommand_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                try
                {
                    messageTransmitter.SwitchMouseCursor(System.Windows.Input.Cursors.Wait);
                    // ProcessId is passed as the raw string without any checking here. The
                    // windows-of-process handler below sends the same field.
                    smartConnectDbgService.RetrieveProcessInformation(ProcessId);
                }
                finally
                {
                    messageTransmitter.SwitchMouseCursor(null);
                }
            }
        }

        private void OnRetrieveWindowsOfProcessCommand_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                try
                {
                    messageTransmitter.SwitchMouseCursor(System.Windows.Input.Cursors.Wait);
                    smartConnectDbgService.RetrieveWindowsOfProcess(ProcessId);
                }
                finally
                {
                    messageTransmitter.SwitchMouseCursor(null);
                }
            }
        }

        private void OnRetrieveWindowInformationCommand_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                // Zero is what the service receives when the field is left empty. A parse failure
                // returns before any call is made.
                var hwnd = IntPtr.Zero;
                if (!string.IsNullOrEmpty(WindowInformationHwnd) && !TryParseHexHandle(WindowInformationHwnd, out hwnd))
                {
                    messageTransmitter.Show(System.Windows.MessageBoxImage.Error, "Unable to parse handle. Expecting hex value.", "Error");
                    return;
                }

                try
                {
                    // The wait cursor is shown only when a handle was entered, but the finally
                    // block resets it in either case.
                    if (hwnd != IntPtr.Zero) messageTransmitter.SwitchMouseCursor(System.Windows.Input.Cursors.Wait);
                    smartConnectDbgService.RetrieveWindowInformation(hwnd);
                }
                finally
                {
                    messageTransmitter.SwitchMouseCursor(null);
                }
            }
        }

        private void OnMakeScreenshotCommand_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                var hwnd = IntPtr.Zero;
                if (!string.IsNullOrEmpty(MakeScreenshotHwnd) && !TryParseHexHandle(MakeScreenshotHwnd, out hwnd))
                {
                    messageTransmitter.Show(System.Windows.MessageBoxImage.Error, "Unable to parse handle. Expecting hex value.", "Error");
                    return;
                }

                // Unlike the window-information handler, this handler does not switch the cursor.
                smartConnectDbgService.MakeScreenshot(hwnd);
            }
        }

        private void OnMakeTextshotCommand_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                var hwnd = IntPtr.Zero;
                if (!string.IsNullOrEmpty(MakeTextshotHwnd) && !TryParseHexHandle(MakeTextshotHwnd, out hwnd))
                {
                    messageTransmitter.Show(System.Windows.MessageBoxImage.Error, "Unable to parse handle. Expecting hex value.", "Error");
                    return;
                }
                // Uses the toolkit chosen in the combo box, which defaults to the first entry.
                smartConnectDbgService.MakeTextShot(hwnd, SelectedToolkit.Value, IsTextshotAsXml);
            }
        }

        private void OnCreateFaceSampleRendition_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                // Takes no handle, only the selected toolkit.
                smartConnectDbgService.CreateFaceSampleRendition(SelectedToolkit.Value);
            }
        }

        private void OnExtractViaClipboardCommand_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                var hwnd = IntPtr.Zero;
                if (!string.IsNullOrEmpty(ExtractViaClipboardHwnd) && !TryParseHexHandle(ExtractViaClipboardHwnd, out hwnd))
                {
                    messageTransmitter.Show(System.Windows.MessageBoxImage.Error, "Unable to parse handle. Expecting hex value.", "Error");
                    return;
                }

                // The technique comes from the second combo box, which defaults to Internal.
                smartConnectDbgService.ExtractViaClipboard(hwnd, SelectedTechMethod.Value);
            }
        }

        private void OnRetrieveWindowHierarchyCommand_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                var hwnd = IntPtr.Zero;
                // Unlike the handlers above, the hierarchy requires a handle. An empty field shows
                // the same parse error instead of sending zero.
                if (!string.IsNullOrEmpty(HierarchyHwnd))
                {
                    if (!TryParseHexHandle(HierarchyHwnd, out hwnd))
                    {
                        messageTransmitter.Show(System.Windows.MessageBoxImage.Error, "Unable to parse handle. Expecting hex value.", "Error");
                        return;
                    }
                    smartConnectDbgService.RetrieveWindowHierarchy(hwnd);
                    return;
                }
                messageTransmitter.Show(System.Windows.MessageBoxImage.Error, "Unable to parse handle. Expecting hex value.", "Error");
            }
        }

        private void OnEnableMessageDebuggingCommand_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                var hwnd = IntPtr.Zero;
                if (!string.IsNullOrEmpty(MessageDebuggingHwnd))
                {
                    if (!TryParseHexHandle(MessageDebuggingHwnd, out hwnd))
                    {
                        messageTransmitter.Show(System.Windows.MessageBoxImage.Error, "Unable to parse handle. Expecting hex value.", "Error");
                        return;
                    }
                    // The command flags are swapped only after EnableMessageDebugging returns. If
                    // it throws, enable stays clickable and disable stays blocked.
                    smartConnectDbgService.EnableMessageDebugging(hwnd);
                    enableMessageDebuggingCommand.CanClick  = false;
                    disableMessageDebuggingCommand.CanClick = true;
                    return;
                }
                messageTransmitter.Show(System.Windows.MessageBoxImage.Error, "Unable to parse handle. Expecting hex value.", "Error");
            }
        }

        private void OnDisableMessageDebuggingCommand_Click(object sender, EventArgs e)
        {
            if (smartConnectDbgService != null)
            {
                // Re-enables the enable command once the service call returns. No handle is needed
                // to stop debugging.
                smartConnectDbgService.DisableMessageDebugging();
                enableMessageDebuggingCommand.CanClick  = true;
                disableMessageDebuggingCommand.CanClick = false;
            }
        }

        internal void Initialize()
        {
            // The cursor is set on the calling thread before the task starts. The finally block
            // inside the task resets it when the lookup ends, whether it found the service, timed
            // out, was stopped or failed.
            messageTransmitter.SwitchMouseCursor(System.Windows.Input.Cursors.Wait);
            Task.Factory.StartNew(
                        action:() =>
                        {
                            try
                            {
                                var retryCount = 0;
                                // Ends when the service is found or DeInitialize sets the flag. A
                                // repeated Initialize call after the service is already set exits
                                // at once.
                                while (!isDeInitializing && smartConnectDbgService == null)
                                {
                                    smartConnectDbgService = retrieveService("SmartConnectDbgService") as ISmartConnectDbgService;
                                    if (smartConnectDbgService == null)
                                    {
                                        Thread.Sleep(1000);
                                        retryCount++;
                                    }

                                    // If the lookup keeps failing, the 121st failure brings
                                    // retryCount to 121 after about 121 seconds of sleep, so the
                                    // throw fires. It is caught below and only logged, so the
                                    // service stays null and the panel stays inert.
                                    if (retryCount > 120) throw new TimeoutException("SmartConnectService instance is null");
                                }
                            }
                            catch (Exception e)
                            {
                                // Exceptions thrown by retrieveService itself also end up here and
                                // are logged rather than propagated.
                                logger.Error("Failed to initialize SmartConnectDbg window.", e);
                            }
                            finally
                            {
                                messageTransmitter.SwitchMouseCursor(null);
                            }
                        });
        }

        internal void DeInitialize()
        {
            // Only stops the polling. A service that was already found stays set, and the handlers
            // keep using it.
            isDeInitializing = true;
        }

        /// <summary>
        /// Trims the text and parses it in base 16 into a 32-bit int, so " 1A2B " gives 6699.
        /// Convert.ToInt32 accepts an optional 0x prefix and reads "FFFFFFFF" as -1. It throws for
        /// more than eight digits, for non-hex characters and for whitespace-only text, and any
        /// such exception returns false with the handle left at zero.
        /// </summary>
        private static bool TryParseHexHandle(string value, out IntPtr handle)
        {
            handle = IntPtr.Zero;
            try
            {
                handle = new IntPtr(Convert.ToInt32(value.Trim(), 16));
            }
            catch
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Pairs a display label with the value it stands for, for use as a combo-box item. Both are
    /// set once in the constructor.
    /// </summary>
    internal class ComboBoxMemberVM<T>
    {
        public string DisplayName { get; private set; }
        public T      Value       { get; private set; }

        public ComboBoxMemberVM(string displayName, T value)
        {
            DisplayName = displayName;
            Value       = value;
        }
    }
}
