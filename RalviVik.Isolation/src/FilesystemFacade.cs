/*
 * Implements IFilesystemFacade by forwarding each call to System.IO, so callers that depend on the
 * interface can be given another implementation. Paths and FileInfo or DirectoryInfo objects pass
 * through unchanged, and every error thrown by System.IO reaches the caller. FileInfo answers
 * Exists, Attributes and LastWriteTime from state cached on first use. Refresh must therefore be
 * called before these when the file may have changed since.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace RalviVik.Isolation
{
    public class FilesystemFacade : IFilesystemFacade
    {
        public Stream OpenRead(FileInfo file)
        {
            return File.OpenRead(file.FullName);
        }

        /// <summary>
        /// File.OpenWrite creates a missing file but does not truncate an existing one. Writing 3
        /// bytes over a 10-byte file leaves 7 old bytes after them.
        /// </summary>
        public Stream OpenWrite(FileInfo file)
        {
            return File.OpenWrite(file.FullName);
        }

        public Stream CreateStream(String fileName, FileMode mode, FileAccess access)
        {
            return new FileStream(fileName, mode, access);
        }

        /// <summary>
        /// With SearchOption.AllDirectories this searches every subdirectory, and with
        /// TopDirectoryOnly it searches only dirInfo itself.
        /// </summary>
        public FileInfo[] GetFiles(DirectoryInfo dirInfo, string searchPattern, SearchOption option)
        {
            return dirInfo.GetFiles(searchPattern, option);
        }

        /// <summary>
        /// This reflects the cached FileInfo state, so a file created after the first query still
        /// reads false until Refresh.
        /// </summary>
        public bool ExistsFile(FileInfo file)
        {
            return file.Exists;
        }

        public bool ExistsFile(string path)
        {
            return File.Exists(path);
        }

        public bool ExistsDirectory(DirectoryInfo dirInfo)
        {
            return dirInfo.Exists;
        }

        public bool ExistsDirectory(string path)
        {
            return Directory.Exists(path);
        }

        public DirectoryInfo[] GetDirectories(DirectoryInfo dirInfo, string searchPattern, SearchOption option)
        {
            return dirInfo.GetDirectories(searchPattern, option);
        }

        public void CreateDirectory(DirectoryInfo dirInfo)
        {
            dirInfo.Create();
        }

        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public void DeleteDirectory(DirectoryInfo dirInfo, bool recursive)
        {
            dirInfo.Delete(recursive);
        }

        public void DeleteDirectory(string path, bool recursive)
        {
            // With recursive false this throws if the directory holds any entries.
            Directory.Delete(path, recursive);
        }

        public FileAttributes GetFileAttributes(FileInfo file)
        {
            return file.Attributes;
        }

        /// <summary>
        /// Throws if the destination already exists.
        /// </summary>
        public void MoveFile(String source, String destination)
        {
            File.Move(source, destination);
        }

        /// <summary>
        /// The two-argument File.Copy refuses to overwrite an existing destination.
        /// </summary>
        public void CopyFile(String source, String destination)
        {
            File.Copy(source, destination);
        }

        /// <summary>
        /// This is local time, unlike the UTC value that DateTimeProvider supplies.
        /// </summary>
        public DateTime GetLastWriteTime(FileInfo file)
        {
            return file.LastWriteTime;
        }

        public void Refresh(FileInfo file)
        {
            file.Refresh();
        }

        /// <summary>
        /// Clearing read-only first lets DeleteFile succeed on a file that would otherwise refuse
        /// deletion.
        /// </summary>
        public void SetReadOnlyAttribute(FileInfo file, Boolean isReadOnly)
        {
            file.IsReadOnly = isReadOnly;
        }

        public void DeleteFile(FileInfo file)
        {
            file.Delete();
        }
        
        /// <summary>
        /// A missing file is not an error for File.Delete.
        /// </summary>
        public void DeleteFile(string path)
        {
            File.Delete(path);
        }
    }
}
