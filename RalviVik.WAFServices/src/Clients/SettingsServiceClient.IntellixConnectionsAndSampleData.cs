/*
 * Exposes settings-service operations over one WCF channel in two layers: lists of web and
 * Intellix connections, a database access check, sample data for a SQL text, regular expressions
 * and last-change times. Each public ...Async method creates three delegates on first use and
 * passes its arguments, packed in an object array, to ClientBase.InvokeAsync. InvokeAsync calls
 * the matching OnBegin... method, which unpacks the array and calls a private Begin... wrapper;
 * that wrapper builds a request object and starts the call through the explicit ISettingsService
 * member, which forwards it to base.Channel. When the reply arrives, OnEnd... calls the private
 * End..., which takes the result out of the response and boxes it in a one-element array.
 * OnGet...Completed then raises the matching Completed event with that array, the error, the
 * cancel flag and the user state. The order of each packed array must match the indices its
 * OnBegin... method reads back.
 */
namespace RalviVik.WAFServices.Clients
{
	using System;
	using System.ComponentModel;
	using System.ServiceModel;
	using System.Collections.ObjectModel;

	public partial class SettingsServiceClient : ClientBase<ISettingsService>, ISettingsService
	{

		/// <summary>
		/// Finishes the channel call through the explicit interface member and keeps only
		/// GetWebConnectionsResult, discarding the rest of the response wrapper. If the channel's
		/// End throws, the exception leaves this method, and InvokeAsync reports it as the Error of
		/// the completed event instead of a result.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebConnection> EndGetWebConnections(System.IAsyncResult result)
		{
			GetWebConnectionsResponse inValue = ((ISettingsService)(this)).EndGetWebConnections(result);
			return inValue.GetWebConnectionsResult;
		}
		
		/// <summary>
		/// Has the BeginOperationDelegate shape, so InvokeAsync hands back the very array built in
		/// GetWebConnectionsAsync. Index 0 must be the session and index 1 the query; a reordered
		/// array would fail these casts with InvalidCastException.
		/// </summary>
		private System.IAsyncResult OnBeginGetWebConnections(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query = ((RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery)(inValues[1]));
			return this.BeginGetWebConnections(session, query, callback, asyncState);
		}
		
