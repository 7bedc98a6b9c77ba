/*
 * Defines the menu item type and the observable collection type that DropDownButton's
 * ContextMenuItems property takes.
 */
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    public class DropDownButtonItem : RadMenuItem
    {
        public DropDownButtonItem()
            : base()
        {
        }
    }
    
    public class DropDownButtonItemCollection : ObservableCollection<DropDownButtonItem>
    {
        public DropDownButtonItemCollection() : base() { }
    }
}
