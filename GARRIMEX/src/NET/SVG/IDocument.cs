/*
 * Managed SVG document contract that loads from a stream or file, saves to either, and exposes
 * path, modified flag and root.
 */
using System;
using System.Runtime.InteropServices;


using GARRIMEX;


namespace GARRIMEX.NET.SVG
{
    public interface IDocument : IDisposable
    {
        string FilePath { get; }

        bool Modified
        {
            // Marshals the flag as a one-byte boolean.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        IFragment Root { get; }

        void OpenStream(ISequentialStream pStream);
        void OpenFile(string sFilePath);

        ulong SaveAsStream(ISequentialStream pStream);
        void SaveAsFile(string sFilePath);
    }

}
