using System.Diagnostics.CodeAnalysis;
using RalviVik.Help;

[module: SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Id does not need to be spelled correctly")]

namespace RalviVik.Desktop.Scan.Help
{
    /// <summary>
    /// Contains all help topics for the desktop scan application
    /// </summary>
    public class Topics
    {
        /// <summary>
        /// Scan Plugin Help Topic
        /// </summary>
        public static Topic Desktop_Scan_Settings
        {
            // Each read builds a new Topic from a number and a name. The name always matches the
            // property name, so keep both in step when renaming.
            get
            {
                return new Topic(60066, "Desktop_Scan_Settings");
            }
        }

        /// <summary>
        /// StoreConfigurations Topic
        /// </summary>
        public static Topic Desktop_Settings_Scan_StoreConfigurations
        {
            get
            {
                // Both the number and the name are passed on, so a new topic needs both set.
                return new Topic(58711, "Desktop_Settings_Scan_StoreConfigurations");
            }
        }

        /// <summary>
        /// ScanConfigurations Topic
        /// </summary>
        public static Topic Desktop_Settings_Scan_ScanConfigurations
        {
            get
            {
                return new Topic(58712, "Desktop_Settings_Scan_ScanConfigurations");
            }
        }

        /// <summary>
        /// Scan Plugin Help Topic
        /// </summary>
        public static Topic Desktop_Scan
        {
            get
            {
                return new Topic(60067, "Desktop_Scan");
            }
        }

        /// <summary>
        /// General RalviVik Desktop Configuration
        /// </summary>
        public static Topic DWDesktop_General
        {
            get
            {
                return new Topic(60087, "DWDesktop_General");
            }
        }

        /// <summary>
        /// Connections Topic
        /// </summary>
        public static Topic Desktop_Connections
        {
            get
            {
                return new Topic(60204, "Desktop_Connections");
            }
        }
    }
}
