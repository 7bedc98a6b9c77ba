namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    /// <summary>
    /// The eventhandler argument signifying a Settings-Changed event.
    /// When this event is raised, then the settings were changed which are not automatically saved by the dialog ...
    /// Currently the settings contain a lot of single properties - not automatically handled by the dialog.
    /// </summary>
    public class SettingsChangedEventArgs
    {
        /// <summary>
        /// true, when splitter-setting changed.
        /// </summary>
        public bool AutoSplitPropertyChanged;

        /// <summary>
        /// Carries only whether the auto-split setting changed, so a handler can tell that change
        /// apart from other unsaved settings.
        /// </summary>
        public SettingsChangedEventArgs(bool autoSplitPropertyChanged)
        {
            AutoSplitPropertyChanged = autoSplitPropertyChanged;
        }
    }
}
