/*
 * Keeps a configuration cache in step with the connection manager's login state. The constructor
 * subscribes to login, failed-login and disconnect events, builds the cache and starts a
 * background thread. A successful login only sets a flag, which that thread picks up to reload the
 * configuration source, while failed logins and disconnects act on the cache directly. Dispose
 * stops the thread through isDisposed, detaches the handlers, flushes the cache and logs off.
 */
using System;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Configurations;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
	public class ConfigurationsCachingManager : IConfigurationsCachingManager, IDisposable
	{
		private static ILogger logger = Logger.GetLogger(typeof(ConfigurationsCachingManager));

        public IConfigurationCache ConfigurationCache => configurationCache;

        public IConnectionManager ConnectionManager => connManager;

        private readonly IConfigurationCache configurationCache;
        private readonly IConnectionManager connManager;
		private System.Threading.Thread configurationCacheThread;
		private Boolean isDisposed = false;

		/// <summary>
		/// Set by the Logged handler and cleared by the update thread; it is the only hand-off
		/// between a login and the next reload.
		/// </summary>
		private bool connectionUpdated = false;

		public ConfigurationsCachingManager(IConnectionManager connManager)
		{
            this.connManager = connManager;
			connManager.Logged += connManager_Logged;
			connManager.LogginFailed += connManager_LogginFailed;
			connManager.Disconnected += connManager_Disconnected;

			configurationCache = new ConfigurationCache(connManager);

            configurationCacheThread = new System.Threading.Thread(Update);
            configurationCacheThread.Start();
		}

		private void connManager_LogginFailed(object sender)
		{
			configurationCache.OnConfigurationChanged();
		}

		private void connManager_Disconnected(object sender)
		{
			configurationCache.Flush();
		}

		private void connManager_Logged(object sender)
		{
			logger.Debug("Connection updated.");
			connectionUpdated = true;
		}

		private void DetachEvents()
		{
			connManager.LogginFailed -= new ConnectionManager.LogginFailedHandler(connManager_LogginFailed);
			connManager.Logged -= new ConnectionManager.LoggedHandler(connManager_Logged);
			connManager.Disconnected -= new ConnectionManager.DisconnectedHandler(connManager_Disconnected);
		}

		public void Dispose()
		{
			if (isDisposed)
			{
				return;
			}
			isDisposed = true;
			DetachEvents();

			configurationCache.Flush();
			connManager.Logoff();
		}

		/// <summary>
		/// Reloads when a login was signalled, then sleeps in 500 ms steps until the next login or
		/// disposal. An EntryPointNotFoundException leads to a wait of up to 5000 ms and then a
		/// reconnect, unless a login arrived during the wait. Any other exception ends the thread.
		/// </summary>
		private void Update()
		{
			try
			{
				while (!isDisposed)
				{
					try
					{
						if (connectionUpdated)
						{
							// The flag is cleared before reloading, so a login signalled during
							// the reload is not lost and causes another reload.
							connectionUpdated = false;
							logger.Debug("Updating configurations");
							ConfigurationCache.ReloadConfigurationsSource();
						}
						WaitForConnectionUpdate();
					}
					catch (EntryPointNotFoundException exp)
					{
						logger.Error("Check for changes on SettingsService failed. Will wait and reconnect.", exp);
						if (ShutDownDuringWait(5000))
						{
							break;
						}

						//wait till connection management updates our connection before we do anything
						if (!connectionUpdated)
						{
							ConnectionManager.Reconnect();
						}
					}
				}

				logger.Debug("The caching thread exited normally.");
			}
			catch (Exception exp)
			{
				logger.Error("The caching thread exited abnormally.", exp);
			}
		}

		private void WaitForConnectionUpdate()
		{
			while (!isDisposed && !connectionUpdated)
			{
				System.Threading.Thread.Sleep(500);
			}
		}

		private bool ShutDownDuringWait(Int32 milliseconds)
		{
			// Sleeps in slices of at most 200 ms and stops early on disposal or a new login; 5000
			// ms gives at most 25 sleeps of 200 ms. The result tells whether disposal ended the
			// wait.
			for (int ms = milliseconds; !isDisposed && ms > 0 && !connectionUpdated; ms -= 200)
			{
				System.Threading.Thread.Sleep(Math.Min(ms, 200));
			}
			return isDisposed;
		}
	}
}
