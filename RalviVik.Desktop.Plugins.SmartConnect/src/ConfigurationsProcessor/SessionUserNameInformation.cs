/*
 * Looks up the session user's name, database name and email from the settings service on the first
 * property read, and keeps them for the instance's lifetime. Each getter calls
 * ReadConnectionDataIfNeeded, so no service call happens until a value is actually needed.
 */
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.UserManagement;
using System;
using System.Linq;

namespace RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor
{
    /// <summary>
    /// Wrapper for getting (and caching) session username information
    /// </summary>
    class SessionUserNameInformation
    {
        private readonly IConnectionManager connManager;

        /// <summary>
        /// Set only after a lookup completes without an exception, so a failed lookup is tried
        /// again on the next property read.
        /// </summary>
        private bool haveConnectionData = false;
        private string shortUsername;
        private string longUsername;
        private string email;

        public string ShortUsername
        {
            get
            {
                ReadConnectionDataIfNeeded();
                return shortUsername;
            }
        }

        public string LongUsername
        {
            get
            {
                ReadConnectionDataIfNeeded();
                return longUsername;
            }
        }

        public string Email
        {
            get
            {
                ReadConnectionDataIfNeeded();
                return email;
            }
        }

        private void ReadConnectionDataIfNeeded()
        {
            if (haveConnectionData)
            {
                return;
            }

            try
            {
                SettingsServiceClient client = this.connManager.SettingsServiceClient;
                var session = this.connManager.SettingServiceSession;

                // Queries by the session's user Guid and uses only the first header returned; with
                // none, the fields stay null but the lookup still counts as done.
                var users = client.GetUserHeaders(session, new UserQuery { Guid = this.connManager.SettingServiceSession.UserGuid });
                if(users.Count > 0) 
                {
                    longUsername = users.First().Name;
                    shortUsername = users.First().DBName;
                    email = users.First().EMail;
                }
            }
            catch (Exception e)
            {
                // Falls back to '<null>' when there is no session, so the error can still be
                // formatted; the original exception and its message are passed into the translated
                // error.
                string sessionGuidStr = "<null>";
                if (this.connManager.SettingServiceSession != null)
                {
                    sessionGuidStr = this.connManager.SettingServiceSession.UserGuid.ToString();
                }
                throw SmartConnectException.CreateTranslatedFormatted(e, "CannotGetUserHeader", sessionGuidStr, e.Message);
            }

            haveConnectionData = true;
        }

        public SessionUserNameInformation(IConnectionManager connManager)
        {
            this.connManager = connManager;
        }
    }
}
