/*
 * Hosts the printer configurator as a WAF plugin. Construction sets the theme, the localization
 * manager and the configuration factories. On load it reads basket and desktop parameters from the
 * WAF communicator, builds the view-model locator and the main page, and initializes the desktop
 * data builder. The settings service and the localization handler are created lazily through the
 * SimpleIoc default container: the first call registers a factory, and later calls reuse the
 * container's instance. Design mode uses a design-time service, a fixed en-US culture and an App
 * built without its XAML components.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using RalviVik.Printer.Configurator.ViewModel;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;

using RalviVik.Desktop;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.WAFClient;
using RalviVik.WAFServices.DataContracts;
using RalviVik.Silverlight.Localization;
using RalviVik.Silverlight.DesktopClient;

using RalviVik.Printer.Configurator.Design;
using RalviVik.Printer.Configurator.Infrastructure;

using RalviVik.Silverlight.Themes.BlueSL4;
using RalviVik.Printer.Configurator.Resources;

using GalaSoft.MvvmLight.Threading;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Ioc;

namespace RalviVik.Printer.Configurator
{
    public partial class App : WAFPlugin
    {
		/// <summary>
		/// In design mode each read builds a new App that skips InitializeComponent. At run time it
		/// returns the current application cast to App, which is null if that application is not an
		/// App.
		/// </summary>
		public static App Instance
		{
			get 
			{
				if (ViewModelBase.IsInDesignModeStatic)
				{
					return new App(false);
				}
				else
				{
					return Application.Current as App;
				}
			}
		}

        /// <summary>
        /// Cached after the first read, so the container is queried only once. It is set only from
        /// GetOrCreateService, so ConfigSettingsService exposes the same object.
        /// </summary>
        private IWAFService m_WAFService = null;
        public override IWAFService WAFService
        {
			get
			{
				if (m_WAFService == null)
				{
                    m_WAFService = GetOrCreateService();
                }
				return m_WAFService;
            }
        }

		private LocalizationHandler m_LanguageHandler = null;
		public override LocalizationHandler Localization
		{
			get 
            {
				if (m_LanguageHandler == null)
				{
					string target = "en-US";
					if (!ViewModelBase.IsInDesignModeStatic)
						target = PluginSettings.Culture;

                    // The handler is registered in the container only once, so the culture from
                    // the first call is the one it keeps. A later call with another culture gets
                    // that same handler.
                    m_LanguageHandler = GetOrCreateHandler(target);
				}
                return m_LanguageHandler; 
            }
        }

		public string DocID { get; set; }
		public string BasketID { get; set; }
		/// <summary>
		/// True only when App_Loaded has found both a non-empty document id and a non-empty basket
		/// id among the startup parameters.
		/// </summary>
		public bool StartFromBasket
		{
			get
			{
				return !string.IsNullOrEmpty(DocID) && !string.IsNullOrEmpty(BasketID);
			}
		}

		/// <summary>
		/// The factory is registered only if none exists and runs on the first GetInstance. At run
		/// time it reads the WAF address from Instance.PluginSettings, so the running App and its
		/// settings must be available by then.
		/// </summary>
		public static IConfigSettingsService GetOrCreateService()
		{
			bool contains = SimpleIoc.Default.IsRegistered<IConfigSettingsService>();
			
			if (!contains)
			{
				SimpleIoc.Default.Register<IConfigSettingsService>(() =>
				{
					IConfigSettingsService service;

					if (ViewModelBase.IsInDesignModeStatic)
					{
						service = new DesignTimeService();
					}
					else
					{
						service = new ConfigSettingsService(Instance.PluginSettings.WAFServiceAddress);
					}

					return service;
				});
			}

			return SimpleIoc.Default.GetInstance<IConfigSettingsService>();
		}

        public static LocalizationHandler GetOrCreateHandler(string culture)
		{
			bool contains = SimpleIoc.Default.IsRegistered<LocalizationHandler>();
			
			if (!contains)
			{
				SimpleIoc.Default.Register<LocalizationHandler>(() =>
				{
                    LocalizationHandler lang = new LocalizationHandler(new PrinterLanguages(),
                                                                                  PrinterLanguages.ResourceManager,
                                                                                  "RalviVik.Silverlight.PrinterConfigurator",
                                                                                  culture);
                    return lang;
				});
			}

            return SimpleIoc.Default.GetInstance<LocalizationHandler>();
		}

		/// <summary>
		/// Reading this builds the service if it does not exist yet.
		/// </summary>
		public IConfigSettingsService ConfigSettingsService
		{
			get 
			{ 
				return WAFService as IConfigSettingsService;
			}
		}

        #region CTOR

		public App()
			: this(true)
		{
		}

		/// <summary>
		/// Passing false skips InitializeComponent, as the design-time Instance does, while the
		/// theme and managers are still set.
		/// </summary>
		public App(bool loadComponents)
		{
			this.Loaded += App_Loaded;

            StyleManager.ApplicationTheme = new BlueTheme();
            LocalizationManager.Manager = new CustomLocalizationManager();
            // The configuration factories take the configurator's defaults before anything is built.
            new FactoryInitializer();
            
            if (loadComponents)
			{
					this.InitializeComponent();
			}
		}

        #endregion

        #region Event handling xxx

        #region App
        //-----------------------------------------------------------------------
        // App-Event-handling
        //-----------------------------------------------------------------------

		private void App_Loaded(object sender, EventArgs e)
		{
			DocID = string.Empty;
			BasketID = string.Empty;
			InitLoadingFromBasket();
			
			var locator = this.Resources["Locator"] as ViewModelLocator;
            if (locator != null)
            {
                locator.Init();
            }

			PluginRoot.Content = new MainPage();

			DispatcherHelper.Initialize();
			
			InitDesktopService();
        }

		private void InitLoadingFromBasket()
		{
			string docId = null;
			string basketId = null;

			if (WafCommunicator.Params.ContainsKey("docid"))
			{
				docId = WafCommunicator.Params["docid"];
			}

			if (WafCommunicator.Params.ContainsKey("basketid"))
			{
				basketId = WafCommunicator.Params["basketid"];
			}

			// The ids are stored only as a pair. If either is missing or empty, both stay empty
			// and StartFromBasket is false.
			if (!string.IsNullOrEmpty(docId) && !string.IsNullOrEmpty(basketId))
			{
				DocID = docId;
				BasketID = basketId;
			}
		}

		private void InitDesktopService()
		{
			string address = null;

			// A missing or empty desktopAddress parameter falls back to the builder's default
			// address.
			WafCommunicator.Params.TryGetValue("desktopAddress", out address);
			
			if (string.IsNullOrEmpty(address))
			{
				address = DesktopDataBuilder.DefaultAddress;
			}

			// The web client is registered with the literal "unknown", and the settings service
			// with the plugin's WAF address. The user name and organization come from the settings
			// service, which is created here if it has not been built yet.
			DesktopDataBuilder.Init(address,
				new[]
				{
					new ServiceUrl() { Name = ServiceNames.WebClient, Url = "unknown" },
					new ServiceUrl() { Name = ServiceNames.SettingsService, Url = App.Instance.PluginSettings.WAFServiceAddress }
				},
				Instance.ConfigSettingsService.UserName,
				Instance.ConfigSettingsService.Organization, "");
		}
		
		protected override void WAFApplication_Exit(object sender, EventArgs e)
		{
			base.WAFApplication_Exit(sender, e);

			ViewModelLocator.Cleanup();
		}

		protected override void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
		{
			// Any failure while building or evaluating the script is swallowed, so reporting an
			// error never raises another.
			try
			{
				string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
				// Double quotes become single quotes and CRLF pairs become a literal backslash-n,
				// so the text fits in the double-quoted JavaScript string given to Eval. For
				// example, a message reading He said "x" followed by CRLF becomes He said 'x'
				// followed by \n.
				errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

				HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application " + errorMsg + "\");");
			}
			catch (Exception)
			{
			}
		}

        #endregion

        #endregion
    }
}
