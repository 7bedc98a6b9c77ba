using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// The kit's combo box, base of the configurators' combo boxes (011's OCRHeaderComboBox), which prepare
    /// their item containers themselves.
    /// </summary>
    public class EnhancedComboBox : ComboBox
    {
    }
}
