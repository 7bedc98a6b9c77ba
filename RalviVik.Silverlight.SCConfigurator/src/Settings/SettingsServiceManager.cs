using System;
using System.ComponentModel;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.WAFClient;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices;
using RalviVik.WAFServices.DataContracts.SettingsService;

namespace RalviVik.Settings
{
    /// <summary>
    /// The configurator's connection to the WAF settings service (written from its callers, SCC and the
    /// pages): it holds the client and the login information, logs in with the login token or with
    /// organization, user and password, announces the login on the event bus (LoginLoading, LoginFinished,
    /// with the DoLogin arguments as tag) and logs off.
    /// </summary>
    public class SettingsServiceManager
    {
        public SettingsServiceManager(string settingsServiceAddress)
        {
            Client = WAFServiceClientFactory<SettingsServiceClient>.CreateClient(settingsServiceAddress, (binding, address) => new SettingsServiceClient(binding, address));
            loginInfo = new LoginInfo();
            Client.LoginCompleted += (sender, e) => OnLoggedIn(e, () => e.Result);
            Client.LoginWithTokenCompleted += (sender, e) => OnLoggedIn(e, () => e.Result);
        }

        public SettingsServiceClient Client { get; private set; }

        public LoginInfo loginInfo { get; private set; }

        public void Login()
        {
            Login(null);
        }

        /// <summary>Logs in with the login token when one is set, otherwise with the user's credentials.</summary>
        public void Login(DoLoginEventArgs args)
        {
            EventService.Aggregator.GetEvent<LoginLoading>().Publish(new LoginLoadingEventArgs { LoginStartedTime = DateTime.Now, LoginInformation = loginInfo, Tag = args });
            if (!string.IsNullOrEmpty(loginInfo.LoginToken))
                Client.LoginWithTokenAsync(loginInfo.LoginToken, args);
            else
                Client.LoginAsync(loginInfo.User, loginInfo.Password, loginInfo.Organization, args);
        }

        public void Logoff()
        {
            if (loginInfo.Session != null)
                Client.LogoffAsync(loginInfo.Session);
        }

        private void OnLoggedIn(AsyncCompletedEventArgs e, Func<ClientServiceSession> result)
        {
            if (e.Error == null)
                loginInfo.Session = result();
            EventService.Aggregator.GetEvent<LoginFinished>().Publish(new LoginFinishedEventArgs
            {
                LoginFinishedTime = DateTime.Now,
                LoginInformation = loginInfo,
                LoginError = e.Error,
                Tag = e.UserState
            });
        }
    }
}
