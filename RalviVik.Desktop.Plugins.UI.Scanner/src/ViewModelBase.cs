using System.ComponentModel;
using System.Windows;

namespace RalviVik.Desktop.Plugins.UI.Scanner {
  /// <summary>
  /// Base class for a view model.
  /// </summary>
  public abstract class ViewModelBase : INotifyPropertyChanged {
    /// <summary>
    /// Event that will be raised when a property is changed.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Notify observers that a property changed.
    /// </summary>
    /// <param name="propertyName">Name of the property that changed.</param>
    protected void OnPropertyChanged(string propertyName) {
      // The handler is copied to a local first, so a handler removed between the null check and
      // the call cannot cause a null call.
      var handler = this.PropertyChanged;
      if (handler != null) {
        handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
