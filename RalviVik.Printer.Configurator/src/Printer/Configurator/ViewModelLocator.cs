/*
 * Gives the UI its view models and platform services, and outside design mode connects to the
 * platform at startup. Init derives the platform address from the WAF service address and fetches
 * the service description. It then either falls back to DesktopRecognitionService and shows an
 * error dialog, or logs in with a token, reads a login cookie and creates the PlatformService
 * instances. The rendering-service getters block on a ManualResetEvent until a success or fallback
 * path sets it. Init registers the view models in SimpleIoc, and each property resolves its view
 * model on every read.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Threading;
using System.Xml.Serialization;
using RalviVik.Jobs.Config;
using RalviVik.Platform.Contracts.Model;
using RalviVik.WAFServices;
using RalviVik.WAFServices.Clients;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using Microsoft.Http;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Localization;
using RalviVik.Silverlight.WAFClient;
using RalviVik.Printer.Configurator.Resources;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Infrastructure;
using System.Net;
using System.Net.Browser;
using RalviVik.Silverlight.Controls4;
using RalviVik.Printer.Configurator.Infrastructure.Modes;

namespace RalviVik.Printer.Configurator
{
    public class ViewModelLocator
    {
        /// <summary>
        /// Base address used in place of the derived platform address when useTestService is true.
        /// </summary>
        private const string testServiceUri = "http://platform.example/test/platform";

        #region private
        private static MainViewModel _main;
        private CustomResources _res;
        private Mode currentMode;
        private HttpClient platformHttpClient;
        /// <summary>
        /// Starts unset. It is set when the service description is missing, when token login fails,
        /// when the cookie is invalid, or after the services are created. The rendering-service
        /// getters wait on it.
        /// </summary>
        private readonly ManualResetEvent PlatformServicesAreReadyEvent = new ManualResetEvent(false);
        private bool useTestService = false;
        private string platformAddress = string.Empty;

        private bool platformIsPresent;
        private ServiceDescription serviceDescription;
        private IDialogService _dialogService;

        private IPlatformService docRenderingService;
        private IPlatformService overlayRenderingService;
        private IPlatformService overlayRenderingService2;
        private ITextRecognitionService recognitionService;
        #endregion private


        #region ctor

        /// <summary>
        /// Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        public ViewModelLocator()
        {
            // for the blendability
            if (ViewModelBase.IsInDesignModeStatic)
            {
                // In design mode the constructor runs Init itself so designers have data. At
                // runtime the constructor does nothing, and Init must be called before the locator
                // is used.
                Init();
            }
        }
        #endregion ctor

        public Mode CurrentMode { get { return this.currentMode; } }
        public string PlatformAddress { get { return this.platformAddress; } }
        public bool PlatformIsPresent { get { return this.platformIsPresent; } }



        /// <summary>
        /// Keeps everything before the first "/SETTINGS/", matched case-insensitively through
        /// ToUpper, and appends "/platform". For example, ".../app/Settings/waf" becomes
        /// ".../app/platform". The result is also stored in platformAddress. The input must contain
        /// that segment, because IndexOf otherwise returns -1 and Substring throws.
        /// </summary>
        private string GetPlatformAddress(string wafAddress)
        {
            int length = wafAddress.ToUpper().IndexOf("/SETTINGS/");
            this.platformAddress = wafAddress.Substring(0, length) + "/platform";

            return this.platformAddress;

        }

        public void Init()
        {
            // The factory is installed before any HttpClient is created, so every platform request
            // goes through MyWebRequestFactory.
            HttpWebRequestTransportStage.WebRequestFactory = new MyWebRequestFactory();

            #region Start_up Resource creation

            if (!ViewModelBase.IsInDesignModeStatic)
            {

                var wafPlug = Application.Current as WAFPlugin;

                // Falls back to "Printer" when the host passes no "mode" parameter.
                string modeStr = "Printer";
                if (wafPlug.WafCommunicator.Params.ContainsKey("mode"))
                {
                    modeStr = wafPlug.WafCommunicator.Params["mode"];
                }
                this.currentMode = new Mode(modeStr);

                string wafServiceAddress = wafPlug.PluginSettings.WAFServiceAddress;
                this.GetPlatformAddress(wafServiceAddress);

                if (this.useTestService)
                {
                    this.platformHttpClient = new HttpClient(testServiceUri);
                }
                else
                {
                    this.platformHttpClient = new HttpClient(this.platformAddress);
                }
                // A GET on the platform base address returns the service description. The callback
                // runs asynchronously, so Init returns before the platform state is known.
                this.platformHttpClient.GetAsync
                    (
                        response =>
                        {
                            try
                            {
                                // A body that fails to deserialize is treated the same as a
                                // missing description.
                                this.serviceDescription = response.Content.ReadAsXmlSerializable<ServiceDescription>();
                            }
                            catch (Exception)
                            {
                                this.serviceDescription = null;
                            }
                            // Fallback path: waiters are released at once and recognition uses the
                            // desktop service. The rendering services are not created on this
                            // path, so their getters return null unless something assigns them
                            // later.
                            if (this.serviceDescription == null || response.StatusCode == HttpStatusCode.NotFound)
                            {
                                this.platformIsPresent = false;
                                this.PlatformServicesAreReadyEvent.Set();

                                this.recognitionService = new DesktopRecognitionService();

                                // The dialog is queued on the UI dispatcher, so the UI code runs
                                // on the dispatcher thread whichever thread delivers the response.
                                Deployment.Current.Dispatcher.BeginInvoke(() =>
                                {
                                    var localizedOK = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                                    var localizedDialogErrorText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_PlatformNotAvailable");
                                    var localizedDialogInfoText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_PlatformServiceNotReady", this.PlatformAddress);
                                    var localizedErrorTitle = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");

                                    DialogService.ShowError(localizedErrorTitle, localizedDialogErrorText, localizedDialogInfoText, localizedOK, null);

                                });
                                return;
                            }
                            else
                            {
                                this.platformIsPresent = true;

                                //This is just for testing 
                                if (this.useTestService)
                                {
                                    this.CreateServiceInstances();
                                }
                                else
                                {
                                    // Asks the config service for a 48-hour token of type
                                    // LoginSetLoginCookie. The callback sends the token to the
                                    // token-login link, then requests the login-cookie link.
                                    App.Instance.ConfigSettingsService.CreateLoginToken
                                    (
                                        args =>
                                        {
                                            string loginToken = args.Result;

                                            Uri platformAdress = this.platformHttpClient.BaseAddress;
                                            // Now use the login token to get the login cookie
                                            var wr = (HttpWebRequest)WebRequest.Create(new Uri(platformAdress, this.serviceDescription.TokenLoginRelationLink + "?token=" + loginToken));

                                            wr.BeginGetResponse(ar =>
                                            {
                                                try
                                                {
                                                    // EndGetResponse throws WebException when the
                                                    // request fails. That path uses desktop recognition
                                                    // and releases waiters without creating any platform
                                                    // service.
                                                    wr.EndGetResponse(ar);
                                                }
                                                catch (WebException)
                                                {
                                                    this.recognitionService = new DesktopRecognitionService();
                                                    this.StopWaitingForPlatform();
                                                    return;
                                                }
                                                // wr is reassigned to the cookie request, and the
                                                // lambda captures it, so LoginCookieReceived ends
                                                // this second request rather than the token request.
                                                wr = (HttpWebRequest)WebRequest.Create(new Uri(platformAdress, this.serviceDescription.LoginCookieRelationLink));
                                                wr.BeginGetResponse(cookieAr => LoginCookieReceived(cookieAr, wr), null);
                                            }, null);

                                        },
                                        new TokenDetails() { Usage = TokenType.LoginSetLoginCookie, Lifetime = new TimeSpan(48, 0, 0) }
                                    );

                                }
                            }
                        });
            }

            // Registered as a factory. SimpleIoc builds the culture list on the first GetInstance
            // and returns that same instance afterwards.
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<BulkObservableCollection<CultureWrapper>>(() =>
            {
                var x = new BulkObservableCollection<CultureWrapper>();
                x.AddRange(DWCulturesProvider.GetCultures());

                return x;
            });


            // Design mode builds its own resources, while at runtime the app's localization
            // resources are shared.
            if (ViewModelBase.IsInDesignModeStatic)
            {
                this._res = new CustomResources(new PrinterLanguages());
            }
            else
            {
                this._res = App.Instance.Localization.Resources;
            }

            //// Trigger service creation
            App.GetOrCreateService();

            // View models
            SimpleIoc.Default.Register<MainViewModel>();
            // MainViewModel is resolved right after registration, so the _main field is filled
            // during Init.
            ViewModelLocator.CreateMain();
            SimpleIoc.Default.Register<ManageConfigurationsVM>();
            // Resolved as well as registered, so the start view model is constructed during Init.
            SimpleIoc.Default.GetInstance<ManageConfigurationsVM>();
            // Tabs standard mode
            SimpleIoc.Default.Register<GeneralVM>();
            SimpleIoc.Default.Register<IndexingVM>();
            SimpleIoc.Default.Register<OverlayVM>();
            SimpleIoc.Default.Register<ProcessingVM>();
            SimpleIoc.Default.Register<XmlGenerationVM>();
            SimpleIoc.Default.Register<IdentificationVM>();
            SimpleIoc.Default.Register<SeparationVM>();
            SimpleIoc.Default.Register<PermissionsVM>();
            SimpleIoc.Default.Register<ImportVM>();
            // Tabs workflow mode
            SimpleIoc.Default.Register<PrintActVM>();
            SimpleIoc.Default.Register<ImportActVM>();
            SimpleIoc.Default.Register<SignActVM>();
            SimpleIoc.Default.Register<EmailActVM>();
            #endregion
        }

        /// <summary>
        /// Expects the response body to be one name=value pair. An empty body or an empty value
        /// marks the cookie invalid, which leads to desktop recognition, released waiters and an
        /// error dialog.
        /// </summary>
        private void LoginCookieReceived(IAsyncResult loginTokenReceivedAsyncResult, HttpWebRequest wr)
        {
            bool cookieInvalid = false;
            var loginResponse =
              (HttpWebResponse)wr.EndGetResponse(loginTokenReceivedAsyncResult);
            var cookieStr = new StreamReader(loginResponse.GetResponseStream()).ReadToEnd();
            if (string.IsNullOrEmpty(cookieStr))
            {
                cookieInvalid = true;
            }

            // Split breaks on the first '=' only, so for "a=b=c" the name is "a" and the value
            // is "b=c".
            var cookie = cookieStr.Split(new[] { '=' }, 2);
            // A body without any '=', such as "abc", splits into one element and counts as
            // invalid.
            if (cookie.Length < 2 || string.IsNullOrEmpty(cookie[1]))
            {
                cookieInvalid = true;
            }

            if (cookieInvalid)
            {
                this.recognitionService = new DesktopRecognitionService();
                this.PlatformServicesAreReadyEvent.Set();

                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    var localizedOK = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                    var localizedDialogText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_InvalidPlatformCookie");
                    var localizedDialogInfoText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_InvalidPlatformCookie_sec");
                    var localizedErrorTitle = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                    // The platform address is added to the dialog text only when it is known.
                    if (!String.IsNullOrEmpty(this.PlatformAddress))
                    {
                        localizedDialogInfoText = localizedDialogInfoText + " " + App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_PlatformUri", this.PlatformAddress);
                    }
                    DialogService.ShowError(localizedErrorTitle, localizedDialogText, localizedDialogInfoText, localizedOK, null);

                });
                return;
            }
            // A fresh container replaces any earlier cookies. The cookie is scoped to the base
            // address, so the shared HttpClient sends it on platform calls.
            this.platformHttpClient.TransportSettings.Cookies = new CookieContainer();
            this.platformHttpClient.TransportSettings.Cookies.Add(this.platformHttpClient.BaseAddress, new Cookie(cookie[0], cookie[1]));

            // The services are created only after the cookie is set, because they use this same
            // HttpClient.
            this.CreateServiceInstances();
        }

        public void WaitForPlatformServices()
        {
            this.PlatformServicesAreReadyEvent.WaitOne();
        }

        /// <summary>
        /// Creates three PlatformService instances, each with 150 as its first argument, sharing
        /// one HttpClient and one description, and initializes each in turn. The event is set last,
        /// so waiters see every field assigned.
        /// </summary>
        private void CreateServiceInstances()
        {
            this.docRenderingService = new PlatformService(150, platformHttpClient, this.serviceDescription);
            this.docRenderingService.Initialize();

            this.overlayRenderingService = new PlatformService(150, platformHttpClient, this.serviceDescription);
            this.overlayRenderingService.Initialize();

            this.overlayRenderingService2 = new PlatformService(150, platformHttpClient, this.serviceDescription);
            this.overlayRenderingService2.Initialize();

            this.recognitionService = new DesktopRecognitionService();

            this.StopWaitingForPlatform();
        }

        public void StopWaitingForPlatform()
        {
            this.PlatformServicesAreReadyEvent.Set();
        }

        public IConfigSettingsService ConfigSettingsService
        {
            get { return SimpleIoc.Default.GetInstance<IConfigSettingsService>(); }
        }

        /// <summary>
        /// Creates the shared MainViewModel through CreateMain on first read. The field is static,
        /// so every locator instance returns the same view model.
        /// </summary>
        public static MainViewModel MainStatic
        {

            get
            {
                if (_main == null)
                {
                    CreateMain();
                }

                return _main;
            }
        }

        public CustomResources Resources
        {
            get { return this._res; }
        }

        public BulkObservableCollection<CultureWrapper> AvailableCultures
        {
            get { return SimpleIoc.Default.GetInstance<BulkObservableCollection<CultureWrapper>>(); }
        }

        public IDialogService DialogService
        {
            get { return this._dialogService; }
            set { this._dialogService = value; }
        }

        /// <summary>
        /// Blocks until PlatformServicesAreReadyEvent is set. It returns null when setup took the
        /// fallback path.
        /// </summary>
        public IPlatformService DocRenderingService
        {
            get
            {
                this.WaitForPlatformServices();
                return this.docRenderingService;
            }
            set { this.docRenderingService = value; }
        }

        public IPlatformService OverlayRenderingService
        {
            get
            {
                this.WaitForPlatformServices();
                return this.overlayRenderingService;
            }
            set { this.overlayRenderingService = value; }
        }

        public IPlatformService OverlayRenderingService2
        {
            get
            {
                this.WaitForPlatformServices();
                return this.overlayRenderingService2;
            }
            set { this.overlayRenderingService2 = value; }
        }

        /// <summary>
        /// This getter does not wait on the event, so it returns null until one of the startup
        /// paths assigns the recognition service.
        /// </summary>
        public ITextRecognitionService RecognitionService
        {
            get
            {
                return this.recognitionService;
            }
            set { this.recognitionService = value; }
        }

        #region viewmodels


        public MainViewModel Main
        {
            get
            {
                return MainStatic;
            }
        }

        public ManageConfigurationsVM Start
        {
            get
            {
                return SimpleIoc.Default.GetInstance<ManageConfigurationsVM>();
            }
        }



        // Tabs standard mode
        public GeneralVM General
        {
            get
            {
                return SimpleIoc.Default.GetInstance<GeneralVM>();
            }
        }

        public IndexingVM Indexing
        {
            get
            {
                return SimpleIoc.Default.GetInstance<IndexingVM>();
            }
        }

        public OverlayVM Overlay
        {
            get
            {
                return SimpleIoc.Default.GetInstance<OverlayVM>();
            }
        }

        public ProcessingVM Processing
        {
            get
            {
                return SimpleIoc.Default.GetInstance<ProcessingVM>();
            }
        }

        public IdentificationVM Identification
        {
            get
            {
                return SimpleIoc.Default.GetInstance<IdentificationVM>();
            }
        }

        public SeparationVM Separation
        {
            get
            {
                return SimpleIoc.Default.GetInstance<SeparationVM>();
            }
        }

        public XmlGenerationVM XmlGeneration
        {
            get
            {
                var instance = SimpleIoc.Default.GetInstance<XmlGenerationVM>();
                return instance;
            }
        }

        public PermissionsVM Permissions
        {
            get
            {
                return SimpleIoc.Default.GetInstance<PermissionsVM>();
            }
        }

        public ImportVM ImportVM
        {
            get
            {
                return SimpleIoc.Default.GetInstance<ImportVM>();
            }
        }


        // Tabs workflow mode
        public PrintActVM Print
        {
            get
            {
                return SimpleIoc.Default.GetInstance<PrintActVM>();
            }
        }

        public ImportActVM Import
        {
            get
            {
                return SimpleIoc.Default.GetInstance<ImportActVM>();
            }
        }

        public SignActVM Sign
        {
            get
            {
                return SimpleIoc.Default.GetInstance<SignActVM>();
            }
        }

        public EmailActVM Email
        {
            get
            {
                return SimpleIoc.Default.GetInstance<EmailActVM>();
            }
        }
        #endregion viewmodels

        /// <summary>
        /// Calls Cleanup on the current MainViewModel and drops the reference, so the next
        /// MainStatic read or CreateMain call fetches it from SimpleIoc again. _main must be set
        /// when this is called.
        /// </summary>
        public static void ClearMain()
        {
            _main.Cleanup();
            _main = null;
        }

        /// <summary>
        /// Does nothing while _main is already set, so repeated calls keep the same instance.
        /// </summary>
        public static void CreateMain()
        {
            if (_main == null)
            {
                _main = SimpleIoc.Default.GetInstance<MainViewModel>();
            }
        }

        public static void Cleanup()
        {
            ClearMain();
        }

        #region WebRequestFactory

        ///<summary>
        /// Special web request factory that allows to set cookies, as they are restricted in browsers with special headers
        ///</summary>
        public class MyWebRequestFactory : IWebRequestFactory
        {
            /// <summary>
            /// GET and POST use the browser HTTP stack; any other verb uses the client HTTP stack.
            /// The returned flag tells the caller which stack was chosen.
            /// </summary>
            public Tuple<HttpWebRequest, bool> Create(HttpRequestMessage request)
            {
                bool isBrowserStack =
                  request.Method == "GET" || request.Method == "POST";

                var creator = isBrowserStack ?
                                          WebRequestCreator.BrowserHttp :
                                          WebRequestCreator.ClientHttp;

                var wr = (HttpWebRequest)creator.Create(request.Uri);

                wr.Method = request.Method;

                return Tuple.Create(wr, isBrowserStack);
            }
        }

        #endregion WebRequestFactory
    }
}
