namespace RalviVik.Silverlight.WAFClient
{
	using System;
	using System.ComponentModel;
	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using RalviVik.Jobs.Config;
	using RalviVik.WAFServices;
	using RalviVik.WAFServices.Behaviours;
	using RalviVik.WAFServices.Clients;
	using RalviVik.WAFServices.DataContracts.Common;
	using RalviVik.WAFServices.DataContracts.FileCabinet;
	using RalviVik.WAFServices.DataContracts.Locks;
	using RalviVik.WAFServices.DataContracts.Relations;
	using RalviVik.WAFServices.DataContracts.Servers;
	using RalviVik.WAFServices.DataContracts.SystemSettings;
	using RalviVik.WAFServices.DataContracts.UserManagement;
	using RalviVik.WAFServices.DataContracts.Web;
	using RalviVik.WAFServices.DataContracts.WebBaskets;


	/// <summary>
	/// Client wrapper for the settings service
	/// </summary>
	public class WAFService : IWAFService
	{
		/// <summary>
		/// Initializes a new instance of WAFService
		/// </summary>
		public WAFService(string ssAddress)
		{
			// The instance starts logged out with no Session. The identity properties return empty
			// values until a login completes.
			IsLoggedIn = false;

			// The factory gets the address plus a constructor for the concrete client. It is
			// expected to build the binding and endpoint itself.
			this.Client = WAFServiceClientFactory<SettingsServiceClient>.CreateClient(ssAddress,
				(Binding b, EndpointAddress e) => new SettingsServiceClient(b, e));
			// The culture behaviour is applied once here, before any request is issued.
			this.Client.ApplyCultureBehaviour();

			// Both login events share OnLoginCompleted. The generic argument is inferred from the
			// concrete args type, so Notify casts the user state back to the matching callback
			// type.
			this.Client.LoginCompleted += (sender, args) => this.OnLoginCompleted(args);
			this.Client.LoginWithTokenCompleted += (sender, args) => this.OnLoginCompleted(args);
			// Logoff and Ping have named handlers because they change IsLoggedIn or Session before
			// notifying.
			this.Client.LogoffCompleted += this.Client_LogoffCompleted;
			this.Client.PingCompleted += this.Client_PingCompleted;
			// The remaining events forward straight to Notify, which calls the Action stored as
			// user state by the matching method below.
			this.Client.CreateLoginTokenCompleted += (sender, e) => this.Notify(e);

			this.Client.GetRoleHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetUserHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetFileCabinetHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetFileCabinetsCompleted += (sender, e) => this.Notify(e);
			this.Client.LockSettingsCompleted += (sender, e) => this.Notify(e);
			this.Client.ClearLockCompleted += (sender, e) => this.Notify(e);
			this.Client.HasRightCompleted += (sender, e) => this.Notify(e);
			this.Client.HasAdminRightCompleted += (sender, e) => this.Notify(e);

			this.Client.GetStoreDialogHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetStoreDialogCompleted += (sender, e) => this.Notify(e);

			this.Client.GetResultListHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetResultListCompleted += (sender, e) => this.Notify(e);

			this.Client.GetTaskListHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetTaskListCompleted += (sender, e) => this.Notify(e);

			this.Client.GetSearchDialogHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetSearchDialogCompleted += (sender, e) => this.Notify(e);

			this.Client.GetTreeViewHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetTreeViewCompleted += (sender, e) => this.Notify(e);

			this.Client.GetStorageLocationHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetStorageLocationsCompleted += (sender, e) => this.Notify(e);

			this.Client.GetDatabaseConnectionHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetDatabaseConnectionsCompleted += (sender, e) => this.Notify(e);

			this.Client.GetServerHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetServersCompleted += (sender, e) => this.Notify(e);

			this.Client.GetWebBasketsCompleted += (sender, e) => this.Notify(e);

			this.Client.GetWebInstanceHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetWebInstancesCompleted += (sender, e) => this.Notify(e);

			this.Client.GetIntellixConnectionHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetIntellixConnectionsCompleted += (sender, e) => this.Notify(e);

			this.Client.GetPrinterConfigurationHeadersCompleted += (sender, e) => this.Notify(e);
			this.Client.GetPrinterConfigurationsCompleted += (sender, e) => this.Notify(e);

			this.Client.GetRelationshipsCompleted += (sender, e) => this.Notify(e);
		}

