/*
 * Declares the delegate signature for events that deliver device capabilities through
 * CapabilitiesEventArgs.
 */
using System.Diagnostics.CodeAnalysis;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Clients;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public delegate void CapabilitiesEventHandler(object sender, CapabilitiesEventArgs args);
}
