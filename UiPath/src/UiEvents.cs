namespace UiPath
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event side of the node coclasses; the provider class adds and removes the sinks.
    /// </summary>
    [ComEventInterface(typeof(IUiNodeEvents), typeof(IUiNodeEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IUiNodeEvents_Event
    {
    }

    /// <summary>
    /// Event side of UiSystem (mouse and keyboard monitoring).
    /// </summary>
    [ComEventInterface(typeof(IUiEvents), typeof(IUiEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IUiEvents_Event
    {
    }

    /// <summary>
    /// What a monitored mouse or keyboard event passes. Id: a placeholder, the tree holds no copy.
    /// </summary>
    [ComImport, Guid("569C74B9-90FB-48AD-B668-5488FC452A4C"), TypeLibType((short) 0x10c0)]
    public interface UiEventInfo
    {
    }
}
