namespace UiPath
{
    using System.Runtime.InteropServices;

    // Coclass interfaces: each carries the id of its default interface, which UiFactory passes to
    // CreateCOMObject as the interface id, and names the class whose id it passes as the class id.

    [ComImport, Guid("0F76C1CC-3D77-4204-8050-777382467815"), CoClass(typeof(UiNodeClass))]
    public interface UiNode : IUiNode, IUiNodeEvents_Event
    {
    }

    [ComImport, Guid("8F65E939-920D-4551-A9A8-56EE96B3C076"), CoClass(typeof(UiBrowserClass))]
    public interface UiBrowser : IUiBrowser, IUiNodeEvents_Event
    {
    }

    [ComImport, Guid("9409E12E-5B2E-4AF8-A598-C17A45AA14AA"), CoClass(typeof(UiWindowClass))]
    public interface UiWindow : IUiWindow
    {
    }

    [ComImport, Guid("4AC399B5-0537-43DF-9763-1E2A16158F09"), CoClass(typeof(UiRegionClass))]
    public interface UiRegion : IUiRegion
    {
    }

    [ComImport, Guid("072DB30D-4F84-4D9C-B957-D1240DD8B9A0"), CoClass(typeof(UiImageClass))]
    public interface UiImage : IUiImage
    {
    }

    [ComImport, Guid("CC4B2BEF-7E1D-46B1-BFA4-1450EAE46FE8"), CoClass(typeof(UiSystemClass))]
    public interface UiSystem : IUiSystem, IUiEvents_Event
    {
    }

    /// <summary>
    /// Id: a placeholder; the tree holds no copy of this interface's id in the type library.
    /// </summary>
    [ComImport, Guid("F16FA0F4-06DF-4864-8D71-0CC4784C8040"), CoClass(typeof(UiNodeMonitorClass))]
    public interface UiNodeMonitor
    {
    }

    /// <summary>
    /// Id: a placeholder; the tree holds no copy of this interface's id in the type library.
    /// </summary>
    [ComImport, Guid("0066B0E9-6AD2-4A70-84D5-700766CBE002"), CoClass(typeof(UiScrapeOptionsClass))]
    public interface UiScrapeOptions : IUiScrapeOptions
    {
    }
}
