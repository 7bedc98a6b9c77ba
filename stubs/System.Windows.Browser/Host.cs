// Stand-in for Silverlight's plug-in host (System.Windows.Interop.SilverlightHost, read as Application.Current.Host),
// Application.RootVisual and ApplicationUnhandledExceptionEventArgs. The host program sets Source and InitParams,
// which the browser would take from the object tag.
using System;
using System.Collections.Generic;
using System.Windows.Interop;

namespace System.Windows.Interop
{
    /// <summary>The plug-in host: the address of the application package and its start parameters.</summary>
    public class SilverlightHost
    {
        private static readonly SilverlightHost current = new SilverlightHost();

        private SilverlightHost()
        {
            Source = new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory), "ClientBin/Application.xap");
            InitParams = new Dictionary<string, string>();
            Content = new Content();
        }

        /// <summary>The one host of this process (Application.Current.Host reads it).</summary>
        public static SilverlightHost Current { get { return current; } }

        /// <summary>The address the application package was loaded from.</summary>
        public Uri Source { get; set; }

        /// <summary>The start parameters of the object tag.</summary>
        public IDictionary<string, string> InitParams { get; set; }

        /// <summary>The plug-in's display area.</summary>
        public Content Content { get; private set; }
    }

    /// <summary>The plug-in's display area: the size of the application's main window.</summary>
    public class Content
    {
        private EventHandler resized;
        private object hooked;

        public double ActualWidth { get { var w = MainWindow(); return w == null ? 0 : w.ActualWidth; } }

        public double ActualHeight { get { var w = MainWindow(); return w == null ? 0 : w.ActualHeight; } }

        /// <summary>Raised when the main window changes size.</summary>
        public event EventHandler Resized
        {
            add
            {
                resized += value;
                var w = MainWindow();
                if (w != null && hooked != w)
                {
                    hooked = w;
                    w.SizeChanged += (s, e) => { var handler = resized; if (handler != null) handler(this, EventArgs.Empty); };
                }
            }
            remove { resized -= value; }
        }

        private static Window MainWindow()
        {
            return Application.Current == null ? null : Application.Current.MainWindow;
        }
    }
}

namespace System.Windows
{
    /// <summary>The Silverlight members of Application that WPF's Application lacks.</summary>
    public static class SilverlightApplicationExtensions
    {
        extension(Application application)
        {
            /// <summary>The plug-in host.</summary>
            public SilverlightHost Host { get { return SilverlightHost.Current; } }

            /// <summary>The application's root element: shown as the content of the main window.</summary>
            public UIElement RootVisual
            {
                get { return application.MainWindow == null ? null : application.MainWindow.Content as UIElement; }
                set
                {
                    if (application.MainWindow == null) application.MainWindow = new Window();
                    application.MainWindow.Content = value;
                    application.MainWindow.Show();
                }
            }
        }
    }

    /// <summary>Arguments of an unhandled exception of the application.</summary>
    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }
}
