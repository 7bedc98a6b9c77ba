/*
 * Runs typed service-data requests against a local desktop services manager over a WCF client, one
 * at a time. It connects or reconnects before running each one. Request builds a model on a pool
 * thread and takes the static gate. It then puts the model in the shared request field and picks a
 * connect path through CheckAsync. Depending on the saved state and the cookie token, the path
 * runs EnsureConnection, RegisterToDesktopToken or CreateDesktopToken. Each path ends in
 * ProcessRequest, which either executes the model or reports an error to it, then clears the field
 * and releases the gate. OnCompleted later matches finished models back to their callbacks by Id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using RalviVik.Desktop;
using RalviVik.Security;
using RalviVik.Silverlight.Common;
using RalviVik.Wcf.Faults;

namespace RalviVik.Silverlight.DesktopClient
{
    /// <summary>
    /// Process-wide singleton that must be set up through one of the Init overloads before Instance
    /// is read.
    /// </summary>
    public class DesktopDataBuilder
    {
        #region static
        /// <summary>
        /// Guards the singleton and the lazily set default address.
        /// </summary>
        private static object syncRoot = new object();
        private static DesktopDataBuilder instance = null;
        /// <summary>
        /// Filled on the first read of DefaultAddress. Stays null until then.
        /// </summary>
        private static string defaultAddress = null;

        private const string DEFAULT_HTTP_ADDRESS = "http://127.0.0.1:8090/ServicesManager";
        private const string DEFAULT_HTTPS_ADDRESS = "https://127.0.0.1:8091/ServicesManager";

        /// <summary>
        /// Starts signalled, so the first Request passes WaitOne at once. Being an auto-reset
        /// event, each WaitOne lets exactly one request through until ProcessRequest or a failed
        /// model construction calls Set again. That is what keeps the single request field from
        /// being overwritten.
        /// </summary>
        private static readonly AutoResetEvent syncRequests = new AutoResetEvent(true);

        /// <summary>
        /// Falls back to the HTTPS endpoint whenever the stored value is null or empty. The
        /// constructor uses this when it is given no address.
        /// </summary>
        public static string DefaultAddress
        {
            get
            {
                lock (syncRoot)
                {
                    if (string.IsNullOrEmpty(defaultAddress))
                    {
                        defaultAddress = DEFAULT_HTTPS_ADDRESS;
                    }
                }

                return defaultAddress;
            }
        }

        /// <summary>
        /// Name of the browser cookie that holds the desktop token between sessions. It is read in
        /// ConnectAsync and written in SaveTokenAsync.
        /// </summary>
        private static readonly String CookieName = "dwDesktopToken";

        /// <summary>
        /// Throws rather than creating an instance. Callers must check Initialized or call Init
        /// first.
        /// </summary>
        public static DesktopDataBuilder Instance
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        Debug.WriteLine("DesktopDataBuilder instance requested, but null.");
                        throw new Exception("DesktopDataBuilder is not initialised. Call DesktopDataBuilder.Init first");
                    }

                    return instance;
                }
            }
        }

        public static bool Initialized
        {
            get
            {
                lock (syncRoot)
                {
                    return instance != null;
                }
            }
        }

        /// <summary>
        /// Creates the singleton with a login token already known. A second Init of either overload
        /// throws, because only one instance is ever built.
        /// </summary>
        public static void Init(String address, ServiceUrl[] urls, String user, String organization,
            String dwLoginToken)
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new DesktopDataBuilder(address, urls, user, organization, dwLoginToken);
                }
                else
                {
                    Debug.WriteLine("Init failed, because Desktop is alreay initialized.");
                    throw new Exception("DesktopDataBuilder already initialized.");
                }
            }
        }

        /// <summary>
        /// Creates the singleton without a login token. DwLoginToken starts empty, so the callback
        /// is asked for one the first time a connecting path needs it. The callback receives a
        /// continuation that takes either a token or an exception.
        /// </summary>
        public static void Init(String address, ServiceUrl[] urls, String user, String organization,
            Action<Action<String, Exception>> dwLoginTokenCallback)
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new DesktopDataBuilder(address, urls, user, organization, dwLoginTokenCallback);
                }
                else
                {
                    Debug.WriteLine("Init2 failed, because Desktop is alreay initialized.");
                    throw new Exception("DesktopDataBuilder already initialized.");
                }
            }
        }

        #endregion

        #region attributes

        #region commands

        /// <summary>
        /// Resolves the address, then creates the POX client for IServicesManager. The factory's
        /// out credentials become DesktopCredentials, whose Token is later replaced by the desktop
        /// token from the cookie or the server.
        /// </summary>
        protected DesktopDataBuilder(String address, ServiceUrl[] urls, String user, String organization,
            String dwLoginToken)
        {
            // An empty or null address means the lazily set default endpoint is used.
            Address = String.IsNullOrEmpty(address) ? DefaultAddress : address;
            Urls = urls;
            User = user;
            Organization = organization;
            DwLoginToken = dwLoginToken;

            Debug.WriteLine(string.Format("Create ServicesManager client. User: {0} Org: {1}", User, Organization));
            UserInfo cred;
            ServiceManager = Wcf.ClientFactory.CreatePoxClient<IServicesManager>(Address, out cred);
            DesktopCredentials = cred;
            State = new DesktopServiceState();
        }

        /// <summary>
        /// Chains to the token constructor with an empty token. The String.IsNullOrEmpty checks in
        /// RegisterToDesktopToken and CreateDesktopToken then route to DwLoginTokenCallback.
        /// </summary>
        protected DesktopDataBuilder(String address, ServiceUrl[] urls, String user, String organization,
            Action<Action<String, Exception>> dwLoginTokenCallback)
            : this(address, urls, user, organization, "")
        {
            DwLoginTokenCallback = dwLoginTokenCallback;
        }

        #endregion

        #region fields

        /// <summary>
        /// Guards only the requests list. OnCompleted may run on another thread while
        /// ProcessRequest adds or removes entries.
        /// </summary>
        private readonly Object requestsLock = new Object();
        /// <summary>
        /// Requests that have started executing and wait for their model's Completed event. Entries
        /// are removed in OnCompleted, or in ProcessRequest's catch when execution throws.
        /// </summary>
        private readonly List<IServiceDataWrapper> requests = new List<IServiceDataWrapper>();
        /// <summary>
        /// The one request currently being connected. It is safe to share only because syncRequests
        /// admits a single request between WaitOne and Set. ProcessRequest nulls it in its finally
        /// block.
        /// </summary>
        private IServiceDataWrapper request;

        #endregion

        #region properties

        protected IServicesManager ServiceManager { get; private set; }
        public UserInfo DesktopCredentials { get; private set; }
        public String Address { get; private set; }
        public ServiceUrl[] Urls { get; private set; }
        public DesktopServiceState State { get; private set; }
        /// <summary>
        /// Organization and User are read each time a UserInfo is built, so changes affect later
        /// connection attempts.
        /// </summary>
        public String Organization { get; set; }
        public String User { get; set; }
        public Action<Action<String, Exception>> DwLoginTokenCallback { get; private set; }
        public String DwLoginToken { get; private set; }

        #endregion

        #endregion

        /// <summary>
        /// Returns at once. The model is built on a pool thread from args through TModel's matching
        /// constructor, and the callback fires once the model is loaded or has failed. With connect
        /// false, no connection is made: only the desktop token and the DialogService URL are
        /// checked.
        /// </summary>
        public virtual void Request<TModel>(Action<TModel> callback, bool connect = true, params object[] args)
            where TModel : ServiceData
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                // Blocks this pool thread until the previous request has finished its connect
                // phase. Many queued calls therefore wait here one after another.
                syncRequests.WaitOne();
                ServiceData model;
                try
                {
                    // If no constructor of TModel matches args, the gate is released before
                    // rethrowing. Otherwise every later Request would wait forever.
                    model = Activator.CreateInstance(typeof (TModel), args) as ServiceData;
                }
                catch
                {
                    syncRequests.Set();
                    throw;
                }
                // A fresh Guid per model is what OnCompleted uses to find the wrapper again. Two
                // requests for the same model type still get distinct entries.
                model.Id = Guid.NewGuid();

                // Stored in the shared field because the asynchronous callbacks below reach it
                // only through ProcessRequest.
                request = new ModelWarapper<TModel>(model as TModel, callback);

                CheckAsync(connect);
            });
        }

        /// <summary>
        /// Chooses the connect path from the state left by the previous ProcessRequest. A connected
        /// state only needs checking; otherwise the state is reset and the token lookup starts from
        /// the cookie.
        /// </summary>
        private void CheckAsync(bool connect)
        {
            Debug.WriteLine("CheckAsync + " + connect);

            if (State.IsConnected)
            {
                EnsureConnection(connect);
            }
            else
            {
                State.Reset();
                ConnectAsync(connect);
            }
        }

        /// <summary>
        /// The cookie is read inside a Dispatcher.BeginInvoke call. Every token check and creation
        /// below therefore starts on the dispatcher thread, while their completions arrive on WCF
        /// callback threads.
        /// </summary>
        private void ConnectAsync(bool connect)
        {
			Debug.WriteLine("BeginGetDesktopId started.");
			Deployment.Current.Dispatcher.BeginInvoke((Action)delegate
			{
				Debug.WriteLine("Read cookie.");
				var token = DWCookie.Read(CookieName);
				// With no saved token a new one must be requested. With a saved one, the server is
				// asked whether it is still usable.
				if (string.IsNullOrEmpty(token))
				{
					Debug.WriteLine("Cookie not found.");
					CreateDesktopToken(connect);
				}
				else
				{
					RegisterToDesktopToken(token, connect);
				}
			});
        }

        /// <summary>
        /// Validates a desktop token taken from the cookie, or the current one when
        /// EnsureConnection finds no connection. An authentication fault on either branch falls
        /// back to CreateDesktopToken. Other failures are passed to ProcessRequest as errors.
        /// </summary>
        private void RegisterToDesktopToken(string existingDesktopToken, bool connect)
        {
            // Registers the existing desktop token with the user's login token and the service
            // URLs. On success the token becomes the current credential.
            Action connectWithToken = delegate()
            {
                var usr = new UserInfo
                              {
                                  Organization = Organization,
                                  UserName = User,
                                  Token = DwLoginToken
                              };
                Debug.WriteLine("Start ConnectWithToken.");
                ServiceManager.BeginConnectWithToken(usr, Urls, existingDesktopToken, delegate(IAsyncResult args)
                {
                    try
                    {
                        ServiceManager.EndConnectWithToken(args);
                        Debug.WriteLine("Finished ConnectWithToken.");

                        DesktopCredentials.Token = existingDesktopToken;
                        ProcessRequest(null);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("ConnectWithToken failed. " + ex);
                        ProcessRequest(new DesktopError(ex));
                    }
                }, null);

            };

            // Gets a login token through the callback only when none is held yet. A token obtained
            // once is kept in DwLoginToken and reused by later connects.
            Action requestDwToken = delegate()
                                        {
                                            if (String.IsNullOrEmpty(DwLoginToken))
                                            {
                                                DwLoginTokenCallback((dwLoginToken, ex) =>
                                                                         {
                                                                             if (ex == null)
                                                                             {
                                                                                 DwLoginToken = dwLoginToken;
                                                                                 connectWithToken();
                                                                             }
                                                                             else
                                                                             {
                                                                                 ProcessRequest(new DesktopError(ex));
                                                                             }
                                                                         });
                                            }
                                            else
                                            {
                                                connectWithToken();
                                            }
                                        };

            // Without connect the token is adopted at once and only checked indirectly: the
            // DialogService URL lookup succeeds with it, or fails with an authentication fault.
            if (!connect)
            {
                DesktopCredentials.Token = existingDesktopToken;

                Debug.WriteLine("Start getting DialogService url.");

                ServiceManager.BeginRetrieveServiceUrl("DialogService", delegate(IAsyncResult args)
                                                                            {
                                                                                try
                                                                                {
                                                                                    var url = ServiceManager.
                                                                                        EndRetrieveServiceUrl(args);
                                                                                    Debug.WriteLine(
                                                                                        "gettings DialogService url finished.");

                                                                                    // An empty URL is treated as the manager not
                                                                                    // running. The request completes with the
                                                                                    // "NotStarted" error instead of executing.
                                                                                    if (String.IsNullOrEmpty(url))
                                                                                    {
                                                                                        // manager not started
                                                                                        Debug.WriteLine(
                                                                                            "RalviVik Desktop not started.");
                                                                                        ProcessRequest(
                                                                                            new DesktopError("NotStarted"));
                                                                                    }
                                                                                    else ProcessRequest(null);
                                                                                }
                                                                                catch (
                                                                                    FaultException<
                                                                                        AuthenticationFailed> ex)
                                                                                {
                                                                                    // The cookie token was rejected, so a new one is
                                                                                    // requested. This path ends in SaveTokenAsync.
                                                                                    Debug.WriteLine(
                                                                                        "AssureValidToken finished with authentication failure.");
                                                                                    CreateDesktopToken(connect);
                                                                                }
                                                                                catch (Exception ex)
                                                                                {
                                                                                    Debug.WriteLine(
                                                                                        "AssureValidToken failed. " + ex);
                                                                                    ProcessRequest(new DesktopError(ex));
                                                                                }
                                                                            }, null);
            }
            else
            {
                // The desktop token, not the login token, is sent here. This checks whether the
                // desktop already has a connection for it.
                var usr = new UserInfo {UserName = User, Organization = Organization, Token = existingDesktopToken};

                Debug.WriteLine(string.Format("Start HasConnection. User: {0} Org: {1}", usr.UserName,
                                              usr.Organization));


                ServiceManager.BeginHasConnection(usr, Urls, existingDesktopToken, delegate(IAsyncResult args)
                {
                    try
                    {
                        var hasConnection = ServiceManager.EndHasConnection(args);
                        Debug.WriteLine("HasConnection finished.");

                        // An existing connection means the cookie token can be reused as is.
                        // Otherwise it is registered with a login token through requestDwToken.
                        if (hasConnection || connect == false)
                        {
                            DesktopCredentials.Token = existingDesktopToken;
                            ProcessRequest(null);
                        }
                        else
                        {
                            requestDwToken();
                        }
                    }
                    catch (FaultException<AuthenticationFailed> ex)
                    {
                        // A rejected token is replaced rather than reported. The request is
                        // answered later through SaveTokenAsync.
                        Debug.WriteLine("HasConnection finished with authentication failure.");
                        CreateDesktopToken(connect);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("HasConnection failed. " + ex);
                        ProcessRequest(new DesktopError(ex));
                    }
                }, null);
            }
        }

        /// <summary>
        /// Obtains a new desktop token and stores it through SaveTokenAsync. With connect true, the
        /// server also connects using the login token. With connect false, only a bare token is
        /// requested.
        /// </summary>
        private void CreateDesktopToken(bool connect)
        {
            Action requestToken = delegate()
            {
                // Both branches map failures the same way. A FaultException means the service
                // answered, and is reported as "NotStarted". Any other exception is reported as
                // "NotInstalled".
                if (connect)
                {
                    var usr = new UserInfo
                    {
                        Organization = Organization,
                        UserName = User,
                        Token = DwLoginToken
                    };
                    Debug.WriteLine("Start ConnectAndRequestToken.");

                    ServiceManager.BeginConnectAndRequestToken(usr, Urls, delegate(IAsyncResult args)
                    {
                        try
                        {
                            Debug.WriteLine("ConnectAndRequestToken finished.");
                            // The End call runs inside the try block. A fault raised by the server
                            // surfaces here and is caught below.
                            SaveTokenAsync(ServiceManager.EndConnectAndRequestToken(args));
                        }
                        catch (FaultException ex)
                        {
                            Debug.WriteLine("ConnectAndRequestToken failed. " + ex);
                            ProcessRequest(new DesktopError("NotStarted", ex));
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine("ConnectAndRequestToken failed. " + ex);
                            ProcessRequest(new DesktopError("NotInstalled", ex));
                        }
                    }, null);
                }
                else
                {
                    Debug.WriteLine("Start RequestToken.");

                    ServiceManager.BeginRequestToken(delegate(IAsyncResult args)
                    {
                        try
                        {
                            Debug.WriteLine("RequestToken finished.");
                            SaveTokenAsync(ServiceManager.EndRequestToken(args));
                        }
                        catch (FaultException ex)
                        {
                            Debug.WriteLine("RequestToken failed. " + ex);
                            ProcessRequest(new DesktopError("NotStarted", ex));
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine("RequestToken failed. " + ex);
                            ProcessRequest(new DesktopError("NotInstalled", ex));
                        }
                    }, null);
                }
            };

            // A login token is needed only for the connecting branch. RequestToken runs without
            // one.
            if (connect && string.IsNullOrEmpty(DwLoginToken))
            {
                DwLoginTokenCallback((dwLoginToken, ex) =>
                                         {
                                             if (ex == null)
                                             {
                                                 DwLoginToken = dwLoginToken;
                                                 requestToken();
                                             }
                                             else
                                             {
                                                 ProcessRequest(new DesktopError(ex));
                                             }
                                         });
            }
            else
            {
                requestToken();
            }
        }

        /// <summary>
        /// Rechecks a state that is already connected, using the token held in DesktopCredentials.
        /// If the connection is gone, it falls back to registering that token again. A rejected
        /// token leads to a new one.
        /// </summary>
        private void EnsureConnection(bool connect)
        {
            Debug.WriteLine("EnsureConnection " + connect);

            if (connect)
            {
                var usr = new UserInfo();
                usr.Organization = Organization;
                usr.UserName = User;
                // Carries the desktop token in the credentials, as in the HasConnection check in
                // RegisterToDesktopToken.
                usr.Token = DesktopCredentials.Token;
                Debug.WriteLine(string.Format("Start HasConnection. User: {0} Org: {1}", usr.UserName,
                                              usr.Organization));

                ServiceManager.BeginHasConnection(usr, Urls, DesktopCredentials.Token,
                                                  delegate(IAsyncResult args)
                                                      {
                                                          try
                                                          {
                                                              var hasConnection = ServiceManager.EndHasConnection(args);
                                                              // True means the request can execute straight away
                                                              // on the existing connection.
                                                              if (hasConnection)
                                                              {
                                                                  Debug.WriteLine(
                                                                      "HasConnection returned true.");
                                                                  ProcessRequest(null);
                                                              }
                                                              else
                                                              {
                                                                  Debug.WriteLine(
                                                                      "HasConnection returned false.");
                                                                  // A token that is valid but no longer connected goes
                                                                  // through the full register path, including a login
                                                                  // token request if none is held.
                                                                  RegisterToDesktopToken(DesktopCredentials.Token,
                                                                                         connect);
                                                              }
                                                          }
                                                          catch (
                                                              FaultException<AuthenticationFailed>
                                                                  ex)
                                                          {
                                                              Debug.WriteLine(
                                                                  "EnsureConnection failed with authentication failure.");
                                                              // The catch order matters. FaultException derives
                                                              // from CommunicationException, so only
                                                              // authentication faults reach this handler. Other
                                                              // faults fall into the CommunicationException
                                                              // handler and are reported as "NotInstalled".
                                                              CreateDesktopToken(connect);
                                                          }
                                                          catch (CommunicationException ex)
                                                          {
                                                              // communication errors occures, because desktop is not running
                                                              Debug.WriteLine("EnsureConnection failed: " +
                                                                              ex);
                                                              // Reported as "NotInstalled" together with the
                                                              // caught exception.
                                                              ProcessRequest(new DesktopError("NotInstalled", ex));
                                                          }
                                                          catch (Exception ex)
                                                          {
                                                              Debug.WriteLine("EnsureConnection failed: " +
                                                                              ex);
                                                              ProcessRequest(new DesktopError(ex));
                                                          }
                                                      },
                                                  null);
            }
            else
            {
                // Without connect, this matches the non-connecting branch of
                // RegisterToDesktopToken. It only checks that the manager reports a DialogService
                // URL.
                Debug.WriteLine("start getting url of dialog service.");
                ServiceManager.BeginRetrieveServiceUrl("DialogService", delegate(IAsyncResult args)
                                                                            {
                                                                                try
                                                                                {
                                                                                    var url =
                                                                                        ServiceManager.
                                                                                            EndRetrieveServiceUrl
                                                                                            (args);
                                                                                    Debug.WriteLine(
                                                                                        "getting url of dialog service finished.");

                                                                                    // Empty means the manager is not running.
                                                                                    if
                                                                                        (string.IsNullOrEmpty
                                                                                             (url))
                                                                                    {
                                                                                        // manager not started
                                                                                        Debug.WriteLine(
                                                                                            "Desktop is not started.");
                                                                                        ProcessRequest(
                                                                                            new DesktopError(
                                                                                                "NotStarted"));
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        ProcessRequest(null);
                                                                                    }
                                                                                }
                                                                                catch (
                                                                                    FaultException
                                                                                        <
                                                                                            AuthenticationFailed
                                                                                            > ex)
                                                                                {
                                                                                    Debug.WriteLine(
                                                                                        "EnsureConnection finished with authentication failure.");
                                                                                    CreateDesktopToken(
                                                                                        connect);
                                                                                }
                                                                                catch (Exception ex)
                                                                                {
                                                                                    Debug.WriteLine(
                                                                                        "EnsureConnection failed: " +
                                                                                        ex);
                                                                                    ProcessRequest(
                                                                                        new DesktopError(ex));
                                                                                }
                                                                            }, null);
            }
        }

        /// <summary>
        /// Writes the new token to the cookie on the dispatcher, like the read in ConnectAsync. The
        /// token is not copied into DesktopCredentials here. A later request that goes through
        /// ConnectAsync reads it back from the cookie.
        /// </summary>
        private void SaveTokenAsync(String newToken)
        {
			Deployment.Current.Dispatcher.BeginInvoke((Action)delegate
			{
				DWCookie.Write(CookieName, newToken, -1);
				// The request that triggered token creation does not execute. It completes with
				// the "PendingToken" error, and this call also releases the gate.
				ProcessRequest(new DesktopError("PendingToken"));
			});
        }

        /// <summary>
        /// Common end of every connect path. A null error means success. Every branch above must
        /// reach this method exactly once per request, because its finally block is the only place,
        /// apart from a failed model construction, that releases syncRequests.
        /// </summary>
        private void ProcessRequest(DesktopError error)
        {
            try
            {
                // The state takes the error together with a success flag that is true only when
                // error is null. IsConnected is read from the state right after this call.
                State.Set(error, error == null);

                if(State.IsConnected)
                {
                    lock(requestsLock)
                    {
                        // Added before Execute so a Completed event raised during or soon after
                        // Execute finds the entry in OnCompleted.
                        requests.Add(request);
                    }

                    // Subscribed per model, and removed again in OnCompleted or in the catch
                    // block. Each handler is therefore attached only while the request is pending.
                    request.Model.Completed += OnCompleted;
                    request.Model.Execute(ServiceManager);
                }
                else
                {
                    // A failed connect hands the error to the model and notifies the caller at
                    // once, without executing.
                    request.Model.LastError = error;
                    request.NotifyLoaded();
                }
            }
            catch(Exception ex)
            {
                // If the request was already listed, its Execute call failed. It is unlisted,
                // unsubscribed and reported with the exception. Failures before it was listed
                // leave pending false, and no notification is sent from here.
                Debug.WriteLine("ProcessRequest failed. " + ex);
                var failed = request;
                bool pending;
                lock(requestsLock)
                {
                    // Remove returns false if OnCompleted already took the entry, so a request is
                    // never notified twice.
                    pending = failed != null && requests.Remove(failed);
                }
                if (pending)
                {
                    failed.Model.Completed -= OnCompleted;
                    failed.Model.LastError = new DesktopError(ex);
                    failed.NotifyLoaded();
                }
            }
            finally
            {
                // Runs on success and on failure. It frees the shared field and admits the next
                // waiting Request.
                request = null;
                syncRequests.Set();
            }
        }

        /// <summary>
        /// Raised by an executing model when it finishes. The matching wrapper is found by the Guid
        /// assigned in Request.
        /// </summary>
        private void OnCompleted(object sender, GuidEventArgs args)
        {
            lock(requestsLock)
            {
                // An Id that is no longer listed, for example one already removed by
                // ProcessRequest's catch block, is ignored.
                var request = requests.FirstOrDefault(x => x.Model.Id == args.Id);
                if (request != null)
                {
                    requests.Remove(request);
                    request.Model.Completed -= OnCompleted;
                    request.NotifyLoaded();
                }
            }
        }
    }
}
