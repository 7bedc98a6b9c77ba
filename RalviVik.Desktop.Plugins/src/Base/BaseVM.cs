using System.ComponentModel;

namespace RalviVik.Desktop.Plugins.Base
{
    /// <summary>
    /// The framework facade as view plug-ins and their view models use it.
    /// </summary>
    public interface IFrameworkFacade : IMessageTransmitter
    {
    }

    public abstract class BaseVM : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An empty name tells the view that every property changed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
