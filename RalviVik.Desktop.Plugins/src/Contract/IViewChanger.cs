/*
 * Defines switching between the settings and main views, and the handler signature that announces
 * a view change.
 */
using System;

namespace RalviVik.Desktop.Plugins.Contract
{
    public interface IViewChanger
    {
        void ShowView(Views view);
    }

    public delegate void ViewChangedEventHandler(Object sender, ViewChangedEventArgs args);

    public enum Views
    {
        SettingsView,
        MainView
    }
}
