/*
 * Links a viewer to its application, clipboard and two native callback blocks, one for viewer
 * events and one for text editing, and frees those blocks on disposal. Dispose() runs
 * Dispose(true), which frees both blocks in Destroy and then, inside a finally, disposes m_Viewer;
 * Dispose(false) does nothing at all. InsertText sends text to the native editor block, and
 * WriteToLog hands records to the application when one is set.
 */
namespace GARRIMEX.Interop.Viewer
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows.Media.Imaging;

    public class Provider : IDisposable
    {
        private bool m_Auth = false;
        private GARRIMEX.NET.IApplication m_Application;
        private readonly CRefObject m_Viewer;
        private unsafe CViewerEvents* m_Events;
        private unsafe CTextEditCallbackWPF* m_TextEditor;
        private CSystemClipboardWPF m_pClipboard;
        private WriteableBitmap m_image;

        /// <summary>
        /// Each native block is handed to its NativeModule release helper at an offset inside the
        /// block, then deleted, and its field is set to null, so a repeated call finds null and
        /// skips that block. The events block is freed before the editor block, and KeepAlive keeps
        /// this object from being collected before the native calls finish.
        /// </summary>
        private unsafe void Destroy()
        {
            CViewerEvents* events = this.m_Events;
            if (events != null)
            {
                NativeModule.ReleaseEventsRef((NativeEventsRef*)((byte*)events + 4));
                NativeModule.delete(events, 8);
                this.m_Events = null;
            }
            CTextEditCallbackWPF* textEditor = this.m_TextEditor;
            if (textEditor != null)
            {
                NativeModule.ReleaseEditorRef((NativeEditorRef*)((byte*)textEditor + 8));
                NativeModule.delete(textEditor, 12);
                this.m_TextEditor = null;
            }
            GC.KeepAlive(this);
        }

        public GARRIMEX.NET.IApplication Application
        {
            get { return this.m_Application; }
        }

        public GARRIMEX.NET.Viewer.ISystemClipboard Clipboard
        {
            get
            {
                return this.m_pClipboard;
            }
        }

        /// <summary>
        /// Passes m_TextEditor as it stands to NativeModule.InsertEditorText, and KeepAlive holds
        /// this object until that call returns.
        /// </summary>
        public unsafe void InsertText(string szText)
        {
            NativeModule.InsertEditorText(this.m_TextEditor, szText);
            GC.KeepAlive(this);
        }

        public void WriteToLog(string szRecord, uint Level)
        {
            // The field is read once into a local; a null application skips logging, and an
            // application that is not a CApp makes the cast throw InvalidCastException.
            GARRIMEX.NET.IApplication m_Application = this.m_Application;
            if (m_Application != null)
            {
                ((CApp)m_Application).WriteToLog(szRecord, Level);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally disposes m_Viewer even when Destroy throws, so the viewer object is
                // not left behind by a failed native release.
                try
                {
                    this.Destroy();
                }
                finally
                {
                    this.m_Viewer.Dispose();
                }
            }
        }

        public void Dispose()
        {
            // SuppressFinalize stops a later finalizer call after Dispose(true), and KeepAlive
            // holds the object until both calls return.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
