/*
 * Event payload pairing a view action with the selected item; only the constructor sets either
 * value.
 */
using System;

namespace RalviVik.TrackingUI
{
    public class TrackingViewEventArgs : EventArgs
    {
        public TrackingViewActionType ActionType { get; private set; }
        public object SelectedItem { get; private set; }

        public TrackingViewEventArgs(TrackingViewActionType type, object selectedItem)
        {
            ActionType = type;
            SelectedItem = selectedItem;
        }
    }
}
