using System.Windows.Controls;

namespace RalviVik.Wpf.Controls
{
    /// <summary>
    /// The DW button whose content is an icon glyph; its callers use it as a plain button.
    /// </summary>
    public class FontIconButton : Button
    {
    }
}
