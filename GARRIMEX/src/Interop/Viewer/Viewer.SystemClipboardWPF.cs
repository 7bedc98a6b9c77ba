/*
 * Gives the viewer plain-text access to the WPF system clipboard. The constructor stores the
 * viewer pointer and clears the hotkey flag, and SetEditor can attach an editor pointer later.
 * IsTextAvailable and GetClipboardText accept Unicode or ANSI text and prefer Unicode, while
 * SetClipBoardText always writes Unicode text. WPF clipboard calls have to run on an STA thread.
 */
namespace GARRIMEX.Interop.Viewer
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    internal class CSystemClipboardWPF : GARRIMEX.NET.Viewer.ISystemClipboard
    {
        internal bool m_bHotkeys;
        internal unsafe GARRIMEX.Viewer.IViewer* m_pViewer;
        internal unsafe GARRIMEX.Viewer.IRichTextEditorEx* m_pEditor;

        /// <summary>
        /// Only stores the flag and reads it back; the constructor starts it as false, and the
        /// MarshalAs attributes marshal the value as a single byte.
        /// </summary>
        public virtual bool EnableHotkeys
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bHotkeys;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bHotkeys = value;
            }
        }

        internal unsafe CSystemClipboardWPF(GARRIMEX.Viewer.IViewer* pViewer)
        {
            this.m_bHotkeys = false;
            this.m_pViewer = pViewer;
        }

        internal unsafe void SetEditor(GARRIMEX.Viewer.IRichTextEditorEx* pEditor)
        {
            this.m_pEditor = pEditor;
        }

        /// <summary>
        /// Returns true when either text format is on the clipboard; for example, a clipboard
        /// holding only ANSI text still gives true, because the second test runs after the Unicode
        /// test fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool IsTextAvailable()
        {
            int num;
            if (global::System.Windows.Clipboard.ContainsText(System.Windows.TextDataFormat.UnicodeText) || global::System.Windows.Clipboard.ContainsText(System.Windows.TextDataFormat.Text))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            GC.KeepAlive(this);
            return (num != 0);
        }

        internal void RefreshClipboard()
        {
        }

        /// <summary>
        /// Unicode text is checked first, so when both formats are present the Unicode string is
        /// returned; if neither format is present the result is string.Empty rather than null.
        /// </summary>
        internal string GetClipboardText()
        {
            if (global::System.Windows.Clipboard.ContainsText(System.Windows.TextDataFormat.UnicodeText))
            {
                string text = global::System.Windows.Clipboard.GetText(System.Windows.TextDataFormat.UnicodeText);
                GC.KeepAlive(this);
                return text;
            }
            if (global::System.Windows.Clipboard.ContainsText(System.Windows.TextDataFormat.Text))
            {
                string text2 = global::System.Windows.Clipboard.GetText(System.Windows.TextDataFormat.Text);
                GC.KeepAlive(this);
                return text2;
            }
            GC.KeepAlive(this);
            return string.Empty;
        }

        /// <summary>
        /// Writes the text in the Unicode format only, and GetClipboardText reads that format
        /// first.
        /// </summary>
        internal void SetClipBoardText(string sText)
        {
            global::System.Windows.Clipboard.SetText(sText, System.Windows.TextDataFormat.UnicodeText);
            GC.KeepAlive(this);
        }
    }
}
