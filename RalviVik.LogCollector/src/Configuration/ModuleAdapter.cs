/*
 * Reads and switches logging for two printer components through registry values, and for a third
 * through a debug.txt marker file in a given folder. Each registry check or toggle first calls
 * SetSubKeys with a 32-bit and a 64-bit key path, then reads or writes values by name with a
 * boolean argument; on a 64-bit system the driver values are handled with both false and true.
 * Toggles return the log file locations. Whether the system is 64-bit is read once at
 * construction.
 */
using RalviVik.LogCollector.Common;
using RalviVik.LogCollector.Exceptions;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace RalviVik.LogCollector.Configuration
{
    internal class ModuleAdapter : IModuleLoggingAdapter
    {
        private readonly IFileSystemAdapter fileSystemAdapter;
        private readonly IRegistryAdapter registryAdapter;
        private const string DESKTOPKEY32 = @"SOFTWARE\RalviVik\Desktop";
        private const string DESKTOPKEY64 = @"SOFTWARE\Wow6432Node\RalviVik\Desktop";
        private const string SOFTXPANSIONKEY32 = @"SOFTWARE\soft Xpansion\P2D Printers";
        private const string SOFTXPANSIONKEY64 = @"SOFTWARE\Wow6432Node\soft Xpansion\P2D Printers";
        private const string SOFTXPANSIONLOGGING = "LogLevel";
        private const string SOFTXPANSIONFILELOCATION = "LogFile";
        private const string DESKTOPPRINTERLOGGING = "Printer Log";
        private bool Is64BitOperatingSystem;
        /// <summary>
        /// IsKnownModule matches these two names exactly and case-sensitively.
        /// </summary>
        private IList<string> knownModules = new List<string> { "RalviVik Printer", "P2D" };

        public ModuleAdapter()
            : this(new RegistryAdapter(), new FileSystemAdapter())
        {
        }

        public ModuleAdapter(IRegistryAdapter registryAdapter)
            : this(registryAdapter, new FileSystemAdapter())
        {
        }

        public ModuleAdapter(IRegistryAdapter registryAdapter, IFileSystemAdapter fileSystemAdapter = null)
        {
            this.registryAdapter = registryAdapter;
            // A null file system adapter is replaced by a default one; the registry adapter gets
            // no such check.
            this.fileSystemAdapter = fileSystemAdapter ?? new FileSystemAdapter();
            Is64BitOperatingSystem = Environment.Is64BitOperatingSystem;
        }

        public bool IsRalviVikPrinterLoggingEnabled()
        {
            // True only when both the desktop printer flag and the driver flag are on.
            return IsPrinterLoggingEnabled() && IsPrinterDriverLoggingEnabled();
        }

        public IEnumerable<string> ToggleRalviVikPrinterLogging()
        {
            // The combined state is read once and both toggles use it, so a mixed state ends fully
            // on: printer on and driver off gives isEnabled false, and both values are set to 1.
            bool isEnabled = IsRalviVikPrinterLoggingEnabled();

            return new List<string>
            {
                TogglePrinterDriverLogging(isEnabled),
                TogglePrinterLogging(isEnabled)
            };
        }

        private bool IsPrinterDriverLoggingEnabled()
        {
            // The driver key must exist under the 32-bit path or, on a 64-bit system, under the
            // 64-bit path; otherwise logging counts as off.
            if (!registryAdapter.KeyExists(SOFTXPANSIONKEY32))
            {
                if (!Is64BitOperatingSystem || !registryAdapter.KeyExists(SOFTXPANSIONKEY64))
                {
                    return false;
                }
            }

            registryAdapter.SetSubKeys(SOFTXPANSIONKEY32, SOFTXPANSIONKEY64, true, Is64BitOperatingSystem);

            object loggingValue = null;
            object loggingValue64Bit = null;
            loggingValue = registryAdapter.GetValue(SOFTXPANSIONLOGGING, false);
            // On a 64-bit system both reads must be present and equal 1; one missing or different
            // value makes the result false.
            if (Is64BitOperatingSystem)
            {
                loggingValue64Bit = registryAdapter.GetValue(SOFTXPANSIONLOGGING, true);
                if (loggingValue == null || loggingValue64Bit == null)
                {
                    return false;
                }

                return (int)loggingValue == 1 && (int)loggingValue64Bit == 1;
            }

            return loggingValue != null && (int)loggingValue == 1;
        }

        private bool IsPrinterLoggingEnabled()
        {
            object enabled = null;
            // Only the key path matching the system's bitness is checked, unlike the driver check,
            // which tries both.
            if ((Is64BitOperatingSystem && !registryAdapter.KeyExists(DESKTOPKEY64)) ||
                (!Is64BitOperatingSystem && !registryAdapter.KeyExists(DESKTOPKEY32)))
            {
                return false;
            }

            registryAdapter.SetSubKeys(DESKTOPKEY32, DESKTOPKEY64, !Is64BitOperatingSystem, Is64BitOperatingSystem);
            enabled = registryAdapter.GetValue(DESKTOPPRINTERLOGGING, Is64BitOperatingSystem);
            // Any non-zero value counts as on, so 2 means enabled, whereas the driver flag needs
            // exactly 1.
            return enabled != null && (int)enabled != 0;
        }

        private string TogglePrinterDriverLogging(bool isEnabled = false)
        {
            registryAdapter.SetSubKeys(SOFTXPANSIONKEY32, SOFTXPANSIONKEY64, true, Is64BitOperatingSystem);
            // Writes the opposite of the given state: 0 when it was enabled, 1 when it was not.
            registryAdapter.SetValue(SOFTXPANSIONLOGGING, isEnabled ? 0 : 1, false);

            object path = registryAdapter.GetValue(SOFTXPANSIONFILELOCATION, false);
            string defaultPath = @"C:\temp\DwPrinterDriver.log";
            string logPath = path as string ?? defaultPath;

            // A log file location is written only when none exists; an existing one is kept and
            // returned.
            if (path == null)
            {
                registryAdapter.SetValue(SOFTXPANSIONFILELOCATION, defaultPath, false);
            }

            if (Is64BitOperatingSystem)
            {
                registryAdapter.SetValue(SOFTXPANSIONLOGGING, isEnabled ? 0 : 1, true);
                path = registryAdapter.GetValue(SOFTXPANSIONFILELOCATION, true);
                if (path == null)
                {
                    registryAdapter.SetValue(SOFTXPANSIONFILELOCATION, defaultPath, true);
                }
            }

            // Only the location read with false is returned; the one read on 64-bit systems is
            // checked and filled but not returned.
            return logPath;
        }

        private string TogglePrinterLogging(bool isEnabled = false)
        {
            registryAdapter.SetSubKeys(DESKTOPKEY32, DESKTOPKEY64, !Is64BitOperatingSystem, Is64BitOperatingSystem);
            registryAdapter.SetValue(DESKTOPPRINTERLOGGING, isEnabled ? 0 : 1, Is64BitOperatingSystem);
            Process.GetProcessesByName("dw_printer_host").ToList().ForEach(p => p.Kill());

            // Falls back to a file under %Temp% when no path is stored, then expands it through
            // Mapping.
            string path = (string)registryAdapter.GetValue("Log File Path", Is64BitOperatingSystem) ?? @"%Temp%\RalviVik\Logs\RalviVik.Printer.log";
            string mappedPath = Mapping.Instance.MapPath(path);
            return mappedPath;
        }

        public bool IsPrinterPSLoggingEnabled(string applicationPath)
        {
            // This logging counts as on exactly when debug.txt exists in the given folder.
            string path = Path.Combine(applicationPath, "debug.txt");
            return fileSystemAdapter.FileExists(path);
        }

        public string TogglePrinterPSLogging(string applicationPath)
        {
            // A null or empty folder leaves files untouched; the same fixed folder string, not
            // passed through Mapping, is returned either way.
            if (!string.IsNullOrEmpty(applicationPath))
            {
                string path = Path.Combine(applicationPath, "debug.txt");

                // Each call flips the marker: an existing debug.txt is deleted, a missing one is
                // created.
                if (fileSystemAdapter.FileExists(path))
                {
                    fileSystemAdapter.DeleteFile(path);
                }
                else
                {
                    fileSystemAdapter.CreateFile(path, null);
                }
            }

            return @"%TEMP%\RalviVik\RalviVik Printer PS";
        }

        public bool IsKnownModule(string moduleName)
        {
            return knownModules.Contains(moduleName);
        }
    }
}
