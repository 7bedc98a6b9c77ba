/*
 * Gives a settings service client an event-based asynchronous surface over the contract's
 * Begin/End pairs, covering reading IMAP servers and reading, saving and deleting DW request lite
 * records, plus asynchronous open and close. Each public XxxAsync call caches three delegates,
 * boxes its arguments into an object array and hands them to ClientBase.InvokeAsync. InvokeAsync
 * calls OnBeginXxx to unpack the array and start the call, then OnEndXxx to finish it, then
 * OnXxxCompleted to raise the matching Completed event. Private overloads build the request
 * message and go through the explicit interface members, which forward to the channel. The nested
 * channel class turns each Begin/End call into a named operation invocation on ChannelBase.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using RalviVik.WAFServices.DataContracts;

namespace RalviVik.WAFServices.Clients
{
	public partial class SettingsServiceClient : ClientBase<ISettingsService>, ISettingsService
	{
		#region Generated Code

		/// <summary>
		/// Starts an IMAP connection delete in the same shape as the other XxxAsync methods:
		/// session, query and flags are boxed in that order, and the begin delegate is expected to
		/// read them back at indexes 0, 1 and 2. userState travels untouched to the completion
		/// event, so callers can tell overlapping requests apart.
		/// </summary>
		public void DeleteImapConnectionsAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState)
		{
			// Each delegate field is filled only while it is null and then kept, so later calls
			// reuse the same delegates; the three fields are shared by every call of this
			// operation on the instance.
			if (onBeginDeleteImapConnectionsDelegate == null) {
				onBeginDeleteImapConnectionsDelegate = new BeginOperationDelegate(OnBeginDeleteImapConnections);
			}

			if (onEndDeleteImapConnectionsDelegate == null) {
				onEndDeleteImapConnectionsDelegate = new EndOperationDelegate(OnEndDeleteImapConnections);
			}

			if (onDeleteImapConnectionsCompletedDelegate == null) {
				onDeleteImapConnectionsCompletedDelegate = new System.Threading.SendOrPostCallback(OnDeleteImapConnectionsCompleted);
			}
			// InvokeAsync returns at once; the result, or any error, arrives later through the
			// completion delegate rather than as a return value or an exception thrown here.
			base.InvokeAsync(onBeginDeleteImapConnectionsDelegate, new object[] {
				session,
				query,
				flags
			}, onEndDeleteImapConnectionsDelegate, onDeleteImapConnectionsCompletedDelegate, userState);
		}

		/// <summary>
		/// Explicit interface implementation, callable only through an ISettingsService reference,
		/// so the message-based pair is not among the class's own members. It passes the request
		/// straight to the channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ISettingsService.BeginGetImapServers(GetImapServersRequest request, AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetImapServers(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private IAsyncResult BeginGetImapServers(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapServerQuery query, AsyncCallback callback, object asyncState)
		{
			// Casting this to the interface is what reaches the explicit member above; calling
			// BeginGetImapServers on this without the cast would resolve to this private overload
			// instead. The object initializer packs the loose parameters into the request message.
			return ((ISettingsService)(this)).BeginGetImapServers(new GetImapServersRequest() {
				session = session,
				query = query
			}, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetImapServersResponse ISettingsService.EndGetImapServers(IAsyncResult result)
		{
			return base.Channel.EndGetImapServers(result);
		}

		/// <summary>
		/// Completes the call and unwraps the result property from the response message, so callers
		/// see the collection rather than the wrapper. A fault raised by the channel's End call
		/// passes through unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapServer> EndGetImapServers(IAsyncResult result)
		{
			GetImapServersResponse retVal = ((ISettingsService)(this)).EndGetImapServers(result);
			// GetImapServersResult is the only member of the response that is read.
			return retVal.GetImapServersResult;
		}

		/// <summary>
		/// Adapter between InvokeAsync's untyped argument array and the typed Begin overload. Index
		/// 0 must hold the session and index 1 the query, matching the order built in
		/// GetImapServersAsync; any other order fails these casts with InvalidCastException.
		/// </summary>
		private IAsyncResult OnBeginGetImapServers(object[] inValues, AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.EMailArchivingService.Settings.ImapServerQuery query = ((RalviVik.EMailArchivingService.Settings.ImapServerQuery)(inValues[1]));
			return this.BeginGetImapServers(session, query, callback, asyncState);
		}

		/// <summary>
		/// The one-element array becomes e.Results in the completion step, where the typed event
		/// args receive it, so index 0 is the server collection.
		/// </summary>
		private object[] OnEndGetImapServers(IAsyncResult result)
		{
			System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapServer> retVal = this.EndGetImapServers(result);
			return new object[] {
				retVal
			};
		}

		/// <summary>
		/// Runs as the completion callback with the InvokeAsyncCompletedEventArgs built by
		/// InvokeAsync. When no handler is attached nothing is raised, so the results and any error
		/// of that call are discarded.
		/// </summary>
		private void OnGetImapServersCompleted(object state)
		{
			if ((this.GetImapServersCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				// Error, Cancelled and UserState are copied from the untyped args; UserState is
				// the object passed to GetImapServersAsync, or null when the two-argument overload
				// was used.
				this.GetImapServersCompleted(this, new GetImapServersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		/// <summary>
		/// Overload that passes a null userState.
		/// </summary>
		public void GetImapServersAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapServerQuery query)
		{
			this.GetImapServersAsync(session, query, null);
		}

		/// <summary>
		/// Same flow as DeleteImapConnectionsAsync with two arguments: session at index 0, query at
		/// index 1.
		/// </summary>
		public void GetImapServersAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapServerQuery query, object userState)
		{
			if ((this.onBeginGetImapServersDelegate == null)) {
				this.onBeginGetImapServersDelegate = new BeginOperationDelegate(OnBeginGetImapServers);
			}
			if ((this.onEndGetImapServersDelegate == null)) {
				this.onEndGetImapServersDelegate = new EndOperationDelegate(OnEndGetImapServers);
			}
			if ((this.onGetImapServersCompletedDelegate == null)) {
				this.onGetImapServersCompletedDelegate = new System.Threading.SendOrPostCallback(OnGetImapServersCompleted);
			}
			// The order of this array fixes the indexes OnBeginGetImapServers reads.
			base.InvokeAsync(this.onBeginGetImapServersDelegate, new object[] {
				session,
				query
			}, this.onEndGetImapServersDelegate, this.onGetImapServersCompletedDelegate, userState);
		}

		/// <summary>
		/// Same message-forwarding pattern as the IMAP server members, for the header listing of DW
		/// request lite records; its query type is shared with GetDWRequestLites below.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ISettingsService.BeginGetDWRequestLiteHeaders(GetDWRequestLiteHeadersRequest request, AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetDWRequestLiteHeaders(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private IAsyncResult BeginGetDWRequestLiteHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query, AsyncCallback callback, object asyncState)
		{
			return ((ISettingsService)(this)).BeginGetDWRequestLiteHeaders(new GetDWRequestLiteHeadersRequest() {
				session = session,
				query = query
			}, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetDWRequestLiteHeadersResponse ISettingsService.EndGetDWRequestLiteHeaders(IAsyncResult result)
		{
			return base.Channel.EndGetDWRequestLiteHeaders(result);
		}

		/// <summary>
		/// Unwraps GetDWRequestLiteHeadersResult from the response message and returns only that
		/// collection.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteHeader> EndGetDWRequestLiteHeaders(IAsyncResult result)
		{
			GetDWRequestLiteHeadersResponse retVal = ((ISettingsService)(this)).EndGetDWRequestLiteHeaders(result);
			return retVal.GetDWRequestLiteHeadersResult;
		}

		/// <summary>
		/// Unpacks session and DWRequestLiteQuery at indexes 0 and 1, in the order
		/// GetDWRequestLiteHeadersAsync stores them.
		/// </summary>
		private IAsyncResult OnBeginGetDWRequestLiteHeaders(object[] inValues, AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query = ((RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery)(inValues[1]));
			return this.BeginGetDWRequestLiteHeaders(session, query, callback, asyncState);
		}

		private object[] OnEndGetDWRequestLiteHeaders(IAsyncResult result)
		{
			System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteHeader> retVal = this.EndGetDWRequestLiteHeaders(result);
			return new object[] {
				retVal
			};
		}

		/// <summary>
		/// Raises GetDWRequestLiteHeadersCompleted only when subscribed; without a subscriber the
		/// header collection and any error are dropped.
		/// </summary>
		private void OnGetDWRequestLiteHeadersCompleted(object state)
		{
			if ((this.GetDWRequestLiteHeadersCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetDWRequestLiteHeadersCompleted(this, new GetDWRequestLiteHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetDWRequestLiteHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query)
		{
			this.GetDWRequestLiteHeadersAsync(session, query, null);
		}

		public void GetDWRequestLiteHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query, object userState)
		{
			if ((this.onBeginGetDWRequestLiteHeadersDelegate == null)) {
				this.onBeginGetDWRequestLiteHeadersDelegate = new BeginOperationDelegate(OnBeginGetDWRequestLiteHeaders);
			}
			if ((this.onEndGetDWRequestLiteHeadersDelegate == null)) {
				this.onEndGetDWRequestLiteHeadersDelegate = new EndOperationDelegate(OnEndGetDWRequestLiteHeaders);
			}
			if ((this.onGetDWRequestLiteHeadersCompletedDelegate == null)) {
				this.onGetDWRequestLiteHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(OnGetDWRequestLiteHeadersCompleted);
			}
			base.InvokeAsync(this.onBeginGetDWRequestLiteHeadersDelegate, new object[] {
				session,
				query
			}, this.onEndGetDWRequestLiteHeadersDelegate, this.onGetDWRequestLiteHeadersCompletedDelegate, userState);
		}

		/// <summary>
		/// Listing of full DW request lite records: it takes the same query type as the header
		/// listing but returns a collection of DWRequestLite rather than headers.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ISettingsService.BeginGetDWRequestLites(GetDWRequestLitesRequest request, AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetDWRequestLites(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private IAsyncResult BeginGetDWRequestLites(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query, AsyncCallback callback, object asyncState)
		{
			return ((ISettingsService)(this)).BeginGetDWRequestLites(new GetDWRequestLitesRequest() {
				session = session,
				query = query
			}, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetDWRequestLitesResponse ISettingsService.EndGetDWRequestLites(IAsyncResult result)
		{
			return base.Channel.EndGetDWRequestLites(result);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite> EndGetDWRequestLites(IAsyncResult result)
		{
			GetDWRequestLitesResponse retVal = ((ISettingsService)(this)).EndGetDWRequestLites(result);
			return retVal.GetDWRequestLitesResult;
		}

		/// <summary>
		/// Index order session, query mirrors GetDWRequestLitesAsync.
		/// </summary>
		private IAsyncResult OnBeginGetDWRequestLites(object[] inValues, AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query = ((RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery)(inValues[1]));
			return this.BeginGetDWRequestLites(session, query, callback, asyncState);
		}

		private object[] OnEndGetDWRequestLites(IAsyncResult result)
		{
			System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite> retVal = this.EndGetDWRequestLites(result);
			return new object[] {
				retVal
			};
		}

		private void OnGetDWRequestLitesCompleted(object state)
		{
			if ((this.GetDWRequestLitesCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetDWRequestLitesCompleted(this, new GetDWRequestLitesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetDWRequestLitesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query)
		{
			this.GetDWRequestLitesAsync(session, query, null);
		}

		public void GetDWRequestLitesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query, object userState)
		{
			if ((this.onBeginGetDWRequestLitesDelegate == null)) {
				this.onBeginGetDWRequestLitesDelegate = new BeginOperationDelegate(OnBeginGetDWRequestLites);
			}
			if ((this.onEndGetDWRequestLitesDelegate == null)) {
				this.onEndGetDWRequestLitesDelegate = new EndOperationDelegate(OnEndGetDWRequestLites);
			}
			if ((this.onGetDWRequestLitesCompletedDelegate == null)) {
				this.onGetDWRequestLitesCompletedDelegate = new System.Threading.SendOrPostCallback(OnGetDWRequestLitesCompleted);
			}
			base.InvokeAsync(this.onBeginGetDWRequestLitesDelegate, new object[] {
				session,
				query
			}, this.onEndGetDWRequestLitesDelegate, this.onGetDWRequestLitesCompletedDelegate, userState);
		}

		/// <summary>
		/// Save operation with three inputs and no return value; the request carries the session,
		/// the record as setting, and SaveFlags.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ISettingsService.BeginSaveDWRequestLite(SaveDWRequestLiteRequest request, AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginSaveDWRequestLite(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private IAsyncResult BeginSaveDWRequestLite(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, AsyncCallback callback, object asyncState)
		{
			return ((ISettingsService)(this)).BeginSaveDWRequestLite(new SaveDWRequestLiteRequest() {
				session = session,
				setting = setting,
				flags = flags
			}, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		SaveDWRequestLiteResponse ISettingsService.EndSaveDWRequestLite(IAsyncResult result)
		{
			return base.Channel.EndSaveDWRequestLite(result);
		}

		/// <summary>
		/// The response message is read only to complete the call; its contents are discarded
		/// because the save has no result to surface.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private void EndSaveDWRequestLite(IAsyncResult result)
		{
			((ISettingsService)(this)).EndSaveDWRequestLite(result);
		}

		private IAsyncResult OnBeginSaveDWRequestLite(object[] inValues, AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite setting = ((RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite)(inValues[1]));
			// SaveFlags arrives boxed, and unboxing needs the exact enum type, so index 2 must
			// hold a SaveFlags value, as SaveDWRequestLiteAsync puts it there.
			RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
			return this.BeginSaveDWRequestLite(session, setting, flags, callback, asyncState);
		}

		/// <summary>
		/// Returns null because the operation has no outputs; OnSaveDWRequestLiteCompleted never
		/// reads e.Results.
		/// </summary>
		private object[] OnEndSaveDWRequestLite(IAsyncResult result)
		{
			this.EndSaveDWRequestLite(result);
			return null;
		}

		private void OnSaveDWRequestLiteCompleted(object state)
		{
			if ((this.SaveDWRequestLiteCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				// Plain AsyncCompletedEventArgs is used since there is no result to carry, only
				// error, cancellation and user state.
				this.SaveDWRequestLiteCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}

		public void SaveDWRequestLiteAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags)
		{
			this.SaveDWRequestLiteAsync(session, setting, flags, null);
		}

		/// <summary>
		/// The argument order session, setting, flags must match the reads in
		/// OnBeginSaveDWRequestLite.
		/// </summary>
		public void SaveDWRequestLiteAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState)
		{
			if ((this.onBeginSaveDWRequestLiteDelegate == null)) {
				this.onBeginSaveDWRequestLiteDelegate = new BeginOperationDelegate(OnBeginSaveDWRequestLite);
			}
			if ((this.onEndSaveDWRequestLiteDelegate == null)) {
				this.onEndSaveDWRequestLiteDelegate = new EndOperationDelegate(OnEndSaveDWRequestLite);
			}
			if ((this.onSaveDWRequestLiteCompletedDelegate == null)) {
				this.onSaveDWRequestLiteCompletedDelegate = new System.Threading.SendOrPostCallback(OnSaveDWRequestLiteCompleted);
			}
			base.InvokeAsync(this.onBeginSaveDWRequestLiteDelegate, new object[] {
				session,
				setting,
				flags
			}, this.onEndSaveDWRequestLiteDelegate, this.onSaveDWRequestLiteCompletedDelegate, userState);
		}

		/// <summary>
		/// Delete mirrors the save shape: session, query and DeleteFlags go into the request, the
		/// response is read and dropped, and completion reports only error, cancellation and user
		/// state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ISettingsService.BeginDeleteDWRequestLites(DeleteDWRequestLitesRequest request, AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginDeleteDWRequestLites(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private IAsyncResult BeginDeleteDWRequestLites(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, AsyncCallback callback, object asyncState)
		{
			return ((ISettingsService)(this)).BeginDeleteDWRequestLites(new DeleteDWRequestLitesRequest() {
				session = session,
				query = query,
				flags = flags
			}, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		DeleteDWRequestLitesResponse ISettingsService.EndDeleteDWRequestLites(IAsyncResult result)
		{
			return base.Channel.EndDeleteDWRequestLites(result);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private void EndDeleteDWRequestLites(IAsyncResult result)
		{
			((ISettingsService)(this)).EndDeleteDWRequestLites(result);
		}

		private IAsyncResult OnBeginDeleteDWRequestLites(object[] inValues, AsyncCallback callback, object asyncState)
		{
			ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
			RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query = ((RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery)(inValues[1]));
			// DeleteFlags unboxes from index 2 and must be exactly that enum type.
			RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
			return this.BeginDeleteDWRequestLites(session, query, flags, callback, asyncState);
		}

		/// <summary>
		/// Null results, as with the save: nothing is handed to the completion handler.
		/// </summary>
		private object[] OnEndDeleteDWRequestLites(IAsyncResult result)
		{
			this.EndDeleteDWRequestLites(result);
			return null;
		}

		private void OnDeleteDWRequestLitesCompleted(object state)
		{
			if ((this.DeleteDWRequestLitesCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.DeleteDWRequestLitesCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}

		public void DeleteDWRequestLitesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags)
		{
			this.DeleteDWRequestLitesAsync(session, query, flags, null);
		}

		public void DeleteDWRequestLitesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState)
		{
			if ((this.onBeginDeleteDWRequestLitesDelegate == null)) {
				this.onBeginDeleteDWRequestLitesDelegate = new BeginOperationDelegate(OnBeginDeleteDWRequestLites);
			}
			if ((this.onEndDeleteDWRequestLitesDelegate == null)) {
				this.onEndDeleteDWRequestLitesDelegate = new EndOperationDelegate(OnEndDeleteDWRequestLites);
			}
			if ((this.onDeleteDWRequestLitesCompletedDelegate == null)) {
				this.onDeleteDWRequestLitesCompletedDelegate = new System.Threading.SendOrPostCallback(OnDeleteDWRequestLitesCompleted);
			}
			base.InvokeAsync(this.onBeginDeleteDWRequestLitesDelegate, new object[] {
				session,
				query,
				flags
			}, this.onEndDeleteDWRequestLitesDelegate, this.onDeleteDWRequestLitesCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Begins opening the client through ICommunicationObject; inValues is not read, and
		/// OpenAsync passes null for it.
		/// </summary>
		private IAsyncResult OnBeginOpen(object[] inValues, AsyncCallback callback, object asyncState)
		{
			return ((ICommunicationObject)(this)).BeginOpen(callback, asyncState);
		}
		
		/// <summary>
		/// EndOpen surfaces any failure to open, which then reaches OnOpenCompleted as e.Error.
		/// </summary>
		private object[] OnEndOpen(IAsyncResult result)
		{
			((ICommunicationObject)(this)).EndOpen(result);
			return null;
		}
		
		/// <summary>
		/// Raises OpenCompleted if anyone listens; otherwise an open failure goes unreported here.
		/// </summary>
		private void OnOpenCompleted(object state)
		{
			if ((this.OpenCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void OpenAsync()
		{
			this.OpenAsync(null);
		}
		
		/// <summary>
		/// Same three-delegate caching as the service operations, with no argument array because
		/// opening takes no inputs.
		/// </summary>
		public void OpenAsync(object userState)
		{
			if ((this.onBeginOpenDelegate == null)) {
				this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
			}
			if ((this.onEndOpenDelegate == null)) {
				this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
			}
			if ((this.onOpenCompletedDelegate == null)) {
				this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
			}
			// The argument array is null because OnBeginOpen reads none.
			base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Close counterpart of OnBeginOpen, again ignoring inValues.
		/// </summary>
		private IAsyncResult OnBeginClose(object[] inValues, AsyncCallback callback, object asyncState)
		{
			return ((ICommunicationObject)(this)).BeginClose(callback, asyncState);
		}
		
		private object[] OnEndClose(IAsyncResult result)
		{
			((ICommunicationObject)(this)).EndClose(result);
			return null;
		}
		
		/// <summary>
		/// Raises CloseCompleted when subscribed, carrying error, cancellation and user state.
		/// </summary>
		private void OnCloseCompleted(object state)
		{
			if ((this.CloseCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void CloseAsync()
		{
			this.CloseAsync(null);
		}
		
		/// <summary>
		/// Closes the client without blocking; the outcome arrives only through CloseCompleted.
		/// </summary>
		public void CloseAsync(object userState)
		{
			if ((this.onBeginCloseDelegate == null)) {
				this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
			}
			if ((this.onEndCloseDelegate == null)) {
				this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
			}
			if ((this.onCloseCompletedDelegate == null)) {
				this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
			}
			// Passes a null argument array, since OnBeginClose ignores it.
			base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
		}
		
		/// <summary>
		/// ClientBase calls this to obtain base.Channel, so every explicit interface member above
		/// ends up in a SettingsServiceClientChannel.
		/// </summary>
		protected override ISettingsService CreateChannel()
		{
			return new SettingsServiceClientChannel(this);
		}
		
		private partial class SettingsServiceClientChannel : ChannelBase<ISettingsService>, ISettingsService
		{
			/// <summary>
			/// Hands the owning client to ChannelBase, which uses it to invoke operations on that
			/// client's underlying channel.
			/// </summary>
			public SettingsServiceClientChannel(ClientBase<ISettingsService> client) : 
					base(client)
			{
			}
			
			/// <summary>
			/// Each Begin method packs its single request message into a one-element array and
			/// starts the operation by its contract name; the string must match the operation name
			/// for the invocation to find it.
			/// </summary>
			public IAsyncResult BeginLogin(LoginRequest request, AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[1];
				_args[0] = request;
				// The returned IAsyncResult is what the matching End method needs later.
				IAsyncResult _result = base.BeginInvoke("Login", _args, callback, asyncState);
				return _result;
			}
			
			public LoginResponse EndLogin(IAsyncResult result)
			{
				// End methods pass an empty array because these operations have no out or ref
				// parameters to collect; the return value is cast to the concrete response type.
				object[] _args = new object[0];
				LoginResponse _result = ((LoginResponse)(base.EndInvoke("Login", _args, result)));
				return _result;
			}
			
			/// <summary>
			/// Same packing as BeginLogin, under the operation name LoginWithToken.
			/// </summary>
			public IAsyncResult BeginLoginWithToken(LoginWithTokenRequest request, AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[1];
				_args[0] = request;
				IAsyncResult _result = base.BeginInvoke("LoginWithToken", _args, callback, asyncState);
				return _result;
			}
			
			public LoginWithTokenResponse EndLoginWithToken(IAsyncResult result)
			{
				object[] _args = new object[0];
				LoginWithTokenResponse _result = ((LoginWithTokenResponse)(base.EndInvoke("LoginWithToken", _args, result)));
				return _result;
			}
			
			/// <summary>
			/// Same pattern for the Windows authentication login.
			/// </summary>
			public IAsyncResult BeginLoginWithWindowsAuthentication(LoginWithWindowsAuthenticationRequest request, AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[1];
				_args[0] = request;
				IAsyncResult _result = base.BeginInvoke("LoginWithWindowsAuthentication", _args, callback, asyncState);
				return _result;
			}
			
			public LoginWithWindowsAuthenticationResponse EndLoginWithWindowsAuthentication(IAsyncResult result)
			{
				object[] _args = new object[0];
				LoginWithWindowsAuthenticationResponse _result = ((LoginWithWindowsAuthenticationResponse)(base.EndInvoke("LoginWithWindowsAuthentication", _args, result)));
				return _result;
			}
			
			/// <summary>
			/// Same pattern for the online authentication login.
			/// </summary>
			public IAsyncResult BeginLoginWithOnlineAuthentication(LoginWithOnlineAuthenticationRequest request, AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[1];
				_args[0] = request;
				IAsyncResult _result = base.BeginInvoke("LoginWithOnlineAuthentication", _args, callback, asyncState);
				return _result;
			}
			
			public LoginWithOnlineAuthenticationResponse EndLoginWithOnlineAuthentication(IAsyncResult result)
			{
				object[] _args = new object[0];
				LoginWithOnlineAuthenticationResponse _result = ((LoginWithOnlineAuthenticationResponse)(base.EndInvoke("LoginWithOnlineAuthentication", _args, result)));
				return _result;
			}
			
			/// <summary>
			/// Starts CreateLoginToken with the request at index 0.
			/// </summary>
			public IAsyncResult BeginCreateLoginToken(CreateLoginTokenRequest request, AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[1];
				_args[0] = request;
				IAsyncResult _result = base.BeginInvoke("CreateLoginToken", _args, callback, asyncState);
				return _result;
			}
		}
		#endregion
	}
}
