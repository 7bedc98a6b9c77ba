using System;
using RalviVik.WAFServices;
using RalviVik.WAFServices.Clients;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    /// <summary>
    /// Manages connection with the WAFServices
    /// </summary>
    public interface IConnectionManager
    {
        /// <summary>
        /// Occurs when the user is logged in
        /// </summary>
        event ConnectionManager.LoggedHandler Logged;
        
        /// <summary>
        /// Occurs when not possible to log on
        /// </summary>
        event ConnectionManager.LogginFailedHandler LogginFailed;

        /// <summary>
        /// Occurs when the user is disconnected
        /// </summary>
        event ConnectionManager.DisconnectedHandler Disconnected;
        
        /// <summary>
        /// Gets or sets the last occurred login exception
        /// </summary>
        Exception LastLoginException { get; set; }
        
        /// <summary>
        /// Returns information about the user and the connection to the WAFServices
        /// </summary>
        string LoginInformation { get; }

        /// <summary>
        /// Returns the session established when log in
        /// </summary>
        ClientServiceSession SettingServiceSession { get; }

        /// <summary>
        /// Returns the initialized setting service client
        /// </summary>
        SettingsServiceClient SettingsServiceClient { get; }

        /// <summary>
        /// Gets or sets the setting service client factory
        /// </summary>
        IServiceClientFactory<SettingsServiceClient> SettingsServiceClientFactory { get; set; }

        /// <summary>
        /// One of the Disconnected or Connected values. Shows whether the plugin is connected to the WAF
        /// </summary>
        ConnectionStatus Status { get; }

        /// <summary>
        /// Logins after a while
        /// </summary>
        void LoginDelayed();

        /// <summary>
        /// The result tells whether the logoff succeeded.
        /// </summary>
        bool Logoff();
        
        /// <summary>
        /// Reestablishes the connection to the WAFServices.
        /// </summary>
        void Reconnect();
    }
}
