namespace RalviVik.LogCollector.Common
{
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Security.AccessControl;

  internal class FileSystemAdapter : IFileSystemAdapter
  {
    /// <summary>
    /// Checks if the directory is accessible.
    /// </summary>
    /// <param name="path">Path to the directory.</param>
    /// <returns>True, if the directory can be accessed.</returns>
    public bool IsDirectoryWritable(string path)
    {
      bool isWritable = false;

      DirectoryInfo directoryInfo = new DirectoryInfo(path);

      // The rule is built from the current account's SecurityIdentifier, the form the existing
      // rules are read in.
      FileSystemAccessRule accessRule = new FileSystemAccessRule(System.Security.Principal.WindowsIdentity.GetCurrent().User, FileSystemRights.FullControl, AccessControlType.Allow);

      AuthorizationRuleCollection rules = directoryInfo.GetAccessControl().GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));

      // A rule matches when it has the same account, rights and access type.
      if (rules.Cast<FileSystemAccessRule>().Any(rule => rule.IdentityReference == accessRule.IdentityReference && rule.FileSystemRights == accessRule.FileSystemRights && rule.AccessControlType == accessRule.AccessControlType))
      {
        isWritable = true;
      }

      return isWritable;
    }

    /// <summary>
    /// Creates a directory, if not existent.
    /// </summary>
    /// <param name="path">Directory path.</param>
    public void CreateDirectory(string path)
    {
      // Directory.CreateDirectory creates any missing parents and does nothing if the directory
      // already exists.
      Directory.CreateDirectory(path);
    }

    /// <summary>
    /// Creates a file, if not existent.
    /// </summary>
    /// <param name="path">File path.</param>
    /// <param name="content">File content.</param>
    public void CreateFile(string path, string content = null)
    {
      File.WriteAllText(path, content ?? string.Empty);
    }

    /// <summary>
    /// Deletes a given directory.
    /// </summary>
    /// <param name="path">The directory path.</param>
    public void DeleteDirectory(string path)
    {
      // Directory.Delete without the recursive flag throws when the directory is not empty.
      Directory.Delete(path);
    }

    /// <summary>
    /// Deletes the file.
    /// </summary>
    /// <param name="path">The file path.</param>
    public void DeleteFile(string path)
    {
      File.Delete(path);
    }

    /// <summary>
    /// Checks if directory exists.
    /// </summary>
    /// <param name="path">Directory path.</param>
    /// <returns>True, if directory exists.</returns>
    public bool DirectoryExists(string path)
    {
      return Directory.Exists(path);
    }

    /// <summary>
    /// Checks if file exists.
    /// </summary>
    /// <param name="path">File path.</param>
    /// <returns>True, if file exists.</returns>
    public bool FileExists(string path)
    {
      return File.Exists(path);
    }

    /// <summary>
    /// Retreives the file names with specified extension.
    /// </summary>
    /// <param name="directoryPath">The directory path.</param>
    /// <param name="extension">The file extension.</param>
    /// <param name="option">The search option.</param>
    /// <returns>The file names.</returns>
    public IEnumerable<string> GetFileNames(string directoryPath, string extension, SearchOption option = SearchOption.TopDirectoryOnly)
    {
      // Only the file names are returned; directory parts are dropped, so equal names from
      // different subfolders appear more than once.
      return Directory.GetFiles(directoryPath, extension, option).Select(p => new FileInfo(p).Name);
    }

    /// <summary>
    /// Returns all files with specified file extension.
    /// </summary>
    /// <param name="directoryPath">The directory path.</param>
    /// <param name="extension">The file extension.</param>
    /// <param name="option">The search option.</param>
    /// <returns>The file paths.</returns>
    public IEnumerable<string> GetFiles(string directoryPath, string extension, SearchOption option = SearchOption.TopDirectoryOnly)
    {
      return Directory.GetFiles(directoryPath, extension, option);
    }
  }
}
