namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Common
{
    using System;

    /// <summary>
    /// A task as the plug-in uses it: started once, waited for.
    /// </summary>
    public interface IMockableTask
    {
        void Start();

        void Wait();

        void Wait(TimeSpan timeout);
    }
}
