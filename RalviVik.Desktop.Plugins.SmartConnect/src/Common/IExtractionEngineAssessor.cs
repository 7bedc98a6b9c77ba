/*
 * Contract for downloading a database from a settings service URL and choosing an extraction
 * engine for a window handle.
 */
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    internal interface IExtractionEngineAssessor
    {
        void DownloadDatabase(string settingsServiceUrl);
        ExtractionEngine Assess(System.IntPtr hwnd);
    }
}
