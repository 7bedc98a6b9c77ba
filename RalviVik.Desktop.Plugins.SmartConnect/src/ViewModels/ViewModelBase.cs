/*
 * Base class for view models that raises PropertyChanged by name; the handler is copied to a local
 * so an unsubscribe after the null check cannot leave it null.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalviVik.Desktop.Plugins.SmartConnect.ViewModels
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            var propertyHandler = PropertyChanged;
            if (propertyHandler != null)
            {
                propertyHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
