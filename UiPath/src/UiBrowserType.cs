/*
 * Browser choices for UiBrowserClass.Start; the zero default is UI_BROWSER_DEFAULT.
 */
namespace UiPath
{
    public enum UiBrowserType
    {
        UI_BROWSER_CHROME = 3,
        UI_BROWSER_DEFAULT = 0,
        UI_BROWSER_FF = 2,
        UI_BROWSER_IE = 1
    }
}
