namespace RalviVik.Desktop.Plugins.SmartConnect.Common.Implementations
{
  using System.ComponentModel;

  /// <summary>
  /// Base for types that raise PropertyChanged. Subclasses pass the exact property name, and
  /// nothing is raised when no handler is attached.
  /// </summary>
  public abstract class PropertyChangedImpl : INotifyPropertyChanged
  {
    /// <summary>
    /// Occurs when a property value changes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Called when [property changed].
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    protected void OnPropertyChanged(string propertyName)
    {
      // Copy a reference to avoid concurrency issues.
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null)
      {
        propertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
