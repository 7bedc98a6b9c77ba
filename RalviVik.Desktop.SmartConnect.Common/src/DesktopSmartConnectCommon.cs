namespace RalviVik.Desktop.SmartConnect.Common
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The library's validation message resources (DesktopSmartConnectCommon.resx); the
    /// validators name their keys through it.
    /// </summary>
    internal class DesktopSmartConnectCommon
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("RalviVik.Desktop.SmartConnect.Common.DesktopSmartConnectCommon", typeof(DesktopSmartConnectCommon).Assembly);
                }
                return resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        ///   Looks up a localized string similar to Line {0}, form '{1}': Smart search configurations must contain at least one hotkey or one button control..
        /// </summary>
        internal static string Validate_G01_SmartSearchHasNoHotkeyOrButton
        {
            get { return ResourceManager.GetString("Validate_G01_SmartSearchHasNoHotkeyOrButton", Culture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line {0}, form '{1}': Configuration assigned to the process is not a Smart Search configuration..
        /// </summary>
        internal static string Validate_G02_ProcessConfigIsNotSmartSearch
        {
            get { return ResourceManager.GetString("Validate_G02_ProcessConfigIsNotSmartSearch", Culture); }
        }
    }
}
