/*
 * Provides PropertyChanged for view models. Subclasses call NotifyPropertyChanged with the
 * property name after storing a new value.
 */
namespace RalviVik.LogCollector.Client.ViewModels
{
    using System.ComponentModel;

    /// <summary>
    /// Base class for ViewModel classes.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        #region Public Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Public Methods and Operators

        protected void NotifyPropertyChanged(string propertyName)
        {
            // Nothing is raised when no handler is attached.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
