namespace RalviVik.Settings.Interop
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using RalviVik.Settings.OCR;

    /// <summary>
    /// Reads settings files. A relative file name is looked up in the current directory first, then
    /// beside the application.
    /// </summary>
    public static class SettingsReader
    {
        /// <summary>The file named by the appSetting "OcrServiceSettings", by default OcrServiceSettings.xml.</summary>
        public static OcrServiceSettings ReadOcrServiceSettings()
        {
            string fileName = ConfigurationManager.AppSettings["OcrServiceSettings"];
            return Read<OcrServiceSettings>(string.IsNullOrEmpty(fileName) ? "OcrServiceSettings.xml" : fileName);
        }

        public static T Read<T>(string fileName)
        {
            string path = Path.GetFullPath(fileName);
            if (!File.Exists(path))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            }
            using (var reader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
