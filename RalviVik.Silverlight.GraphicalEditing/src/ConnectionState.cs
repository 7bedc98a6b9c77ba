using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Specifies the state of a connection point.
    /// </summary>
    public enum ConnectionState{
        /// <summary>
        /// Used when no connections can be attached to the connection point.
        /// </summary>
        Unconnected = 0,
        /// <summary>
        /// Used when at least one link can be connected to the connection point.
        /// </summary>
        UnconnectedFocused = 1,
        /// <summary>
        /// Used when at least one link is currently to be attached to the connection point.
        /// </summary>
        Connecting = 2,
        /// <summary>
        /// Used when links are attached to the connection point.
        /// </summary>
        Connected = 3
    }
}
