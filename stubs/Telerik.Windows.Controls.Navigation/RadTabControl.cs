// Stand-in for Telerik.Windows.Controls.RadTabControl and RadTabItem: the WPF TabControl and TabItem.
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadTabControl : TabControl
    {
    }

    public class RadTabItem : TabItem
    {
    }
}
