/*
 * Synchronous or asynchronous events; the zero default is UI_EVENT_ASYNCHRONOUS.
 */
namespace UiPath
{
    public enum UiEventType
    {
        UI_EVENT_ASYNCHRONOUS = 0,
        UI_EVENT_SYNCHRONOUS = 1
    }
}
