/*
 * Declares a check of a scan-setting property collection for changes, plus whether the setting is
 * new.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    public interface IHasChangesInspector
    {
        bool HasChanges(IScanSettingPropertyCollection propertyCollection);
        bool IsSettingNew { get; }
    }
}
