/*
 * Describes file and directory operations over streams, existence checks, listing, creating,
 * deleting, moving, copying and attribute access. Overloads take either a path string or a
 * FileInfo or DirectoryInfo object.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace RalviVik.Isolation
{
    public interface IFilesystemFacade
    {
        Stream OpenRead(FileInfo file);

        Stream OpenWrite(FileInfo file);

        /// <summary>
        /// The mode and access values decide whether the file is created, truncated or appended to,
        /// and whether the stream can read or write.
        /// </summary>
        Stream CreateStream(String fileName, FileMode mode, FileAccess access);
		
        FileInfo[] GetFiles(DirectoryInfo dirInfo, string searchPattern, SearchOption option);

        FileAttributes GetFileAttributes(FileInfo file);

        /// <summary>
        /// The FileInfo overload may answer from stale cached state, and Refresh updates that
        /// state.
        /// </summary>
        bool ExistsFile(FileInfo file);

        bool ExistsFile(string path);

        bool ExistsDirectory(DirectoryInfo dirInfo);

        bool ExistsDirectory(string path);

        DirectoryInfo[] GetDirectories(DirectoryInfo dirInfo, string searchPattern, SearchOption option);

        void CreateDirectory(DirectoryInfo dirInfo);

        void CreateDirectory(string path);

        /// <summary>
        /// When recursive is false, a directory that is not empty makes the call fail.
        /// </summary>
        void DeleteDirectory(DirectoryInfo dirInfo, bool recursive);

        void DeleteDirectory(string path, bool recursive);

        void DeleteFile(FileInfo file);

        void DeleteFile(string path);

        void MoveFile(String source, String destination);

        void CopyFile(String source, String destination);

        DateTime GetLastWriteTime(FileInfo file);

        void SetReadOnlyAttribute(FileInfo file, Boolean isReadOnly);

        /// <summary>
        /// Reloads the cached state that the FileInfo overloads read.
        /// </summary>
        void Refresh(FileInfo file);
    }
}
