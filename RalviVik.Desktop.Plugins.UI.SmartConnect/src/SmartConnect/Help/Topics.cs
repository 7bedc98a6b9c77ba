/*
 * Exposes help topics as static properties, each building a Topic from a numeric id and a name
 * string equal to the property's own name.
 */
namespace RalviVik.Desktop.SmartConnect.Help {
    using RalviVik.Help;

    public class Topics {
        public static Topic SmartConnectConfigurator_TestResults {
            get {
                // Each read constructs a new Topic, so two reads return separate instances.
                return new Topic(59637, "SmartConnectConfigurator_TestResults");
            }
        }

        public static Topic SmartConnectClient {
            get {
                return new Topic(53752, "SmartConnectClient");
            }
        }

        public static Topic SmartConnect_anwenden_DesktopApps {
            get {
                return new Topic(60139, "SmartConnect_anwenden_DesktopApps");
            }
        }
    }
}
