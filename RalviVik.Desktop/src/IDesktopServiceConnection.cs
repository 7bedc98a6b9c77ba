/*
 * Contract for looking up service URLs by name and reading the time and error of recent lookups.
 */
using System;

namespace RalviVik.Desktop
{
	public interface IDesktopServiceConnection
    {
	    string GetServiceUrl(string name);
        DateTime LastSuccessTime { get; }
        DateTime LastFaultTime { get; }
        Exception LastFault { get; }
        bool IsConnected { get; }
    }
}
