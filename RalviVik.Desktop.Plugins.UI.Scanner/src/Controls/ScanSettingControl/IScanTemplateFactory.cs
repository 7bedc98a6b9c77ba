/*
 * Declares how scan templates are built from device information and capabilities: a default
 * template, a new template from a property collection, or a change to an existing template. The
 * message transmitter can only be set, since the interface declares no getter.
 */
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    public interface IScanTemplateFactory
    {
        IMessageTransmitter FrameworkFacade { set; }
        ScanTemplateM CreateDefaultScanTemplate(DeviceInformation deviceInformation, DeviceCapabilities deviceCapabilities);
        ScanTemplateM CreateNewScanTemplate(DeviceInformation deviceInformation, DeviceCapabilities deviceCapabilities, IScanSettingPropertyCollection propertyCollection);
        ScanTemplateM ModifyExistingScanTemplate(ScanTemplateM exisiting, DeviceInformation deviceInformation, DeviceCapabilities deviceCapabilities, IScanSettingPropertyCollection propertyCollection);
    }
}
