/*
 * Actions a tracking view can report; None is the zero value.
 */
namespace RalviVik.TrackingUI
{
    public enum TrackingViewActionType
    {
        None,
        View,
        Upload,
        Remove,
    }
}
