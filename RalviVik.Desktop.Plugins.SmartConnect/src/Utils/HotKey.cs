using System.Windows.Forms;
using System.Windows.Input;

namespace RalviVik.Desktop.Plugins.SmartConnect.Utils
{
    /// <summary>
    /// A key with its modifiers, as a configuration assigns it and as DWHotkeys registers it.
    /// </summary>
    public class HotKey
    {
        public readonly Keys modifier;

        public readonly Keys key;

        public HotKey(ModifierKeys modifiers, Key key)
        {
            this.modifier = ((modifiers & ModifierKeys.Alt) != 0 ? Keys.Alt : Keys.None)
                | ((modifiers & ModifierKeys.Control) != 0 ? Keys.Control : Keys.None)
                | ((modifiers & ModifierKeys.Shift) != 0 ? Keys.Shift : Keys.None)
                | ((modifiers & ModifierKeys.Windows) != 0 ? Keys.LWin : Keys.None);
            this.key = (Keys)KeyInterop.VirtualKeyFromKey(key);
        }

        public override string ToString()
        {
            return modifier == Keys.None ? key.ToString() : modifier.ToString().Replace(", ", "+") + "+" + key;
        }
    }
}
