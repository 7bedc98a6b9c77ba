/*
 * Delegates that report a click or a mouse-over at x and y coordinates of a capture location.
 */
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Views
{
    public delegate void CaptureLocationClickedHandler(object sender, int x, int y);

    public delegate void CaptureLocationMouseOverHandler(object sender, int x, int y);
}
