/*
 * Holds the plug-in's process-wide state in static members: logging, localization, the button and
 * window repositories, the icon store, the tray application and the service client factories.
 * Initialize must run once, after RetrieveDispatcher is set. It blocks until the user
 * configuration is loaded, then builds the settings repository, the connection manager with its
 * configuration caching manager and the OCR facade, and creates the hook handler view through the
 * dispatcher. It also subscribes to configuration updates, so that each new non-null target system
 * downloads the extraction engine database. IsInitialized turns true only at the end of that
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalviVik.Desktop.Configuration;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Communication;
using RalviVik.Desktop.Plugins.SmartConnect.Communication.Integrations;
using RalviVik.Desktop.Plugins.SmartConnect.Configurations;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using RalviVik.Desktop.Plugins.SmartConnect.Grabber;
using RalviVik.Desktop.Plugins.SmartConnect.IconStore;
using RalviVik.Desktop.Plugins.SmartConnect.Utils;
using RalviVik.Desktop.Plugins.SmartConnect.Views;
using RalviVik.Desktop.SmartConnect.Common.Validator;
using RalviVik.Desktop.SmartConnect.Localization;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
	public class ApplicationHolder
	{
		private static ILogger logger = Logger.GetLogger(typeof(ApplicationHolder));
		private static ILocalizationFacade localizationFacade = new LocalizationFacade(Properties.Resources.ResourceManager);
		private static IStringsProvider validationMessageProvider = new ValidationMessageProvider(Properties.Validation.ResourceManager);

		internal static readonly IExtractionEngineAssessor ExtractionEngineAssessor = new ExtractionEngineAssessor();

		internal static readonly HookServiceHandler HookServiceHandler = new HookServiceHandler();

		private static IconStore.IconStore iconStore = new IconStore.IconStore();

		public static readonly string ItemSeparatorForListZone = "\n";

		private static DWExtendedNotifyIcon notifyIcon;

		private static ITrayApplication trayApp = null;

		private static IConfigurationsCachingManager configCachingMan;

		public static bool IsInitialized { get; private set; }

		public static IConfigurationsCachingManager ConfigurationsCachingManager { get => configCachingMan; set => configCachingMan = value; }

		private static List<ConfigurationWindowCombination> activeWindowAndConfigurationMatches;

		public static IStringsProvider ValidationMessagesProvider { get => validationMessageProvider; }

		public static ILocalizationFacade LocalizationFacade { get => localizationFacade; }

		public static bool ErrorMessageShown { get; set; }

		public static ITrayApplication TrayApp { get => trayApp; set => trayApp = value; }

		/// <summary>
		/// Both Notify overloads forward to the tray application when one is set and otherwise only
		/// log a warning, so notifications sent before TrayApp is assigned are dropped.
		/// </summary>
		public static void Notify(string title, string message, int displayMilliseconds, ToolTipIcon toolTipIcon)
		{
			if (trayApp != null)
			{
				trayApp.Notify(title, message, displayMilliseconds, toolTipIcon);
			}
			else
			{
				logger.Warning("Unable to show notification (TrayApp is NULL).");
			}
		}
		public static void Notify(Notification notification)
		{
			if (trayApp != null)
			{
				trayApp.Notify(notification);
			}
			else
			{
				logger.Warning("Unable to show notification (TrayApp is NULL).");
			}
		}

		public static HookHandlerView HookHandler { get; set; }

		public static ButtonRepository ButtonRepository
		{
			get { return buttonRepository; }
		}
		public static WindowRepository WindowRepository
		{
			get { return windowRepository; }
		}
		public static IconStore.IconStore IconStore
		{
			get { return iconStore; }
		}
		/// <summary>
		/// Builds the tray icon from the disabled application icon embedded in the assembly; the
		/// resource stream is disposed as soon as the Icon has been constructed from it.
		/// </summary>
		internal static void InitializeNotifyIcon()
		{
			notifyIcon = new DWExtendedNotifyIcon(2000);
			var icon = notifyIcon.targetNotifyIcon;

			var assembly = Assembly.GetExecutingAssembly();
			using (var iconStream = assembly.GetManifestResourceStream("RalviVik.SmartConnect.Client.Resources.Icons.SmartConnectAppIconDisabled.ico"))
			{
				icon.Icon = new Icon(iconStream);
			}
			icon.Visible = true;
			icon.Text = LocalizationFacade.GetTranslation("SmartConnectClient");
		}

		private static readonly ButtonRepository buttonRepository = new ButtonRepository();
		private static readonly WindowRepository windowRepository = new WindowRepository();

		/// <summary>
		/// Starts true and can only be switched off through DisableInitializeNotifyIcon; nothing
		/// here turns it back on.
		/// </summary>
		private static bool showInitializeNotifyIcon = true;
		public static bool ShowInitializeNotifyIcon => showInitializeNotifyIcon;

		public static void DisableInitializeNotifyIcon()
		{
			showInitializeNotifyIcon = false;
		}

		public static DateTime StartOfLastCaptureScreenOperation { get; set; }

		private static IServiceClientFactory<RalviVik.WAFServices.Clients.SettingsServiceClient> settingsFactory = null;

		public static CultureInfo CultureForLocalizedMessages
		{
			get { return LocalizationFacade.CurrentCulture; }
			set { LocalizationFacade.CurrentCulture = value; }
		}

		/// <summary>
		/// Drops one injected button, and once ButtonRepository holds no buttons for that window,
		/// also removes the window from WindowRepository. ButtonRepository removes a window's entry
		/// when its last button goes.
		/// </summary>
		public static void UnregisterRemovedButton(IntPtr hWndRemote, int buttonNumber)
		{
			ButtonRepository.UnregisterRemoteButton(hWndRemote, buttonNumber);
			if(!ButtonRepository.HasWindowButtons(hWndRemote))
			{
				WindowRepository.RemoveWindow(hWndRemote);
			}
		}
		public static List<ConfigurationWindowCombination> ActiveWindowAndConfigurationMatches { get => activeWindowAndConfigurationMatches; set => activeWindowAndConfigurationMatches = value; }

		/// <summary>
		/// On first read with nothing assigned, the getter creates a SettingsClientFactory and
		/// keeps it; Initialize builds its own factory separately instead of reading this property.
		/// </summary>
		public static IServiceClientFactory<RalviVik.WAFServices.Clients.SettingsServiceClient> SettingsServiceClientFactory { get => settingsFactory = (settingsFactory == null) ? new SettingsClientFactory() : settingsFactory; set => settingsFactory = value; }

		private static IOCRFacade ocrFacade;

		private static TargetSystem currentTargetSystem;

		public static IOCRFacade OcrFacade { get => ocrFacade; set => ocrFacade = value; }

		public static Func<IDispatcher> RetrieveDispatcher { get; set; }
		public static ISettingsRepository SettingsRepository { get; private set; }

		public static Configurations.IRecentlyUsedConfigurationCache RecentlyUsedConfigurationCache { get; private set; }

		public static void Initialize()
		{
			// Polls every 100 ms, blocking the calling thread until UserConfig.Updater exists and
			// reports loaded; there is no timeout, so Initialize does not return until that
			// happens.
			bool loaded = false;
			do
			{
				//wait until userconfig is loaded with the contract
				if (UserConfig.Updater != null && UserConfig.Updater.IsLoaded)
				{
					loaded = true;
				}
				else
				{
					System.Threading.Thread.Sleep(100);
				}
			} while (!loaded);

			SettingsRepository = new SettingsRepository();
			RecentlyUsedConfigurationCache =
				new RecentlyUsedConfigurationCache(SettingsRepository, UserConfig.Updater);

			var clientFactory = new SettingsClientFactory();
			var connMan = new ConnectionManager(clientFactory, UserConfig.Updater);
			// The caching manager starts its background update thread inside its constructor.
			configCachingMan = new ConfigurationsCachingManager(connMan);
			//connect immediately to notice SmartConnect -> SettingsService -> configuration in the user config
			//might be done earlier than this point in time
			//in other cases, it's likely that the login happens soon
			configCachingMan.ConnectionManager.LoginDelayed();

			var ocrClientFactory = new OCRClientFactory();
			ocrFacade = new OCRFacade(ocrClientFactory, connMan);

			// RetrieveDispatcher must be assigned before Initialize runs, otherwise this call
			// throws; the HookHandlerView is constructed inside the action handed to the
			// dispatcher's Invoke.
			var dispatcher = RetrieveDispatcher();
			dispatcher.Invoke(new Action(() =>
			{
				HookHandler = new HookHandlerView(configCachingMan, new WebIntegration());
				return;
			}));

            // After this subscription every configuration update goes through the
            // CurrentTargetSystem setter again, so a changed target system triggers a new database
            // download.
            UserConfig.Updater.UpdateAvailableEvent += Updater_UpdateAvailableEvent;

			// currentTargetSystem starts null, so this first assignment downloads the database for
			// any non-null target system.
			CurrentTargetSystem = UserConfig.Updater.CurrentUserConfig.CurrentTargetSystem;

            IsInitialized = true;
		}

		public static TargetSystem CurrentTargetSystem
		{
			get => currentTargetSystem;
			private set
			{
				// Only a non-null value that differs from the stored one by Equals triggers a
				// download, while a null value still overwrites the stored target system. Example:
				// moving from A to null and back to A downloads A's database twice.
				if (value != null && !value.Equals(currentTargetSystem))
				{
					DownloadAppDatabase(value);
				}
				currentTargetSystem = value;
			}
		}

		private static void Updater_UpdateAvailableEvent(UserConfig obj)
		{
			CurrentTargetSystem = obj.CurrentTargetSystem;
		}

		private static void DownloadAppDatabase(TargetSystem targetSystem)
		{
			// Looks up the settings service entry by name; when the target system lists none,
			// nothing is downloaded.
			var settingsServiceurl = targetSystem.ServiceUrls.FirstOrDefault(x => x.Name == ServiceNames.SettingsService);
			if (settingsServiceurl != null)
			{
				ExtractionEngineAssessor.DownloadDatabase(settingsServiceurl.Url);
			}
		}
	}
}
