/*
 * Abstracts creation of IScanSettingPropertyCollection instances, so callers need no concrete
 * type.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    public interface IScanSettingPropertyCollectionFactory
    {
        IScanSettingPropertyCollection Create();
    }
}
