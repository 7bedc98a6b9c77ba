using System;
using System.ComponentModel;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// The interface describes operations, which should be supported by RalviVik-Controls4 specified child windows.
    /// This interface complements existing ChildWindow functionality and extends it to inlude:
    /// <see cref="WindowName"/>,
    /// <see cref="IsOpened"/> properties and <see cref="Opened"/> event
    /// Important: IWAFChildWindow has different semantic comparing to existing ChildWindow.IsOpen functionality.
    /// </summary>
    public interface IWAFChildWindow
    {
        /// <summary>
        /// Occurs when the child window is explicitly opened programmatically.
        /// </summary>
        event EventHandler Opened;
        /// <summary>
        /// Occurs when the child window is closed if epands existing IChildWindow.Closed or should be clear which exactly event should be subscribed to.
        /// </summary>
        event EventHandler Closed;
        /// <summary>
        /// Occurs when the window is closing.
        /// </summary>
        event EventHandler<CancelEventArgs> Closing;
        /// <summary>
        /// Gets or sets the name of the window. This name serves for registration and retval processing purposes
        /// </summary>
        string WindowName { get; set; }
        /// <summary>
        /// Gets a value indicating whether this instance is opened. Usually it should be in form
        /// <see cref="IsOpen"/>==true and IsOpened={Show, <see cref="Close"/> }
        /// </summary>
        /// <value> false, Window has been closed </true> true, window has been opened </value>
        bool IsOpened { get; }
        /// <summary>
        /// Displays the window
        /// </summary>
        void Show();
        /// <summary>
        /// Closes the window
        /// </summary>
        void Close();
    }

}
