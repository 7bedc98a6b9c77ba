/*
 * Starts the application as a single instance. If another process with the same name is already
 * running, it brings that process's main window to the front and shuts this one down. Otherwise it
 * builds the LogFileCollector and MainViewModel, attaches the view model to a new MainWindow and
 * shows it. Any exception during startup is reported through DialogService, and the application
 * then exits.
 */
namespace RalviVik.LogCollector.Client
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows;

    using RalviVik.LogCollector.Client.ViewModels;

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
        #region Methods

        /// <summary>
        /// Win32 calls used only to bring an already running instance's main window forward.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            DialogService dialogService = new DialogService();
            // Resource strings follow the current thread's culture, so the texts used in dialogs
            // below come in the user's language.
            global::RalviVik.LogCollector.Client.Properties.Resources.Culture = Thread.CurrentThread.CurrentCulture;

            try
            {
                // Explicit shutdown is set while no main window exists yet. Otherwise closing a
                // dialog shown during startup, such as the manual-changes prompt in
                // MainViewModel's constructor, could end the application under the default mode.
                Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
                var name = Process.GetCurrentProcess().ProcessName;
                // A count above one means another process with this name runs besides the current
                // one.
                if (Process.GetProcessesByName(name).Length > 1)
                {
                    var currentId = Process.GetCurrentProcess().Id;
                    // Picks the first process that is not the current one. Its MainWindowHandle is
                    // zero if that process has no visible main window yet.
                    var runningprocess = Process.GetProcessesByName(name).First(p => p.Id != currentId);

                    var handle = runningprocess.MainWindowHandle;
                    // Win32 show commands: 1 shows the window normally, and 9 restores it if it is
                    // minimised. Between the two calls the window is brought to the foreground.
                    ShowWindow(handle, 1);
                    SetForegroundWindow(handle);
                    ShowWindow(handle, 9);
                    Shutdown();
                }
                else
                {
                    ILogFileCollector logFileCollector = new LogFileCollector();
                    MainViewModel mainViewModel = new MainViewModel(logFileCollector, dialogService);
                    // Once the main window is about to exist, closing it ends the application.
                    Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;

                    this.MainWindow = new MainWindow();
                    this.MainWindow.DataContext = mainViewModel;
                    this.MainWindow.Activate();
                    this.MainWindow.Show();
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Access errors get their own title and message. Every other exception shows its
                // raw message under the generic error title.
                dialogService.ShowErrorDialog(global::RalviVik.LogCollector.Client.Properties.Resources.Unauthorized, this, global::RalviVik.LogCollector.Client.Properties.Resources.UnAuthorizedExceptionMessage);
                this.Shutdown();
            }
            catch (Exception exception)
            {
                dialogService.ShowErrorDialog(global::RalviVik.LogCollector.Client.Properties.Resources.ErrorTitleText, this, exception.Message);
                this.Shutdown();
            }
        }

        #endregion
    }
}
