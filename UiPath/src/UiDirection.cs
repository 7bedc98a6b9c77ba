/*
 * Four sides, numbered left, top, right, bottom upward from zero.
 */
namespace UiPath
{
    public enum UiDirection
    {
        UI_BOTTOM = 3,
        UI_LEFT = 0,
        UI_RIGHT = 2,
        UI_TOP = 1
    }
}
