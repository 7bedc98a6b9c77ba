using System;
using System.Windows;
using System.Windows.Input;
using RalviVik.Desktop.Plugins.Base;

namespace RalviVik.Desktop.TrayHost
{
    /// <summary>
    /// The host's framework facade for its view plug-ins. This console host has no main window: messages and the
    /// overlay are printed, a question takes its default answer, and a dialog is shown on its own.
    /// </summary>
    public class FrameworkFacade : IFrameworkFacade
    {
        public IntPtr WindowHandle
        {
            get { return IntPtr.Zero; }
        }

        public Window DesktopMainWindow
        {
            get { return null; }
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
