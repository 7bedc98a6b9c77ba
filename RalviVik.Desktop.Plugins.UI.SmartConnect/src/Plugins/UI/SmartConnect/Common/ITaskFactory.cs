namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Common
{
    using System;

    /// <summary>
    /// Creates the tasks the plug-in runs, so tests can hand in their own.
    /// </summary>
    public interface ITaskFactory
    {
        IMockableTask Create(Action action);
    }
}