		/// <summary>
		/// Wraps the collection in a one-element array because EndOperationDelegate must return
		/// object[]. InvokeAsync carries this array to the completion callback as e.Results, so the
		/// collection sits at index 0.
		/// </summary>
		private object[] OnEndGetWebConnections(System.IAsyncResult result)
		{
			ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebConnection> retVal = this.EndGetWebConnections(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Runs as the SendOrPostCallback that InvokeAsync posts when the call finishes, and state
		/// is the InvokeAsyncCompletedEventArgs it built. With no subscriber, the result, including
		/// any error, is dropped silently.
		/// </summary>
		private void OnGetWebConnectionsCompleted(object state)
		{
			if ((this.GetWebConnectionsCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				// Re-wraps the generic completion data in the operation's typed event args, with
				// this client as the sender.
				this.GetWebConnectionsCompleted(this, new GetWebConnectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Passes a null userState, so handlers cannot use UserState to tell overlapping calls of
		/// this operation apart.
		/// </summary>
		public void GetWebConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query)
		{
			this.GetWebConnectionsAsync(session, query, null);
		}
		
		/// <summary>
		/// Returns at once; the result reaches the caller only through GetWebConnectionsCompleted.
		/// The delegates are cached in fields on the first call, so later calls on the same client
		/// reuse them instead of allocating new ones.
		/// </summary>
		public void GetWebConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query, object userState)
		{
			if ((this.onBeginGetWebConnectionsDelegate == null))
			{
				this.onBeginGetWebConnectionsDelegate = new BeginOperationDelegate(this.OnBeginGetWebConnections);
			}
			if ((this.onEndGetWebConnectionsDelegate == null))
			{
				this.onEndGetWebConnectionsDelegate = new EndOperationDelegate(this.OnEndGetWebConnections);
			}
			if ((this.onGetWebConnectionsCompletedDelegate == null))
			{
				this.onGetWebConnectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWebConnectionsCompleted);
			}
			// Argument order here, session then query, is the contract OnBeginGetWebConnections
			// reads by index. userState travels separately and comes back as e.UserState.
			base.InvokeAsync(this.onBeginGetWebConnectionsDelegate, new object[] {
                        session,
                        query}, this.onEndGetWebConnectionsDelegate, this.onGetWebConnectionsCompletedDelegate, userState);
		}
		
		/// <summary>
		/// As an explicit interface member, this is reachable only through an ISettingsService
		/// reference, which is why the private wrapper casts this. The request object goes to the
		/// channel unchanged.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISettingsService.BeginGetIntellixConnectionHeaders(GetIntellixConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetIntellixConnectionHeaders(request, callback, asyncState);
		}
		
		/// <summary>
		/// Packs the two loose arguments into a GetIntellixConnectionHeadersRequest so the channel
		/// sends one request object. The callback and asyncState pass through untouched because
		/// they belong to InvokeAsync's own completion tracking.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private System.IAsyncResult BeginGetIntellixConnectionHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query, System.AsyncCallback callback, object asyncState)
		{
			GetIntellixConnectionHeadersRequest inValue = new GetIntellixConnectionHeadersRequest();
			inValue.session = session;
			inValue.query = query;
			return ((ISettingsService)(this)).BeginGetIntellixConnectionHeaders(inValue, callback, asyncState);
		}

		/// <summary>
		/// Needs the same IAsyncResult that the Begin call returned; the whole response object
		/// comes back here and is unwrapped one layer up.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetIntellixConnectionHeadersResponse ISettingsService.EndGetIntellixConnectionHeaders(System.IAsyncResult result)
		{
			return base.Channel.EndGetIntellixConnectionHeaders(result);
		}
		
		/// <summary>
		/// Hands back the response's result collection itself, without copying it, as the value
		/// that OnEndGetIntellixConnectionHeaders boxes.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionHeader> EndGetIntellixConnectionHeaders(System.IAsyncResult result)
		{
			GetIntellixConnectionHeadersResponse inValue = ((ISettingsService)(this)).EndGetIntellixConnectionHeaders(result);
			return inValue.GetIntellixConnectionHeadersResult;
		}
		
		/// <summary>
		/// Reads the same two slots, session and IntellixConnectionQuery, that
		/// GetIntellixConnectionHeadersAsync writes. A change to either side's order must be
		/// mirrored on the other.
		/// </summary>
		private System.IAsyncResult OnBeginGetIntellixConnectionHeaders(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query = ((RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery)(inValues[1]));
			return this.BeginGetIntellixConnectionHeaders(session, query, callback, asyncState);
		}
		
		/// <summary>
		/// Places the headers collection at index 0, where
		/// GetIntellixConnectionHeadersCompletedEventArgs receives it through e.Results.
		/// </summary>
		private object[] OnEndGetIntellixConnectionHeaders(System.IAsyncResult result)
		{
			ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionHeader> retVal = this.EndGetIntellixConnectionHeaders(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// The cast relies on InvokeAsync always posting InvokeAsyncCompletedEventArgs as the state
		/// for this callback.
		/// </summary>
		private void OnGetIntellixConnectionHeadersCompleted(object state)
		{
			if ((this.GetIntellixConnectionHeadersCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetIntellixConnectionHeadersCompleted(this, new GetIntellixConnectionHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Convenience overload that forwards with a null userState.
		/// </summary>
		public void GetIntellixConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query)
		{
			this.GetIntellixConnectionHeadersAsync(session, query, null);
		}
		
		/// <summary>
		/// Creates the begin, end and completion delegates once per client, then starts the call;
		/// results or errors arrive only through GetIntellixConnectionHeadersCompleted.
		/// </summary>
		public void GetIntellixConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query, object userState)
		{
			if ((this.onBeginGetIntellixConnectionHeadersDelegate == null))
			{
				this.onBeginGetIntellixConnectionHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetIntellixConnectionHeaders);
			}
			if ((this.onEndGetIntellixConnectionHeadersDelegate == null))
			{
				this.onEndGetIntellixConnectionHeadersDelegate = new EndOperationDelegate(this.OnEndGetIntellixConnectionHeaders);
			}
			if ((this.onGetIntellixConnectionHeadersCompletedDelegate == null))
			{
				this.onGetIntellixConnectionHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIntellixConnectionHeadersCompleted);
			}
			base.InvokeAsync(this.onBeginGetIntellixConnectionHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetIntellixConnectionHeadersDelegate, this.onGetIntellixConnectionHeadersCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Forwards the prebuilt request to the channel. This operation takes the same query type
		/// as the headers call but uses its own request and response types.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISettingsService.BeginGetIntellixConnections(GetIntellixConnectionsRequest request, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetIntellixConnections(request, callback, asyncState);
		}
		
		/// <summary>
		/// Builds the request from session and query, then starts the call through the interface
		/// member so that it goes through the channel.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private System.IAsyncResult BeginGetIntellixConnections(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query, System.AsyncCallback callback, object asyncState)
		{
			GetIntellixConnectionsRequest inValue = new GetIntellixConnectionsRequest();
			inValue.session = session;
			inValue.query = query;
			return ((ISettingsService)(this)).BeginGetIntellixConnections(inValue, callback, asyncState);
		}

		/// <summary>
		/// Completes the call that BeginGetIntellixConnections started; the IAsyncResult must come
		/// from that Begin call.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetIntellixConnectionsResponse ISettingsService.EndGetIntellixConnections(System.IAsyncResult result)
		{
			return base.Channel.EndGetIntellixConnections(result);
		}
		
		/// <summary>
		/// Unlike the headers call, the result elements are IntellixConnection rather than
		/// IntellixConnectionHeader, taken from GetIntellixConnectionsResult.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnection> EndGetIntellixConnections(System.IAsyncResult result)
		{
			GetIntellixConnectionsResponse inValue = ((ISettingsService)(this)).EndGetIntellixConnections(result);
			return inValue.GetIntellixConnectionsResult;
		}
		
		/// <summary>
		/// Slot 0 holds the session and slot 1 the IntellixConnectionQuery, matching the array in
		/// GetIntellixConnectionsAsync.
		/// </summary>
		private System.IAsyncResult OnBeginGetIntellixConnections(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query = ((RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery)(inValues[1]));
			return this.BeginGetIntellixConnections(session, query, callback, asyncState);
		}
		
		/// <summary>
		/// Boxes the collection as the single entry that the completion callback later passes on as
		/// e.Results.
		/// </summary>
		private object[] OnEndGetIntellixConnections(System.IAsyncResult result)
		{
			ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnection> retVal = this.EndGetIntellixConnections(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Raises GetIntellixConnectionsCompleted on the context captured by InvokeAsync, and only
		/// when a handler is attached.
		/// </summary>
		private void OnGetIntellixConnectionsCompleted(object state)
		{
			if ((this.GetIntellixConnectionsCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetIntellixConnectionsCompleted(this, new GetIntellixConnectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetIntellixConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query)
		{
			this.GetIntellixConnectionsAsync(session, query, null);
		}
		
		/// <summary>
		/// Same lazy delegate setup as the other operations; the array order session, query must
		/// match OnBeginGetIntellixConnections.
		/// </summary>
		public void GetIntellixConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query, object userState)
		{
			if ((this.onBeginGetIntellixConnectionsDelegate == null))
			{
				this.onBeginGetIntellixConnectionsDelegate = new BeginOperationDelegate(this.OnBeginGetIntellixConnections);
			}
			if ((this.onEndGetIntellixConnectionsDelegate == null))
			{
				this.onEndGetIntellixConnectionsDelegate = new EndOperationDelegate(this.OnEndGetIntellixConnections);
			}
			if ((this.onGetIntellixConnectionsCompletedDelegate == null))
			{
				this.onGetIntellixConnectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIntellixConnectionsCompleted);
			}
			base.InvokeAsync(this.onBeginGetIntellixConnectionsDelegate, new object[] {
                        session,
                        query}, this.onEndGetIntellixConnectionsDelegate, this.onGetIntellixConnectionsCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Starts the access check on the channel with a request that carries a session and a
		/// DatabaseConnection.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISettingsService.BeginCheckDatabaseConnectionAccess(CheckDatabaseConnectionAccessRequest request, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginCheckDatabaseConnectionAccess(request, callback, asyncState);
		}
		
		/// <summary>
		/// Puts the connection into the request's connection field in place of a query. The reply
		/// carries no value the client uses.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private System.IAsyncResult BeginCheckDatabaseConnectionAccess(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection, System.AsyncCallback callback, object asyncState)
		{
			CheckDatabaseConnectionAccessRequest inValue = new CheckDatabaseConnectionAccessRequest();
			inValue.session = session;
			inValue.connection = connection;
			return ((ISettingsService)(this)).BeginCheckDatabaseConnectionAccess(inValue, callback, asyncState);
		}

		/// <summary>
		/// Returns the response object, which the private EndCheckDatabaseConnectionAccess ignores.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		CheckDatabaseConnectionAccessResponse ISettingsService.EndCheckDatabaseConnectionAccess(System.IAsyncResult result)
		{
			return base.Channel.EndCheckDatabaseConnectionAccess(result);
		}
		
		/// <summary>
		/// Completes the call and discards the response. The only outcome a caller can observe is
		/// whether the channel's End threw, and InvokeAsync turns any such exception into the Error
		/// of the completed event.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private void EndCheckDatabaseConnectionAccess(System.IAsyncResult result)
		{
			((ISettingsService)(this)).EndCheckDatabaseConnectionAccess(result);
		}
		
		/// <summary>
		/// Index 1 holds a DatabaseConnection here rather than a query object, matching the array
		/// in CheckDatabaseConnectionAccessAsync.
		/// </summary>
		private System.IAsyncResult OnBeginCheckDatabaseConnectionAccess(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection = ((RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection)(inValues[1]));
			return this.BeginCheckDatabaseConnectionAccess(session, connection, callback, asyncState);
		}
		
		/// <summary>
		/// Returns null instead of an array because there is no result to carry; the completed
		/// handler never reads e.Results for this operation.
		/// </summary>
		private object[] OnEndCheckDatabaseConnectionAccess(System.IAsyncResult result)
		{
			this.EndCheckDatabaseConnectionAccess(result);
			return null;
		}
		
		/// <summary>
		/// Uses plain AsyncCompletedEventArgs with only error, cancellation and user state, so the
		/// Error property is the only way handlers learn that the call failed.
		/// </summary>
		private void OnCheckDatabaseConnectionAccessCompleted(object state)
		{
			if ((this.CheckDatabaseConnectionAccessCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.CheckDatabaseConnectionAccessCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void CheckDatabaseConnectionAccessAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection)
		{
			this.CheckDatabaseConnectionAccessAsync(session, connection, null);
		}
		
		/// <summary>
		/// Packs session and connection, in that order, for OnBeginCheckDatabaseConnectionAccess,
		/// and caches the three delegates on first use.
		/// </summary>
		public void CheckDatabaseConnectionAccessAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection, object userState)
		{
			if ((this.onBeginCheckDatabaseConnectionAccessDelegate == null))
			{
				this.onBeginCheckDatabaseConnectionAccessDelegate = new BeginOperationDelegate(this.OnBeginCheckDatabaseConnectionAccess);
			}
			if ((this.onEndCheckDatabaseConnectionAccessDelegate == null))
			{
				this.onEndCheckDatabaseConnectionAccessDelegate = new EndOperationDelegate(this.OnEndCheckDatabaseConnectionAccess);
			}
			if ((this.onCheckDatabaseConnectionAccessCompletedDelegate == null))
			{
				this.onCheckDatabaseConnectionAccessCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckDatabaseConnectionAccessCompleted);
			}
			base.InvokeAsync(this.onBeginCheckDatabaseConnectionAccessDelegate, new object[] {
                        session,
                        connection}, this.onEndCheckDatabaseConnectionAccessDelegate, this.onCheckDatabaseConnectionAccessCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Forwards a GetSampleDataRequest that holds a session, a connection and a SQL string to
		/// the channel.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISettingsService.BeginGetSampleData(GetSampleDataRequest request, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetSampleData(request, callback, asyncState);
		}
		
		/// <summary>
		/// This is the only wrapper in this part that takes three inputs. testSQL is copied into
		/// the request as given, with no checks on the client side.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private System.IAsyncResult BeginGetSampleData(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection, string testSQL, System.AsyncCallback callback, object asyncState)
		{
			GetSampleDataRequest inValue = new GetSampleDataRequest();
			inValue.session = session;
			inValue.connection = connection;
			inValue.testSQL = testSQL;
			return ((ISettingsService)(this)).BeginGetSampleData(inValue, callback, asyncState);
		}

		/// <summary>
		/// Completes the sample-data call and returns the full response wrapper.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetSampleDataResponse ISettingsService.EndGetSampleData(System.IAsyncResult result)
		{
			return base.Channel.EndGetSampleData(result);
		}
		
		/// <summary>
		/// The result is a dictionary from string keys to string collections, returned as the
		/// response holds it.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private System.Collections.Generic.Dictionary<string, ObservableCollection<string>> EndGetSampleData(System.IAsyncResult result)
		{
			GetSampleDataResponse inValue = ((ISettingsService)(this)).EndGetSampleData(result);
			return inValue.GetSampleDataResult;
		}
		
		/// <summary>
		/// Reads three slots, in the order session, connection and testSQL. A null testSQL passes
		/// the string cast and is sent as null.
		/// </summary>
		private System.IAsyncResult OnBeginGetSampleData(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection = ((RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection)(inValues[1]));
			string testSQL = ((string)(inValues[2]));
			return this.BeginGetSampleData(session, connection, testSQL, callback, asyncState);
		}
		
		/// <summary>
		/// Boxes the dictionary at index 0 of e.Results for GetSampleDataCompletedEventArgs.
		/// </summary>
		private object[] OnEndGetSampleData(System.IAsyncResult result)
		{
			System.Collections.Generic.Dictionary<string, ObservableCollection<string>> retVal = this.EndGetSampleData(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Skips the event when no handler is attached; otherwise re-wraps the results, error,
		/// cancel flag and user state.
		/// </summary>
		private void OnGetSampleDataCompleted(object state)
		{
			if ((this.GetSampleDataCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetSampleDataCompleted(this, new GetSampleDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetSampleDataAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection, string testSQL)
		{
			this.GetSampleDataAsync(session, connection, testSQL, null);
		}
		
		/// <summary>
		/// The array has three entries here, so any change to this method's parameters must be
		/// mirrored in OnBeginGetSampleData's indices.
		/// </summary>
		public void GetSampleDataAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection, string testSQL, object userState)
		{
			if ((this.onBeginGetSampleDataDelegate == null))
			{
				this.onBeginGetSampleDataDelegate = new BeginOperationDelegate(this.OnBeginGetSampleData);
			}
			if ((this.onEndGetSampleDataDelegate == null))
			{
				this.onEndGetSampleDataDelegate = new EndOperationDelegate(this.OnEndGetSampleData);
			}
			if ((this.onGetSampleDataCompletedDelegate == null))
			{
				this.onGetSampleDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSampleDataCompleted);
			}
			base.InvokeAsync(this.onBeginGetSampleDataDelegate, new object[] {
                        session,
                        connection,
                        testSQL}, this.onEndGetSampleDataDelegate, this.onGetSampleDataCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Forwards the regular-expression request to the channel. The query comes from the RegEx
		/// contract namespace, not the SystemSettings one.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISettingsService.BeginGetRegularExpressions(GetRegularExpressionsRequest request, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetRegularExpressions(request, callback, asyncState);
		}
		
		/// <summary>
		/// Builds a GetRegularExpressionsRequest from session and RegExQuery, then starts the call
		/// through the interface member.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private System.IAsyncResult BeginGetRegularExpressions(ClientServiceSession session, RalviVik.WAFServices.DataContracts.RegEx.RegExQuery query, System.AsyncCallback callback, object asyncState)
		{
			GetRegularExpressionsRequest inValue = new GetRegularExpressionsRequest();
			inValue.session = session;
			inValue.query = query;
			return ((ISettingsService)(this)).BeginGetRegularExpressions(inValue, callback, asyncState);
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetRegularExpressionsResponse ISettingsService.EndGetRegularExpressions(System.IAsyncResult result)
		{
			return base.Channel.EndGetRegularExpressions(result);
		}
		
		/// <summary>
		/// Extracts GetRegularExpressionsResult, a collection of RegularExpression, from the
		/// response.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private ObservableCollection<RalviVik.WAFServices.DataContracts.RegEx.RegularExpression> EndGetRegularExpressions(System.IAsyncResult result)
		{
			GetRegularExpressionsResponse inValue = ((ISettingsService)(this)).EndGetRegularExpressions(result);
			return inValue.GetRegularExpressionsResult;
		}
		
		/// <summary>
		/// Slot 1 must be a RegExQuery; passing an IntellixConnectionQuery here would throw on the
		/// cast.
		/// </summary>
		private System.IAsyncResult OnBeginGetRegularExpressions(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.WAFServices.DataContracts.RegEx.RegExQuery query = ((RalviVik.WAFServices.DataContracts.RegEx.RegExQuery)(inValues[1]));
			return this.BeginGetRegularExpressions(session, query, callback, asyncState);
		}
		
		/// <summary>
		/// Wraps the collection so that it reaches GetRegularExpressionsCompletedEventArgs as the
		/// first entry of e.Results.
		/// </summary>
		private object[] OnEndGetRegularExpressions(System.IAsyncResult result)
		{
			ObservableCollection<RalviVik.WAFServices.DataContracts.RegEx.RegularExpression> retVal = this.EndGetRegularExpressions(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Called through the posted callback after the channel call finishes or fails.
		/// </summary>
		private void OnGetRegularExpressionsCompleted(object state)
		{
			if ((this.GetRegularExpressionsCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetRegularExpressionsCompleted(this, new GetRegularExpressionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetRegularExpressionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.RegEx.RegExQuery query)
		{
			this.GetRegularExpressionsAsync(session, query, null);
		}
		
		/// <summary>
		/// Sets up the delegates once, then starts the call with session and query in slots 0 and
		/// 1.
		/// </summary>
		public void GetRegularExpressionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.RegEx.RegExQuery query, object userState)
		{
			if ((this.onBeginGetRegularExpressionsDelegate == null))
			{
				this.onBeginGetRegularExpressionsDelegate = new BeginOperationDelegate(this.OnBeginGetRegularExpressions);
			}
			if ((this.onEndGetRegularExpressionsDelegate == null))
			{
				this.onEndGetRegularExpressionsDelegate = new EndOperationDelegate(this.OnEndGetRegularExpressions);
			}
			if ((this.onGetRegularExpressionsCompletedDelegate == null))
			{
				this.onGetRegularExpressionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRegularExpressionsCompleted);
			}
			base.InvokeAsync(this.onBeginGetRegularExpressionsDelegate, new object[] {
                        session,
                        query}, this.onEndGetRegularExpressionsDelegate, this.onGetRegularExpressionsCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Forwards the last-changed request to the channel without changes.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISettingsService.BeginGetLastChangedItems(GetLastChangedItemsRequest request, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetLastChangedItems(request, callback, asyncState);
		}
		
		/// <summary>
		/// Sends a single RensaRex value as checkItem. The reply maps RensaRex keys to DateTime
		/// values.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private System.IAsyncResult BeginGetLastChangedItems(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SettingsService.RensaRex checkItem, System.AsyncCallback callback, object asyncState)
		{
			GetLastChangedItemsRequest inValue = new GetLastChangedItemsRequest();
			inValue.session = session;
			inValue.checkItem = checkItem;
			return ((ISettingsService)(this)).BeginGetLastChangedItems(inValue, callback, asyncState);
		}

		/// <summary>
		/// Completes the last-changed call with the IAsyncResult from its Begin call.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetLastChangedItemsResponse ISettingsService.EndGetLastChangedItems(System.IAsyncResult result)
		{
			return base.Channel.EndGetLastChangedItems(result);
		}
		
		/// <summary>
		/// Hands back the response's dictionary instance itself, keyed by RensaRex with DateTime
		/// values.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		private System.Collections.Generic.Dictionary<RalviVik.WAFServices.DataContracts.SettingsService.RensaRex, System.DateTime> EndGetLastChangedItems(System.IAsyncResult result)
		{
			GetLastChangedItemsResponse inValue = ((ISettingsService)(this)).EndGetLastChangedItems(result);
			return inValue.GetLastChangedItemsResult;
		}
		
		private System.IAsyncResult OnBeginGetLastChangedItems(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			// Index 1 holds the RensaRex checkItem, matching the array in
			// GetLastChangedItemsAsync.
			RalviVik.WAFServices.DataContracts.SettingsService.RensaRex checkItem = ((RalviVik.WAFServices.DataContracts.SettingsService.RensaRex)(inValues[1]));
			return this.BeginGetLastChangedItems(session, checkItem, callback, asyncState);
		}
		
		/// <summary>
		/// Places the dictionary at index 0 for GetLastChangedItemsCompletedEventArgs.
		/// </summary>
		private object[] OnEndGetLastChangedItems(System.IAsyncResult result)
		{
			System.Collections.Generic.Dictionary<RalviVik.WAFServices.DataContracts.SettingsService.RensaRex, System.DateTime> retVal = this.EndGetLastChangedItems(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Raises GetLastChangedItemsCompleted only when a handler is attached, passing the error
		/// and cancel state through with the results.
		/// </summary>
		private void OnGetLastChangedItemsCompleted(object state)
		{
			if ((this.GetLastChangedItemsCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetLastChangedItemsCompleted(this, new GetLastChangedItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetLastChangedItemsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SettingsService.RensaRex checkItem)
		{
			this.GetLastChangedItemsAsync(session, checkItem, null);
		}
		
		/// <summary>
		/// Packs session and checkItem in that order; OnBeginGetLastChangedItems reads index 1 back
		/// as a RensaRex.
		/// </summary>
		public void GetLastChangedItemsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SettingsService.RensaRex checkItem, object userState)
		{
			if ((this.onBeginGetLastChangedItemsDelegate == null))
			{
				this.onBeginGetLastChangedItemsDelegate = new BeginOperationDelegate(this.OnBeginGetLastChangedItems);
			}
			if ((this.onEndGetLastChangedItemsDelegate == null))
			{
				this.onEndGetLastChangedItemsDelegate = new EndOperationDelegate(this.OnEndGetLastChangedItems);
			}
			if ((this.onGetLastChangedItemsCompletedDelegate == null))
			{
				this.onGetLastChangedItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLastChangedItemsCompleted);
			}
			base.InvokeAsync(this.onBeginGetLastChangedItemsDelegate, new object[] {
                        session,
                        checkItem}, this.onEndGetLastChangedItemsDelegate, this.onGetLastChangedItemsCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Sends the caller's ready-built GetWAFSettingsRequest straight to the channel. The
		/// returned IAsyncResult is what the channel needs back to finish the call.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISettingsService.BeginGetWAFSettings(GetWAFSettingsRequest request, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetWAFSettings(request, callback, asyncState);
		}
	}
}
