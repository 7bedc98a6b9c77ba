namespace RalviVik.LogCollector
{
  using System.Collections.Generic;

  using RalviVik.LogCollector.Configuration;

  /// <summary>
  /// This interface defines all methods and properties that are required for the path provider.
  /// </summary>
  public interface IPathProvider
  {
    /// <summary>
    /// The retrieve log file paths.
    /// </summary>
    /// <param name="logForNetFiles">
    /// The log For Net Files.
    /// </param>
    /// <returns>
    /// The <see cref="IEnumerable"/>.
    /// </returns>
    IEnumerable<LogFile> RetrieveLogFilePaths(IEnumerable<Log4NetFile> logForNetFiles);

    /// <summary>
    /// Gets all log file paths.
    /// </summary>
    /// <param name="installationPath">
    /// The installation path.
    /// </param>
    /// <param name="executable">
    /// The executable name.
    /// </param>
    /// <param name="isServerApplication">
    /// The is server application.
    /// </param>
    /// <returns>
    /// The <see cref="IEnumerable"/>.
    /// </returns>
    IEnumerable<Log4NetFile> RetrieveLogForNetFilePaths(string installationPath, string executable, bool isServerApplication);
  }
}
