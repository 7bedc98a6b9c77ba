using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using RalviVik.Desktop.Plugins.Base;

namespace RalviVik.Desktop.TrayHost
{
    /// <summary>
    /// The host's framework facade for its view plug-ins: its main window is the one showing the view; messages and
    /// the overlay are printed, a question takes its default answer, and a dialog is shown on its own.
    /// </summary>
    public class FrameworkFacade : IFrameworkFacade
    {
        private Window window;

        public IntPtr WindowHandle
        {
            get { return window == null ? IntPtr.Zero : new WindowInteropHelper(window).Handle; }
        }

        public Window DesktopMainWindow
        {
            get { return window; }
        }

        /// <summary>
        /// Shows the view plug-in's view in a window, the main window while it is open; closing it unloads the view.
        /// </summary>
        internal void ShowInWindow(BaseViewPlugin plugin, Control view)
        {
            var shown = window = new Window { Title = plugin.Label, Content = view };
            shown.Closed += (s, e) =>
            {
                plugin.Unload();
                if (window == shown)
                    window = null;
            };
            shown.Show();
        }

        public void Show(MessageBoxImage icon, string message, string title)
        {
            Console.WriteLine("message " + icon + " " + title + ": " + message);
        }

        public MessageBoxResult Show(MessageBoxImage icon, string message, string title, MessageBoxButton button)
        {
            return Show(icon, message, title, button, MessageBoxResult.None);
        }

        public MessageBoxResult Show(MessageBoxImage icon, string message, string title, MessageBoxButton button, MessageBoxResult defaultResult)
        {
            Show(icon, message, title);
            return defaultResult;
        }

        public void SwitchMouseCursor(Cursor cursor)
        {
        }

        public void ShowDefaultOverlay(string message)
        {
            Console.WriteLine("overlay " + message);
        }

        public void RemoveDefaultOverlay()
        {
        }

        public bool? ShowModalDialog(Window window)
        {
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            return window.ShowDialog();
        }
    }
}
