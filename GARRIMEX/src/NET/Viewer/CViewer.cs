/*
 * Wraps a WPF viewer that holds native event and text-editor blocks alongside a reference-counted
 * viewer object. Disposal frees both native blocks first and then, in a finally block, disposes
 * the viewer object, so the viewer is released even if freeing a native block throws.
 */
namespace GARRIMEX.NET.Viewer
{
    using System;
    using System.Windows;
    using GARRIMEX.Interop;
    using GARRIMEX.Interop.Viewer;
    using GARRIMEX.NET.Interop;
    using GARRIMEX.NET.PDF;

    public class CViewer : IDisposable
    {
        private IApplication m_Application;

        private readonly CRefObject m_Viewer;
        private unsafe CViewerEvents* m_Events;
        private unsafe CTextEditCallbackWPF* m_TextEditor;

        public IApplication Application
        {
            get { return m_Application; }
        }

        // text editor
        public unsafe void InsertText(String szText)
        {
            m_TextEditor[0].InsertText(szText);
        }

        // IDisposable pattern realization
        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit path with disposing true frees anything, and a false call leaves
            // everything in place.
            if (disposing)
                try
                {
                    // explicitly dispose all fields
                    DisposeUnmanaged();
                }
                finally
                {
                    // dispose viewer object
                    m_Viewer.Dispose();
                }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe void DisposeUnmanaged()
        {
            // Copying the pointer and nulling the field before freeing means a second call sees
            // null and skips, so the block is never freed twice.
            CViewerEvents* pEvents = m_Events;
            m_Events = null;
            if (pEvents != null)
            {
                // free event handlers
                CLib.Release(&pEvents->OnActivateDoc);
                // The handler is released before the block is freed because it is a field stored
                // inside that block.
                CLib.Free(pEvents);
            }

            CTextEditCallbackWPF* pTextEditor = m_TextEditor;
            m_TextEditor = null;
            if (pTextEditor != null)
            {
                // free event handlers
                CLib.Release(&pTextEditor->OnTextValidate);
                // After this free m_TextEditor is null, so InsertText must not be
                // called afterwards.
                CLib.Free(pTextEditor);
            }
        }
    }
}
