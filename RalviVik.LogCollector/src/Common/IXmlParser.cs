namespace RalviVik.LogCollector.Common
{
  using System.Collections.Generic;
  using RalviVik.LogCollector.Configuration;

  /// <summary>
  /// This interface defines all methods and properties that are required for xml access.
  /// </summary>
  internal interface IXmlParser
  {
    /// <summary>Get all loggers from the log config file.</summary>
    /// <param name="path">Path of the config file.</param>
    /// <returns>The collection of loggers.</returns>
    IList<LogLevel> GetLogLevels(string path);

    /// <summary>Returns the path to the rolling file log.</summary>
    /// <param name="path">Path of the config file.</param>
    /// <returns>The path to the log file.</returns>
    IEnumerable<string> ParseLogPathsFromConfig(string path);

    /// <summary>
    /// The update log level.
    /// </summary>
    /// <param name="path">
    /// The path.
    /// </param>
    /// <param name="elementName">
    /// The element name. Is root or logger
    /// </param>
    /// <param name="LogLevel">
    /// The log level.
    /// </param>
    /// <param name="name">
    /// The name of the logger.
    /// </param>
    void UpdateLogLevel(string path, string elementName, string LogLevel, string name = null);
  }
}