        public WAFService( string ssAddress, string ctsAddress )
            : this( ssAddress )
        {
            // The content service client is created only by this overload. With the single-address
            // constructor, CtsClient stays null.
            this.CtsClient = WAFServiceClientFactory<ContentServiceClient>.CreateClient(ctsAddress, 
                ( Binding b, EndpointAddress e ) => new ContentServiceClient( b, e ) );
            // The culture behaviour is applied here too, so both clients send requests the same
            // way.
            this.CtsClient.ApplyCultureBehaviour();
        }


		/// <summary>
		/// Gets the SettingsService Client.
		/// </summary>
		protected SettingsServiceClient Client { get; private set; }


        /// <summary>
        /// Content service client. It is null unless the two-address constructor was used.
        /// </summary>
        protected ContentServiceClient CtsClient { get; private set; }


		/// <summary>
		/// Gets the session.
		/// </summary>
		protected ClientServiceSession Session { get; private set; }


		/// <summary>
		/// Gets a value indicating whether logged in.
		/// </summary>
		public bool IsLoggedIn { get; set; }


		/// <summary>
		/// Gets the organization.
		/// </summary>
		public string Organization
		{
			// Organization returns an empty string while no session exists, and never null.
			get { return (this.Session == null) ? string.Empty : this.Session.Organization; }
		}


		/// <summary>
		/// Gets the organization ID.
		/// </summary>
		public Guid OrganizationID
		{
			// OrganizationID returns Guid.Empty when there is no session.
			get { return (this.Session == null) ? Guid.Empty : this.Session.OrganizationGuid; }
		}


		/// <summary>
		/// Gets the user name.
		/// </summary>
		public string UserName
		{
			// UserName returns an empty string when there is no session.
			get { return (this.Session == null) ? string.Empty : this.Session.User; }
		}


		/// <summary>
		/// Gets the user ID
		/// </summary>
		public Guid UserID
		{
			// UserID returns Guid.Empty when there is no session.
			get { return (this.Session == null) ? Guid.Empty : this.Session.UserGuid; }
		}


		/// <summary>
		/// Login in the user
		/// </summary>
		/// <param name="username">User name.</param>
		/// <param name="password">Password.</param>
		/// <param name="organization">Organization.</param>
		/// <param name="callback">Callback.</param>
		public void Login(string username, string password, string organization, Action<LoginCompletedEventArgs> callback)
		{
			// The callback is passed as user state and is recovered in OnLoginCompleted through
			// Notify.
			this.Client.LoginAsync(username, password, organization, callback);
		}



		/// <summary>
		/// Login with the user specified login token
		/// </summary>
		/// <param name="loginToken">User Login Token.</param>
		/// <param name="callback">Callback.</param>
		public void LoginWithToken(string loginToken, Action<LoginWithTokenCompletedEventArgs> callback)
		{
			// The result arrives through LoginWithTokenCompleted, which is handled by the same
			// OnLoginCompleted as password login.
			this.Client.LoginWithTokenAsync(loginToken, callback);
		}


		/// <summary>
		/// Called when [login completed].
		/// </summary>
		/// <typeparam name="TAsyncArgs">The type of the async callback args.</typeparam>
		/// <param name="e">Parameter object.</param>
		protected void OnLoginCompleted<TAsyncArgs>(TAsyncArgs e) where TAsyncArgs : AsyncCompletedEventArgs
		{
			// On error, Session and IsLoggedIn keep their previous values, and the callback is
			// still notified with the error args.
			if (e.Error == null)
			{
				// retrieve session according to argument type
				if (e is LoginCompletedEventArgs)
				{
					// Login and token login both yield a ClientServiceSession. It replaces any
					// earlier session, and every later request is sent with it.
					this.Session = (e as LoginCompletedEventArgs).Result;
				}
				else if (e is LoginWithTokenCompletedEventArgs)
				{
					this.Session = (e as LoginWithTokenCompletedEventArgs).Result;
				}
				else
				{
					// should never happen, but lets have this here for future extensions...
					throw new Exception("Invalid login arguments");
				}

				// IsLoggedIn is set only after Session has been assigned. This way a true flag
				// always comes with a session.
				this.IsLoggedIn = true;
			}

			// now call callback with adapted argument
			this.Notify(e);
		}


