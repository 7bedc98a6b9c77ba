using System;
using System.Collections.Concurrent;

namespace RalviVik.Desktop.Plugins.Contract
{
    public enum ServiceState
    {
        Offline,
        Started,
        Failed
    }

    /// <summary>
    /// How the host runs a service plug-in.
    /// </summary>
    public enum ServiceType
    {
        /// <summary>
        /// One instance in the tray application, shared by all its users.
        /// </summary>
        Shared
    }

    /// <summary>
    /// A service the host starts at an address it chooses.
    /// </summary>
    public interface IServicePlugin
    {
        /// <summary>
        /// Set by the host before Start: "TrayApplication" and "ServiceInstanceCache" among them.
        /// </summary>
        ConcurrentDictionary<string, object> Dependencies { get; set; }

        Uri Url { get; }

        ServiceState State { get; }

        /// <summary>
        /// Asks the host to start the plug-in again.
        /// </summary>
        event EventHandler StartMeAgain;

        void Start(Uri url);

        void Stop();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ServicePluginAttribute : Attribute
    {
        public string Id { get; set; }
        public ServiceType HostingType { get; set; }
    }

    /// <summary>
    /// Marks a component the installation reports (and the service it brings, if any).
    /// </summary>
    public interface IInstallationInfoPlugin
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class InstallationInfoPluginAttribute : Attribute
    {
        public string Id { get; set; }
        public string ServiceName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ViewPluginAttribute : Attribute
    {
        public string Id { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// True for a view listed among the desktop's apps.
        /// </summary>
        public bool IsApp { get; set; }
    }
}
