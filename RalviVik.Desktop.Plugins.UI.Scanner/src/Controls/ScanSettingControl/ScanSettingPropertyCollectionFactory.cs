/*
 * Creates scan-setting property collections that share one OCR language provider, which the
 * parameterless constructor builds from the resource culture.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
using RalviVik.Recognition.Languages;
using System.Windows;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    public class ScanSettingPropertyCollectionFactory : IScanSettingPropertyCollectionFactory
    {
        private readonly IOcrLanguageProvider languageProvider;

        public ScanSettingPropertyCollectionFactory()
            : this(new OcrLanguageProvider(Resources.Culture))
        { }

        public ScanSettingPropertyCollectionFactory(IOcrLanguageProvider languageProvider)
        {
            this.languageProvider = languageProvider;
        }

        public IScanSettingPropertyCollection Create()
        {
            // Each call returns a new collection, and only the provider instance is shared.
            return new ScanSettingPropertyCollection(languageProvider);
        }
    }
}
