using System;
using System.Windows;
using System.Windows.Input;

namespace RalviVik.Desktop.Plugins
{
    /// <summary>
    /// Provides possibilities to transmit a message.
    /// </summary>
    public interface IMessageTransmitter
    {
        /// <summary>
        /// Gets the main window's handle.
        /// </summary>
        IntPtr WindowHandle { get; }

        /// <summary>
        /// Gets the Desktop main window.
        /// </summary>
        Window DesktopMainWindow { get; }

        /// <summary>
        /// Displays a specified message to the user.
        /// </summary>
        /// <param name="icon">The icon for the messagebox.</param>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        void Show(MessageBoxImage icon, string message, string title);

        /// <summary>
        /// Displays a specified message to the user.
        /// </summary>
        /// <param name="icon">The icon for the messagebox.</param>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="button">Button for the messagebox</param>
        /// <returns>The user's answer.</returns>
        MessageBoxResult Show(MessageBoxImage icon, string message, string title, MessageBoxButton button);

        /// <summary>
        /// Displays a specified message to the user.
        /// </summary>
        /// <param name="icon">The icon for the messagebox.</param>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="button">Button for the messagebox</param>
        /// <param name="defaultResult">The default result of the dialog if the user hit enter.</param>
        /// <returns>The user's answer.</returns>
        MessageBoxResult Show(MessageBoxImage icon, string message, string title, MessageBoxButton button, MessageBoxResult defaultResult);

        /// <summary>
        /// Switch the mouse cursor.
        /// </summary>
        /// <param name="cursor">The new mouse cursor.</param>
        void SwitchMouseCursor(Cursor cursor);

        /// <summary>
        /// Show the default information overlay.
        /// </summary>
        /// <param name="message">The text in the overlay.</param>
        void ShowDefaultOverlay(string message);

        /// <summary>
        /// Hide the default information overlay.
        /// </summary>
        void RemoveDefaultOverlay();

        /// <summary>
        /// Show a given window as the dialog's parent and centerin it over the desktop window 
        /// </summary>
        /// <param name="window">The window.</param>
        /// <returns>The result of the showed dialog.</returns>
        bool? ShowModalDialog(Window window);
    }
}
