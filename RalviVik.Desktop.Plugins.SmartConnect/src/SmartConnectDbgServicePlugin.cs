/*
 * Hosts an HTTP debug service for the tray application only when the SmartConnectDbgVisibility app
 * setting equals "visible", ignoring case; otherwise Start returns and the state stays unchanged.
 * Start needs a TrayApplication entry in Dependencies, builds the service with a dispatcher
 * accessor, creates the host, marks the state Started and registers the instance in an optional
 * cache. When a legacy runtime is detected, the plugin subscribes to its uninstall event so it can
 * ask to be started again. Stop closes the host with a one-second timeout, aborts it if closing
 * throws, and always sets the state to Offline.
 */
using System;
using System.ServiceModel;
using System.Configuration;
using System.Collections.Concurrent;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.Contract;
using RalviVik.Wcf;
using RalviVik.Wcf.Security;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
	[ServicePlugin(Id = id, HostingType = ServiceType.Shared)]
	public class SmartConnectDbgServicePlugin : IServicePlugin
	{
		public const string id = "SmartConnectDbgService";

		static ILogger logger = Logger.GetLogger(typeof(SmartConnectDbgServicePlugin));

		private ServiceHost serviceHost;

		/// <summary>
		/// Must be assigned before Start. The TrayApplication lookup runs outside the try block, so
		/// a missing key propagates to the caller.
		/// </summary>
		public ConcurrentDictionary<string, object> Dependencies { get; set; }

		ITrayApplication trayApplication;

		SmartConnectDbgService smartConnectDbgService;

		Uri url;
		public Uri Url
		{
			get { return url; }
		}

		ServiceState state;
		public ServiceState State
		{
			get { return state; }
		}

		public event EventHandler StartMeAgain;

		public void Start(Uri url)
		{
			this.url = url;

			var situation = ConfigurationManager.AppSettings.Get("SmartConnectDbgVisibility");
			if (string.IsNullOrEmpty(situation) || situation.ToLowerInvariant() != "visible") 
				return;

			trayApplication = Dependencies["TrayApplication"] as ITrayApplication;

			if (trayApplication == null)
				throw new ArgumentNullException("Dependencies have to be set.");

			try
			{
				LegacyRuntimeManager.ThrowIfLegacyRuntimeIsRunning();

				// The dispatcher is passed as a lambda, so the service reads
				// trayApplication.Dispatcher when it needs it rather than at construction.
				smartConnectDbgService =
				    new SmartConnectDbgService(() => trayApplication.Dispatcher);

			    serviceHost = HttpServiceHostFactory.Create(smartConnectDbgService, new[] { url },
			                                      "http://dev.vendor.example/desktopConfig",
			                                      "RalviVik.Desktop.Plugins.SmartConnect.Contract.ISmartConnectDbgService",
			                                      false, null, false);

				// Reached only after host creation succeeds. If any caught exception occurs, the
				// state keeps its previous value.
				state = ServiceState.Started;

				RegisterResult(smartConnectDbgService);
			}
			catch (Contract.Exceptions.LegacyRuntimeDetectedException ex)
			{
				// Subscribing here lets OnLegacyRuntimeUninstalledSuccessfully raise StartMeAgain
				// once the legacy runtime is gone.
				LegacyRuntimeManager.LegacyRuntimeHasBeenUninstalledSuccessfully += this.OnLegacyRuntimeUninstalledSuccessfully;
				logger.Error("Starting SmartConnectService failed.", ex);
			}
			catch (Exception exception)
			{
				logger.Error("Starting SmartConnectDbgService failed.", exception);
			}
		}

		/// <summary>
		/// A missing cache entry, or one of the wrong type, is skipped silently.
		/// </summary>
		void RegisterResult(object result)
		{
			object serviceInstanceCache;
			Dependencies.TryGetValue("ServiceInstanceCache", out serviceInstanceCache);
			var cache = serviceInstanceCache as IServiceInstanceCache;
			if (cache != null)
				cache.Register(id, result);
		}

		public void Stop()
		{
			logger.Debug("Stop of SmartConnectDbgService requested.");

			// The host is closed only if it was created and is not already closed; the state
			// becomes Offline either way.
			if (serviceHost != null && serviceHost.State != CommunicationState.Closed)
			{
				logger.Debug("Stopping SmartConnectDbgService ...");
				try
				{
					serviceHost.Close(TimeSpan.FromSeconds(1.0));
					logger.Debug("... SmartConnectDbgService stopped.");
				}
				catch (Exception ex)
				{
					serviceHost.Abort();
					logger.Warning("Exception occurred during shutdown of SmartConnectDbgService. Aborted host.", ex);
				}
			}

			state = ServiceState.Offline;
		}

		private void OnLegacyRuntimeUninstalledSuccessfully(object sender, EventArgs args)
		{
			// The restart request is raised only while the plugin is Offline or Failed. Otherwise
			// the handler stays subscribed for a later uninstall event.
			if (this.State == ServiceState.Offline || this.State == ServiceState.Failed)
			{
				logger.Debug("Legacy runtime has been uninstalled, ask for starting SmartConnectDbg plugin again.");

				EventHandler startMeAgain = this.StartMeAgain;
				if (startMeAgain != null)
				{
					startMeAgain(this, null);
				}

				LegacyRuntimeManager.LegacyRuntimeHasBeenUninstalledSuccessfully -= this.OnLegacyRuntimeUninstalledSuccessfully;
			}
		}
	}
}
