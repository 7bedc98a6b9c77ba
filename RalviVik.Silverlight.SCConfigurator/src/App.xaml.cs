using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Telerik.Windows.Controls;

using RalviVik.Silverlight.Themes.BlueSL4;
using RalviVik.Silverlight.Localization;
using RalviVik.Silverlight.SCConfigurator;

namespace RalviVik.Silverlight.SCConfigurator
{
    public class App : Application
    {
        private bool _contentLoaded;

        public static App Instance
        {
            get
            {
                // Returns null if the current application is not an App, so callers of
                // Instance.SCC would then fail.
                return Current as App;
            }
        }

        /// <summary>
        /// Gets the main SCConfigurator class
        /// </summary>
        /// <value>The SCC.</value>
        public SCC SCC { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="App"/> class.
        /// </summary>
        public App()
        {
            // Handlers are attached before InitializeComponent so that startup and errors raised
            // while loading App.xaml are caught.
            this.Startup += this.Application_Startup;
            this.DispatcherUnhandledException += (s, a) => { var e = new ApplicationUnhandledExceptionEventArgs(a.Exception, a.Handled); this.Application_UnhandledException(s, e); a.Handled = e.Handled; };

            // Setting the theme
            StyleManager.ApplicationTheme = new BlueTheme();

            InitializeComponent();
        }

        /// <summary>
        /// The SCC instance must exist before the handler subscribes, because the language handler
        /// is reached through it.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.SCC = new SCC();

            // Attach to the change event of the language handler
            App.Instance.SCC.LanguageHandler.LocalizedStringsChanged += LanguageHandler_LocalizedStringsChanged;
            // Load the local strings required for the startup and init the language update process
            App.Instance.SCC.LanguageHandler.LoadLocalizedStrings();
        }

        /// <summary>
        /// Runs once only: it unsubscribes itself first, so later language changes do not rebuild
        /// the view or reset RootVisual.
        /// </summary>
        private void LanguageHandler_LocalizedStringsChanged(object sender, LocalizedStringsChangedArgs args)
        {
            // Detach from the change event
            App.Instance.SCC.LanguageHandler.LocalizedStringsChanged -= LanguageHandler_LocalizedStringsChanged;
            // Load all other localized strings
            this.SCC.LoadLocalizedStrings(args);

            // Show the main view.
            this.RootVisual = this.SCC.View;
        }

        /// <summary>
        /// With a debugger attached the exception is left unhandled so the debugger can break on
        /// it.
        /// </summary>
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the error window.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                
                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                // The error dialog is shown only after Handled is set, so the application keeps
                // running behind it.
                ChildWindow errorWin = new ErrorWindow(e.ExceptionObject);
                errorWin.Show();
            }
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/RalviVik.Silverlight.SCConfigurator;component/App.xaml", System.UriKind.Relative));
        }
    }
}
