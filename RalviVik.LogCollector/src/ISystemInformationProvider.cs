namespace RalviVik.LogCollector
{
  /// <summary>
  /// This interface defines all methods and properties that are required for the system information provider.
  /// </summary>
  public interface ISystemInformationProvider
  {
    /// <summary>
    /// The retrieve event log entries.
    /// </summary>
    /// <param name="path">
    /// The path.
    /// </param>
    /// <param name="eventLogName">
    /// The event log name.
    /// </param>
    /// <param name="numberOfDays">
    /// The number of days.
    /// </param>
    /// <param name="entryType">
    /// The entry type.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    string RetrieveEventLogEntries(string path, string eventLogName, int numberOfDays, string entryType = null);

    /// <summary>
    /// The retrieve system information.
    /// </summary>
    /// <param name="path">
    /// The path.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    string RetrieveSystemInformation(string path);
  }
}
