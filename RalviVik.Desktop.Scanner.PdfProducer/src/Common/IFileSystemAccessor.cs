/*
 * Abstracts the file and directory operations needed here, so code can work with FileInfo and
 * DirectoryInfo through a replaceable accessor.
 */
using System.IO;

namespace RalviVik.Desktop.Scanner.PdfProducer.Common
{
    internal interface IFileSystemAccessor
    {
        void DeleteFile(FileInfo file);
        FileInfo[] GetFilesInDirectory(DirectoryInfo directory);

        bool ExistsFile(FileInfo file);
        void MoveFile(FileInfo file, string targetPath);

        bool ExistsDirectory(DirectoryInfo dir);
        void CreateDirectory(DirectoryInfo dir);

        Stream OpenFileStream(FileInfo fileName, FileMode mode, FileAccess access);
    }
}
