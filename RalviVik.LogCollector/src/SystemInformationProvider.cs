namespace RalviVik.LogCollector
{
  using System;
  using System.Diagnostics;
  using System.Linq;
  using System.Text;

  using RalviVik.LogCollector.Common;
  using RalviVik.LogCollector.Exceptions;

  /// <summary>
  /// Provides access to system related information.
  /// </summary>
  internal class SystemInformationProvider : ISystemInformationProvider
  {
    /// <summary>
    /// The file system adapter.
    /// </summary>
    private readonly IFileSystemAdapter fileSystemAdapter;

    /// <summary>
    /// Initializes a new instance of the <see cref="SystemInformationProvider"/> class.
    /// </summary>
    /// <param name="fileSystemAdapter">The file system adapter.</param>
    public SystemInformationProvider(IFileSystemAdapter fileSystemAdapter)
    {
      // A null adapter falls back to the real file system.
      this.fileSystemAdapter = fileSystemAdapter != null ? fileSystemAdapter : new FileSystemAdapter();
    }

    /// <summary>
    /// The retrieve event log entries.
    /// </summary>
    /// <param name="path">
    /// The path.
    /// </param>
    /// <param name="eventLogName">
    /// The event Log Name.
    /// </param>
    /// <param name="numberOfDays">
    /// The number Of Days.
    /// </param>
    /// <param name="entryType">
    /// The entry Type.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public string RetrieveEventLogEntries(string path, string eventLogName, int numberOfDays, string entryType = null)
    {
      if (!this.fileSystemAdapter.DirectoryExists(path))
      {
        this.fileSystemAdapter.CreateDirectory(path);
      }

      // The log name is used in the file name as given, for example System gives
      // EventLogs_System.log.
      string eventFile = path + @"\EventLogs_" + eventLogName + ".log";

      // First throws InvalidOperationException when no event log has exactly this name.
      EventLog eventLog = EventLog.GetEventLogs().Where(e => e.Log.Equals(eventLogName)).First();

      StringBuilder sb = new StringBuilder();
      char[] newlineAsCharArray = Environment.NewLine.ToCharArray();

      // TimeSpan.Days counts whole days only, so numberOfDays 1 keeps entries younger than 24
      // hours and 0 keeps none. Enum.Parse is case-sensitive and throws on an unknown entry type.
      var entries = from entry in eventLog.Entries.Cast<EventLogEntry>()
                      where DateTime.Now.Subtract(entry.TimeGenerated).Days < numberOfDays &&
                          (string.IsNullOrEmpty(entryType) || entry.EntryType.Equals((EventLogEntryType)Enum.Parse(typeof(EventLogEntryType), entryType)))
                      orderby entry.TimeGenerated descending
                      select entry;

      // Field values and messages are inserted without XML escaping, so the output is
      // line-oriented text shaped like XML.
      var res = from entry in entries
                select "<event timestamp=\"" + entry.TimeGenerated + "\" level=\"" + entry.EntryType + "\" username=\"" + entry.UserName + "\" host=\"" + entry.MachineName + "\"><message>" + entry.Message.TrimStart(newlineAsCharArray).TrimEnd(newlineAsCharArray).Trim() + "</message></event>" + Environment.NewLine;

      res.ToList().ForEach(element => sb.Append(element));

      this.fileSystemAdapter.CreateFile(eventFile, sb.ToString());

      return eventFile;
    }

    /// <summary>
    /// The retrieve system information.
    /// </summary>
    /// <param name="path">
    /// The path.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    /// <exception cref="SysInfoFailedException">
    /// </exception>
    public string RetrieveSystemInformation(string path)
    {
      string systemInterformationFile = path + @"\SystemInformation.nfo";

      ProcessStartInfo p = new ProcessStartInfo("msinfo32.exe");
      // The output path is quoted so msinfo32 accepts paths with spaces.
      p.Arguments = "/nfo \"" + systemInterformationFile + "\"";
      p.UseShellExecute = false;
      p.CreateNoWindow = true;
      p.WindowStyle = ProcessWindowStyle.Hidden;
      try
      {
        Process systemInfo = Process.Start(p);
        // Blocks until msinfo32 finishes writing the file, which can take a long time.
        systemInfo.WaitForExit();
        systemInfo.Close();
      }
      catch (Exception e)
      {
        throw new SysInfoFailedException("There was a problem creating the system information file.", e);
      }
      finally
      {
        // This check also runs after a failed start, so its exception replaces the one thrown in
        // the catch block.
        if (!this.fileSystemAdapter.FileExists(systemInterformationFile))
        {
          throw new SysInfoFailedException("The system information file has not been created.");
        }
      }

      return systemInterformationFile;
    }
  }
}
