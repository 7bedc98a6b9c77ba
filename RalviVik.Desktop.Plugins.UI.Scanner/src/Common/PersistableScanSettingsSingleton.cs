using System;
using System.Xml.Serialization;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    /// <summary>
    /// This class represents the singleton instance of <see cref="PersistableScanSettings"/>..
    /// </summary>
    public class PersistableScanSettingsSingleton
    {
        /// <summary>
        /// Stores the logger instance.
        /// </summary>
        private static ILogger logger = Logger.GetLogger(typeof(PersistableScanSettingsSingleton));

        /// <summary>
        /// Stores the instance of <see cref="PersistableScanSettings"/>.
        /// </summary>
        private static IPersistableScanSettings instance;

        /// <summary>
        /// Gets the instance of <see cref="PersistableScanSettings"/>.
        /// </summary>
        public static IPersistableScanSettings Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Constructor of <see cref="PersistableScanSettingsSingleton"/>.
        /// </summary>
        static PersistableScanSettingsSingleton()
        {
            // The static constructor runs once, on first use of the class, so every caller shares
            // this one instance.
            instance = new PersistableScanSettings(new ScanSettingsSerializer());

            // A failed load is only logged. Instance is still returned, with defaults such as
            // Guid.Empty for fields Load had not yet set.
            try
            {
                instance.Load();
            }
            catch (Exception e)
            {
                logger.Error("Settings of the scanner plugin could not be loaded successfull.", e);
            }
        }
    }
}
