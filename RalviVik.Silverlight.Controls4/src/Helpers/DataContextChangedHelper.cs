using System.Windows;

namespace RalviVik.Silverlight.Controls4.Helpers
{
    /// <summary>Tells an element that handles IDataContextChangedHandler when its DataContext changes.</summary>
    public static class DataContextChangedHelper<T> where T : FrameworkElement, IDataContextChangedHandler<T>
    {
        public static void Bind(T element)
        {
            ((FrameworkElement)element).DataContextChanged += (sender, e) => ((IDataContextChangedHandler<T>)element).DataContextChanged(element, e);
        }
    }
}
