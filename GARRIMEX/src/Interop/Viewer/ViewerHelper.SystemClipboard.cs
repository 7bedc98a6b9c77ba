/*
 * Gives the viewer plain-text access to the Windows Forms system clipboard. The constructor
 * records the viewer pointer and turns the hotkey flag off, and SetEditor can attach an editor
 * pointer afterwards. Both reads accept Unicode or ANSI text and prefer Unicode, writes use
 * Unicode, and the clipboard calls need an STA thread.
 */
namespace GARRIMEX.Interop.Viewer
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal class CSystemClipboard : GARRIMEX.NET.Viewer.ISystemClipboard
    {
        internal bool m_bHotkeys;
        internal unsafe GARRIMEX.Viewer.IViewer* m_pViewer;
        internal unsafe GARRIMEX.Viewer.IRichTextEditorEx* m_pEditor;

        /// <summary>
        /// Only stores the flag and returns it, starting as false from the constructor, and it is
        /// marshalled as a single byte.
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

        internal unsafe CSystemClipboard(GARRIMEX.Viewer.IViewer* pViewer)
        {
            this.m_bHotkeys = false;
            this.m_pViewer = pViewer;
        }

        internal unsafe void SetEditor(GARRIMEX.Viewer.IRichTextEditorEx* pEditor)
        {
            this.m_pEditor = pEditor;
        }

        /// <summary>
        /// Returns true when either text format is present, so a clipboard holding only ANSI text
        /// still gives true through the second test.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool IsTextAvailable()
        {
            int num;
            if (Clipboard.ContainsText(TextDataFormat.UnicodeText) || Clipboard.ContainsText(TextDataFormat.Text))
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
        /// Returns Unicode text when present, otherwise ANSI text, and string.Empty when neither
        /// format is available.
        /// </summary>
        internal string GetClipboardText()
        {
            if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
            {
                string text = Clipboard.GetText(TextDataFormat.UnicodeText);
                GC.KeepAlive(this);
                return text;
            }
            if (Clipboard.ContainsText(TextDataFormat.Text))
            {
                string text2 = Clipboard.GetText(TextDataFormat.Text);
                GC.KeepAlive(this);
                return text2;
            }
            GC.KeepAlive(this);
            return string.Empty;
        }

        /// <summary>
        /// Always writes the Unicode format, which is the one GetClipboardText tries first.
        /// </summary>
        internal void SetClipBoardText(string sText)
        {
            Clipboard.SetText(sText, TextDataFormat.UnicodeText);
            GC.KeepAlive(this);
        }
    }
}
