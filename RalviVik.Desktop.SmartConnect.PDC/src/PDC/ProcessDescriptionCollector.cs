/*
 * Builds a ProcessInformation snapshot of a running process from its main module's file version
 * data, its main window title and the OS version string.
 */
namespace RalviVik.Desktop.SmartConnect.PDC
{
    using RalviVik.Desktop.SmartConnect.ProcessInfo;
    using System;
    using System.Diagnostics;

    public class ProcessDescriptionCollector
    {
        /// <summary>
        /// If any property read throws, such as MainModule access, the exception reaches the caller
        /// and no partially filled object is returned.
        /// </summary>
        public static ProcessInformation CreateProcessInfo(Process p)
        {
            return new ProcessInformation()
            {
                OSVersionString = Environment.OSVersion.VersionString,
                ApplicationDescription = p.MainModule.FileVersionInfo.FileDescription,
                ApplicationImageName = p.MainModule.FileName,
                ApplicationModuleName = p.MainModule.ModuleName,
                ApplicationMainWindowTitle = p.MainWindowTitle,
                ApplicationVersionString = p.MainModule.FileVersionInfo.FileVersion,
                ApplicationModuleFileMajor = p.MainModule.FileVersionInfo.FileMajorPart,
            };
        }
    }
}