		/// <summary>
		/// Logoffs...
		/// </summary>
		/// <param name="callback">The callback.</param>
		public void LogOff(Action<AsyncCompletedEventArgs> callback)
		{
			// The current Session is sent even if it is null. The local state is cleared on
			// completion either way.
			this.Client.LogoffAsync(this.Session, callback);
		}


		/// <summary>
		/// Handles the LogoffCompleted event of the Client control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.AsyncCompletedEventArgs"/> instance containing the event data.</param>
		private void Client_LogoffCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// We do not even test for errors since we will be logged off anyway
			this.IsLoggedIn = false;
			// Session and IsLoggedIn are cleared whatever the server returned, so the client
			// always ends logged out.
			this.Session = null;

			// The callback runs after the state is cleared, so it sees the logged-out state.
			this.Notify(e);
		}


		/// <summary>
		/// Pings the SettingsService to test the session. It returns a WAFServiceState
		/// </summary>
		/// <param name="a">The callback function.</param>
		public void Ping(Action<WAFServiceState> a)
		{
			// The current Session is sent as is. Before login or after logoff it is null.
			this.Client.PingAsync(this.Session, a);
		}


		/// <summary>
		/// Handles the PingCompleted event of the Client control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.AsyncCompletedEventArgs"/> instance containing the event data.</param>
		private void Client_PingCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// Convert response to a clearly defined state
			var callback = e.UserState as Action<WAFServiceState>;
			// The completion is turned into a WAFServiceState based on e.Error. Only an expired
			// state clears IsLoggedIn. Session is left in place, so the identity properties still
			// return the old values.
			var state = new WAFServiceState(e.Error);

			if (state.IsExpired)
			{
				this.IsLoggedIn = false;
			}

