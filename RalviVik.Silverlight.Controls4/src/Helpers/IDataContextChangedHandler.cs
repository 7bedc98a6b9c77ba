using System.Windows;

namespace RalviVik.Silverlight.Controls4.Helpers
{
    /// <summary>
    /// Use this interface for binding this object to our custom 
    /// implementation of framework elements marked as DataContextChanged listeners via 
    /// DataContextChangedListenerBehavior class. 
    /// </summary>
    public interface IDataContextChangedHandler<T>
        where T : FrameworkElement
    {

        /// <summary>
        /// Called with the element whose DataContext changed and the old and new values.
        /// </summary>
        void DataContextChanged(T sender, DependencyPropertyChangedEventArgs e);
    }
}
