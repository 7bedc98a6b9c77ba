// Strongly typed access to the printer exception texts of 019 (Properties/Resources.resx).
namespace RalviVik.Desktop.PrinterService.Contract.Properties {
    using System;

    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RalviVik.Desktop.PrinterService.Contract.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Exception_GeneralException {
            get {
                return ResourceManager.GetString("Exception_GeneralException", resourceCulture);
            }
        }

        internal static string Exception_PrintCancelled {
            get {
                return ResourceManager.GetString("Exception_PrintCancelled", resourceCulture);
            }
        }

        internal static string Exception_PrinterNotAvailable {
            get {
                return ResourceManager.GetString("Exception_PrinterNotAvailable", resourceCulture);
            }
        }

        internal static string Exception_RedirectionToDwPrinter {
            get {
                return ResourceManager.GetString("Exception_RedirectionToDwPrinter", resourceCulture);
            }
        }

        internal static string Exception_PdfLoadingFailed {
            get {
                return ResourceManager.GetString("Exception_PdfLoadingFailed", resourceCulture);
            }
        }

        internal static string Exception_PdfVersionNotSupported {
            get {
                return ResourceManager.GetString("Exception_PdfVersionNotSupported", resourceCulture);
            }
        }

        internal static string Exception_InvalidPDF {
            get {
                return ResourceManager.GetString("Exception_InvalidPDF", resourceCulture);
            }
        }

        internal static string Exception_PDFIsEncrypted {
            get {
                return ResourceManager.GetString("Exception_PDFIsEncrypted", resourceCulture);
            }
        }

        internal static string Exception_PrinterSettingsInvalid {
            get {
                return ResourceManager.GetString("Exception_PrinterSettingsInvalid", resourceCulture);
            }
        }
    }
}
