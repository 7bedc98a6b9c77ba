/*
 * Wraps file and directory operations behind IFileSystemAccessor so callers can swap them out in
 * tests. Null arguments are handled per method: some return a neutral result (false, an empty
 * array, nothing done) and some let the exception through. Delete and directory listing log
 * failures instead of throwing; move and stream opening pass failures to the caller.
 */
using System;
using System.IO;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Scanner.PdfProducer.Common
{
    internal class FileSystemAccessor : IFileSystemAccessor
    {
        private static ILogger logger = Logger.GetLogger(typeof(FileSystemAccessor));

        public void DeleteFile(FileInfo file)
        {
            // A null file makes the Exists check throw; the catch below logs that case separately,
            // so this method never throws.
            try
            {
                if (file.Exists)
                {
                    file.Delete();
                }
            }
            catch (Exception exc)
            {
                if (file == null)
                {
                    logger.Error("Could not delete temporary file. File was null.");
                }
                else
                {
                    logger.Error(String.Format("Could not delete temporary file with name '{0}'.", file.FullName), exc);
                }
            }
        }

        /// <summary>
        /// Returns an empty array, never null, when the directory is missing or the listing fails,
        /// including a null directory, so callers can iterate without checks.
        /// </summary>
        public FileInfo[] GetFilesInDirectory(DirectoryInfo directory)
        {
            FileInfo[] result = null;
            try
            {
                if (!directory.Exists)
                {
                    return new FileInfo[0];
                }

                result = directory.GetFiles();
            }
            catch (Exception exc)
            {
                if (directory == null)
                {
                    logger.Error("Could not retrieve files from directory. Directory was null.");
                }
                else
                {
                    logger.Error(String.Format("Could not retrieve files from directory '{0}'", directory.FullName), exc);
                }

                result = new FileInfo[0];
            }
            return result;
        }

        public bool ExistsFile(FileInfo file)
        {
            if (file == null)
            {
                return false;
            }

            return file.Exists;
        }

        /// <summary>
        /// Null or empty arguments make this a silent no-op; otherwise FileInfo.MoveTo throws if
        /// the target already exists or the source is gone.
        /// </summary>
        public void MoveFile(FileInfo file, string targetPath)
        {
            if (String.IsNullOrEmpty(targetPath) || file == null)
            {
                return;
            }
            
            file.MoveTo(targetPath);
        }

        public bool ExistsDirectory(DirectoryInfo dir)
        {
            if (dir == null)
            {
                return false;
            }

            return dir.Exists;
        }

        /// <summary>
        /// DirectoryInfo.Create does nothing when the directory already exists, so repeated calls
        /// are harmless.
        /// </summary>
        public void CreateDirectory(DirectoryInfo dir)
        {
            if (dir != null)
            {
                dir.Create();
            }
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it.
        /// </summary>
        public System.IO.Stream OpenFileStream(FileInfo fileName,   System.IO.FileMode  mode, System.IO.FileAccess access) { return new System.IO.FileStream(fileName.FullName, mode, access); }
    }
}
