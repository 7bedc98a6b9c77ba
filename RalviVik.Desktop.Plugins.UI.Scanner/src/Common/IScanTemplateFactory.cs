using System.Threading.Tasks;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.Plugins.Base;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    /// <summary>
    /// Builds scan profiles: the default one of the default device or of a given device, and applies edited settings
    /// to an existing one.
    /// </summary>
    public interface IScanTemplateFactory
    {
        IFrameworkFacade FrameworkFacade { get; set; }
        Task<ScanTemplateM> CreateDefaultScanTemplate();
        ScanTemplateM CreateDefaultScanTemplate(DeviceInformation deviceInformation, DeviceCapabilities deviceCapabilities);
        void ModifyExistingScanTemplate(ScanTemplateM exisiting, IScanSettingPropertyCollection propertyCollection);
    }
}
