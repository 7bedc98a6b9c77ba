/*
 * Observable collection of TabItem objects, adding nothing beyond a parameterless constructor.
 */
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    public class ButtonTabItemCollection : ObservableCollection<TabItem>
    {
        public ButtonTabItemCollection()
            : base()
        { }
    }
}
