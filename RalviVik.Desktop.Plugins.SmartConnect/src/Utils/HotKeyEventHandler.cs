/*
 * Delegates for handling window messages, with a ref message and a ref handled flag, and for
 * hotkey events.
 */
using System.Windows.Forms;

namespace RalviVik.Desktop.Plugins.SmartConnect.Utils
{
    public delegate void MessageEventHandler(object Sender, ref Message msg, ref bool Handled);

    public delegate void HotKeyEventhandler(object sender, HotKey hotKey);
}
