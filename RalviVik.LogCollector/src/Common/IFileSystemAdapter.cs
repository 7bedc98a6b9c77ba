namespace RalviVik.LogCollector.Common
{
  using System.Collections.Generic;
  using System.IO;

  /// <summary>
  /// This interface defines all methods and properties that are required for file system access.
  /// </summary>
  public interface IFileSystemAdapter
  {
    /// <summary>
    /// Checks if the directory is accessible.
    /// </summary>
    /// <param name="path">Path to the directory.</param>
    /// <returns>True, if the directory can be accessed.</returns>
    bool IsDirectoryWritable(string path);

    /// <summary>
    /// Creates a directory, if not existent.
    /// </summary>
    /// <param name="path">Directory path.</param>
    void CreateDirectory(string path);

    /// <summary>
    /// Creates a file, if not existent.
    /// </summary>
    /// <param name="path">File path.</param>
    /// <param name="content">File content.</param>
    void CreateFile(string path, string content = null);

    /// <summary>
    /// Deletes a given directory.
    /// </summary>
    /// <param name="path">The directory path.</param>
    void DeleteDirectory(string path);

    /// <summary>
    /// Deletes the file.
    /// </summary>
    /// <param name="path">The file path.</param>
    void DeleteFile(string path);

    /// <summary>
    /// Checks if directory exists.
    /// </summary>
    /// <param name="path">Directory path.</param>
    /// <returns>True, if directory exists.</returns>
    bool DirectoryExists(string path);

    /// <summary>
    /// Checks if file exists.
    /// </summary>
    /// <param name="path">File path.</param>
    /// <returns>True, if file exists.</returns>
    bool FileExists(string path);

    /// <summary>
    /// Retreives the file names with specified extension.
    /// </summary>
    /// <param name="directoryPath">The directory path.</param>
    /// <param name="extension">The file extension.</param>
    /// <param name="option">The search option.</param>
    /// <returns>The file names.</returns>
    IEnumerable<string> GetFileNames(string directoryPath, string extension, SearchOption option = SearchOption.TopDirectoryOnly);

    /// <summary>
    /// Returns all files with specified file extension.
    /// </summary>
    /// <param name="directoryPath">The directory path.</param>
    /// <param name="extension">The file extension.</param>
    /// <param name="option">The search option.</param>
    /// <returns>The file paths.</returns>
    IEnumerable<string> GetFiles(string directoryPath, string extension, SearchOption option = SearchOption.TopDirectoryOnly);
  }
}
