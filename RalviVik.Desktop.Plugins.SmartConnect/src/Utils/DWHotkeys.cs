using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalviVik.Desktop.Plugins.SmartConnect.Utils
{
    /// <summary>
    /// System-wide hotkeys (user32 RegisterHotKey) on a hidden message window; Pressed tells which one was hit.
    /// </summary>
    public class DWHotkeys : Component
    {
        private const int WM_HOTKEY = 0x0312;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        private readonly Dictionary<int, HotKey> registered = new Dictionary<int, HotKey>();
        private readonly MessageWindow window;
        private int nextId;

        public event HotKeyEventhandler Pressed;

        public DWHotkeys(IContainer container)
        {
            container.Add(this);
            window = new MessageWindow(this);
        }

        public void RegisterHotkey(HotKey hotKey)
        {
            // Ids start at 1 and are never reused, not even after UnregisterAllHotkey.
            int id = ++nextId;
            // The Keys flags are mapped to RegisterHotKey modifiers: Alt 1, Control 2, Shift 4,
            // Win 8. For example, Control|Shift gives 6.
            uint modifiers = ((hotKey.modifier & Keys.Alt) != 0 ? 1u : 0u) | ((hotKey.modifier & Keys.Control) != 0 ? 2u : 0u)
                | ((hotKey.modifier & Keys.Shift) != 0 ? 4u : 0u) | ((hotKey.modifier & Keys.LWin) == Keys.LWin ? 8u : 0u);
            // Registration fails when another program already holds the combination. The Win32
            // error is thrown and nothing is recorded.
            if (!RegisterHotKey(window.Handle, id, modifiers, (uint)hotKey.key))
                throw new Win32Exception(Marshal.GetLastWin32Error());
            registered.Add(id, hotKey);
        }

        public void UnregisterAllHotkey()
        {
            // The results of UnregisterHotKey are ignored; the table is cleared regardless.
            foreach (int id in registered.Keys)
                UnregisterHotKey(window.Handle, id);
            registered.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnregisterAllHotkey();
                // Hotkeys are unregistered before the window handle is destroyed, because they are
                // bound to that handle.
                window.DestroyHandle();
            }
            base.Dispose(disposing);
        }

        private class MessageWindow : NativeWindow
        {
            private readonly DWHotkeys owner;

            public MessageWindow(DWHotkeys owner)
            {
                this.owner = owner;
                // The handle is created at construction so that RegisterHotkey can use it at once.
                // WM_HOTKEY arrives on the thread that created it.
                CreateHandle(new CreateParams { Caption = string.Empty });
            }

            protected override void WndProc(ref Message m)
            {
                HotKey hotKey;
                // WParam carries the hotkey id. Ids that are not registered are ignored.
                if (m.Msg == WM_HOTKEY && owner.registered.TryGetValue(m.WParam.ToInt32(), out hotKey))
                    owner.Pressed?.Invoke(owner, hotKey);
                base.WndProc(ref m);
            }
        }
    }
}
