/*
 * Find scope values, where the zero default is UI_FIND_CHILDREN.
 */
namespace UiPath
{
    public enum UiFindScope
    {
        UI_FIND_CHILDREN = 0,
        UI_FIND_DESCENDANTS = 1,
        UI_FIND_TOP_LEVELS = 2
    }
}
