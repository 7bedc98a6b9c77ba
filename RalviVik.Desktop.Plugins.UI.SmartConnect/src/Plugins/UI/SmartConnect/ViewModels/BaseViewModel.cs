using System.ComponentModel;

namespace RalviVik.Desktop.Plugins.UI.SmartConnect.ViewModels
{
    /// <summary>
    /// Base of the plug-in's view models: raises PropertyChanged for the views bound to them.
    /// </summary>
    internal abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
