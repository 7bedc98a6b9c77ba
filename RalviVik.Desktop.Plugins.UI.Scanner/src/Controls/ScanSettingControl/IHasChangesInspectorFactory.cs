/*
 * Declares a factory that builds a change inspector, taking a scan template as its initial state.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    public interface IHasChangesInspectorFactory
    {
        IHasChangesInspector Create(ScanTemplateM initialState);
    }
}
