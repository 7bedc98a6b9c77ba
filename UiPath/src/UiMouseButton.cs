/*
 * Mouse buttons for IUiSystem.MonitorClick; the zero default is UI_BTN_LEFT.
 */
namespace UiPath
{
    public enum UiMouseButton
    {
        UI_BTN_LEFT = 0,
        UI_BTN_MIDDLE = 2,
        UI_BTN_RIGHT = 1,
    }
}
