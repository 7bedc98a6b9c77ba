/*
 * Declares a timer with a Tick event, started and stopped either directly or through a dispatcher.
 */
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public interface IPollingTimer
    {
        void Start();
        void Stop();
        void StartUsingDispatcher();
        void StopUsingDispatcher();
        event EventHandler Tick;
    }
}
