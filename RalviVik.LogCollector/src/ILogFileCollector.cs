namespace RalviVik.LogCollector
{
  using System.ComponentModel;

  /// <summary>
  /// This interface defines all methods and properties that are required for the log file collector.
  /// </summary>
  public interface ILogFileCollector : INotifyPropertyChanged
  {
    /// <summary>
    /// The execute.
    /// </summary>
    /// <param name="destination">
    /// The destination.
    /// </param>
    /// <param name="uploadToCFS">
    /// The upload to CFS.
    /// </param>
    /// <param name="customerID">
    /// The customer id.
    /// </param>
    void Execute(string destination, bool uploadToCFS, string customerID = "");

    /// <summary>
    /// The initialize applications.
    /// </summary>
    void InitializeApplications();

    /// <summary>
    /// The is module logging enabled.
    /// </summary>
    /// <param name="moduleName">
    /// The module name.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    bool IsModuleLoggingEnabled(string moduleName);

    /// <summary>
    /// The module exists.
    /// </summary>
    /// <param name="moduleName">
    /// The module name.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    bool ModuleExists(string moduleName);

    /// <summary>
    /// Deletes the log files.
    /// </summary>
    void DeleteLogFiles();

    /// <summary>
    /// Toggles the logging for a given module.
    /// </summary>
    /// <param name="moduleName">Name of the module.</param>
    void ToggleModuleLogging(string moduleName);

    /// <summary>
    /// Changes the log level for all loggers to a manual mode, which writes more log information than for normal use.
    /// </summary>
    /// <param name="targetLevel">The target log level. E.g. INFO, DEBUG.</param>
    void UpdateAllComponentsLogLevels(string targetLevel = "");

    /// <summary>
    /// The get last used log level. 
    /// Reads first the user settings file.
    /// </summary>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    string GetLastUsedLogLevel();

    /// <summary>
    /// The has manual changes.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    bool HasManualChanges();

    /// <summary>
    /// The ignore manual changes.
    /// </summary>
    void RevertManualChanges();

    /// <summary>
    /// The keep manual changes.
    /// </summary>
    void KeepManualChanges(); 
  }
}
