/*
 * Contract for a scan-settings editor: Display loads a ScanTemplateM asynchronously, Retrieve
 * returns the edited template, and the two events report invalid or changed settings.
 */
using System;
using System.Threading.Tasks;
using RalviVik.Desktop.Plugins.UI.Scanner.Clients;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    public interface IScanSettingControlVM
    {
        event EventHandler InvalidSetting;

        event EventHandler<SettingsChangedEventArgs> SettingChanged;

        Task Display(ScanTemplateM template);

        ScanTemplateM Retrieve();
    }
}
