namespace RalviVik.LogCollector
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;

  using RalviVik.LogCollector.Common;
  using RalviVik.LogCollector.Configuration;
  using RalviVik.LogCollector.Exceptions;
  using RalviVik.LogCollector.Properties;

  /// <summary>
  /// Collects the log files of the configured applications with the event logs and the system information
  /// into one zip, sets the applications' log levels and deletes their logs. The current action, the progress
  /// and errors are reported through PropertyChanged (CurrentAction, CurrentProgress, ErrorMessage).
  /// </summary>
  public class LogFileCollector : ILogFileCollector
  {
    /// <summary>
    /// Event log entries are read back this many days, so 7 covers the last week.
    /// </summary>
    private const int EventLogDays = 7;

    private readonly IFileSystemAdapter fileSystemAdapter = new FileSystemAdapter();

    private readonly IXmlParser xmlParser = new XmlParser();

    private readonly ISettingsAdapter settingsAdapter = new SettingsAdapter();

    private readonly IPathProvider pathProvider;

    private readonly ISystemInformationProvider systemInformationProvider;

    private readonly CFSAdapter cfsAdapter = new CFSAdapter();

    private string currentAction = Resources.NoCurrentAction;

    private double currentProgress;

    private string errorMessage;

    public LogFileCollector()
    {
      this.pathProvider = new PathProvider(this.fileSystemAdapter, this.xmlParser);
      this.systemInformationProvider = new SystemInformationProvider(this.fileSystemAdapter);
      // Runs on construction, so settings are loaded and log files found before any other call;
      // failures show up in CurrentAction and ErrorMessage rather than as exceptions.
      this.InitializeApplications();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public string CurrentAction
    {
      get { return this.currentAction; }
      private set { this.currentAction = value; this.OnPropertyChanged(nameof(this.CurrentAction)); }
    }

    public double CurrentProgress
    {
      get { return this.currentProgress; }
      private set { this.currentProgress = value; this.OnPropertyChanged(nameof(this.CurrentProgress)); }
    }

    public string ErrorMessage
    {
      get { return this.errorMessage; }
      private set { this.errorMessage = value; this.OnPropertyChanged(nameof(this.ErrorMessage)); }
    }

    /// <summary>
    /// A failed event log or system information step is recorded and then skipped, so the zip is
    /// still built from whatever was collected.
    /// </summary>
    public void Execute(string destination, bool uploadToCFS, string customerID = "")
    {
      this.CurrentProgress = 0;
      List<string> systemInformationFiles = new List<string>();

      this.CurrentAction = Resources.ActionCollectEventlog;
      try
      {
        // Any exception ends this block: if the Application log fails, the System log is not read;
        // if only the System log fails, the Application file stays in the list.
        systemInformationFiles.Add(this.systemInformationProvider.RetrieveEventLogEntries(destination, "Application", EventLogDays));
        systemInformationFiles.Add(this.systemInformationProvider.RetrieveEventLogEntries(destination, "System", EventLogDays));
        this.Done(Resources.ActionCollectEventlog);
      }
      catch (Exception)
      {
        this.Fail(Resources.ActionCollectEventlog, Resources.EventLogFailedMessage);
      }

      this.CurrentAction = Resources.ActionCollectSysInfo;
      try
      {
        systemInformationFiles.Add(this.systemInformationProvider.RetrieveSystemInformation(destination));
        this.Done(Resources.ActionCollectSysInfo);
      }
      catch (SysInfoFailedException)
      {
        this.Fail(Resources.ActionCollectSysInfo, Resources.SysInfoFailedMessage);
      }

      this.CurrentAction = Resources.ActionZipFiles;
      Packer packer = new Packer(this.settingsAdapter, this.fileSystemAdapter);
      // Only the packer reports progress, so CurrentProgress stays 0 through the earlier steps.
      packer.PropertyChanged += (sender, e) => this.CurrentProgress = packer.Progress;
      string zipPath = packer.CreateZip(destination, systemInformationFiles);
      this.Done(Resources.ActionZipFiles);

      if (uploadToCFS)
      {
        this.CurrentAction = Resources.ActionCFSUpload;
        // Result blocks until the upload ends; an exception inside the task comes out as
        // AggregateException.
        if (this.cfsAdapter.Send(zipPath, customerID).Result)
        {
          this.Done(Resources.ActionCFSUpload);
        }
        else
        {
          this.Fail(Resources.ActionCFSUpload, Resources.CFSUploadFailed);
        }
      }
    }

    public void InitializeApplications()
    {
      this.CurrentAction = Resources.ActionInitialize;
      this.settingsAdapter.LoadSettings();
      // With no applications configured, nothing else is initialized and the user settings are not
      // saved.
      if (!this.settingsAdapter.CurrentApplications.Any())
      {
        this.Fail(Resources.ActionInitialize, Resources.NoApplicationsFoundErrorMessage);
        return;
      }

      foreach (Application application in this.settingsAdapter.CurrentApplications)
      {
        // Applications not installed on this machine have no folder to search.
        if (!this.fileSystemAdapter.DirectoryExists(application.Path))
        {
          continue;
        }

        foreach (Log4NetFile file in this.pathProvider.RetrieveLogForNetFilePaths(application.Path, application.Executable, application.IsServerApplication))
        {
          this.settingsAdapter.AddLog4NetConfigFile(application, file);
        }

        // Cleared first, so the log file list comes only from the log4net files known now and
        // repeated initialization does not pile up entries.
        this.settingsAdapter.ClearLogFiles(application);
        // Must follow the loop above, because the log file paths are read from the log4net files
        // just added.
        foreach (LogFile logFile in this.pathProvider.RetrieveLogFilePaths(this.settingsAdapter.GetLogForNetFiles(application)))
        {
          this.settingsAdapter.AddLogFile(application, logFile);
        }
      }

      this.settingsAdapter.SyncApplications();
      // Returns before SaveUserSettings when no application has a log4net file.
      if (!this.settingsAdapter.CurrentApplications.Any(a => a.Log4NetConfigFiles.Any()))
      {
        this.Fail(Resources.ActionInitialize, Resources.NoLog4NetConfigFilesErrorMessage);
        return;
      }

      // On the first start the user settings are the global ones, saved before their log4net files were found:
      // saved with them, their levels are the defaults.
      this.settingsAdapter.SaveUserSettings();
      this.Done(Resources.ActionInitialize);
    }

    public bool IsModuleLoggingEnabled(string moduleName)
    {
      return this.settingsAdapter.IsModuleLoggingEnabled(moduleName);
    }

    public bool ModuleExists(string moduleName)
    {
      return this.settingsAdapter.ApplicationExists(moduleName);
    }

    public void DeleteLogFiles()
    {
      this.CurrentAction = Resources.ActionDeleteLogfiles;
      try
      {
        // Only files that exist are deleted. An access failure stops the loop, and the files
        // already deleted stay deleted.
        foreach (LogFile logFile in this.settingsAdapter.CurrentApplications.SelectMany(a => this.settingsAdapter.GetLogFiles(a)))
        {
          if (this.fileSystemAdapter.FileExists(logFile.Path))
          {
            this.fileSystemAdapter.DeleteFile(logFile.Path);
          }
        }
      }
      catch (UnauthorizedAccessException)
      {
        this.Fail(Resources.ActionDeleteLogfiles, Resources.NoWritePermission);
        return;
      }

      this.Done(Resources.ActionDeleteLogfiles);
    }

    public void ToggleModuleLogging(string moduleName)
    {
      // The text is picked from the state before the toggle: logging that is enabled now is being
      // disabled.
      this.CurrentAction = string.Format(this.IsModuleLoggingEnabled(moduleName) ? Resources.ActionDisableLogging : Resources.ActionEnableLogging, moduleName);
      this.settingsAdapter.ToggleModuleLogging(moduleName);
    }

    /// <summary>
    /// Writes the target level into every logger of every log4net configuration found; an empty target
    /// writes each logger's default level, as kept in the user settings.
    /// </summary>
    public void UpdateAllComponentsLogLevels(string targetLevel = "")
    {
      this.CurrentAction = Resources.ActionUpdateLogLevel;
      try
      {
        foreach (Log4NetFile file in this.settingsAdapter.CurrentApplications.SelectMany(a => this.settingsAdapter.GetLogForNetFiles(a)))
        {
          foreach (LogLevel level in file.LogLevelSettings)
          {
            // With an empty target each logger gets its default; a logger whose default is empty
            // is left unchanged.
            string newLevel = string.IsNullOrEmpty(targetLevel) ? this.settingsAdapter.GetDefaultLevel(file, level) : targetLevel;
            if (!string.IsNullOrEmpty(newLevel))
            {
              this.xmlParser.UpdateLogLevel(file.Path, level.LevelType, newLevel, level.Name);
            }
          }
        }
      }
      catch (UnauthorizedAccessException)
      {
        // Files written before the failure keep their new level, but the settings are neither
        // updated nor saved.
        this.Fail(Resources.ActionUpdateLogLevel, Resources.NoWritePermission);
        return;
      }

      // Settings are updated and saved only after every file was written.
      this.settingsAdapter.UpdateLogLevel(targetLevel);
      this.settingsAdapter.SaveUserSettings();
      this.Done(Resources.ActionUpdateLogLevel);
    }

    public string GetLastUsedLogLevel()
    {
      return this.settingsAdapter.LastUsedLogLevel;
    }

    public bool HasManualChanges()
    {
      return this.settingsAdapter.ManualChangesExist();
    }

    public void RevertManualChanges()
    {
      // An empty last used level restores every logger's default, through the empty target rule.
      this.UpdateAllComponentsLogLevels(this.settingsAdapter.LastUsedLogLevel);
    }

    public void KeepManualChanges()
    {
      this.settingsAdapter.SetCurrentAsDefault();
    }

    private void Done(string action)
    {
      this.CurrentAction = string.Format(Resources.CurrentActionDone, action);
    }

    private void Fail(string action, string message)
    {
      // ErrorMessage is set only here and never cleared by Done, so an earlier error stays visible
      // after later steps succeed.
      this.CurrentAction = string.Format(Resources.CurrentActionFailed, action);
      this.ErrorMessage = message;
    }

    private void OnPropertyChanged(string propertyName)
    {
      // The null-conditional reads the event once, so a handler removed on another thread between
      // the check and the call cannot cause a NullReferenceException.
      this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
