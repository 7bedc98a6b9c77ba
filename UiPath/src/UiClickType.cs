/*
 * Click kinds, where the zero default value is UI_CLICK_SINGLE.
 */
namespace UiPath
{
    public enum UiClickType
    {
        UI_CLICK_DOUBLE = 1,
        UI_CLICK_DOWN = 2,
        UI_CLICK_SINGLE = 0,
        UI_CLICK_UP = 3
    }
}
