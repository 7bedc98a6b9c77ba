/*
 * Input delivery choices; the zero default is UI_HARDWARE_EVENTS.
 */
namespace UiPath
{
    public enum UiInputMethod
    {
        UI_CONTROL_API = 2,
        UI_HARDWARE_EVENTS = 0,
        UI_WIN32_MSG = 1
    }
}
