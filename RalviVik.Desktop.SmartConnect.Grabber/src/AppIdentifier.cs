/*
 * Finds which application owns a window. GetProcessInfo reads the owning process's main module and
 * version data. IsIE9OrNewer uses that data, together with window class names, to spot an Internet
 * Explorer 9+ frame and hand back its page window.
 */
using System;
using System.Diagnostics;
using System.Linq;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WindowsApi;
using RalviVik.WindowsApi.Utils;

namespace RalviVik.Desktop.SmartConnect.Grabber
{
    /// <summary>
    /// Tells which application owns a window.
    /// </summary>
    public static class AppIdentifier
    {
        private const string InternetExplorerFrameClass = "IEFrame";
        private const string InternetExplorerContentClass = "Internet Explorer_Server";

        /// <summary>
        /// True for a frame window of Internet Explorer 9 or newer; contentWindow is then its
        /// page window, otherwise hWnd itself.
        /// </summary>
        public static bool IsIE9OrNewer(IntPtr hWnd, out IntPtr contentWindow)
        {
            // Set first so that every false return leaves contentWindow equal to hWnd.
            contentWindow = hWnd;
            // Because of short-circuiting, the process is inspected only for windows of the frame
            // class. A module whose file major part is 8 returns false here.
            if (UserAPI.GetClassName(hWnd) != InternetExplorerFrameClass
                || GetProcessInfo(hWnd).ApplicationModuleFileMajor < 9)
            {
                return false;
            }

            // FirstOrDefault gives IntPtr.Zero when no descendant has the content class, and the
            // check below catches that.
            IntPtr page = WindowsHelper.GetDescendantWindows(hWnd)
                .FirstOrDefault(w => UserAPI.GetClassName(w) == InternetExplorerContentClass);
            if (page == IntPtr.Zero)
            {
                return false;
            }

            contentWindow = page;
            return true;
        }

        /// <summary>
        /// Describes the process that owns the window.
        /// </summary>
        public static ProcessInformation GetProcessInfo(IntPtr hWnd)
        {
            // The Process object is disposed once the values have been copied into the result.
            using (var process = Process.GetProcessById(GrabbingTools.GetWindowProcessId(hWnd)))
            {
                // The version and description fields all come from the process's main module; the
                // OS version comes from the current environment.
                var module = process.MainModule;
                return new ProcessInformation
                {
                    OSVersionString = Environment.OSVersion.VersionString,
                    ApplicationDescription = module.FileVersionInfo.FileDescription,
                    ApplicationImageName = module.FileName,
                    ApplicationModuleName = module.ModuleName,
                    ApplicationMainWindowTitle = process.MainWindowTitle,
                    ApplicationVersionString = module.FileVersionInfo.FileVersion,
                    ApplicationModuleFileMajor = module.FileVersionInfo.FileMajorPart,
                };
            }
        }
    }
}
