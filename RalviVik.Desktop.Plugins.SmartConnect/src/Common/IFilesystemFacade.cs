/*
 * Wraps creating file streams, moving, checking and deleting files, and reading process
 * information for a window handle, behind one internal interface.
 */
using System.IO;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    internal interface IFilesystemFacade
    {
        Stream CreateFileStream(string path, FileMode mode);
        ProcessInformation RetrieveProcessInformation(System.IntPtr hwnd);
        void Move(string source, string target);
        bool Exists(string file);
        void Delete(string file);
    }
}
