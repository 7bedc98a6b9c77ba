/*
 * Creates change inspectors from a template snapshot; a null snapshot gives an inspector that
 * treats the setting as new and always changed.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    public class HasChangesInspectorFactory : IHasChangesInspectorFactory
    {
        public IHasChangesInspector Create(ScanTemplateM initialState)
        {
            return new HasChangesInspector(initialState);
        }
    }
}
