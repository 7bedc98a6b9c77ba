/*
 * Wraps a WCF settings-service channel in synchronous methods. Each method packs its arguments
 * into a request message and sends it through an explicit interface member that forwards to the
 * base channel. It then returns the single result field of the response. Every public method
 * except Login, LoginWithToken and Logoff runs its call through CallWithAutoRelogin. That wrapper
 * reads state written elsewhere: the credentials stored by LoginWithAutoRelogin and the AutoRelog
 * flag. A session fault is therefore retried only after LoginWithAutoRelogin has succeeded once
 * and AutoRelog has been set to true; the Begin/End pair never retries.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using RalviVik.WAFServices.Exceptions;

namespace RalviVik.WAFServices.Clients {
    
    /// <summary>
    /// The constructors, the synchronous forms the desktop SmartConnect plug-in calls, and the
    /// automatic re-login: with AutoRelog set, a synchronous call that the service refuses for its
    /// session logs in again with the credentials given to LoginWithAutoRelogin, renews the
    /// caller's session and repeats the call once.
    /// </summary>
    public partial class SettingsServiceClient {
        
        /// <summary>
        /// Null until LoginWithAutoRelogin succeeds, and Logoff does not clear it. While it stays
        /// null, CallWithAutoRelogin rethrows session faults even when AutoRelog is true.
        /// </summary>
        private DWCredentials autoReloginCredentials;
        
        public SettingsServiceClient() {
        }
        
        /// <summary>
        /// Hands the binding and endpoint to the base client, which builds the channel that every
        /// forwarding member below uses.
        /// </summary>
        public SettingsServiceClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Defaults to false, and only CallWithAutoRelogin reads it. Setting it without a prior
        /// LoginWithAutoRelogin still leaves session faults unhandled, because the credentials
        /// field is null.
        /// </summary>
        public bool AutoRelog { get; set; }
        
        /// <summary>
        /// Logs in with the multi-usage token when the credentials carry one, else with user name,
        /// password and organization, and keeps the credentials for AutoRelog.
        /// </summary>
        public ClientServiceSession LoginWithAutoRelogin(DWCredentials credentials) {
            // Login runs before the credentials are stored. If it throws, the field keeps whatever
            // credentials an earlier successful call left there, and the failing credentials are
            // never reused.
            ClientServiceSession session = this.LoginWithCredentials(credentials);
            this.autoReloginCredentials = credentials;
            return session;
        }
        
        /// <summary>
        /// The token branch wins whenever MultiUsageToken is non-empty, even if user name and
        /// password are also filled. A null or empty token falls through to the three-part Login.
        /// Both branches return a fresh session whose SessionID CallWithAutoRelogin copies into the
        /// caller's session.
        /// </summary>
        private ClientServiceSession LoginWithCredentials(DWCredentials credentials) {
            if (!string.IsNullOrEmpty(credentials.MultiUsageToken)) {
                return this.LoginWithToken(credentials.MultiUsageToken);
            }
            return this.Login(credentials.UserName, credentials.Password, credentials.Organization);
        }
        
        /// <summary>
        /// Only FaultException&lt;DWSessionException&gt; is caught; any other fault or
        /// communication error reaches the caller untouched. The retry runs outside the try, so a
        /// second session fault, or a failure of the re-login itself, propagates and nothing is
        /// attempted a third time.
        /// </summary>
        private TResult CallWithAutoRelogin<TResult>(ClientServiceSession session, Func<TResult> call) {
            try {
                return call();
            }
            catch (FaultException<DWSessionException>) {
                // The bare throw rethrows the original fault with its stack intact. A null session
                // is excluded because there is no object to receive the new SessionID.
                if (!this.AutoRelog || this.autoReloginCredentials == null || session == null) {
                    throw;
                }
                // For example, if the caller's session holds an expired ID, a new login yields a
                // session with a fresh ID. That ID overwrites the old one in place, so the caller
                // keeps the same session object and later calls use the renewed ID. The lambda
                // resends the request built before the first attempt, which is not rebuilt here.
                session.SessionID = this.LoginWithCredentials(this.autoReloginCredentials).SessionID;
                return call();
            }
        }
        
        /// <summary>
        /// The asynchronous pair forwards straight to the channel and never passes through
        /// CallWithAutoRelogin, so session faults surface from EndGetSmartConnects as is.
        /// </summary>
        System.IAsyncResult ISettingsService.BeginGetSmartConnects(GetSmartConnectsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSmartConnects(request, callback, asyncState);
        }
        
        GetSmartConnectsResponse ISettingsService.EndGetSmartConnects(System.IAsyncResult result) {
            return base.Channel.EndGetSmartConnects(result);
        }
        
        /// <summary>
        /// Each explicit interface member like this one is hidden from the editor by the Advanced
        /// attribute. The public overload beside it casts this to ISettingsService to reach it, and
        /// it only forwards the request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse ISettingsService.Login(LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        /// <summary>
        /// Not wrapped in CallWithAutoRelogin. This is one of the calls the re-login itself uses,
        /// so a fault here goes straight to the caller.
        /// </summary>
        public RalviVik.WAFServices.ClientServiceSession Login(string userName, string password, string organization) {
            LoginRequest inValue = new LoginRequest();
            inValue.userName = userName;
            inValue.password = password;
            inValue.organization = organization;
            LoginResponse retVal = ((ISettingsService)(this)).Login(inValue);
            return retVal.LoginResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginWithTokenResponse ISettingsService.LoginWithToken(LoginWithTokenRequest request) {
            return base.Channel.LoginWithToken(request);
        }
        
        /// <summary>
        /// Called with the multi-usage token by LoginWithCredentials; like Login, it has no retry
        /// of its own.
        /// </summary>
        public RalviVik.WAFServices.ClientServiceSession LoginWithToken(string token) {
            LoginWithTokenRequest inValue = new LoginWithTokenRequest();
            inValue.token = token;
            LoginWithTokenResponse retVal = ((ISettingsService)(this)).LoginWithToken(inValue);
            return retVal.LoginWithTokenResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogoffResponse ISettingsService.Logoff(LogoffRequest request) {
            return base.Channel.Logoff(request);
        }
        
        /// <summary>
        /// The response is discarded, and no re-login is attempted, so a session that has already
        /// expired makes Logoff throw the session fault.
        /// </summary>
        public void Logoff(ClientServiceSession session) {
            LogoffRequest inValue = new LogoffRequest();
            inValue.session = session;
            ((ISettingsService)(this)).Logoff(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HasLicenseInstalledResponse ISettingsService.HasLicenseInstalled(HasLicenseInstalledRequest request) {
            return base.Channel.HasLicenseInstalled(request);
        }
        
        /// <summary>
        /// Typical wrapped call: the request is filled once outside the lambda, so a retry after
        /// re-login sends the same request object.
        /// </summary>
        public bool HasLicenseInstalled(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWProductTypes product) {
            HasLicenseInstalledRequest inValue = new HasLicenseInstalledRequest();
            inValue.session = session;
            inValue.product = product;
            HasLicenseInstalledResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).HasLicenseInstalled(inValue));
            return retVal.HasLicenseInstalledResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSearchDialogsResponse ISettingsService.GetSearchDialogs(GetSearchDialogsRequest request) {
            return base.Channel.GetSearchDialogs(request);
        }
        
        /// <summary>
        /// The request is built through its constructor rather than by setting fields, but it is
        /// still reused unchanged if CallWithAutoRelogin retries.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialog> GetSearchDialogs(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogContentFilterFlag flags) {
            GetSearchDialogsRequest inValue = new GetSearchDialogsRequest(session, query, flags);
            GetSearchDialogsResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetSearchDialogs(inValue));
            return retVal.GetSearchDialogsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInfoDialogsResponse ISettingsService.GetInfoDialogs(GetInfoDialogsRequest request) {
            return base.Channel.GetInfoDialogs(request);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialog> GetInfoDialogs(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags) {
            GetInfoDialogsRequest inValue = new GetInfoDialogsRequest(session, query, flags);
            GetInfoDialogsResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetInfoDialogs(inValue));
            return retVal.GetInfoDialogsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStoreDialogsResponse ISettingsService.GetStoreDialogs(GetStoreDialogsRequest request) {
            return base.Channel.GetStoreDialogs(request);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialog> GetStoreDialogs(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogContentFilterFlag flags) {
            GetStoreDialogsRequest inValue = new GetStoreDialogsRequest(session, query, flags);
            GetStoreDialogsResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetStoreDialogs(inValue));
            return retVal.GetStoreDialogsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSmartConnectsResponse ISettingsService.GetSmartConnects(GetSmartConnectsRequest request) {
            return base.Channel.GetSmartConnects(request);
        }
        
        /// <summary>
        /// Returns the SmartConnect configurations matching the query in one synchronous round
        /// trip; the asynchronous Begin/End form above carries the same request type without the
        /// retry.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration> GetSmartConnects(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query) {
            GetSmartConnectsRequest inValue = new GetSmartConnectsRequest();
            inValue.session = session;
            inValue.query = query;
            GetSmartConnectsResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetSmartConnects(inValue));
            return retVal.GetSmartConnectsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSmartConnectHeadersResponse ISettingsService.GetSmartConnectHeaders(GetSmartConnectHeadersRequest request) {
            return base.Channel.GetSmartConnectHeaders(request);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectHeader> GetSmartConnectHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query) {
            GetSmartConnectHeadersRequest inValue = new GetSmartConnectHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            GetSmartConnectHeadersResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetSmartConnectHeaders(inValue));
            return retVal.GetSmartConnectHeadersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateLoginTokenResponse ISettingsService.CreateLoginToken(CreateLoginTokenRequest request) {
            return base.Channel.CreateLoginToken(request);
        }
        
        /// <summary>
        /// The token string returned here is the kind LoginWithCredentials prefers when
        /// MultiUsageToken is set.
        /// </summary>
        public string CreateLoginToken(ClientServiceSession session, RalviVik.WAFServices.TokenDetails details) {
            CreateLoginTokenRequest inValue = new CreateLoginTokenRequest();
            inValue.session = session;
            inValue.details = details;
            CreateLoginTokenResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).CreateLoginToken(inValue));
            return retVal.CreateLoginTokenResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLastChangedItemsResponse ISettingsService.GetLastChangedItems(GetLastChangedItemsRequest request) {
            return base.Channel.GetLastChangedItems(request);
        }
        
        /// <summary>
        /// The result maps each RensaRex key to a DateTime; whatever the service returns is passed
        /// back as the dictionary, with no merging or filtering here.
        /// </summary>
        public System.Collections.Generic.Dictionary<RalviVik.WAFServices.DataContracts.SettingsService.RensaRex, System.DateTime> GetLastChangedItems(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SettingsService.RensaRex checkItem) {
            GetLastChangedItemsRequest inValue = new GetLastChangedItemsRequest();
            inValue.session = session;
            inValue.checkItem = checkItem;
            GetLastChangedItemsResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetLastChangedItems(inValue));
            return retVal.GetLastChangedItemsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOCRTemplatesResponse ISettingsService.GetOCRTemplates(GetOCRTemplatesRequest request) {
            return base.Channel.GetOCRTemplates(request);
        }
        
        /// <summary>
        /// Same pattern as the other query calls: the session and query go into the request fields,
        /// and the result list is unwrapped from the response.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.OCR.OCRConfig> GetOCRTemplates(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query) {
            GetOCRTemplatesRequest inValue = new GetOCRTemplatesRequest();
            inValue.session = session;
            inValue.query = query;
            GetOCRTemplatesResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetOCRTemplates(inValue));
            return retVal.GetOCRTemplatesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrganizationHeadersResponse ISettingsService.GetOrganizationHeaders(GetOrganizationHeadersRequest request) {
            return base.Channel.GetOrganizationHeaders(request);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> GetOrganizationHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query) {
            GetOrganizationHeadersRequest inValue = new GetOrganizationHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            GetOrganizationHeadersResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetOrganizationHeaders(inValue));
            return retVal.GetOrganizationHeadersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResultListHeadersResponse ISettingsService.GetResultListHeaders(GetResultListHeadersRequest request) {
            return base.Channel.GetResultListHeaders(request);
        }
        
        /// <summary>
        /// A session fault here is retried once with renewed credentials when AutoRelog applies;
        /// any other fault is thrown to the caller.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.ResultListHeader> GetResultListHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query) {
            GetResultListHeadersRequest inValue = new GetResultListHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            GetResultListHeadersResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetResultListHeaders(inValue));
            return retVal.GetResultListHeadersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserHeadersResponse ISettingsService.GetUserHeaders(GetUserHeadersRequest request) {
            return base.Channel.GetUserHeaders(request);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.UserHeader> GetUserHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query) {
            GetUserHeadersRequest inValue = new GetUserHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            GetUserHeadersResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetUserHeaders(inValue));
            return retVal.GetUserHeadersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWebConnectionHeadersResponse ISettingsService.GetWebConnectionHeaders(GetWebConnectionHeadersRequest request) {
            return base.Channel.GetWebConnectionHeaders(request);
        }
        
        /// <summary>
        /// Like the other header queries, this returns the response's collection as is.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebConnectionHeader> GetWebConnectionHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query) {
            GetWebConnectionHeadersRequest inValue = new GetWebConnectionHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            GetWebConnectionHeadersResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).GetWebConnectionHeaders(inValue));
            return retVal.GetWebConnectionHeadersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HasAdminRightResponse ISettingsService.HasAdminRight(HasAdminRightRequest request) {
            return base.Channel.HasAdminRight(request);
        }
        
        /// <summary>
        /// sType and sID are copied straight into the request. The boolean comes only from the
        /// service's answer, and a session fault that cannot be retried is thrown rather than
        /// turned into false.
        /// </summary>
        public bool HasAdminRight(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID) {
            HasAdminRightRequest inValue = new HasAdminRightRequest();
            inValue.session = session;
            inValue.sType = sType;
            inValue.sID = sID;
            HasAdminRightResponse retVal = this.CallWithAutoRelogin(session, () => ((ISettingsService)(this)).HasAdminRight(inValue));
            return retVal.HasAdminRightResult;
        }
        
    }
}
