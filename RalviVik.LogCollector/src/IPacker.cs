namespace RalviVik.LogCollector
{
  using System.Collections.Generic;
  using System.ComponentModel;

  /// <summary>
  /// This interface defines all methods and properties that are required for zipping tasks.
  /// </summary>
  public interface IPacker : INotifyPropertyChanged
  {
    /// <summary>
    /// The create zip archive.
    /// </summary>
    /// <param name="destination">
    /// The destination.
    /// </param>
    /// <param name="systemInformationFiles">
    /// The system information files.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    string CreateZip(string destination, IEnumerable<string> systemInformationFiles = null);
  }
}
