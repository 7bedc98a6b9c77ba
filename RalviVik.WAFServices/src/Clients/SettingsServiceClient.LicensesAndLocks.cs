#pragma warning disable 1591

namespace RalviVik.WAFServices.Clients {
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>, RalviVik.WAFServices.Clients.ISettingsService {
        
        /// <summary>
        /// Every operation in this file has the same layers. An explicit interface Begin/End pair
        /// talks to base.Channel using request and response message types. Private overloads build
        /// the request from loose arguments and unwrap the result field. On* adapters fit the
        /// BeginOperationDelegate and EndOperationDelegate shapes that InvokeAsync expects. A
        /// public *Async method pairs with a *Completed event. EditorBrowsable Advanced hides these
        /// members from default member listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.HasLicenseInstalledResponse RalviVik.WAFServices.Clients.ISettingsService.EndHasLicenseInstalled(System.IAsyncResult result) {
            // This returns the whole response message. The private overload below is what extracts
            // HasLicenseInstalledResult.
            return base.Channel.EndHasLicenseInstalled(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndHasLicenseInstalled(System.IAsyncResult result) {
            // The cast is what reaches the explicit interface member. This private method has the
            // same name and parameter list, so calling EndHasLicenseInstalled on this without the
            // cast would bind to itself and recurse until the stack overflows.
            RalviVik.WAFServices.Clients.HasLicenseInstalledResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndHasLicenseInstalled(result);
            // The response object is dereferenced directly, so a null response would throw here.
            // Inside InvokeAsync that exception surfaces as e.Error.
            return retVal.HasLicenseInstalledResult;
        }
        
        private System.IAsyncResult OnBeginHasLicenseInstalled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The indices must match the array built in HasLicenseInstalledAsync, with session at
            // 0 and product at 1. Swapping either side makes these casts throw
            // InvalidCastException.
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Common.DWProductTypes product = ((RalviVik.WAFServices.DataContracts.Common.DWProductTypes)(inValues[1]));
            return this.BeginHasLicenseInstalled(session, product, callback, asyncState);
        }
        
        private object[] OnEndHasLicenseInstalled(System.IAsyncResult result) {
            bool retVal = this.EndHasLicenseInstalled(result);
            // The boolean is boxed into the single slot of this array. The array is handed
            // unchanged to HasLicenseInstalledCompletedEventArgs as e.Results.
            object[] returnValues = new object[1];
            returnValues[0] = retVal;
            return returnValues;
        }
        
        private void OnHasLicenseInstalledCompleted(object state) {
            // With no subscriber the outcome is dropped, including any Error from the service or
            // channel. Attach HasLicenseInstalledCompleted before calling HasLicenseInstalledAsync
            // if failures must be seen.
            if ((this.HasLicenseInstalledCompleted != null)) {
                // The state argument is the InvokeAsyncCompletedEventArgs that ClientBase passes
                // to the completion callback. Error, Cancelled and UserState are copied across
                // unchanged.
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.HasLicenseInstalledCompleted(this, new HasLicenseInstalledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void HasLicenseInstalledAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWProductTypes product) {
            // This overload passes a null userState, so handlers cannot tell overlapping calls
            // apart through UserState. Use the overload with a distinct token when several
            // requests may be in flight.
            this.HasLicenseInstalledAsync(session, product, null);
        }
        
        public void HasLicenseInstalledAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWProductTypes product, object userState) {
            // The three delegates are created on first use and kept in fields, so later calls on
            // this client reuse the same instances. These checks take no lock.
            if ((this.onBeginHasLicenseInstalledDelegate == null)) {
                this.onBeginHasLicenseInstalledDelegate = new BeginOperationDelegate(this.OnBeginHasLicenseInstalled);
            }
            if ((this.onEndHasLicenseInstalledDelegate == null)) {
                this.onEndHasLicenseInstalledDelegate = new EndOperationDelegate(this.OnEndHasLicenseInstalled);
            }
            if ((this.onHasLicenseInstalledCompletedDelegate == null)) {
                this.onHasLicenseInstalledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHasLicenseInstalledCompleted);
            }
            // InvokeAsync returns at once. It runs the begin delegate with this array, runs the
            // end delegate when the call finishes, and posts the completed callback through the
            // AsyncOperation it creates. Handlers therefore run on the caller's synchronization
            // context when there is one. An exception from the begin or end step arrives as
            // e.Error on the event and is not thrown from this method.
            base.InvokeAsync(this.onBeginHasLicenseInstalledDelegate, new object[] {
                        session,
                        product}, this.onEndHasLicenseInstalledDelegate, this.onHasLicenseInstalledCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginUpdateLicense(RalviVik.WAFServices.Clients.UpdateLicenseRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateLicense(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateLicense(RalviVik.WAFServices.ClientServiceSession session, System.Guid organization, string licenseContent, System.AsyncCallback callback, object asyncState) {
            // A new request is built on every call, so concurrent UpdateLicense calls never share
            // one request object.
            RalviVik.WAFServices.Clients.UpdateLicenseRequest inValue = new RalviVik.WAFServices.Clients.UpdateLicenseRequest();
            inValue.session = session;
            inValue.organization = organization;
            inValue.licenseContent = licenseContent;
            // The cast is needed because the request-taking BeginUpdateLicense exists only as an
            // explicit interface member. Without it this line does not compile.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginUpdateLicense(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.UpdateLicenseResponse RalviVik.WAFServices.Clients.ISettingsService.EndUpdateLicense(System.IAsyncResult result) {
            return base.Channel.EndUpdateLicense(result);
        }
        
        /// <summary>
        /// The body must keep its ISettingsService cast. Without it the call targets this same
        /// private method and recurses.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndUpdateLicense(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndUpdateLicense(result);
        }
        
        private System.IAsyncResult OnBeginUpdateLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            // Unboxing to Guid needs a boxed Guid in slot 1, and null or any other type there
            // throws. A null session or licenseContent passes through these casts unchecked.
            System.Guid organization = ((System.Guid)(inValues[1]));
            string licenseContent = ((string)(inValues[2]));
            return this.BeginUpdateLicense(session, organization, licenseContent, callback, asyncState);
        }
        
        private object[] OnEndUpdateLicense(System.IAsyncResult result) {
            this.EndUpdateLicense(result);
            // This is a void operation, so the result array is null. OnUpdateLicenseCompleted
            // builds a plain AsyncCompletedEventArgs and never reads Results.
            return null;
        }
        
        private void OnUpdateLicenseCompleted(object state) {
            // Without a subscriber a failed license update goes unreported, because e.Error is
            // only surfaced through this event.
            if ((this.UpdateLicenseCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateLicenseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateLicenseAsync(ClientServiceSession session, System.Guid organization, string licenseContent) {
            this.UpdateLicenseAsync(session, organization, licenseContent, null);
        }
        
        public void UpdateLicenseAsync(ClientServiceSession session, System.Guid organization, string licenseContent, object userState) {
            if ((this.onBeginUpdateLicenseDelegate == null)) {
                this.onBeginUpdateLicenseDelegate = new BeginOperationDelegate(this.OnBeginUpdateLicense);
            }
            if ((this.onEndUpdateLicenseDelegate == null)) {
                this.onEndUpdateLicenseDelegate = new EndOperationDelegate(this.OnEndUpdateLicense);
            }
            if ((this.onUpdateLicenseCompletedDelegate == null)) {
                this.onUpdateLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateLicenseCompleted);
            }
            // The order session, organization, licenseContent is the contract read back by index
            // in OnBeginUpdateLicense. Adding a parameter means changing both places together.
            base.InvokeAsync(this.onBeginUpdateLicenseDelegate, new object[] {
                        session,
                        organization,
                        licenseContent}, this.onEndUpdateLicenseDelegate, this.onUpdateLicenseCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetLicenses(RalviVik.WAFServices.Clients.GetLicensesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLicenses(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetLicenses(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.Licenses.LicenseQuery query, System.AsyncCallback callback, object asyncState) {
            // A fresh request per call carries the session and the query. Two overlapping
            // GetLicenses calls therefore keep separate requests.
            RalviVik.WAFServices.Clients.GetLicensesRequest inValue = new RalviVik.WAFServices.Clients.GetLicensesRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetLicenses(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetLicensesResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetLicenses(System.IAsyncResult result) {
            return base.Channel.EndGetLicenses(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.Licenses.License> EndGetLicenses(System.IAsyncResult result) {
            // The cast routes to the explicit GetLicenses member. Dropping it makes the method
            // call itself, since the parameter lists match.
            RalviVik.WAFServices.Clients.GetLicensesResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetLicenses(result);
            // The result collection is returned as is, and may be null. No empty collection is
            // substituted.
            return retVal.GetLicensesResult;
        }
        
        private System.IAsyncResult OnBeginGetLicenses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.Licenses.LicenseQuery query = ((RalviVik.WAFServices.DataContracts.Organization.Licenses.LicenseQuery)(inValues[1]));
            return this.BeginGetLicenses(session, query, callback, asyncState);
        }
        
        private object[] OnEndGetLicenses(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.Licenses.License> retVal = this.EndGetLicenses(result);
            // The collection goes into slot 0 as is, and may be null if the response carried none.
            // GetLicensesCompletedEventArgs receives this array as e.Results.
            object[] returnValues = new object[1];
            returnValues[0] = retVal;
            return returnValues;
        }
        
        private void OnGetLicensesCompleted(object state) {
            // Without a subscriber both the licenses and any error are discarded.
            if ((this.GetLicensesCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLicensesCompleted(this, new GetLicensesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// A null userState means concurrent GetLicensesAsync calls raise identical-looking
        /// completions. Pass a token through the three-argument overload to match them up.
        /// </summary>
        public void GetLicensesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.Licenses.LicenseQuery query) {
            this.GetLicensesAsync(session, query, null);
        }
        
        public void GetLicensesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.Licenses.LicenseQuery query, object userState) {
            if ((this.onBeginGetLicensesDelegate == null)) {
                this.onBeginGetLicensesDelegate = new BeginOperationDelegate(this.OnBeginGetLicenses);
            }
            if ((this.onEndGetLicensesDelegate == null)) {
                this.onEndGetLicensesDelegate = new EndOperationDelegate(this.OnEndGetLicenses);
            }
            if ((this.onGetLicensesCompletedDelegate == null)) {
                this.onGetLicensesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLicensesCompleted);
            }
            base.InvokeAsync(this.onBeginGetLicensesDelegate, new object[] {
                        session,
                        query}, this.onEndGetLicensesDelegate, this.onGetLicensesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginHasAdminRight(RalviVik.WAFServices.Clients.HasAdminRightRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasAdminRight(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginHasAdminRight(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID, System.AsyncCallback callback, object asyncState) {
            // The request carries sType and sID alongside the session. Together they form the
            // arguments of the admin-right check.
            RalviVik.WAFServices.Clients.HasAdminRightRequest inValue = new RalviVik.WAFServices.Clients.HasAdminRightRequest();
            inValue.session = session;
            inValue.sType = sType;
            inValue.sID = sID;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginHasAdminRight(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.HasAdminRightResponse RalviVik.WAFServices.Clients.ISettingsService.EndHasAdminRight(System.IAsyncResult result) {
            return base.Channel.EndHasAdminRight(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndHasAdminRight(System.IAsyncResult result) {
            // The cast to ISettingsService is required for the same reason as in
            // EndHasLicenseInstalled. Without it, this call resolves to this private method and
            // recurses without end.
            RalviVik.WAFServices.Clients.HasAdminRightResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndHasAdminRight(result);
            return retVal.HasAdminRightResult;
        }
        
        private System.IAsyncResult OnBeginHasAdminRight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType = ((RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType)(inValues[1]));
            // Slot 2 must hold a boxed Guid, because the unboxing cast throws on null. Slot order
            // is fixed by the array in HasAdminRightAsync.
            System.Guid sID = ((System.Guid)(inValues[2]));
            return this.BeginHasAdminRight(session, sType, sID, callback, asyncState);
        }
        
        private object[] OnEndHasAdminRight(System.IAsyncResult result) {
            bool retVal = this.EndHasAdminRight(result);
            // The boxed boolean in slot 0 is the only value in e.Results for
            // HasAdminRightCompletedEventArgs.
            object[] returnValues = new object[1];
            returnValues[0] = retVal;
            return returnValues;
        }
        
        private void OnHasAdminRightCompleted(object state) {
            // With no handler attached, the admin-right answer and any error are lost.
            if ((this.HasAdminRightCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.HasAdminRightCompleted(this, new HasAdminRightCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void HasAdminRightAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID) {
            this.HasAdminRightAsync(session, sType, sID, null);
        }
        
        public void HasAdminRightAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID, object userState) {
            if ((this.onBeginHasAdminRightDelegate == null)) {
                this.onBeginHasAdminRightDelegate = new BeginOperationDelegate(this.OnBeginHasAdminRight);
            }
            if ((this.onEndHasAdminRightDelegate == null)) {
                this.onEndHasAdminRightDelegate = new EndOperationDelegate(this.OnEndHasAdminRight);
            }
            if ((this.onHasAdminRightCompletedDelegate == null)) {
                this.onHasAdminRightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHasAdminRightCompleted);
            }
            // The slot order here must stay in step with the indices in OnBeginHasAdminRight.
            base.InvokeAsync(this.onBeginHasAdminRightDelegate, new object[] {
                        session,
                        sType,
                        sID}, this.onEndHasAdminRightDelegate, this.onHasAdminRightCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginHasUsageRight(RalviVik.WAFServices.Clients.HasUsageRightRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasUsageRight(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginHasUsageRight(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID, System.AsyncCallback callback, object asyncState) {
            // The fields are filled the same way as for HasAdminRight, but a distinct
            // HasUsageRightRequest type is sent.
            RalviVik.WAFServices.Clients.HasUsageRightRequest inValue = new RalviVik.WAFServices.Clients.HasUsageRightRequest();
            inValue.session = session;
            inValue.sType = sType;
            inValue.sID = sID;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginHasUsageRight(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.HasUsageRightResponse RalviVik.WAFServices.Clients.ISettingsService.EndHasUsageRight(System.IAsyncResult result) {
            return base.Channel.EndHasUsageRight(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndHasUsageRight(System.IAsyncResult result) {
            // The interface cast keeps this from calling itself, because both members take only
            // the IAsyncResult.
            RalviVik.WAFServices.Clients.HasUsageRightResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndHasUsageRight(result);
            return retVal.HasUsageRightResult;
        }
        
        private System.IAsyncResult OnBeginHasUsageRight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType = ((RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType)(inValues[1]));
            // The slot layout is the one built in HasUsageRightAsync. Because sType and sID have
            // different types, a swap fails at the casts rather than passing silently.
            System.Guid sID = ((System.Guid)(inValues[2]));
            return this.BeginHasUsageRight(session, sType, sID, callback, asyncState);
        }
        
        private object[] OnEndHasUsageRight(System.IAsyncResult result) {
            bool retVal = this.EndHasUsageRight(result);
            object[] returnValues = new object[1];
            returnValues[0] = retVal;
            return returnValues;
        }
        
        private void OnHasUsageRightCompleted(object state) {
            // With no handler attached, the usage-right answer and any error are lost.
            if ((this.HasUsageRightCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.HasUsageRightCompleted(this, new HasUsageRightCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void HasUsageRightAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID) {
            this.HasUsageRightAsync(session, sType, sID, null);
        }
        
        public void HasUsageRightAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID, object userState) {
            if ((this.onBeginHasUsageRightDelegate == null)) {
                this.onBeginHasUsageRightDelegate = new BeginOperationDelegate(this.OnBeginHasUsageRight);
            }
            if ((this.onEndHasUsageRightDelegate == null)) {
                this.onEndHasUsageRightDelegate = new EndOperationDelegate(this.OnEndHasUsageRight);
            }
            if ((this.onHasUsageRightCompletedDelegate == null)) {
                this.onHasUsageRightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHasUsageRightCompleted);
            }
            // The slot order here must stay in step with the indices in OnBeginHasUsageRight.
            base.InvokeAsync(this.onBeginHasUsageRightDelegate, new object[] {
                        session,
                        sType,
                        sID}, this.onEndHasUsageRightDelegate, this.onHasUsageRightCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginLockSettings(RalviVik.WAFServices.Clients.LockSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLockSettings(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLockSettings(RalviVik.WAFServices.ClientServiceSession session, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockItem> locks, System.AsyncCallback callback, object asyncState) {
            // The locks collection is placed on the request as given. This method neither filters
            // nor checks it for null or emptiness.
            RalviVik.WAFServices.Clients.LockSettingsRequest inValue = new RalviVik.WAFServices.Clients.LockSettingsRequest();
            inValue.session = session;
            inValue.locks = locks;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginLockSettings(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.LockSettingsResponse RalviVik.WAFServices.Clients.ISettingsService.EndLockSettings(System.IAsyncResult result) {
            return base.Channel.EndLockSettings(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockResponse> EndLockSettings(System.IAsyncResult result) {
            // The cast is needed here too. Without it, the call binds back to this private
            // EndLockSettings and never returns.
            RalviVik.WAFServices.Clients.LockSettingsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndLockSettings(result);
            // The response collection passes through unchanged. Callers see null if the service
            // sent none.
            return retVal.LockSettingsResult;
        }
        
        private System.IAsyncResult OnBeginLockSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            // The cast needs slot 1 to hold an ObservableCollection of LockItem or null. A List or
            // array of LockItem in that slot throws InvalidCastException.
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockItem> locks = ((System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockItem>)(inValues[1]));
            return this.BeginLockSettings(session, locks, callback, asyncState);
        }
        
        private object[] OnEndLockSettings(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockResponse> retVal = this.EndLockSettings(result);
            // The single slot carries the LockResponse collection returned by EndLockSettings.
            object[] returnValues = new object[1];
            returnValues[0] = retVal;
            return returnValues;
        }
        
        private void OnLockSettingsCompleted(object state) {
            // With no handler attached, the per-lock responses and any error are lost.
            if ((this.LockSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.LockSettingsCompleted(this, new LockSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LockSettingsAsync(ClientServiceSession session, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockItem> locks) {
            this.LockSettingsAsync(session, locks, null);
        }
        
        public void LockSettingsAsync(ClientServiceSession session, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockItem> locks, object userState) {
            if ((this.onBeginLockSettingsDelegate == null)) {
                this.onBeginLockSettingsDelegate = new BeginOperationDelegate(this.OnBeginLockSettings);
            }
            if ((this.onEndLockSettingsDelegate == null)) {
                this.onEndLockSettingsDelegate = new EndOperationDelegate(this.OnEndLockSettings);
            }
            if ((this.onLockSettingsCompletedDelegate == null)) {
                this.onLockSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLockSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginLockSettingsDelegate, new object[] {
                        session,
                        locks}, this.onEndLockSettingsDelegate, this.onLockSettingsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginClearLock(RalviVik.WAFServices.Clients.ClearLockRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearLock(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginClearLock(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Locks.LockItem _lock, System.AsyncCallback callback, object asyncState) {
            // The request field is named _lock with a leading underscore because lock is a C#
            // keyword.
            RalviVik.WAFServices.Clients.ClearLockRequest inValue = new RalviVik.WAFServices.Clients.ClearLockRequest();
            inValue.session = session;
            inValue._lock = _lock;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginClearLock(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.ClearLockResponse RalviVik.WAFServices.Clients.ISettingsService.EndClearLock(System.IAsyncResult result) {
            return base.Channel.EndClearLock(result);
        }
        
        /// <summary>
        /// The body relies on its interface cast to reach the channel-backed member. Otherwise it
        /// calls itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndClearLock(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndClearLock(result);
        }
        
        private System.IAsyncResult OnBeginClearLock(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            // Slot 1 must hold a LockItem or null, matching the array built in ClearLockAsync.
            RalviVik.WAFServices.DataContracts.Locks.LockItem _lock = ((RalviVik.WAFServices.DataContracts.Locks.LockItem)(inValues[1]));
            return this.BeginClearLock(session, _lock, callback, asyncState);
        }
        
        private object[] OnEndClearLock(System.IAsyncResult result) {
            this.EndClearLock(result);
            // Null is returned because ClearLock has no result. The completed handler passes only
            // Error, Cancelled and UserState.
            return null;
        }
        
        private void OnClearLockCompleted(object state) {
            // Without a subscriber any error from ClearLock is discarded here.
            if ((this.ClearLockCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.ClearLockCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClearLockAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Locks.LockItem _lock) {
            this.ClearLockAsync(session, _lock, null);
        }
        
        public void ClearLockAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Locks.LockItem _lock, object userState) {
            if ((this.onBeginClearLockDelegate == null)) {
                this.onBeginClearLockDelegate = new BeginOperationDelegate(this.OnBeginClearLock);
            }
            if ((this.onEndClearLockDelegate == null)) {
                this.onEndClearLockDelegate = new EndOperationDelegate(this.OnEndClearLock);
            }
            if ((this.onClearLockCompletedDelegate == null)) {
                this.onClearLockCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearLockCompleted);
            }
            base.InvokeAsync(this.onBeginClearLockDelegate, new object[] {
                        session,
                        _lock}, this.onEndClearLockDelegate, this.onClearLockCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginClearLocks(RalviVik.WAFServices.Clients.ClearLocksRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearLocks(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginClearLocks(RalviVik.WAFServices.ClientServiceSession session, System.AsyncCallback callback, object asyncState) {
            // ClearLocks sends only the session. The request carries no item to select which locks
            // are affected.
            RalviVik.WAFServices.Clients.ClearLocksRequest inValue = new RalviVik.WAFServices.Clients.ClearLocksRequest();
            inValue.session = session;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginClearLocks(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.ClearLocksResponse RalviVik.WAFServices.Clients.ISettingsService.EndClearLocks(System.IAsyncResult result) {
            return base.Channel.EndClearLocks(result);
        }
        
        /// <summary>
        /// The body calls the explicit member through the interface cast. A plain call would
        /// resolve to this method and recurse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndClearLocks(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndClearLocks(result);
        }
        
        private System.IAsyncResult OnBeginClearLocks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Only slot 0 is read, because ClearLocksAsync builds a one-element array holding the
            // session.
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            return this.BeginClearLocks(session, callback, asyncState);
        }
        
        private object[] OnEndClearLocks(System.IAsyncResult result) {
            this.EndClearLocks(result);
            // Null is returned because ClearLocks has no result. The completed handler never
            // touches Results.
            return null;
        }
        
        private void OnClearLocksCompleted(object state) {
            // With no handler attached, a failure to clear the locks is never reported.
            if ((this.ClearLocksCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.ClearLocksCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClearLocksAsync(ClientServiceSession session) {
            this.ClearLocksAsync(session, null);
        }
        
        public void ClearLocksAsync(ClientServiceSession session, object userState) {
            if ((this.onBeginClearLocksDelegate == null)) {
                this.onBeginClearLocksDelegate = new BeginOperationDelegate(this.OnBeginClearLocks);
            }
            if ((this.onEndClearLocksDelegate == null)) {
                this.onEndClearLocksDelegate = new EndOperationDelegate(this.OnEndClearLocks);
            }
            if ((this.onClearLocksCompletedDelegate == null)) {
                this.onClearLocksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearLocksCompleted);
            }
            base.InvokeAsync(this.onBeginClearLocksDelegate, new object[] {
                        session}, this.onEndClearLocksDelegate, this.onClearLocksCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
