using System;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ServiceModel;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    /// <summary>
    /// Reaches the 64-bit hook helper that places buttons in 64-bit windows (ISmartConnectHookService). Its address
    /// is the appSetting "SmartConnectHookServiceUrl".
    /// </summary>
    public class HookServiceHandler
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(HookServiceHandler));

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool IsWow64Process(IntPtr hProcess, out bool wow64Process);

        private ChannelFactory<ISmartConnectHookService> factory;
        private ISmartConnectHookService client;

        /// <summary>
        /// True when the window belongs to a 64-bit process (a process not under WOW64 on a 64-bit system).
        /// </summary>
        public bool Is64BitProcess(IntPtr hWnd)
        {
            // On a 32-bit system every process is 32-bit, so no check is needed.
            if (!Environment.Is64BitOperatingSystem)
                return false;
            uint pid;
            GetWindowThreadProcessId(hWnd, out pid);
            using (var process = Process.GetProcessById((int)pid))
            {
                bool wow64;
                // A failure of IsWow64Process is raised as a Win32Exception carrying the last
                // Win32 error.
                if (!IsWow64Process(process.Handle, out wow64))
                    throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                // A process that is not under WOW64 on a 64-bit system runs natively as 64-bit.
                return !wow64;
            }
        }

        public ISmartConnectHookService RetrieveClient()
        {
            // Locking on the instance makes concurrent callers share one factory and channel.
            lock (this)
            {
                // The channel is created once and reused until Shutdown resets it.
                if (client == null)
                {
                    var url = ConfigurationManager.AppSettings["SmartConnectHookServiceUrl"];
                    factory = new ChannelFactory<ISmartConnectHookService>(new BasicHttpBinding(), new EndpointAddress(url));
                    client = factory.CreateChannel();
                }
                return client;
            }
        }

        public void Shutdown()
        {
            lock (this)
            {
                if (client == null)
                    return;
                try
                {
                    // The helper is asked to stop before the channel is closed. If either step
                    // fails, the factory is aborted instead of being left open.
                    client.RequestShutdown();
                    factory.Close();
                }
                catch (Exception ex)
                {
                    logger.Warning("Shutting down the hook service failed.", ex);
                    factory.Abort();
                }
                // The client is reset on both paths, so the next RetrieveClient builds a new
                // factory.
                client = null;
            }
        }
    }
}
