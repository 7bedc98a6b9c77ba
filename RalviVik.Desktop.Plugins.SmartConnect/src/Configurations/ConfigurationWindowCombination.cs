/*
 * Holds one window paired with one matched configuration, plus display settings for showing the
 * pair and an error flag set during matching.
 */
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WindowsApi.Utils;
using System.Windows.Media.Imaging;
using System.Windows;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations {
    public class ConfigurationWindowCombination {
        public BitmapSource Thumbnail {
            get;
            set;
        }

        public WindowInformation WindowInfo {
            get;
            set;
        }

        public SmartConnectConfiguration SCConfig {
            get;
            set;
        }

        public bool CanApplyIfDifferentSize {
            get;
            set;
        }

        public System.Windows.Visibility ConfigurationNameVisibility {
            get;
            set;
        }

        public System.Windows.Visibility WindowTitleVisibility {
            get;
            set;
        }

        /// <summary>
        /// None is the enum's default, so a new combination counts as valid until the size check
        /// marks it DifferentResolutionOrSize.
        /// </summary>
        public enum ErrorDescription {
            None,//= 0
            DifferentResolutionOrSize
        }
        public ErrorDescription ErrMessage {
            get;
            set;
        }

    }
}
