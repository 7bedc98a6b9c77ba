/*
 * Keeps one login session to the settings service for the target system chosen in the user
 * configuration, and reports changes through the Logged, LogginFailed and Disconnected events.
 * Login reads the target system, creates a client through the factory, logs in with token or
 * password, checks for a Desktop licence, and only then marks the manager Connected. Failures go
 * through LoginFailedHandler, which records the exception and may schedule a retry on the thread
 * pool. Configuration updates drive Logoff or Reconnect, and Reconnect can also be called
 * directly. status, serviceClient and settingServiceSession are shared by all these paths.
 */
using RalviVik.Desktop.Configuration;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.Contract;
using RalviVik.Desktop.Plugins.SmartConnect.Common.Implementations;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;
using RalviVik.Jobs.Exceptions;
using RalviVik.WAFServices;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.Exceptions;
using System;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
  public class ConnectionManager : IConnectionManager
  {
    private static ILogger logger = Logger.GetLogger(typeof(ConnectionManager));
    private readonly RalviVik.Desktop.Configuration.UserConfig.IUpdater userConfigUpdater;
    private ClientServiceSession settingServiceSession = (ClientServiceSession) null;
    private IServiceClientFactory<SettingsServiceClient> settingsFactory;
    private SettingsServiceClient serviceClient;
    private ConnectionStatus status = ConnectionStatus.Disconected;
    private TargetSystem currentTargetSystem;
    private string loginInformation = string.Empty;
    /// <summary>
    /// Message of the last failure already reported through LogginFailed. OnLogginFailed compares
    /// it with loginInformation, so if two retries fail with the same message the event is raised
    /// only once, until Reconnect clears this field.
    /// </summary>
    private string userHasBeenNotifiedWithMessage = string.Empty;

    public event ConnectionManager.LoggedHandler Logged;

    private void OnLogged()
    {
      if (this.Logged == null)
        return;
      this.Logged((object) this);
    }

    public event ConnectionManager.LogginFailedHandler LogginFailed;

    private void OnLogginFailed()
    {
      if (this.LogginFailed == null || this.userHasBeenNotifiedWithMessage.Equals(this.loginInformation))
        return;
      this.LogginFailed((object) this);
      this.userHasBeenNotifiedWithMessage = this.loginInformation;
    }

    public event ConnectionManager.DisconnectedHandler Disconnected;

    private void OnDisconnected()
    {
      if (this.Disconnected == null)
        return;
      this.Disconnected((object) this);
    }

    /// <summary>
    /// Starts as ConfigurationsNotYetLoadedException and is reset to it on a target-system change.
    /// LoginFailedHandler stores each failure here, and a successful login clears only a value
    /// other than that marker.
    /// </summary>
    public System.Exception LastLoginException { get; set; }

    public IServiceClientFactory<SettingsServiceClient> SettingsServiceClientFactory
    {
      get
      {
        return this.settingsFactory;
      }
      set
      {
        this.settingsFactory = value;
      }
    }

    public ConnectionManager(IServiceClientFactory<SettingsServiceClient> settingsFactory, RalviVik.Desktop.Configuration.UserConfig.IUpdater userConfigUpdater)
    {
      this.settingsFactory = settingsFactory;
      this.userConfigUpdater = userConfigUpdater;
      // From here on, each configuration update can log this manager off or reconnect it.
      this.userConfigUpdater.UpdateAvailableEvent += new System.Action<RalviVik.Desktop.Configuration.UserConfig>(this.userConfigUpdater_UpdateAvailableEvent);
      this.LastLoginException = new ConfigurationsNotYetLoadedException();
    }

    private void userConfigUpdater_UpdateAvailableEvent(RalviVik.Desktop.Configuration.UserConfig obj)
    {
      // A missing target or a setup connection leaves nothing to log in to, so the cached target
      // is dropped and any open session is closed.
      if (obj.CurrentTargetSystem == null || obj.CurrentTargetSystem.IsSetupConnection)
      {
        ConnectionManager.logger.Debug("Connection changed event received. No new valid target system found. Just logging off now...");
        this.currentTargetSystem = (TargetSystem) null;
        this.Logoff();
      }
      else
      {
        // An update carrying the same target system as the current one is ignored, so updates that
        // leave the target unchanged do not reconnect.
        if (obj.CurrentTargetSystem == null || obj.CurrentTargetSystem.Equals((object) this.currentTargetSystem))
          return;
        ConnectionManager.logger.Debug("Connection changed event received. Reconnecting due to changed target system...");
        this.currentTargetSystem = obj.CurrentTargetSystem;
        this.LastLoginException = new ConfigurationsNotYetLoadedException();
        this.Reconnect();
      }
    }

    public bool Logoff()
    {
      // Nothing to close, because no session was ever opened or the manager is already
      // Disconnected; in this case the Disconnected event is not raised.
      if (this.settingServiceSession == null || this.Status == ConnectionStatus.Disconected)
        return true;
      bool flag = false;
      try
      {
        ConnectionManager.logger.Debug("Logging off from SettingsService...");
        if (this.settingServiceSession != null)
          this.serviceClient.Logoff((ClientServiceSession) this.settingServiceSession);
        flag = true;
      }
      catch (System.Exception ex)
      {
        ConnectionManager.logger.Error("Logoff from SettingsService failed.", new object[1]
        {
          (object) ex
        });
      }
      finally
      {
        // Runs even when the service call throws, so the manager ends Disconnected and listeners
        // are told. The return value only says whether the remote logoff succeeded.
        this.status = ConnectionStatus.Disconected;
        this.OnDisconnected();
      }
      return flag;
    }

    private void Login()
    {
      // Already connected, so a delayed retry queued earlier does nothing once another attempt has
      // succeeded.
      if (this.status == ConnectionStatus.Connected)
        return;
      
        try
        {
          TargetSystem currentTargetSystem = this.userConfigUpdater.CurrentTargetSystem;
          // Without a usable target the method returns without changing status, raising an event
          // or scheduling a retry.
          if (currentTargetSystem == null || currentTargetSystem.IsSetupConnection)
            return;
          this.currentTargetSystem = currentTargetSystem;
          // First throws when no URL is named as the settings service; that exception lands in the
          // general catch below and is retried after 15 s.
          ServiceUrl serviceUrl = ((TargetSystemInfo)currentTargetSystem).ServiceUrls.First<ServiceUrl>((Func<ServiceUrl, bool>) (x => x.Name == ServiceNames.SettingsService));
          this.LoginProcessUsingToken(new EndpointAddress(serviceUrl.Url), currentTargetSystem.Credentials);
          ConnectionManager.logger.Debug("Logged in to SettingService: Session={0}, endpoint address={1}", new object[2]
          {
            (object) ((SessionBase) this.settingServiceSession).SessionID,
            (object) this.serviceClient.Endpoint.Address
          });
          // The licence check needs the fresh session, so it follows the login. Without a Desktop
          // licence, status is never set to Connected, so SettingServiceSession keeps returning
          // null.
          if (!this.HasLicense())
            throw new NoLincenseException();
          this.status = ConnectionStatus.Connected;
          this.OnLogged();
        }
        catch (FaultException<DWLoginException> ex)
        {
          this.LoginFailedHandler((System.Exception) ex);
          // Retrying cannot fix mistyped credentials or a blocked user, so only other login faults
          // are retried, after 60000 ms (one minute).
          if (ex.Detail.Reason != LoginFailedReason.MistypedCredentials && ex.Detail.Reason != LoginFailedReason.UserBlocked)
            this.LoginDelayed(60000);
        }
        catch (NoLincenseException)
        {
          // A missing licence is reported with a translated message and is not retried.
          SmartConnectException ex2 = SmartConnectException.CreateTranslated("NoLicenseFound");
          this.LoginFailedHandler((System.Exception) ex2);
        }
        catch (System.Exception ex)
        {
          this.LoginFailedHandler((System.Exception) ex);
          // Any other failure is retried after 15000 ms.
          this.LoginDelayed(15000);
        }
      
    }

    /// <summary>
    /// Common failure path. It records the exception and its message as LastLoginException and
    /// LoginInformation, and logs a warning with the endpoint when a client exists or an error
    /// otherwise. It then forces Disconnected and raises LogginFailed, subject to the
    /// duplicate-message check in OnLogginFailed.
    /// </summary>
    private void LoginFailedHandler(System.Exception ex)
    {
      this.LastLoginException = ex;
      this.loginInformation = ex.Message;
      if (this.serviceClient != null)
        ConnectionManager.logger.Warning("Cannot connect to the settings service endpoint '{0}'.", new object[2]
        {
          (object) this.serviceClient.Endpoint.Address,
          (object) ex
        });
      else
        ConnectionManager.logger.Error("Login failed with exception.", new object[1]
        {
          (object) ex
        });
      this.status = ConnectionStatus.Disconected;
      this.OnLogginFailed();
    }

    private void LoginProcessUsingToken(EndpointAddress address, RalviVik.Security.UserInfo credentials)
    {
      // At least one of token or password must be present; otherwise the attempt fails before any
      // client is created.
      if (string.IsNullOrEmpty(credentials.Token) && string.IsNullOrEmpty(credentials.Password))
      {
        ConnectionManager.logger.Warning("Neither token nor password available.");
        throw new CredentialsInvalid(CultureInfo.CurrentCulture, (System.Exception) null);
      }
      // Each attempt builds a new client from the factory, replacing the previous one.
      this.serviceClient = this.SettingsServiceClientFactory.CreateService(address);
      DWCredentials credentials1 = new DWCredentials(credentials.UserName, credentials.Password, credentials.Organization) { MultiUsageToken = credentials.Token };
      // The token travels with user name, password and organization; the returned session is the
      // one every later call uses.
      this.settingServiceSession = this.serviceClient.LoginWithAutoRelogin(credentials1);
      if (this.settingServiceSession == null)
      {
        ConnectionManager.logger.Error("LoginWithToken returned session null.");
        throw new System.Exception("LoginWithToken returned session null.");
      }
      this.serviceClient.AutoRelog = true;
      this.loginInformation = "Connected to service using Token";
            // The not-yet-loaded marker survives a successful login; any other earlier failure is
            // cleared.
            if (!(this.LastLoginException is ConfigurationsNotYetLoadedException))
        this.LastLoginException = (System.Exception) null;
    }

    private bool HasLicense()
    {
      return this.serviceClient.HasLicenseInstalled((ClientServiceSession) this.settingServiceSession, DWProductTypes.Desktop);
    }

    /// <summary>
    /// Public entry that retries the login one second (1000 ms) from now.
    /// </summary>
    public void LoginDelayed()
    {
      this.LoginDelayed(1000);
    }

    private void LoginDelayed(int waitMilliSeconds)
    {
      // After the wait, Login runs on a thread-pool thread, so any events it raises arrive on that
      // thread, and a failure there can queue the next retry in turn.
      ThreadPool.QueueUserWorkItem((WaitCallback) (state =>
      {
        Thread.Sleep(waitMilliSeconds);
        this.Login();
        return;
      }));
    }

    public void Reconnect()
    {
      // Clearing the notification marker lets the next failure raise LogginFailed even if its
      // message matches the last one reported.
      this.userHasBeenNotifiedWithMessage = string.Empty;
      ConnectionManager.logger.Info("Reconnecting to settings service.");
      bool flag = this.Logoff();
      ConnectionManager.logger.Debug(string.Format("Logoff status: {0}", (object) flag));
      // Logoff leaves status Disconnected, so this synchronous Login makes a full new attempt
      // instead of returning early.
      this.Login();
      bool b = this.Status == ConnectionStatus.Connected;
      ConnectionManager.logger.Debug(string.Format("Logged status: {0}", (object) b));
    }

    /// <summary>
    /// Wires in the shared UserConfig.Updater as the configuration source.
    /// </summary>
    public static ConnectionManager Create(IServiceClientFactory<SettingsServiceClient> settingsServiceClientFactory)
    {
      return new ConnectionManager(settingsServiceClientFactory, RalviVik.Desktop.Configuration.UserConfig.Updater);
    }

    public ClientServiceSession SettingServiceSession
    {
      get
      {
        // The session opened by a login is usable only once its licence check has passed.
        return this.status == ConnectionStatus.Connected ? this.settingServiceSession : (ClientServiceSession) null;
      }
    }

    public ConnectionStatus Status
    {
      get
      {
        return this.status;
      }
    }

    public SettingsServiceClient SettingsServiceClient
    {
      get
      {
        // The client exists only after a login attempt has reached client creation; until then
        // this getter throws.
        if (this.serviceClient == null)
          throw new System.NullReferenceException("The settings service client has not been initialized.");
        return this.serviceClient;
      }
    }

    public string LoginInformation
    {
      get
      {
        return this.loginInformation;
      }
    }

    public delegate void DisconnectedHandler(object sender);

    public delegate void LoggedHandler(object sender);

    public delegate void LogginFailedHandler(object sender);
  }
}
