using System.Windows.Controls;

namespace RalviVik.Wpf.Controls
{
    /// <summary>
    /// The DW indicator shown beside an input; it presents whatever content its owner gives it.
    /// </summary>
    public class DWIndicator : ContentControl
    {
    }
}
