//------------------------------------------------------------------------------
// Strongly typed access to this part's Resources.resx (its generated Designer file was missing).
//------------------------------------------------------------------------------

namespace RalviVik.Desktop.CaptureService.Contract.Properties {
    using System;

    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RalviVik.Desktop.CaptureService.Contract.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Exception_DeviceIsBusy {
            get {
                return ResourceManager.GetString("Exception_DeviceIsBusy", resourceCulture);
            }
        }
    }
}
