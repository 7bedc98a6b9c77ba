using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Resources;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using System.Collections.ObjectModel;
#if PERSISTENT_CALLS
using PersistentCall=RalviVik.WAFServices.Clients.SmartConnectStorageServiceClient.PersistentCall;
#endif
using RalviVik.WAFServices.DataContracts.SettingsService;

namespace RalviVik.WAFServices.Clients
{
    public partial class SettingsServiceClient
    {
        // The Persistent... retry wrappers below come from another proxy generation: they need the
        // SmartConnectStorageServiceClient.PersistentCall type, defined nowhere, and hand ...CompletedEventHandler
        // delegates to EventHandler<...> events; nothing calls them, so they are left out of the build.
#if PERSISTENT_CALLS
        /// <summary>
        /// Raised with the SaveSmartConnect completion arguments wrapped in an OperationException.
        /// Nothing in this part of the class raises it.
        /// </summary>
        public event EventHandler<PersistentCall.OperationException<SaveSmartConnectCompletedEventArgs>> SaveSmartConnectError;

        /// <summary>
        /// Wraps SaveSmartConnectAsync in a PersistentCall. The delegate passed in is the body of
        /// one attempt: it attaches a one-shot completion handler, starts the call and forwards
        /// that attempt's result to the handler PersistentCall supplies.
        /// </summary>
        public PersistentCall PersistentSaveSmartConnect(ClientServiceSession session, SmartConnectConfiguration config, SaveFlags flags)
        {
            // The session, config and flags are captured by the delegate, so each attempt sends
            // the same objects; changes made to them between attempts are sent too.
            return new PersistentCall(delegate(EventHandler<AsyncCompletedEventArgs> handler)
            {
                SaveSmartConnectCompletedEventHandler onSaveSmartConnectCompleted = null;
                // The handler is declared as null first and assigned on the next line so the
                // anonymous method can name itself and unsubscribe; a single declaration with
                // initializer could not refer to itself.
                onSaveSmartConnectCompleted = delegate(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
                {
                    // The caller's handler runs before the unsubscribe, so if it throws, this
                    // handler stays attached and will fire again on the next SaveSmartConnect
                    // completion from this client.
                    handler(this, e);
                    // Unsubscribing here makes each PersistentCall attempt report exactly one
                    // completion; without it, every retry would add another handler and later
                    // completions would be delivered to all earlier attempts.
                    this.SaveSmartConnectCompleted -= onSaveSmartConnectCompleted;
                };
                // Subscribe before starting the call so a completion that arrives quickly is not
                // missed.
                SaveSmartConnectCompleted += onSaveSmartConnectCompleted;
                
                SaveSmartConnectAsync(session, config, flags);
            });
        }


        public event EventHandler<PersistentCall.OperationException<DeleteSmartConnectsCompletedEventArgs>> DeleteSmartConnectsError;

        /// <summary>
        /// Same one-shot pattern as PersistentSaveSmartConnect, for deleting connector
        /// configurations that match the query.
        /// </summary>
        public PersistentCall PersistentDeleteSmartConnects(ClientServiceSession session, SmartConnectQuery query, DeleteFlags flags)
        {
            return new PersistentCall(delegate(EventHandler<AsyncCompletedEventArgs> handler)
            {
                DeleteSmartConnectsCompletedEventHandler onDeleteSmartConnectsCompleted = null;
                onDeleteSmartConnectsCompleted = delegate(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
                {
                    // Handler first, then unsubscribe; an exception from the handler leaves this
                    // subscription in place.
                    handler(this, e);
                    this.DeleteSmartConnectsCompleted -= onDeleteSmartConnectsCompleted;
                };
                // The completion event is shared by every DeleteSmartConnectsAsync call on this
                // client, so a completion started by other code also reaches this handler if it
                // arrives first.
                DeleteSmartConnectsCompleted += onDeleteSmartConnectsCompleted;

                DeleteSmartConnectsAsync(session, query, flags);
            });
        }


        public event EventHandler<PersistentCall.OperationException<GetFileCabinetProfileHeadersCompletedEventArgs>> GetFileCabinetProfileHeadersError;

        /// <summary>
        /// One-shot wrapper for reading profile headers. The typed completion arguments are passed
        /// to the handler as AsyncCompletedEventArgs; the handler must cast them back to read
        /// Result.
        /// </summary>
        public PersistentCall PersistentGetFileCabinetProfileHeaders(ClientServiceSession session, FileCabinetProfileQuery query)
        {
            return new PersistentCall(delegate(EventHandler<AsyncCompletedEventArgs> handler)
            {
                GetFileCabinetProfileHeadersCompletedEventHandler onGetFileCabinetProfileHeadersCompleted = null;
                // Typed here, unlike the save and delete wrappers, because this completion carries
                // a result collection.
                onGetFileCabinetProfileHeadersCompleted = delegate(object sender, GetFileCabinetProfileHeadersCompletedEventArgs e)
                {
                    handler(this, e);
                    this.GetFileCabinetProfileHeadersCompleted -= onGetFileCabinetProfileHeadersCompleted;
                };
                // Any other subscriber to GetFileCabinetProfileHeadersCompleted also receives this
                // attempt's result.
                GetFileCabinetProfileHeadersCompleted += onGetFileCabinetProfileHeadersCompleted;

                GetFileCabinetProfileHeadersAsync(session, query);
            });
        }

        public event EventHandler<PersistentCall.OperationException<GetFileCabinetProfilesCompletedEventArgs>> GetFileCabinetProfilesError;

        /// <summary>
        /// One-shot wrapper for reading full profiles; the same casting rule for the result applies
        /// as for the headers wrapper.
        /// </summary>
        public PersistentCall PersistentGetFileCabinetProfiles(ClientServiceSession session, FileCabinetProfileQuery query)
        {
            return new PersistentCall(delegate(EventHandler<AsyncCompletedEventArgs> handler)
            {
                GetFileCabinetProfilesCompletedEventHandler onGetFileCabinetProfilesCompleted = null;
                onGetFileCabinetProfilesCompleted = delegate(object sender, GetFileCabinetProfilesCompletedEventArgs e)
                {
                    handler(this, e);
                    this.GetFileCabinetProfilesCompleted -= onGetFileCabinetProfilesCompleted;
                };
                GetFileCabinetProfilesCompleted += onGetFileCabinetProfilesCompleted;

                GetFileCabinetProfilesAsync(session, query);
            });
        }

        public event EventHandler<PersistentCall.OperationException<SaveFileCabinetProfileCompletedEventArgs>> SaveFileCabinetProfileError;

        /// <summary>
        /// One-shot wrapper for saving one profile. The profile object is captured and sent again
        /// unchanged on every attempt.
        /// </summary>
        public PersistentCall PersistentSaveFileCabinetProfile(ClientServiceSession session, FileCabinetProfile settings, SaveFlags flags)
        {
            return new PersistentCall(delegate(EventHandler<AsyncCompletedEventArgs> handler)
            {
                SaveFileCabinetProfileCompletedEventHandler onSaveFileCabinetProfileCompleted = null;
                onSaveFileCabinetProfileCompleted = delegate(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
                {
                    handler(this, e);
                    this.SaveFileCabinetProfileCompleted -= onSaveFileCabinetProfileCompleted;
                };
                SaveFileCabinetProfileCompleted += onSaveFileCabinetProfileCompleted;

                SaveFileCabinetProfileAsync(session, settings, flags);
            });
        }

        public event EventHandler<PersistentCall.OperationException<DeleteFileCabinetProfilesCompletedEventArgs>> DeleteFileCabinetProfilesError;

        /// <summary>
        /// One-shot wrapper for deleting the profiles that match the query with the given flags.
        /// </summary>
        public PersistentCall PersistentDeleteFileCabinetProfiles(ClientServiceSession session, FileCabinetProfileQuery query, DeleteFlags flags)
        {
            return new PersistentCall(delegate(EventHandler<AsyncCompletedEventArgs> handler)
            {
                DeleteFileCabinetProfilesCompletedEventHandler onDeleteFileCabinetProfilesCompleted = null;
                onDeleteFileCabinetProfilesCompleted = delegate(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
                {
                    handler(this, e);
                    this.DeleteFileCabinetProfilesCompleted -= onDeleteFileCabinetProfilesCompleted;
                };
                DeleteFileCabinetProfilesCompleted += onDeleteFileCabinetProfilesCompleted;

                DeleteFileCabinetProfilesAsync(session, query, flags);
            });
        }

        public event EventHandler<PersistentCall.OperationException<GetFileCabinetHeadersCompletedEventArgs>> GetFileCabinetHeadersError;

        /// <summary>
        /// One-shot wrapper for reading file-cabinet headers.
        /// </summary>
        public PersistentCall PersistentGetFileCabinetHeaders(ClientServiceSession session, FileCabinetQuery query)
        {
            return new PersistentCall(delegate(EventHandler<AsyncCompletedEventArgs> handler)
            {
                GetFileCabinetHeadersCompletedEventHandler onGetFileCabinetHeadersCompleted = null;
                onGetFileCabinetHeadersCompleted = delegate(object sender, GetFileCabinetHeadersCompletedEventArgs e)
                {
                    handler(this, e);
                    this.GetFileCabinetHeadersCompleted -= onGetFileCabinetHeadersCompleted;
                };
                GetFileCabinetHeadersCompleted += onGetFileCabinetHeadersCompleted;

                GetFileCabinetHeadersAsync(session, query);
            });
        }

        public event EventHandler<PersistentCall.OperationException<GetFileCabinetsCompletedEventArgs>> GetFileCabinetsError;

        /// <summary>
        /// One-shot wrapper for reading file cabinets. GetFileCabinetsAsync and its completion
        /// plumbing are outside this part of the class.
        /// </summary>
        public PersistentCall PersistentGetFileCabinets(ClientServiceSession session, FileCabinetQuery query)
        {
            return new PersistentCall(delegate(EventHandler<AsyncCompletedEventArgs> handler)
            {
                GetFileCabinetsCompletedEventHandler onGetFileCabinetsCompleted = null;
                onGetFileCabinetsCompleted = delegate(object sender, GetFileCabinetsCompletedEventArgs e)
                {
                    handler(this, e);
                    this.GetFileCabinetsCompleted -= onGetFileCabinetsCompleted;
                };
                GetFileCabinetsCompleted += onGetFileCabinetsCompleted;

                GetFileCabinetsAsync(session, query);
            });
        }
#endif

        /// <summary>
        /// Builds the three delegates once per client and reuses them for later calls. InvokeAsync
        /// calls the begin delegate with the object array, the end delegate on completion, and
        /// posts the completed callback with userState.
        /// </summary>
        public void SaveSmartConnectAsync(ClientServiceSession session, SmartConnectConfiguration config, SaveFlags flags, object userState)
        {
            if (this.onBeginSaveSmartConnectDelegate == null)
            {
                this.onBeginSaveSmartConnectDelegate = new BeginOperationDelegate(this.OnBeginSaveSmartConnect);
            }
            if (this.onEndSaveSmartConnectDelegate == null)
            {
                this.onEndSaveSmartConnectDelegate = new EndOperationDelegate(this.OnEndSaveSmartConnect);
            }
            if (this.onSaveSmartConnectCompletedDelegate == null)
            {
                this.onSaveSmartConnectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveSmartConnectCompleted);
            }
            // The array order session, config, flags is the order the begin handler reads back by
            // index; changing one without the other breaks the casts.
            base.InvokeAsync(this.onBeginSaveSmartConnectDelegate, new object[] { session, config, flags }, this.onEndSaveSmartConnectDelegate, this.onSaveSmartConnectCompletedDelegate, userState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginDeleteSmartConnects(DeleteSmartConnectsRequest request, AsyncCallback callback, object asyncState)
        {
            // The explicit interface members forward to the channel. The private overloads below
            // reach them through a cast to ISettingsService because they are not visible on the
            // class type.
            return base.Channel.BeginDeleteSmartConnects(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private IAsyncResult BeginDeleteSmartConnects(ClientServiceSession session, SmartConnectQuery query, DeleteFlags flags, AsyncCallback callback, object asyncState)
        {
            // The operation uses a message contract, so the separate arguments are packed into one
            // request object before sending.
            DeleteSmartConnectsRequest request = new DeleteSmartConnectsRequest();
            request.session = session;
            request.query = query;
            request.flags = flags;
            return ((ISettingsService)this).BeginDeleteSmartConnects(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DeleteSmartConnectsResponse ISettingsService.EndDeleteSmartConnects(IAsyncResult result)
        {
            return base.Channel.EndDeleteSmartConnects(result);
        }

        /// <summary>
        /// The response carries no data for this operation; ending the call still matters because
        /// it rethrows any fault from the service.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void EndDeleteSmartConnects(IAsyncResult result)
        {
            ((ISettingsService)this).EndDeleteSmartConnects(result);
        }

        private IAsyncResult OnBeginDeleteSmartConnects(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // Indexes must match the array built in DeleteSmartConnectsAsync: 0 session, 1 query,
            // 2 flags. A mismatch throws InvalidCastException when the call starts.
            ClientServiceSession session = (ClientServiceSession)inValues[0];
            SmartConnectQuery query = (SmartConnectQuery)inValues[1];
            DeleteFlags flags = (DeleteFlags)inValues[2];
            return this.BeginDeleteSmartConnects(session, query, flags, callback, asyncState);
        }

        private object[] OnEndDeleteSmartConnects(IAsyncResult result)
        {
            this.EndDeleteSmartConnects(result);
            // Null means there are no result values; the completed handler reads only Error,
            // Cancelled and UserState.
            return null;
        }

        private void OnDeleteSmartConnectsCompleted(object state)
        {
            // With no subscribers the outcome, including any error, is dropped silently.
            if (this.DeleteSmartConnectsCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Only the error, cancelled flag and user state are kept; the base arguments have
                // no result field.
                this.DeleteSmartConnectsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteSmartConnectsAsync(ClientServiceSession session, SmartConnectQuery query, DeleteFlags flags)
        {
            // Passes null userState, so completions from these calls cannot be told apart by
            // state.
            this.DeleteSmartConnectsAsync(session, query, flags, null);
        }

        public void DeleteSmartConnectsAsync(ClientServiceSession session, SmartConnectQuery query, DeleteFlags flags, object userState)
        {
            if (this.onBeginDeleteSmartConnectsDelegate == null)
            {
                this.onBeginDeleteSmartConnectsDelegate = new BeginOperationDelegate(this.OnBeginDeleteSmartConnects);
            }
            if (this.onEndDeleteSmartConnectsDelegate == null)
            {
                this.onEndDeleteSmartConnectsDelegate = new EndOperationDelegate(this.OnEndDeleteSmartConnects);
            }
            if (this.onDeleteSmartConnectsCompletedDelegate == null)
            {
                this.onDeleteSmartConnectsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSmartConnectsCompleted);
            }
            // Runs asynchronously; errors arrive in the completion arguments, not as exceptions
            // from this method.
            base.InvokeAsync(this.onBeginDeleteSmartConnectsDelegate, new object[] { session, query, flags }, this.onEndDeleteSmartConnectsDelegate, this.onDeleteSmartConnectsCompletedDelegate, userState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginGetFileCabinetProfileHeaders(GetFileCabinetProfileHeadersRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFileCabinetProfileHeaders(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private IAsyncResult BeginGetFileCabinetProfileHeaders(ClientServiceSession session, FileCabinetProfileQuery query, AsyncCallback callback, object asyncState)
        {
            GetFileCabinetProfileHeadersRequest request = new GetFileCabinetProfileHeadersRequest();
            request.session = session;
            request.query = query;
            return ((ISettingsService)this).BeginGetFileCabinetProfileHeaders(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetFileCabinetProfileHeadersResponse ISettingsService.EndGetFileCabinetProfileHeaders(IAsyncResult result)
        {
            return base.Channel.EndGetFileCabinetProfileHeaders(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private ObservableCollection<FileCabinetProfileHeader> EndGetFileCabinetProfileHeaders(IAsyncResult result)
        {
            GetFileCabinetProfileHeadersResponse response = ((ISettingsService)this).EndGetFileCabinetProfileHeaders(result);
            // Returns the result property as-is; an empty or null collection from the service
            // reaches the caller unchanged.
            return response.GetFileCabinetProfileHeadersResult;
        }

        private IAsyncResult OnBeginGetFileCabinetProfileHeaders(object[] inValues, AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = (ClientServiceSession)inValues[0];
            FileCabinetProfileQuery query = (FileCabinetProfileQuery)inValues[1];
            return this.BeginGetFileCabinetProfileHeaders(session, query, callback, asyncState);
        }

        private object[] OnEndGetFileCabinetProfileHeaders(IAsyncResult result)
        {
            ObservableCollection<FileCabinetProfileHeader> retVal = this.EndGetFileCabinetProfileHeaders(result);
            // Wrapped in a one-element array because the completion arguments read the result from
            // Results[0].
            return new object[] { retVal };
        }

        private void OnGetFileCabinetProfileHeadersCompleted(object state)
        {
            if (this.GetFileCabinetProfileHeadersCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // e.Results is null when the call failed; the arguments constructor keeps it, so
                // Result should only be read when Error is null.
                this.GetFileCabinetProfileHeadersCompleted(this, new GetFileCabinetProfileHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetFileCabinetProfileHeadersAsync(ClientServiceSession session, FileCabinetProfileQuery query)
        {
            this.GetFileCabinetProfileHeadersAsync(session, query, null);
        }

        public void GetFileCabinetProfileHeadersAsync(ClientServiceSession session, FileCabinetProfileQuery query, object userState)
        {
            if (this.onBeginGetFileCabinetProfileHeadersDelegate == null)
            {
                this.onBeginGetFileCabinetProfileHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetFileCabinetProfileHeaders);
            }
            if (this.onEndGetFileCabinetProfileHeadersDelegate == null)
            {
                this.onEndGetFileCabinetProfileHeadersDelegate = new EndOperationDelegate(this.OnEndGetFileCabinetProfileHeaders);
            }
            if (this.onGetFileCabinetProfileHeadersCompletedDelegate == null)
            {
                this.onGetFileCabinetProfileHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileCabinetProfileHeadersCompleted);
            }
            // Array order session, query must match OnBeginGetFileCabinetProfileHeaders.
            base.InvokeAsync(this.onBeginGetFileCabinetProfileHeadersDelegate, new object[] { session, query }, this.onEndGetFileCabinetProfileHeadersDelegate, this.onGetFileCabinetProfileHeadersCompletedDelegate, userState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginGetFileCabinetProfiles(GetFileCabinetProfilesRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFileCabinetProfiles(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private IAsyncResult BeginGetFileCabinetProfiles(ClientServiceSession session, FileCabinetProfileQuery query, AsyncCallback callback, object asyncState)
        {
            GetFileCabinetProfilesRequest request = new GetFileCabinetProfilesRequest();
            request.session = session;
            request.query = query;
            return ((ISettingsService)this).BeginGetFileCabinetProfiles(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetFileCabinetProfilesResponse ISettingsService.EndGetFileCabinetProfiles(IAsyncResult result)
        {
            return base.Channel.EndGetFileCabinetProfiles(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private ObservableCollection<FileCabinetProfile> EndGetFileCabinetProfiles(IAsyncResult result)
        {
            GetFileCabinetProfilesResponse response = ((ISettingsService)this).EndGetFileCabinetProfiles(result);
            // Returns the profile collection as-is; null or empty is not replaced.
            return response.GetFileCabinetProfilesResult;
        }

        private IAsyncResult OnBeginGetFileCabinetProfiles(object[] inValues, AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = (ClientServiceSession)inValues[0];
            FileCabinetProfileQuery query = (FileCabinetProfileQuery)inValues[1];
            return this.BeginGetFileCabinetProfiles(session, query, callback, asyncState);
        }

        private object[] OnEndGetFileCabinetProfiles(IAsyncResult result)
        {
            ObservableCollection<FileCabinetProfile> retVal = this.EndGetFileCabinetProfiles(result);
            // One-element array; the completion arguments read the profiles from index 0.
            return new object[] { retVal };
        }

        private void OnGetFileCabinetProfilesCompleted(object state)
        {
            if (this.GetFileCabinetProfilesCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Results is null on failure, so check Error before reading Result.
                this.GetFileCabinetProfilesCompleted(this, new GetFileCabinetProfilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetFileCabinetProfilesAsync(ClientServiceSession session, FileCabinetProfileQuery query)
        {
            this.GetFileCabinetProfilesAsync(session, query, null);
        }

        public void GetFileCabinetProfilesAsync(ClientServiceSession session, FileCabinetProfileQuery query, object userState)
        {
            if (this.onBeginGetFileCabinetProfilesDelegate == null)
            {
                this.onBeginGetFileCabinetProfilesDelegate = new BeginOperationDelegate(this.OnBeginGetFileCabinetProfiles);
            }
            if (this.onEndGetFileCabinetProfilesDelegate == null)
            {
                this.onEndGetFileCabinetProfilesDelegate = new EndOperationDelegate(this.OnEndGetFileCabinetProfiles);
            }
            if (this.onGetFileCabinetProfilesCompletedDelegate == null)
            {
                this.onGetFileCabinetProfilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileCabinetProfilesCompleted);
            }
            // Array order session, query must match OnBeginGetFileCabinetProfiles.
            base.InvokeAsync(this.onBeginGetFileCabinetProfilesDelegate, new object[] { session, query }, this.onEndGetFileCabinetProfilesDelegate, this.onGetFileCabinetProfilesCompletedDelegate, userState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginSaveFileCabinetProfile(SaveFileCabinetProfileRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSaveFileCabinetProfile(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private IAsyncResult BeginSaveFileCabinetProfile(ClientServiceSession session, FileCabinetProfile settings, SaveFlags flags, AsyncCallback callback, object asyncState)
        {
            // Packs the arguments into the request message; the field is called settings to match
            // the request contract.
            SaveFileCabinetProfileRequest request = new SaveFileCabinetProfileRequest();
            request.session = session;
            request.settings = settings;
            request.flags = flags;
            return ((ISettingsService)this).BeginSaveFileCabinetProfile(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SaveFileCabinetProfileResponse ISettingsService.EndSaveFileCabinetProfile(IAsyncResult result)
        {
            return base.Channel.EndSaveFileCabinetProfile(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void EndSaveFileCabinetProfile(IAsyncResult result)
        {
            ((ISettingsService)this).EndSaveFileCabinetProfile(result);
        }

        private IAsyncResult OnBeginSaveFileCabinetProfile(object[] inValues, AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = (ClientServiceSession)inValues[0];
            // Index 1 holds the profile, named settings to match the request field.
            FileCabinetProfile settings = (FileCabinetProfile)inValues[1];
            SaveFlags flags = (SaveFlags)inValues[2];
            return this.BeginSaveFileCabinetProfile(session, settings, flags, callback, asyncState);
        }

        private object[] OnEndSaveFileCabinetProfile(IAsyncResult result)
        {
            this.EndSaveFileCabinetProfile(result);
            // No result values; the save reports success only by the absence of an error.
            return null;
        }

        private void OnSaveFileCabinetProfileCompleted(object state)
        {
            if (this.SaveFileCabinetProfileCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Drops no data: the save has no result, only its outcome.
                this.SaveFileCabinetProfileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SaveFileCabinetProfileAsync(ClientServiceSession session, FileCabinetProfile settings, SaveFlags flags)
        {
            this.SaveFileCabinetProfileAsync(session, settings, flags, null);
        }

        public void SaveFileCabinetProfileAsync(ClientServiceSession session, FileCabinetProfile settings, SaveFlags flags, object userState)
        {
            if (this.onBeginSaveFileCabinetProfileDelegate == null)
            {
                this.onBeginSaveFileCabinetProfileDelegate = new BeginOperationDelegate(this.OnBeginSaveFileCabinetProfile);
            }
            if (this.onEndSaveFileCabinetProfileDelegate == null)
            {
                this.onEndSaveFileCabinetProfileDelegate = new EndOperationDelegate(this.OnEndSaveFileCabinetProfile);
            }
            if (this.onSaveFileCabinetProfileCompletedDelegate == null)
            {
                this.onSaveFileCabinetProfileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveFileCabinetProfileCompleted);
            }
            // Array order session, settings, flags must match OnBeginSaveFileCabinetProfile.
            base.InvokeAsync(this.onBeginSaveFileCabinetProfileDelegate, new object[] { session, settings, flags }, this.onEndSaveFileCabinetProfileDelegate, this.onSaveFileCabinetProfileCompletedDelegate, userState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginDeleteFileCabinetProfiles(DeleteFileCabinetProfilesRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteFileCabinetProfiles(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private IAsyncResult BeginDeleteFileCabinetProfiles(ClientServiceSession session, FileCabinetProfileQuery query, DeleteFlags flags, AsyncCallback callback, object asyncState)
        {
            DeleteFileCabinetProfilesRequest request = new DeleteFileCabinetProfilesRequest();
            request.session = session;
            request.query = query;
            request.flags = flags;
            return ((ISettingsService)this).BeginDeleteFileCabinetProfiles(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DeleteFileCabinetProfilesResponse ISettingsService.EndDeleteFileCabinetProfiles(IAsyncResult result)
        {
            return base.Channel.EndDeleteFileCabinetProfiles(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void EndDeleteFileCabinetProfiles(IAsyncResult result)
        {
            ((ISettingsService)this).EndDeleteFileCabinetProfiles(result);
        }

        private IAsyncResult OnBeginDeleteFileCabinetProfiles(object[] inValues, AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = (ClientServiceSession)inValues[0];
            FileCabinetProfileQuery query = (FileCabinetProfileQuery)inValues[1];
            // Index 2 must hold a DeleteFlags value, as set in DeleteFileCabinetProfilesAsync.
            DeleteFlags flags = (DeleteFlags)inValues[2];
            return this.BeginDeleteFileCabinetProfiles(session, query, flags, callback, asyncState);
        }

        private object[] OnEndDeleteFileCabinetProfiles(IAsyncResult result)
        {
            this.EndDeleteFileCabinetProfiles(result);
            // No result values for a delete.
            return null;
        }

        private void OnDeleteFileCabinetProfilesCompleted(object state)
        {
            if (this.DeleteFileCabinetProfilesCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.DeleteFileCabinetProfilesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteFileCabinetProfilesAsync(ClientServiceSession session, FileCabinetProfileQuery query, DeleteFlags flags)
        {
            this.DeleteFileCabinetProfilesAsync(session, query, flags, null);
        }

        public void DeleteFileCabinetProfilesAsync(ClientServiceSession session, FileCabinetProfileQuery query, DeleteFlags flags, object userState)
        {
            if (this.onBeginDeleteFileCabinetProfilesDelegate == null)
            {
                this.onBeginDeleteFileCabinetProfilesDelegate = new BeginOperationDelegate(this.OnBeginDeleteFileCabinetProfiles);
            }
            if (this.onEndDeleteFileCabinetProfilesDelegate == null)
            {
                this.onEndDeleteFileCabinetProfilesDelegate = new EndOperationDelegate(this.OnEndDeleteFileCabinetProfiles);
            }
            if (this.onDeleteFileCabinetProfilesCompletedDelegate == null)
            {
                this.onDeleteFileCabinetProfilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteFileCabinetProfilesCompleted);
            }
            // Array order session, query, flags must match OnBeginDeleteFileCabinetProfiles.
            base.InvokeAsync(this.onBeginDeleteFileCabinetProfilesDelegate, new object[] { session, query, flags }, this.onEndDeleteFileCabinetProfilesDelegate, this.onDeleteFileCabinetProfilesCompletedDelegate, userState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginGetFileCabinetHeaders(GetFileCabinetHeadersRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFileCabinetHeaders(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private IAsyncResult BeginGetFileCabinetHeaders(ClientServiceSession session, FileCabinetQuery query, AsyncCallback callback, object asyncState)
        {
            GetFileCabinetHeadersRequest request = new GetFileCabinetHeadersRequest();
            request.session = session;
            request.query = query;
            return ((ISettingsService)this).BeginGetFileCabinetHeaders(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetFileCabinetHeadersResponse ISettingsService.EndGetFileCabinetHeaders(IAsyncResult result)
        {
            return base.Channel.EndGetFileCabinetHeaders(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private ObservableCollection<FileCabinetHeader> EndGetFileCabinetHeaders(IAsyncResult result)
        {
            GetFileCabinetHeadersResponse response = ((ISettingsService)this).EndGetFileCabinetHeaders(result);
            // Returns the header collection as-is; null or empty is passed on.
            return response.GetFileCabinetHeadersResult;
        }

        private IAsyncResult OnBeginGetFileCabinetHeaders(object[] inValues, AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = (ClientServiceSession)inValues[0];
            FileCabinetQuery query = (FileCabinetQuery)inValues[1];
            return this.BeginGetFileCabinetHeaders(session, query, callback, asyncState);
        }

        private object[] OnEndGetFileCabinetHeaders(IAsyncResult result)
        {
            ObservableCollection<FileCabinetHeader> retVal = this.EndGetFileCabinetHeaders(result);
            // One-element array; the completion arguments read the headers from index 0.
            return new object[] { retVal };
        }

        private void OnGetFileCabinetHeadersCompleted(object state)
        {
            if (this.GetFileCabinetHeadersCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Results is null on failure; check Error before reading Result.
                this.GetFileCabinetHeadersCompleted(this, new GetFileCabinetHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetFileCabinetHeadersAsync(ClientServiceSession session, FileCabinetQuery query)
        {
            this.GetFileCabinetHeadersAsync(session, query, null);
        }

        public void GetFileCabinetHeadersAsync(ClientServiceSession session, FileCabinetQuery query, object userState)
        {
            if (this.onBeginGetFileCabinetHeadersDelegate == null)
            {
                this.onBeginGetFileCabinetHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetFileCabinetHeaders);
            }
            if (this.onEndGetFileCabinetHeadersDelegate == null)
            {
                this.onEndGetFileCabinetHeadersDelegate = new EndOperationDelegate(this.OnEndGetFileCabinetHeaders);
            }
            if (this.onGetFileCabinetHeadersCompletedDelegate == null)
            {
                this.onGetFileCabinetHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileCabinetHeadersCompleted);
            }
            // Array order session, query must match OnBeginGetFileCabinetHeaders.
            base.InvokeAsync(this.onBeginGetFileCabinetHeadersDelegate, new object[] { session, query }, this.onEndGetFileCabinetHeadersDelegate, this.onGetFileCabinetHeadersCompletedDelegate, userState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginGetFileCabinets(GetFileCabinetsRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFileCabinets(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private IAsyncResult BeginGetFileCabinets(ClientServiceSession session, FileCabinetQuery query, AsyncCallback callback, object asyncState)
        {
            // Packs session and query into the request message for the channel.
            GetFileCabinetsRequest request = new GetFileCabinetsRequest();
            request.session = session;
            request.query = query;
            return ((ISettingsService)this).BeginGetFileCabinets(request, callback, asyncState);
        }
    }
}