			// Ping passes an Action<WAFServiceState> rather than an args-typed callback, so Notify
			// cannot be used here. The callback is invoked directly without a null check, so Ping
			// needs a non-null callback.
			callback.Invoke(state);
		}


        /// <summary>
        /// Creates the login token.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="tokenDetails">The token details.</param>
        public void CreateLoginToken(Action<CreateLoginTokenCompletedEventArgs> callback, TokenDetails tokenDetails)
        {
            // Token creation runs under the current session, so it needs a completed login.
            this.Client.CreateLoginTokenAsync( this.Session, tokenDetails, callback );
        }
        

		/// <summary>
		/// Gets the IntellixConnection Headers.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetIntellixConnectionHeaders(Action<GetIntellixConnectionHeadersCompletedEventArgs> callback, IntellixConnectionQuery query)
		{
			this.Client.GetIntellixConnectionHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all the IntellixConnections
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetIntellixConnections(Action<GetIntellixConnectionsCompletedEventArgs> callback, IntellixConnectionQuery query)
		{
			this.Client.GetIntellixConnectionsAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets the printer configuration headers.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetPrinterConfigurationHeaders(Action<GetPrinterConfigurationHeadersCompletedEventArgs> callback, PrinterConfigurationQuery query)
		{
			this.Client.GetPrinterConfigurationHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all the printer configurations
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetPrinterConfigurations(Action<GetPrinterConfigurationsCompletedEventArgs> callback, PrinterConfigurationQuery query)
		{
			this.Client.GetPrinterConfigurationsAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all the users
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetUsers(Action<GetUserHeadersCompletedEventArgs> callback, UserQuery query)
		{
			this.Client.GetUserHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all the users
		/// </summary>
		/// <param name="callback">The callback.</param>
		public void GetUsers(Action<GetUserHeadersCompletedEventArgs> callback)
		{
			// This overload uses a default-constructed UserQuery.
			this.GetUsers(callback, new UserQuery());
		}


		/// <summary>
		/// Gets all the roles
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetRoles(Action<GetRoleHeadersCompletedEventArgs> callback, RoleQuery query)
		{
			this.Client.GetRoleHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all the roles
		/// </summary>
		/// <param name="callback">The callback.</param>
		public void GetRoles(Action<GetRoleHeadersCompletedEventArgs> callback)
		{
			// This overload uses a default-constructed RoleQuery.
			this.GetRoles(callback, new RoleQuery());
		}


		/// <summary>
		/// Gets the file cabinet headers.
		/// </summary>
		/// <param name="callback">The callback.</param>
		public void GetFileCabinetHeaders(Action<GetFileCabinetHeadersCompletedEventArgs> callback)
		{
			// This overload uses a default-constructed FileCabinetQuery.
			this.GetFileCabinetHeaders(callback, new FileCabinetQuery());
		}


		/// <summary>
		/// Gets the file cabinet headers.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="fcQuery">The query.</param>
		public void GetFileCabinetHeaders(Action<GetFileCabinetHeadersCompletedEventArgs> callback, FileCabinetQuery fcQuery)
		{
			this.Client.GetFileCabinetHeadersAsync(this.Session,  fcQuery, callback);
		}


		/// <summary>
		/// Gets all the FileCabinets
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetFileCabinets(Action<GetFileCabinetsCompletedEventArgs> callback, FileCabinetQuery query)
		{
			this.Client.GetFileCabinetsAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets the store dialog headers.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="sdQuery">The store dialog query.</param>
		public void GetStoreDialogHeaders(Action<GetStoreDialogHeadersCompletedEventArgs> callback, StoreDialogQuery sdQuery)
		{
			this.Client.GetStoreDialogHeadersAsync(this.Session, sdQuery, callback);
		}


		/// <summary>
		/// Gets a store dialog
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="id">The store dialog ID.</param>
		/// <param name="flags">The store dialog content filter flags.</param>
		public void GetStoreDialog(Action<GetStoreDialogCompletedEventArgs> callback, Guid id, StoreDialogContentFilterFlag flags)
		{
			this.Client.GetStoreDialogAsync(this.Session, id, flags, callback);
		}


		/// <summary>
		/// Gets the result list headers.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The result list query.</param>
		public void GetResultListHeaders(Action<GetResultListHeadersCompletedEventArgs> callback, ResultListQuery query)
		{
			this.Client.GetResultListHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets the result list.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="guid">The ID of the result list.</param>
		/// <param name="flags">The result list content filter flags.</param>
		public void GetResultList(Action<GetResultListCompletedEventArgs> callback, Guid guid, ResultListDialogContentFilterFlag flags)
		{
			this.Client.GetResultListAsync(this.Session, guid, flags, callback);
		}


		/// <summary>
		/// Gets the task list headers.
		/// </summary>
		/// <param name="callback">Callback.</param>
		/// <param name="query">Query.</param>
		public void GetTaskListHeaders(Action<GetTaskListHeadersCompletedEventArgs> callback, TaskListQuery query)
		{
			this.Client.GetTaskListHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets the task lists.
		/// </summary>
		/// <param name="callback">Callback.</param>
		/// <param name="dialogGuid">Dialog identifir.</param>
		/// <param name="flags">Flags.</param>
		public void GetTaskList(Action<GetTaskListCompletedEventArgs> callback, Guid dialogGuid, TaskListContentFilterFlag flags)
		{
			this.Client.GetTaskListAsync(this.Session, dialogGuid, flags, callback);
		}


		/// <summary>
		/// Gets the search dialog headers.
		/// </summary>
		/// <param name="callback">Callback.</param>
		/// <param name="query">Query.</param>
		public void GetSearchDialogHeaders(Action<GetSearchDialogHeadersCompletedEventArgs> callback, SearchDialogQuery query)
		{
			this.Client.GetSearchDialogHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets the search dialog.
		/// </summary>
		/// <param name="callback">Callback.</param>
		/// <param name="dialogGuid">Dialog identifier.</param>
		/// <param name="flags">Flags.</param>
		public void GetSearchDialog(Action<GetSearchDialogCompletedEventArgs> callback, Guid dialogGuid, SearchDialogContentFilterFlag flags)
		{
			this.Client.GetSearchDialogAsync(this.Session, dialogGuid, flags, callback);
		}


		/// <summary>
		/// Gets the tree view headers.
		/// </summary>
		/// <param name="callback">Callback.</param>
		/// <param name="query">Query.</param>
		public void GetTreeViewHeaders(Action<GetTreeViewHeadersCompletedEventArgs> callback, TreeViewQuery query)
		{
			this.Client.GetTreeViewHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets the tree dialog.
		/// </summary>
		/// <param name="callback">Callback.</param>
		/// <param name="dialogGuid">Dialog identifier.</param>
		/// <param name="flags">Flags.</param>
		public void GetTreeDialog(Action<GetTreeViewCompletedEventArgs> callback, Guid dialogGuid, TreeViewContentFilterFlag flags)
		{
			this.Client.GetTreeViewAsync(this.Session, dialogGuid, flags, callback);
		}


		/// <summary>
		/// Gets all storage location headers.
		/// The result is filtered according to the organization of the user
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetStorageLocationHeaders(Action<GetStorageLocationHeadersCompletedEventArgs> callback, StorageLocationQuery query)
		{
			// A null query is accepted and replaced by a default-constructed one.
			if (query == null)
			{
				query = new StorageLocationQuery();
			}

			// A Relations filter supplied by the caller is kept as it is, which allows queries
			// beyond the user's organization.
			if (query.Relations == null)
			{
				// When the caller gives no Relations filter, the default one limits results to
				// storage servers related to the user's organization. This reads
				// Session.OrganizationGuid, so it needs a completed login; with a null Session it
				// throws before any request is sent. The caller's query object is modified in
				// place, so the default stays on it for later reuse.
				query.Relations = new ResourceRelationQuery { SourceType = RelationSettingsType.StorageServer, TargetID = this.Session.OrganizationGuid, TargetType = RelationSettingsType.Organization };
			}

			this.Client.GetStorageLocationHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all storage locations.
		/// The result is filtered according to the organization of the user
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetStorageLocations(Action<GetStorageLocationsCompletedEventArgs> callback, StorageLocationQuery query)
		{
			if (query == null)
			{
				query = new StorageLocationQuery();
			}

			if (query.Relations == null)
			{
				// This uses the same default organization filter as GetStorageLocationHeaders.
				// Keep both in step so headers and full items cover the same set.
				query.Relations = new ResourceRelationQuery { SourceType = RelationSettingsType.StorageServer, TargetID = this.Session.OrganizationGuid, TargetType = RelationSettingsType.Organization };
			}

			this.Client.GetStorageLocationsAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all database connection headers.
		/// The result is filtered according to the organization of the user
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetDatabaseConnectionHeaders(Action<GetDatabaseConnectionHeadersCompletedEventArgs> callback, DatabaseConnectionQuery query)
		{
			if (query == null)
			{
				query = new DatabaseConnectionQuery();
			}

			if (query.Relations == null)
			{
				// Database connections are filtered through CollaborationServer relations to the
				// user's organization. This depends on a logged-in Session.
				query.Relations = new ResourceRelationQuery { SourceType = RelationSettingsType.CollaborationServer, TargetID = this.Session.OrganizationGuid, TargetType = RelationSettingsType.Organization };
			}

			this.Client.GetDatabaseConnectionHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all database connections.
		/// The result is filtered according to the organization of the user
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetDatabaseConnections(Action<GetDatabaseConnectionsCompletedEventArgs> callback, DatabaseConnectionQuery query)
		{
			if (query == null)
			{
				query = new DatabaseConnectionQuery();
			}

			if (query.Relations == null)
			{
				// This must match the default filter in GetDatabaseConnectionHeaders.
				query.Relations = new ResourceRelationQuery { SourceType = RelationSettingsType.CollaborationServer, TargetID = this.Session.OrganizationGuid, TargetType = RelationSettingsType.Organization };
			}

			this.Client.GetDatabaseConnectionsAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all server headers.
		/// The result is filtered according to the organization of the user
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetServerHeaders(Action<GetServerHeadersCompletedEventArgs> callback, ServerQuery query)
		{
			if (query == null)
			{
				query = new ServerQuery();
			}

			if (query.Relations == null)
			{
				// Servers use the Server relation type. This needs a non-null Session, like the
				// other organization defaults.
				query.Relations = new ResourceRelationQuery { SourceType = RelationSettingsType.Server, TargetID = this.Session.OrganizationGuid, TargetType = RelationSettingsType.Organization };
			}

			this.Client.GetServerHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all servers.
		/// The result is filtered according to the organization of the user
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetServers(Action<GetServersCompletedEventArgs> callback, ServerQuery query)
		{
			if (query == null)
			{
				query = new ServerQuery();
			}

			if (query.Relations == null)
			{
				// This must match the default filter in GetServerHeaders.
				query.Relations = new ResourceRelationQuery { SourceType = RelationSettingsType.Server, TargetID = this.Session.OrganizationGuid, TargetType = RelationSettingsType.Organization };
			}

			this.Client.GetServersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets the web baskets.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetWebBaskets(Action<GetWebBasketsCompletedEventArgs> callback, WebBasketQuery query)
		{
			// Unlike the server-type queries, web baskets get no default organization filter.
			this.Client.GetWebBasketsAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets the headers of all WebInstances.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetWebInstanceHeaders(Action<GetWebInstanceHeadersCompletedEventArgs> callback, WebInstanceQuery query)
		{
			this.Client.GetWebInstanceHeadersAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Gets all WebInstances.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetWebInstances(Action<GetWebInstancesCompletedEventArgs> callback, WebInstanceQuery query)
		{
			this.Client.GetWebInstancesAsync(this.Session, query, callback);
		}


		/// <summary>
		/// Locks the settings specified by the objects ID in the lockItem..
		/// </summary>
		/// <param name="locks">The list of lock items to lock.</param>
		/// <param name="callback">The callback.</param>
		public void LockSettings(System.Collections.ObjectModel.ObservableCollection<LockItem> locks, Action<LockSettingsCompletedEventArgs> callback)
		{
			// All lock items go in one request, with one callback for the whole collection.
			this.Client.LockSettingsAsync(this.Session, locks, callback);
		}


		/// <summary>
		/// Clears the lock on a setting.
		/// </summary>
		/// <param name="lockItem">The lock item.</param>
		/// <param name="callback">The callback.</param>
		public void ClearLock(LockItem lockItem, Action<AsyncCompletedEventArgs> callback)
		{
			// The callback is typed as AsyncCompletedEventArgs. Notify inside the completion
			// handler casts the user state to the event's concrete args type, so a callback of a
			// different type is not invoked.
			this.Client.ClearLockAsync(this.Session, lockItem, callback);
		}


		/// <summary>
		/// Gets a value indicating if the user has the adminstration right to the specified RalviVik setting.
		/// </summary>
		/// <param name="sType">The settings type of the RalviVik setting, for example StorageServer.</param>
		/// <param name="sID">The unique ID of the RalviVik setting.</param>
		/// <param name="callback">The callback.</param>
		public void HasAdminRight(RelationSettingsType sType, Guid sID, Action<HasAdminRightCompletedEventArgs> callback)
		{
			this.Client.HasAdminRightAsync(this.Session, sType, sID, callback);
		}


		/// <summary>
		/// Gets a value indicating if the user has the RalviVik functional right.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="right">The RalviVik functional right.</param>
		public void HasRight(Action<HasRightCompletedEventArgs> callback, DWFunctionalRights right)
		{
			this.Client.HasRightAsync(this.Session, right, callback);
		}


		/// <summary>
		/// Gets the relationships.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="query">The query.</param>
		public void GetRelationships(Action<GetRelationshipsCompletedEventArgs> callback, RelationshipQuery query)
		{
			this.Client.GetRelationshipsAsync(this.Session, query, callback);
		}
        

		/// <summary>
		/// Replaces all relations for the given source with the specified list of relations
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="sourceID">The source ID.</param>
		/// <param name="sourceType">The source type.</param>
		/// <param name="relations">The relations.</param>
		public void ReplaceRelations(Action<AsyncCompletedEventArgs> callback, Guid sourceID, RelationSettingsType sourceType, System.Collections.ObjectModel.ObservableCollection<Relationship> relations)
		{
			// Only the source is set, with no target, so the replace covers every relation of that
			// source.
			var relQuery = new RelationshipQuery { SourceID = sourceID, SourceType = sourceType };

			// The handler is removed and re-added, so at most one subscription exists and each
			// completion reaches it once. Notify then calls the callback carried by that completion.
			this.Client.ReplaceRelationshipsCompleted -= this.Client_ReplaceRelationshipsCompleted;
			this.Client.ReplaceRelationshipsCompleted += this.Client_ReplaceRelationshipsCompleted;
			this.Client.ReplaceRelationshipsAsync(this.Session, relQuery, relations, callback);
		}


		/// <summary>
		/// Replaces the relations without the user management right.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="sourceID">The source ID.</param>
		/// <param name="sourceType">The source type.</param>
		/// <param name="userRelations">The user relations.</param>
		/// <param name="userID">The user ID.</param>
		/// <param name="orgAdminRelations">The org admin relations.</param>
		/// <param name="orgAdminRoleID">The org admin role ID.</param>
		public void ReplaceRelationsNoUserManageRight(Action<AsyncCompletedEventArgs> callback, Guid sourceID, RelationSettingsType sourceType,
			System.Collections.ObjectModel.ObservableCollection<Relationship> userRelations, Guid userID,
			System.Collections.ObjectModel.ObservableCollection<Relationship> orgAdminRelations, Guid orgAdminRoleID)
		{
			var replace = new RelationshipQuery { SourceID = sourceID, SourceType = sourceType, TargetID = userID, TargetType = RelationSettingsType.User };

			// register replace 1 callback handler
			EventHandler<AsyncCompletedEventArgs> cbHandler = null;
			// This is a two-step chain. The user relations are replaced first, then the org admin
			// role relations. The caller's callback is attached only to the second request, so it
			// reports that step's result. If the first step fails, the second step is skipped and
			// the callback gets the first step's error.
			cbHandler = (param0, param1) =>
			{
				// The handler unsubscribes before starting the second request. Otherwise the
				// second completion would fire this handler again and start the role replace over
				// and over.
				this.Client.ReplaceRelationshipsCompleted -= cbHandler;

				if (param1.Error != null)
				{
					this.Notify(new AsyncCompletedEventArgs(param1.Error, param1.Cancelled, callback));
					return;
				}

				// The query is rebuilt with the same source, but the target becomes the org admin
				// role instead of the user.
				replace = new RelationshipQuery { SourceID = sourceID, SourceType = sourceType, TargetID = orgAdminRoleID, TargetType = RelationSettingsType.Role };
				// Client_ReplaceRelationshipsCompleted is subscribed just before the second
				// request, so the caller hears only about that one. It is kept to a single
				// subscription.
				this.Client.ReplaceRelationshipsCompleted -= this.Client_ReplaceRelationshipsCompleted;
				this.Client.ReplaceRelationshipsCompleted += this.Client_ReplaceRelationshipsCompleted;
				this.Client.ReplaceRelationshipsAsync(this.Session, replace, orgAdminRelations, callback);
			};
			this.Client.ReplaceRelationshipsCompleted += cbHandler;
			// The first replace passes null as user state. If Client_ReplaceRelationshipsCompleted
			// is also subscribed at this moment, its Notify finds no callback, so the caller is
			// not called back for this step.
			this.Client.ReplaceRelationshipsAsync(this.Session, replace, userRelations, null);
		}


		/// <summary>
		/// Handles the ReplaceRelationsCompleted event of the Client control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.AsyncCompletedEventArgs"/> instance containing the event data.</param>
		private void Client_ReplaceRelationshipsCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// The handler stays subscribed once, so every outstanding ReplaceRelations call is
			// notified through its own user state.
			this.Notify(e);
		}


		/// <summary>
		/// Notifies callback.
		/// </summary>
		/// <typeparam name="TAsyncArgs">The type of the async callback args.</typeparam>
		/// <param name="args">The user callback args.</param>
		protected virtual void Notify<TAsyncArgs>(TAsyncArgs args) where TAsyncArgs : AsyncCompletedEventArgs
		{
			// The caller's callback travels to the service as the async user state. It is
			// recovered here by casting it to Action<TAsyncArgs>. If no callback was given, or the
			// stored delegate has a different argument type, nothing is invoked and the result is
			// silently dropped.
			var cb = args.UserState as Action<TAsyncArgs>;
			// A null user state is allowed. The first step of ReplaceRelationsNoUserManageRight
			// passes null on purpose, so this check must stay.
			if (cb != null)
			{
				cb(args);
			}
		}
	}
}
