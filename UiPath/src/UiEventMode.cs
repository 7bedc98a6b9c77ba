/*
 * Event mode for IUiSystem.MonitorClick; the zero default is UI_EVENT_FORWARD.
 */
namespace UiPath
{
    public enum UiEventMode
    {
        UI_EVENT_BLOCK = 1,
        UI_EVENT_FORWARD = 0
    }
}
