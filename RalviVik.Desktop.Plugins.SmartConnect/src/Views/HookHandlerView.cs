/*
 * Hidden Windows Forms window that connects hook code in other processes to configuration
 * execution. Its constructor registers three named window messages and a one-second timer. On each
 * tick, new or retitled windows are matched against cached configurations on a pool thread, and
 * the resulting buttons are queued and later handed to LinkHookProxy on the UI thread. Posted
 * messages report button presses, button removals and capture-location clicks or hovers. Hotkeys
 * are re-registered, and all injected buttons removed, whenever the configuration cache changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using RalviVik.Desktop.Configuration;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Configurations;
using RalviVik.Desktop.Plugins.SmartConnect.Communication.Integrations;
using RalviVik.Desktop.Plugins.SmartConnect.Properties;
using RalviVik.Desktop.Plugins.SmartConnect.Utils;
using RalviVik.Settings;
using RalviVik.Wpf.Controls;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WindowsApi;
using RalviVik.WindowsApi.Utils;

namespace RalviVik.Desktop.Plugins.SmartConnect.Views
{
    // ReSharper disable once InconsistentNaming
    public class HookHandlerView : Form, IDisposable
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(HookHandlerView));

        /// <summary>
        /// Process-wide counter for injected button numbers, shared by every instance. It starts at
        /// 1 because WndProc treats a positive lParam as a press and a negative one as the removal
        /// of that button number.
        /// </summary>
        private static int buttonNumber = 1;
        public InitShortcuts ReloadHotkeysDelegate;
        public RemoveAllWindowsAndInjectedButtons RemoveAllWindowsAndInjectedButtonsDelegate;

        private readonly IConfigurationsCachingManager cachingMan;
        private readonly IWebIntegration webIntegration;

        /// <summary>
        /// Guards isConfigurationExecuting, so that only one configuration runs at a time across
        /// the dispatcher callbacks.
        /// </summary>
        private readonly object isConfigurationExecutingLock = new object();

        /// <summary>
        /// Static, so hotkey re-registration is serialized across all instances.
        /// </summary>
        private static readonly object hotkeyLock = new object();
        // ReSharper disable InconsistentNaming
        private uint UWM_NOTIFICATION_MSG;
        /// <summary>
        /// Ids returned by RegisterWindowMessage are the same in every process for the same string,
        /// which lets injected hook code post these messages to this window.
        /// </summary>
        private uint UWM_WINDOW_CAPTURED;
        private uint UWM_WINDOW_MOUSEOVER;
        // ReSharper restore InconsistentNaming
        private bool isConfigurationExecuting = false;

        /// <summary>
        /// Filled by the pool-thread scan and drained on the UI thread by the timer. Every access
        /// locks the queue object itself.
        /// </summary>
        private Queue<ButtonStruct> buttonQueue = new Queue<ButtonStruct>();

        private System.ComponentModel.IContainer components = null;
        private DWHotkeys dwHotkeys;

        public HookHandlerView(IConfigurationsCachingManager cachingMan, IWebIntegration webIntegration)
        {
            // Must run first: it creates dwHotkeys, which is subscribed at the end of the
            // constructor.
            InitializeComponent();
            this.cachingMan = cachingMan;
            this.webIntegration = webIntegration;

            // Register notification message
            UWM_NOTIFICATION_MSG = UserAPI.RegisterWindowMessage("ralvivik-window-notification-40AFD0BD-1BFE-4255-A073-AF2508BF1C8B");
            UWM_WINDOW_CAPTURED = UserAPI.RegisterWindowMessage("ralvivik-mouse-clicked-40AFD0BD-1BFE-4255-A073-AF2508BF1C8B");
            UWM_WINDOW_MOUSEOVER = UserAPI.RegisterWindowMessage("ralvivik-mouse-over-40AFD0BD-1BFE-4255-A073-AF2508BF1C8B");
            
            // Reading Handle here forces the window handle to exist before registration, SetTimer
            // and the Invoke calls elsewhere.
            UserAPI.RegisterShellHookWindow(Handle);

            ReloadHotkeysDelegate = new InitShortcuts(InitializeShortcuts);
            RemoveAllWindowsAndInjectedButtonsDelegate = new RemoveAllWindowsAndInjectedButtons(RemoveAllInjectedButtonsAndClearWindowRepository);
            cachingMan.ConfigurationCache.ConfigurationChanged += ConfigurationCache_ConfigurationChanged;
            Visible = false;
            Hide();
            // Timer id 1 with a 1000 ms period makes WM_TIMER arrive roughly every second, which
            // drives CreateNewButtons and PlaceButtonsFromQueue.
            UserAPI.SetTimer(Handle, new IntPtr(1), 1000, IntPtr.Zero);
            dwHotkeys.Pressed += dwHotkeys_Pressed;
        }

        private void ConfigurationCache_ConfigurationChanged(object sender)
        {
            // Invoke blocks until each delegate has run on this form's thread, so hotkeys are
            // reloaded before the buttons and window repository are cleared.
            Invoke(ReloadHotkeysDelegate);
            Invoke(RemoveAllWindowsAndInjectedButtonsDelegate);
        }

        public IntPtr GetHandle()
        {
            // Reads Handle on the owning UI thread, so callers on other threads get it without
            // touching the control cross-thread.
            return (IntPtr)Invoke(new Func<IntPtr>(() => Handle));
        }

        private delegate HookHandlerView GetHookHandlerViewDelegate();

        public HookHandlerView GetHookHandlerView()
        {
            if (InvokeRequired)
            {
                // Re-enters this same method on the UI thread, where InvokeRequired is false, so
                // it returns this.
                return (HookHandlerView)Invoke(new GetHookHandlerViewDelegate(GetHookHandlerView), null);
            }
            return this;
        }

        /// <summary>
        /// Every message is still passed to base.WndProc after the custom handling. Exceptions are
        /// logged and shown through the WPF dispatcher, so the message loop keeps running.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == UWM_NOTIFICATION_MSG)
                {
                    // wParam carries the window holding the button and lParam the signed button
                    // number: lParam 5 means button 5 was pressed, and -5 means button 5 was
                    // removed.
                    var buttonNumber = m.LParam.ToInt32();
                    var hWnd = m.WParam;
                    if (buttonNumber > 0)
                    {
                        var capturedMessage = m;
                        // Posted asynchronously, so WndProc returns at once and the sending hook
                        // is not held up while the configuration runs.
                        ApplicationHolder.RetrieveDispatcher().BeginInvoke(
                            new Action(() =>
                            {
                                try
                                {
                                    RunConfiguration(capturedMessage.WParam, buttonNumber);
                                }
                                catch (Exception e)
                                {
                                    logger.Error(@"Exception caught", e);
                                }
                            }));
                    }
                    else
                    {
                        buttonNumber = -buttonNumber;
                        ApplicationHolder.UnregisterRemovedButton(hWnd, buttonNumber);
                    }
                }
                else if (m.Msg == UWM_WINDOW_CAPTURED)
                {
                    OnCaptureLocationClicked(m.WParam.ToInt32(), m.LParam.ToInt32());
                }
                else if (m.Msg == UWM_WINDOW_MOUSEOVER)
                {
                    OnCaptureLocationMouseOver(m.WParam.ToInt32(), m.LParam.ToInt32());
                }
                else if (m.Msg == (int) Messages.WM_TIMER)
                {
                    // The scan runs on the thread pool and enqueues into buttonQueue. Buttons it
                    // queues are placed on whichever later tick finds them, or on this tick if the
                    // scan finishes first.
                    Task.Run(() => CreateNewButtons());
                    PlaceButtonsFromQueue();
                }
            }
            catch (Exception e)
            {
                logger.Error(@"Exception caught", e);
                ApplicationHolder.RetrieveDispatcher().BeginInvoke(
                    new Action(() =>
                    {
                        MessagesView.Show(e);
                    }));
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Requests that arrive while a configuration is running are dropped with a warning, not
        /// queued. The flag is cleared in finally, and ShowDWDialog in the catch is modal, so the
        /// flag stays set until the error dialog is closed.
        /// </summary>
        private void RunConfiguration(IntPtr hWnd, int buttonNumber)
        {
            lock (isConfigurationExecutingLock)
            {
                if (isConfigurationExecuting)
                {
                    logger.Warning("A configuration is already being executed. Ignoring request from button {0} of window {1}.", buttonNumber, hWnd);
                    return;
                }
                isConfigurationExecuting = true;
            }
            try
            {
                // A null guid means the button number has no configuration registered in the
                // repository.
                var guid = ApplicationHolder.ButtonRepository.FindConfigurationForButton(buttonNumber);
                if (guid != null)
                {
                    logger.Debug("Button number {2} pressed. Run configuration {0} on window {1:x}", guid.Value, hWnd, buttonNumber);

                    var config = ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache
                        .GetConfigurationByID(guid.Value);
                    ConfigurationExecutionGuiHelper.ExecuteConfigurationAtWindowAndShowDialogs(config, hWnd, webIntegration);
                    // The configuration is recorded as recently used only when execution did not
                    // throw.
                    ApplicationHolder.RecentlyUsedConfigurationCache.Add(config.Header.Guid);
                }
                else
                {
                    logger.Debug("The button with the number {0} has no configuration attached.", buttonNumber);
                }
            }
            catch (Exception e)
            {
                ShowDWDialog(DWNotificationType.Error, DWDialogButtons.Ok, Resources.MessageWindowTitle, e.Message);
            }
            finally
            {
                lock (isConfigurationExecutingLock)
                {
                    isConfigurationExecuting = false;
                }
            }
        }

        /// <summary>
        /// Only the first control's bounding box and the first ControlDef are used. If ControlDefs
        /// is empty, the index throws ArgumentOutOfRangeException, buttonDef stays null and the
        /// method returns after a warning without placing anything.
        /// </summary>
        private void PlaceButtonInMatch(ConfigurationWindowCombination windowAndConfigurationMatch)
        {
            var faceLayout = windowAndConfigurationMatch.SCConfig.Body.Layout.Faces.Face.FaceLayouts.FaceLayout;
            // if any button should be placed place it
            if (faceLayout.Controls.Count > 0)
            {
                SmartConnectButtonDef buttonDef = null;

                // determine button caption
                string buttonText = null;
                try
                {
                    buttonDef = windowAndConfigurationMatch.SCConfig.Body.ControlDefs[0] as SmartConnectButtonDef;
                    buttonText = buttonDef != null ? buttonDef.Caption : null;
                }
                catch (ArgumentOutOfRangeException)
                {
                }
                catch (KeyNotFoundException)
                {
                    logger.Warning("The icon {0} cannot be found in the repository. Using standard icon.", buttonDef != null ? buttonDef.IconName : null);
                }
                catch (System.IO.IOException)
                {
                    logger.Warning("The icon {0} cannot be accessed in the repository. Using standard icon.", buttonDef != null ? buttonDef.IconName : null);
                }

                if (buttonDef == null)
                {
                    logger.Warning("No button definition found for configuration {0}.", windowAndConfigurationMatch.SCConfig.Header.Guid);
                    return;
                }
              
                PlaceButton(windowAndConfigurationMatch.WindowInfo.hWnd,
                    windowAndConfigurationMatch.SCConfig.Header.Guid,
                    faceLayout.Controls[0].BoundingBox,
                    buttonDef.IconName,
                    buttonText);
                logger.Debug("Placing button in {0}", windowAndConfigurationMatch.WindowInfo.Title);
            }
        }

        /// <summary>
        /// Converts a window-relative rectangle to one offset by the client area's left and top.
        /// For example, rect.Left 10 with a client-area left of 200 gives Box.Left 210. The button
        /// is only queued and registered here; PlaceButtonsFromQueue injects it later. A zero hWnd
        /// is ignored, and the counter is not advanced.
        /// </summary>
        public void PlaceButton(IntPtr hWnd, Guid scGuid, DWRectangle rect, string iconName, string buttonText)
        {
            if (hWnd != IntPtr.Zero)
            {
                var windowInformation = WindowInformation.Create(hWnd);
                var title = UserAPI.GetWindowText(hWnd);

                ButtonStruct bs = new ButtonStruct
                {
                    Box = new DWRectangle
                    {
                        Left = rect.Left + windowInformation.ClientArea.left,
                        Top = rect.Top + windowInformation.ClientArea.top,
                        Width = rect.Width,
                        Height = rect.Height
                    },
                    HWnd = hWnd,
                    Icon = iconName,
                    Number = buttonNumber,
                    Text = buttonText
                };
                AddButtonToQeue(bs);
                // Registered before the button is actually injected, under the current counter
                // value. The counter is incremented afterwards, so each queued button gets a
                // distinct number.
                ApplicationHolder.ButtonRepository.RegisterRemoteButton(hWnd, buttonNumber, scGuid, title);
                buttonNumber++;
            }
        }

        /// <summary>
        /// Drains the queue until GetButton returns null. It runs on the UI thread because Handle
        /// is passed as the window that receives the posted messages.
        /// </summary>
        private void PlaceButtonsFromQueue()
        {
            
            
            for (ButtonStruct bs = GetButton(); bs != null; bs=GetButton())
            {
                DWRectangle r = bs.Box;
                // Box holds left, top, width and height, while RECT needs edges. For example, Left
                // 210 and Width 32 give right 242.
                Common.LinkHookProxy.PlaceButtonInWindow(Handle, bs.HWnd, new RECT()
                {
                    left = (int)r.Left,
                    top = (int)r.Top,
                    bottom = (int)(r.Top + r.Height),
                    right = (int)(r.Left + r.Width),
                },bs.Number, bs.Icon,bs.Text);
                // The last two logged values are width and height, not the right and bottom edges.
                logger.Info(
                    "Placing button with number {0} and the title '{1}' into window {2:X}h at ({3}, {4}) - ({5}, {6})",
                    bs.Number,
                    bs.Text,
                    ((IntPtr)bs.HWnd).ToInt64(),
                    r.Left,
                    r.Top,
                    r.Width,
                    r.Height);
            }
        }
        private void AddButtonToQeue(ButtonStruct bs)
        {
            lock (buttonQueue)
            {
                buttonQueue.Enqueue(bs);
            }
        }
        private ButtonStruct GetButton()
        {
            lock (buttonQueue)
            {
                // Returns null when the queue is empty, which is what ends the loop in
                // PlaceButtonsFromQueue. This is why ButtonStruct is a class.
                return (buttonQueue.Count > 0) ? buttonQueue.Dequeue() : null;
            }
        }

        public delegate void InitShortcuts();

        /// <summary>
        /// Re-registers each hotkey from the cache, skipping entries where both key and modifier
        /// are Keys.None. An exception stops the loop, so hotkeys after the failing one stay
        /// unregistered until the next reload.
        /// </summary>
        private void InitializeShortcuts()
        {
            lock (hotkeyLock)
            {
                try //Achtung, alle Eintrge mssen gehookt werden. (Doppeltes unhooken ist nicht schlimm)
                {
                    dwHotkeys.UnregisterAllHotkey();//Hotkeys, die Eintragen nicht mehr existieren, werden unhooked
                    foreach (var hotKey in ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.GetHotkeys())
                    {
                        if (!(hotKey.Key.key == Keys.None && hotKey.Key.modifier == Keys.None ))
                        {
                            logger.Debug("Registering hotkey '{0}' for configuration '{1}'...", hotKey.Key.ToString(), hotKey.Value.Name);
                            dwHotkeys.RegisterHotkey(hotKey.Key);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Warning("Registering hotkeys failed.", ex);
                }
            }
        }

        public delegate void RemoveAllWindowsAndInjectedButtons();

        private void RemoveAllInjectedButtonsAndClearWindowRepository()
        {
            // ToArray fixes the window list before buttons are unregistered, because unregistering
            // changes what HasWindowButtons returns.
            var windows = WindowRepository.ReadAllWindows()
                .Where(w => ApplicationHolder.ButtonRepository.HasWindowButtons(w))
                .ToArray();

            foreach (var window in windows)
            {
                ApplicationHolder.ButtonRepository.UnregisterAllButtons(window);
                LinkHookProxy.RemoveButtonsFromWindow(window);
            }
            // remove all windows which might have been opened by RalviVik
            ApplicationHolder.WindowRepository.Clear();
        }

        /// <summary>
        /// Runs every configuration whose hotkey has the same key and modifier, so several
        /// configurations can share one shortcut.
        /// </summary>
        private void dwHotkeys_Pressed(object sender, HotKey hotKey)
        {
            try
            {
                logger.Debug("Hot key {0} + {1} pressed.", hotKey.key, hotKey.modifier);
                // The query is deferred: GetHotkeys is enumerated once for execution and again
                // when the recently used list is updated.
                var confToBeExecuted = from hotkeys in ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.GetHotkeys()
                                       where hotkeys.Key.key == hotKey.key && hotkeys.Key.modifier == hotKey.modifier
                                       select hotkeys.Value;
                ConfigurationExecutionGuiHelper.ExecuteConfigurationsAndShowDialogs(confToBeExecuted, webIntegration);
                ApplicationHolder.RecentlyUsedConfigurationCache.Add(
                    confToBeExecuted.Select(x => x.Guid));
            }
            catch (Exception ex)
            {
                var caption = Resources.MessageWindowTitle;
                ShowDWDialog(DWNotificationType.Error, DWDialogButtons.Ok, caption, ex.Message);
            }
        }

        /// <summary>
        /// ShowDialog is modal and blocks the calling thread until the user closes the dialog.
        /// </summary>
        private void ShowDWDialog(DWNotificationType type, DWDialogButtons buttons, string title, string message)
        {
            var dialog = new DWDialog(new DWDialogVM(type, buttons, title, message)
            {
                OkButtonText = Resources.Ok,
                YesButtonText = Resources.Yes,
                NoButtonText = Resources.No,
                CancelButtonText = Resources.Cancel
            });
            dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            dialog.ShowDialog();
        }

        /// <summary>
        /// Runs on the thread pool from the timer. It returns without work when the cache is null
        /// or holds no headers.
        /// </summary>
        private void CreateNewButtons()
        {
            // guard against startup errors (for errors which show on form login)
            if (ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache == null)
            {
                return;
            }

            try
            {
                var conf = ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.GetAllHeaders().ToList();
                if (conf.Count == 0)
                {
                    return;
                }

                // Windows with an empty title are left out of matching.
                var changedWindowHandels = ApplicationHolder.WindowRepository.GetNewOrChangedWindows()
                    .Where(w => !String.IsNullOrEmpty(UserAPI.GetWindowText(w))).ToList();
                
                NotifyUserAboutChangedWindows(changedWindowHandels, conf);
            }
            catch (Exception e)
            {
                logger.Error("Exception caught during button creation.", e);
            }
        }

        /// <summary>
        /// A window that already has buttons and whose title is unchanged is skipped completely and
        /// not matched again. If its title has changed, its buttons are removed and it is matched
        /// like a window without buttons.
        /// </summary>
        private void NotifyUserAboutChangedWindows(IEnumerable<IntPtr> hWndSequence, List<SmartConnectHeader> configs)
        {
            var hWndList = hWndSequence.ToArray();
            if (hWndList.Length == 0)
            {
                return;
            }

            var configurationMatcher = new ConfigurationMatcher(DesktopInformation.Instance());

            List<WindowInformation> activeWindows = new List<WindowInformation>();
            foreach (var item in hWndList)
            {
                if (ApplicationHolder.ButtonRepository.HasWindowButtons(item))
                {
                    var title = UserAPI.GetWindowText(item);
                    var lastTitle = ApplicationHolder.ButtonRepository.GetLastWindowTitle(item);
                    if (title == lastTitle)
                    {
                        // Only remove buttons when the title of the window changed
                        continue;
                    }

                    logger.Info("The title of the window {0:X}h has changed from '{1}' to '{2}'. Removing the buttons.", item.ToInt64(), lastTitle, title);

                    // the window content changed - we have to remove the titlebar button and buttons placed in the window
                    LinkHookProxy.RemoveButtonsFromWindow(item);
                    ApplicationHolder.ButtonRepository.UnregisterAllButtons(item);
                }

                var windowInformation = WindowInformation.Create(item);
                activeWindows.Add(windowInformation);
            }

            var windowAndConfigurationMatches =
                configurationMatcher.MatchingWindowsAndConfigurations(configs, activeWindows).ToList();

            if (windowAndConfigurationMatches.Count == 0)
            {
                return;
            }

            // Remove old buttons and place the new buttons
            var windows = windowAndConfigurationMatches.GroupBy(item => item.WindowInfo.hWnd)
                .Select(wnd => wnd.Key);
            foreach (var window in windows)
            {
                ApplicationHolder.ButtonRepository.UnregisterAllButtons(window);
            }

            DisplayHotkeyTooltip(windowAndConfigurationMatches.ToList());

            foreach (var windowAndConfigurationMatch in windowAndConfigurationMatches)
            {
                PlaceButtonInMatch(windowAndConfigurationMatch);
            }
        }

        /// <summary>
        /// Does nothing unless the balloon setting is on and at least one match has a configuration
        /// hotkey other than Key.None.
        /// </summary>
        private void DisplayHotkeyTooltip(List<ConfigurationWindowCombination> windowAndConfigurationMatches)
        {
            if (!ApplicationHolder.SettingsRepository.Settings.ShowConfigurationHotKeyBalloon)
            {
                return;
            }
            var hotKeyConfigurations =
                windowAndConfigurationMatches
                    .Where(hkc => (hkc.SCConfig.Header.Hotkey.Key != Key.None))
                    .ToList();

            if (hotKeyConfigurations.Count > 0)
            {
                var dispatcher = System.Windows.Application.Current.Dispatcher;
                // The notify-icon calls run on the WPF application dispatcher, not on the caller's
                // pool thread. The balloon is requested with a 3000 ms timeout.
                dispatcher.BeginInvoke(new Action(() =>
                {
                    
                    // ReSharper disable once AccessToModifiedClosure
                    // ReSharper disable once PossibleNullReferenceException
                    ApplicationHolder.DisableInitializeNotifyIcon();
                    ApplicationHolder.ActiveWindowAndConfigurationMatches = hotKeyConfigurations;
                    ApplicationHolder.Notify(ApplicationHolder.LocalizationFacade.GetTranslation("ShowHotKeyTooltipTitle"),
                        ApplicationHolder.LocalizationFacade.GetTranslation("ShowHotKeyTooltipText"),
                        3000,
                        ToolTipIcon.Info);
                }));
            }
        }

        private class ButtonStruct
        {
            public DWRectangle Box { get; set; }
            public string Text { get; set; }
            public String Icon { get; set; }
            public int Number { get; set; }
            public IntPtr HWnd { get; set; }
        }

        public event CaptureLocationClickedHandler CaptureLocationClicked;
        public event CaptureLocationMouseOverHandler CaptureLocationMouseOver;

        /// <summary>
        /// Raised from WndProc with the coordinates posted in wParam and lParam. Nothing happens
        /// when there are no subscribers.
        /// </summary>
        public void OnCaptureLocationClicked(int x, int y)
        {
            if (CaptureLocationClicked != null)
            {
                CaptureLocationClicked(this, x, y);
            }
        }

        public void OnCaptureLocationMouseOver(int x, int y)
        {
            if (CaptureLocationMouseOver != null)
            {
                CaptureLocationMouseOver(this, x, y);
            }
        }

        /// <summary>
        ///     Clean up resources for HookHandlerview (mainly dwhotkeys).
        /// </summary>
        public new void Dispose()
        {
            // Runs through Invoke so that unsubscribing and disposal happen on the form's thread.
            // This needs the window handle to still exist. base.Dispose() in turn calls
            // Dispose(bool), which disposes components.
            Action dispose = () =>
            {
                dwHotkeys.Pressed -= dwHotkeys_Pressed;
                dwHotkeys.Dispose();
                cachingMan.ConfigurationCache.ConfigurationChanged -= ConfigurationCache_ConfigurationChanged;
                base.Dispose();
            };
            Invoke(dispose);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns dwHotkeys, which InitializeComponent created with it as its
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container before dwHotkeys so the hotkey component is added to it and
        /// disposed together with the form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dwHotkeys = new DWHotkeys(components);
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(175, 115);
            ControlBox = false;
            Margin = new System.Windows.Forms.Padding(4);
            Name = "HookHandlerView";
            ResumeLayout(false);
        }
    }
}
