/*
 * Checks the desktop clients and hosts against local HTTP endpoints. A WCF host from
 * HttpServiceHostFactory is called by the internal manager client, and the test checks the user,
 * session and error-mode headers it received. A separate AppDomain runs the tray host under a
 * written config file and asks the config service for the SmartConnect settings page. A raw
 * HttpListener records the headers each client factory sends. A printer exception's message is
 * checked, and a hypermedia client follows links that a scripted server serves. Endpoints come
 * from ProgramRunner.FreeUrl, and user name and password headers are compared in their Base64
 * form.
 */
extern alias SL;

namespace RalviVik.Tests.DesktopClients
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Web;
    using System.Text;
    using System.Threading;
    using System.Xml.Serialization;
    using Microsoft.Http;
    using RalviVik.Desktop;
    using RalviVik.Security;
    using RalviVik.Services.Http.Client;
    using RalviVik.Wcf;
    using Xunit;

    public class DesktopClientsTests
    {
        /// <summary>
        /// Encodes the UTF-8 bytes of the text as Base64, the form the user name and password
        /// headers are expected in. For example, "alice" gives "YWxpY2U=".
        /// </summary>
        private static string B64(string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        /// <summary>
        /// Single instance mode makes WCF use the very object the test passed to the host, so the
        /// test can read Headers after the call.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class ServicesManager : IServicesManagerComplete
        {
            /// <summary>
            /// Holds the headers of the most recent call and is overwritten on every call.
            /// </summary>
            public WebHeaderCollection Headers;

            public string RetrieveServiceUrl(string serviceName)
            {
                // WebOperationContext.Current exists only while an operation runs, so the headers
                // must be copied here.
                Headers = WebOperationContext.Current.IncomingRequest.Headers;
                // The reply echoes the service name, which lets the test confirm the answer really
                // came back through the channel.
                return "http://127.0.0.1/" + serviceName;
            }
        }

        /// <summary>HttpServiceHostFactory hosts a service that 001's internal manager client reaches, the Windows user stamped on the call.</summary>
        [Fact]
        public void HostedServiceIsReachedByTheInternalManagerClientWithTheWindowsUser()
        {
            var url = ProgramRunner.FreeUrl("ServicesManager");
            var service = new ServicesManager();
            var host = HttpServiceHostFactory.Create(service, new[] { new Uri(url) }, "http://dev.ralvivik.com/desktopConfig",
                typeof(IServicesManagerComplete).FullName, false, null, false);
            // The host stays open until the test run ends: closing a listener can crash Mono's WCF.
            var client = RalviVik.Desktop.Services.ClientFactory.CreateInternalManagerClient(url);
            // The call is synchronous, so Headers has been filled by the time it returns.
            var answer = client.RetrieveServiceUrl("ConfigService");

            Assert.Equal("http://127.0.0.1/ConfigService", answer);
            // The user name is expected Base64-encoded. The session is the current process's
            // SessionId in decimal. The error mode is the integer value of SilverlightMode as
            // text.
            Assert.Equal(B64(WindowsUserInfo.Current.UserName), service.Headers[HttpHeaders.DwUserName]);
            Assert.Equal(Process.GetCurrentProcess().SessionId.ToString(), service.Headers[HttpHeaders.DwSession]);
            Assert.Equal(((int)ErrorMode.SilverlightMode).ToString(), service.Headers[HttpHeaders.DwErrorMode]);
        }

        /// <summary>Starts the host in a domain whose settings are given, and asks the config service that "Configure
        /// SmartConnect" gets from the desktop service connection for the settings page, as 026 and 045 ask it.</summary>
        public class ConfiguratorRun : MarshalByRefObject
        {
            /// <summary>
            /// Since the class is a MarshalByRefObject, CreateInstanceAndUnwrap returns a proxy.
            /// Run then executes inside the new domain and reads that domain's configuration file.
            /// </summary>
            public string Run(string url)
            {
                // The host starts with no plugin assemblies and its own URL. It starts before the
                // updater and the service connection are read.
                new RalviVik.Desktop.TrayHost.TrayHost().Start(new System.Reflection.Assembly[0], new Uri(url));
                var updater = RalviVik.Desktop.Configuration.UserConfig.Updater;
                // The query passes the current user's SID and the current target system's id, both
                // taken from the user file written by the test.
                return DesktopServiceConnection.Instance.GetConfigService().GetWebClientSettingsUrl(updater.CurrentUserConfig.User.SecurityIdentifier, updater.CurrentTargetSystem.TargetSystemId, SettingsPlugin.Configure);
            }
        }

        /// <summary>"Configure SmartConnect" (026's PluginMainVM, 045's WAFUrlBuilder): the host joins the desktop service
        /// connection to the services manager its settings name, whose config service gives the settings page of the
        /// user's current target system.</summary>
        [Fact]
        public void ConfigureSmartConnect_GetsTheSettingsPageOfTheCurrentTargetSystem()
        {
            // The services manager URL written to the config is this base plus "ServicesManager",
            // which DesktopService serves.
            string baseUrl = ProgramRunner.FreeUrl("RalviVik/");
            // The stand-in stays open until the test run ends: closing a listener can crash Mono's WCF.
            new RalviVik.Jobs.DesktopService().Open(baseUrl);
            // A new Guid in "N" form names the directory, so separate runs never share a user
            // folder.
            string users = Path.Combine(Path.GetTempPath(), "configurator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(users);
            // The file of the user this process runs as; the user holds a SID, as on Windows (Mono gives none).
            new RalviVik.Desktop.Configuration.UserConfig
            {
                User = new WindowsUserInfo("S-1-5-21-7-1001", WindowsUserInfo.Current.UserName),
                CurrentTargetSystemId = 2,
                TargetSystems =
                {
                    new RalviVik.Desktop.Configuration.TargetSystem { Id = 1, TargetSystemId = new TargetSystemId { ServerUrl = "http://other.example", Organization = "Other" } },
                    new RalviVik.Desktop.Configuration.TargetSystem { Id = 2, TargetSystemId = new TargetSystemId { ServerUrl = "http://dw.example/", Organization = "Org A" } },
                },
            }.Save(Path.Combine(users, WindowsUserInfo.Current.SecurityIdentifier + ".xml"));
            // The config file lies beside the directory, not inside it, so it needs its own delete
            // in the finally block.
            string config = users + ".config";
            File.WriteAllText(config, "<configuration><appSettings><add key=\"ServicesManagerUrl\" value=\"" + baseUrl + "ServicesManager\" />"
                + "<add key=\"RalviVik.Desktop.UserConfigDirectory\" value=\"" + users + "\" /></appSettings></configuration>");
            // Using the current ApplicationBase lets the new domain load the test assembly.
            // ConfigurationFile makes the two appSettings written above the domain's settings.
            var domain = AppDomain.CreateDomain("configurator", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                var run = (ConfiguratorRun)domain.CreateInstanceAndUnwrap(typeof(ConfiguratorRun).Assembly.FullName, typeof(ConfiguratorRun).FullName);
                // Run gets a second URL of its own, used only for the tray host.
                Assert.Equal("http://dw.example/WebClient/Org%20A/Settings?p=Configure", run.Run(ProgramRunner.FreeUrl("")));
            }
            finally
            {
                // The domain is unloaded first, and then the config file and user directory are
                // removed.
                AppDomain.Unload(domain);
                File.Delete(config);
                Directory.Delete(users, true);
            }
        }

        /// <summary>The reply fits no operation's return type under every runtime; what is checked is that the call arrived.</summary>
        private static void Reach(Action call)
        {
            // Every exception is swallowed. The tests that use this check only what the listener
            // recorded.
            try
            {
                call();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Every client factory makes a client whose call reaches a local HTTP listener, with its ClientAuthentication headers.</summary>
        [Fact]
        public void EveryClientFactoryReachesALocalServiceWithTheAuthenticationHeaders()
        {
            var url = ProgramRunner.FreeUrl("svc");
            // Keyed by request path, so a later call to the same path replaces the earlier entry.
            // It is locked because the listener thread writes to it.
            var calls = new Dictionary<string, NameValueCollection>();
            var listener = new HttpListener();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            // A background thread, so it cannot keep the test process alive. It loops until
            // GetContext throws, which happens once the listener is closed in the finally block.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        lock (calls)
                            calls[context.Request.Url.AbsolutePath] = context.Request.Headers;
                        // The reply has no body, which is why each call goes through Reach.
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was closed.
                }
            }) { IsBackground = true }.Start();
            try
            {
                UserInfo printerUser;
                // The user info comes out of Create and is filled in only afterwards. The asserted
                // headers therefore expect the client to read these values at call time.
                var printer = RalviVik.Desktop.PrinterService.ClientFactory.Create(url + "/printer", out printerUser);
                printerUser.UserName = "alice";
                printerUser.Password = "secret";
                printerUser.Token = "tok";
                // Each recorded path is the endpoint path plus the operation name, such as
                // "/svc/printer/GetTempFile". A call that never arrived leaves its key missing,
                // and the lookup below then throws.
                Reach(() => printer.GetTempFile("a.pdf"));
                Reach(() => RalviVik.Desktop.Services.ClientFactory.CreateDialogServiceClient(url + "/dialog").Ping());
                Reach(() => RalviVik.Desktop.Services.ClientFactory.CreateManagerClient(url + "/manager").RetrieveServiceUrl("DialogService"));
                Reach(() => RalviVik.Desktop.Plugins.Signature.ClientFactory.Create(url + "/signature").SelectCertificate());
                var slDialog = SL::RalviVik.Desktop.Services.ClientFactory.CreateDialogServiceClient(url + "/sldialog");
                // The SL client uses the Begin/End pair, yet the recorded path is expected to be
                // plain "NavigateTo".
                Reach(() => slDialog.EndNavigateTo(slDialog.BeginNavigateTo("Desktop", null, null)));

                lock (calls)
                {
                    var printerHeaders = calls["/svc/printer/GetTempFile"];
                    // The user name and password go out Base64-encoded, while the token is
                    // expected verbatim.
                    Assert.Equal(B64("alice"), printerHeaders[HttpHeaders.DwUserName]);
                    Assert.Equal(B64("secret"), printerHeaders[HttpHeaders.DwPassword]);
                    Assert.Equal("tok", printerHeaders[HttpHeaders.DwToken]);
                    // The dialog client is expected to send no user name, and the manager client
                    // no session header.
                    Assert.Null(calls["/svc/dialog/Ping"][HttpHeaders.DwUserName]);
                    Assert.Null(calls["/svc/manager/RetrieveServiceUrl"][HttpHeaders.DwSession]);
                    Assert.Equal(((int)ErrorMode.SilverlightMode).ToString(), calls["/svc/signature/SelectCertificate"][HttpHeaders.DwErrorMode]);
                    Assert.NotNull(calls["/svc/sldialog/NavigateTo"][HttpHeaders.DwClientCulture]);
                }
            }
            finally
            {
                listener.Close();
            }
        }

        /// <summary>A printer fault of 019 carries its text from 019's own resources, the printer and the fault formatted in.</summary>
        [Fact]
        public void PrinterFaultCarriesItsText()
        {
            // The expected message is the fixed text with the printer name in parentheses,
            // followed by the fault text.
            Assert.Equal("General exception (Office): Out of paper", new RalviVik.Printing.Exceptions.GeneralException("Office", "Out of paper").Message);
        }

        /// <summary>
        /// The root name and the Link namespace must match the XML the test server sends, or
        /// XmlSerializer would read no links.
        /// </summary>
        [XmlRoot("Capabilities")]
        public class Capabilities : IRelations
        {
            [XmlElement("Link", Namespace = "http://dev.ralvivik.com/schema/public/services")]
            public List<Link> LinkList { get; set; }

            [XmlIgnore]
            public Link[] Links { get { return LinkList.ToArray(); } }
        }

        public class Item
        {
            public string Name { get; set; }
        }

        /// <summary>014 follows the link relations of a capabilities document, GETs one and POSTs an XML body to another.</summary>
        [Fact]
        public void HypermediaClientFollowsRelationsWithGetAndXmlPost()
        {
            var baseUrl = ProgramRunner.FreeUrl("");
            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            var seen = new List<string>();
            var server = new Thread(() =>
            {
                // The server answers exactly three requests in this order: the capabilities GET,
                // the item GET and the create POST. After that the thread ends.
                for (int i = 0; i < 3; i++)
                {
                    var context = listener.GetContext();
                    var request = context.Request;
                    string body = new StreamReader(request.InputStream).ReadToEnd();
                    // A missing content type adds nothing to the string. That is why the item GET
                    // is recorded as "GET /items/1  application/xml", with two spaces.
                    seen.Add(request.HttpMethod + " " + request.Url.AbsolutePath + " " + request.ContentType + " " + request.AcceptTypes?.FirstOrDefault());
                    // /caps returns two relations: "item" points to items/1 and "create" to items.
                    // Any other GET returns the item "one". A POST echoes its body with
                    // "<Name>new" turned into "<Name>created new".
                    string reply = request.Url.AbsolutePath == "/caps"
                        ? "<Capabilities><Link xmlns='http://dev.ralvivik.com/schema/public/services' rel='item' href='items/1'/><Link xmlns='http://dev.ralvivik.com/schema/public/services' rel='create' href='items'/></Capabilities>"
                        : request.HttpMethod == "GET" ? "<Item><Name>one</Name></Item>" : body.Replace("<Name>new", "<Name>created new");
                    var bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.ContentType = "application/xml";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true };
            server.Start();
            try
            {
                var client = new HttpClient(baseUrl);
                var caps = client.Send(HttpMethod.GET, "caps", null, null).Content.ReadAsXmlSerializable<Capabilities>();

                // The client resolves the "item" link's href against the base URL, so the request
                // goes to /items/1.
                Assert.Equal("one", caps.Get<Item>(client, "item", "application/xml").Result.Name);
                var created = caps.Send<Item, Item>(client, "create", HttpMethod.POST, "application/xml", new Item { Name = "new" }, "application/xml");
                Assert.Equal("created new", created.Result.Name);

                // Waiting for the server thread to finish ensures all three requests have been
                // recorded before seen is read.
                Assert.True(server.Join(5000));
                Assert.Equal("GET /items/1  application/xml", seen[1]);
                // StartsWith leaves room for whatever follows the content type, such as a charset,
                // and for the accept type after it.
                Assert.StartsWith("POST /items application/xml", seen[2]);
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
