/*
 * Routes each settings-service operation through the base class's BeginInvoke and EndInvoke, keyed
 * by the operation's name as a string literal. A Begin method puts its single request into a new
 * one-element argument array, starts the call with the caller's callback and state, and returns
 * the IAsyncResult. The matching End method takes that IAsyncResult, passes a zero-length argument
 * array, and casts the returned object to the operation's response type. The blocking methods
 * start Begin with a null callback and null state and pass its result straight into End, so the
 * calling thread waits for the reply. Per-call state travels only in the IAsyncResult, so each End
 * must receive the object returned by the Begin for the same operation.
 */
namespace RalviVik.WAFServices.Clients {
    
    public partial class SettingsServiceClient {
        
        private partial class SettingsServiceClientChannel {
            
            /// <summary>
            /// Blocking form of Login. BeginLogin is started with no callback and no state, and its
            /// IAsyncResult goes straight into EndLogin, which under the Begin/End pattern waits
            /// until the reply arrives and then returns the LoginResponse. Callers that must not
            /// tie up the current thread should call BeginLogin and EndLogin separately.
            /// </summary>
            public RalviVik.WAFServices.Clients.LoginResponse Login(RalviVik.WAFServices.Clients.LoginRequest request) {
                return this.EndLogin(this.BeginLogin(request, null, null));
            }
            
            /// <summary>
            /// Blocking form of LoginWithToken. It chains BeginLoginWithToken into
            /// EndLoginWithToken with null callback and state, so nothing is notified
            /// asynchronously and the call returns only when the LoginWithTokenResponse is
            /// available.
            /// </summary>
            public RalviVik.WAFServices.Clients.LoginWithTokenResponse LoginWithToken(RalviVik.WAFServices.Clients.LoginWithTokenRequest request) {
                return this.EndLoginWithToken(this.BeginLoginWithToken(request, null, null));
            }
            
            /// <summary>
            /// Completes a CreateLoginToken call. The IAsyncResult must be the one returned by
            /// BeginCreateLoginToken, and the "CreateLoginToken" literal passed to EndInvoke must
            /// stay identical to the name the Begin side uses for the same operation.
            /// </summary>
            public RalviVik.WAFServices.Clients.CreateLoginTokenResponse EndCreateLoginToken(System.IAsyncResult result) {
                // End methods pass an empty argument array because the response comes back as
                // EndInvoke's return value rather than through this array; each End method in this
                // class builds its own zero-length array the same way.
                object[] _args = new object[0];
                // The object returned by EndInvoke is cast to CreateLoginTokenResponse. A null
                // result passes through the cast as null, while an object of any other type raises
                // InvalidCastException at this line.
                RalviVik.WAFServices.Clients.CreateLoginTokenResponse _result = ((RalviVik.WAFServices.Clients.CreateLoginTokenResponse)(base.EndInvoke("CreateLoginToken", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Blocking form of CreateLoginToken: BeginCreateLoginToken is started without a
            /// callback or state, and its IAsyncResult is handed at once to EndCreateLoginToken,
            /// whose cast result is returned unchanged.
            /// </summary>
            public RalviVik.WAFServices.Clients.CreateLoginTokenResponse CreateLoginToken(RalviVik.WAFServices.Clients.CreateLoginTokenRequest request) {
                return this.EndCreateLoginToken(this.BeginCreateLoginToken(request, null, null));
            }
            
            /// <summary>
            /// Starts the Logoff operation without waiting for it. The returned IAsyncResult is the
            /// only handle to the pending call; keep it and pass it to EndLogoff to obtain the
            /// LogoffResponse.
            /// </summary>
            public System.IAsyncResult BeginLogoff(RalviVik.WAFServices.Clients.LogoffRequest request, System.AsyncCallback callback, object asyncState) {
                // A new one-element array is built on every call, so concurrent Begin calls never
                // share argument storage. The request always occupies index 0; a null request is
                // stored as-is, and nothing here rejects it.
                object[] _args = new object[1];
                _args[0] = request;
                // callback and asyncState are handed on unchanged. Under the Begin/End pattern the
                // callback runs once the call completes, and asyncState comes back to the caller
                // through IAsyncResult.AsyncState.
                System.IAsyncResult _result = base.BeginInvoke("Logoff", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a Logoff call started by BeginLogoff. The name "Logoff" given to EndInvoke
            /// matches the one used in BeginLogoff; renaming one without the other would break the
            /// pairing.
            /// </summary>
            public RalviVik.WAFServices.Clients.LogoffResponse EndLogoff(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The cast narrows EndInvoke's object result to LogoffResponse; a null result
                // comes through as null, and any other type raises InvalidCastException.
                RalviVik.WAFServices.Clients.LogoffResponse _result = ((RalviVik.WAFServices.Clients.LogoffResponse)(base.EndInvoke("Logoff", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Blocking form of Logoff. It passes null for both callback and state and calls
            /// EndLogoff immediately on the returned IAsyncResult, so the caller's thread waits
            /// until the LogoffResponse is available.
            /// </summary>
            public RalviVik.WAFServices.Clients.LogoffResponse Logoff(RalviVik.WAFServices.Clients.LogoffRequest request) {
                return this.EndLogoff(this.BeginLogoff(request, null, null));
            }
            
            /// <summary>
            /// Starts the Ping operation and returns at once. The request goes in slot 0 of a fresh
            /// array, and the IAsyncResult is meant for EndPing; no blocking Ping wrapper is
            /// declared in this class.
            /// </summary>
            public System.IAsyncResult BeginPing(RalviVik.WAFServices.Clients.PingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("Ping", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a Ping call. Pass the IAsyncResult from BeginPing; the empty argument
            /// array means the only value coming back is EndInvoke's return, cast here to
            /// PingResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.PingResponse EndPing(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.PingResponse _result = ((RalviVik.WAFServices.Clients.PingResponse)(base.EndInvoke("Ping", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "AttachOnlineLogin" with the given request in slot 0. The caller's callback,
            /// which may be null, and its state object are forwarded untouched, and the returned
            /// IAsyncResult must later go to EndAttachOnlineLogin.
            /// </summary>
            public System.IAsyncResult BeginAttachOnlineLogin(RalviVik.WAFServices.Clients.AttachOnlineLoginRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("AttachOnlineLogin", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes an AttachOnlineLogin call, turning EndInvoke's object result into
            /// AttachOnlineLoginResponse by cast. An IAsyncResult from a different operation's
            /// Begin method does not belong here.
            /// </summary>
            public RalviVik.WAFServices.Clients.AttachOnlineLoginResponse EndAttachOnlineLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.AttachOnlineLoginResponse _result = ((RalviVik.WAFServices.Clients.AttachOnlineLoginResponse)(base.EndInvoke("AttachOnlineLogin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeAttachOnlineLogin" without waiting. The operation name literal here and in
            /// EndDeAttachOnlineLogin must be spelled the same, since it is the only key tying
            /// Begin and End to one operation.
            /// </summary>
            public System.IAsyncResult BeginDeAttachOnlineLogin(RalviVik.WAFServices.Clients.DeAttachOnlineLoginRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeAttachOnlineLogin", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeAttachOnlineLogin call with a zero-length argument array and returns
            /// the result cast to DeAttachOnlineLoginResponse; a null reply is returned as null.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeAttachOnlineLoginResponse EndDeAttachOnlineLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeAttachOnlineLoginResponse _result = ((RalviVik.WAFServices.Clients.DeAttachOnlineLoginResponse)(base.EndInvoke("DeAttachOnlineLogin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "ExistOnlineLogin". Each invocation allocates its own one-slot array holding
            /// the request, and the IAsyncResult it returns is the handle EndExistOnlineLogin
            /// needs.
            /// </summary>
            public System.IAsyncResult BeginExistOnlineLogin(RalviVik.WAFServices.Clients.ExistOnlineLoginRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ExistOnlineLogin", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes an ExistOnlineLogin call. The response type is fixed by the cast to
            /// ExistOnlineLoginResponse; a mismatched object from EndInvoke raises
            /// InvalidCastException here.
            /// </summary>
            public RalviVik.WAFServices.Clients.ExistOnlineLoginResponse EndExistOnlineLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.ExistOnlineLoginResponse _result = ((RalviVik.WAFServices.Clients.ExistOnlineLoginResponse)(base.EndInvoke("ExistOnlineLogin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "RenameOnlineLogin" and hands back the IAsyncResult at once. The request
            /// object is placed in slot 0 unchanged; this method does not inspect or validate it.
            /// </summary>
            public System.IAsyncResult BeginRenameOnlineLogin(RalviVik.WAFServices.Clients.RenameOnlineLoginRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("RenameOnlineLogin", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a RenameOnlineLogin call begun with BeginRenameOnlineLogin, casting the
            /// result of EndInvoke to RenameOnlineLoginResponse before returning it.
            /// </summary>
            public RalviVik.WAFServices.Clients.RenameOnlineLoginResponse EndRenameOnlineLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.RenameOnlineLoginResponse _result = ((RalviVik.WAFServices.Clients.RenameOnlineLoginResponse)(base.EndInvoke("RenameOnlineLogin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetOnlineLoginEMails". The callback and asyncState are forwarded to
            /// BeginInvoke as given, so a caller using only the returned IAsyncResult can pass null
            /// for both.
            /// </summary>
            public System.IAsyncResult BeginGetOnlineLoginEMails(RalviVik.WAFServices.Clients.GetOnlineLoginEMailsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOnlineLoginEMails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetOnlineLoginEMails call. The literal "GetOnlineLoginEMails" must match
            /// the Begin side, and the object returned by EndInvoke is cast to
            /// GetOnlineLoginEMailsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOnlineLoginEMailsResponse EndGetOnlineLoginEMails(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetOnlineLoginEMailsResponse _result = ((RalviVik.WAFServices.Clients.GetOnlineLoginEMailsResponse)(base.EndInvoke("GetOnlineLoginEMails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetOnlineLoginFileCabinets" with the request at index 0 of a fresh
            /// one-element array and returns the IAsyncResult for EndGetOnlineLoginFileCabinets.
            /// </summary>
            public System.IAsyncResult BeginGetOnlineLoginFileCabinets(RalviVik.WAFServices.Clients.GetOnlineLoginFileCabinetsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOnlineLoginFileCabinets", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetOnlineLoginFileCabinets call, returning EndInvoke's result as
            /// GetOnlineLoginFileCabinetsResponse; a null reply passes through unchanged.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOnlineLoginFileCabinetsResponse EndGetOnlineLoginFileCabinets(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetOnlineLoginFileCabinetsResponse _result = ((RalviVik.WAFServices.Clients.GetOnlineLoginFileCabinetsResponse)(base.EndInvoke("GetOnlineLoginFileCabinets", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "ChangeOnlineLoginPassword". Nothing here waits or blocks; the request
            /// travels in slot 0, and completion is observed through the callback or by calling
            /// EndChangeOnlineLoginPassword.
            /// </summary>
            public System.IAsyncResult BeginChangeOnlineLoginPassword(RalviVik.WAFServices.Clients.ChangeOnlineLoginPasswordRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ChangeOnlineLoginPassword", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a ChangeOnlineLoginPassword call. The IAsyncResult must come from
            /// BeginChangeOnlineLoginPassword; the result is cast to
            /// ChangeOnlineLoginPasswordResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.ChangeOnlineLoginPasswordResponse EndChangeOnlineLoginPassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.ChangeOnlineLoginPasswordResponse _result = ((RalviVik.WAFServices.Clients.ChangeOnlineLoginPasswordResponse)(base.EndInvoke("ChangeOnlineLoginPassword", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetOnlineLoginsByEMail", forwarding callback and state unchanged. Two calls
            /// in a row produce two independent IAsyncResult objects, each to be ended separately.
            /// </summary>
            public System.IAsyncResult BeginGetOnlineLoginsByEMail(RalviVik.WAFServices.Clients.GetOnlineLoginsByEMailRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOnlineLoginsByEMail", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetOnlineLoginsByEMail call. The empty array carries no values back; the
            /// response is EndInvoke's return value cast to GetOnlineLoginsByEMailResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOnlineLoginsByEMailResponse EndGetOnlineLoginsByEMail(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetOnlineLoginsByEMailResponse _result = ((RalviVik.WAFServices.Clients.GetOnlineLoginsByEMailResponse)(base.EndInvoke("GetOnlineLoginsByEMail", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetAttachedOrganizations" and returns the IAsyncResult to be passed to
            /// EndGetAttachedOrganizations. The operation name is the string literal, so renaming
            /// the C# method alone leaves the operation name as it is.
            /// </summary>
            public System.IAsyncResult BeginGetAttachedOrganizations(RalviVik.WAFServices.Clients.GetAttachedOrganizationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetAttachedOrganizations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetAttachedOrganizations call; the cast gives the caller a typed
            /// GetAttachedOrganizationsResponse, and any other object type from EndInvoke raises
            /// InvalidCastException.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetAttachedOrganizationsResponse EndGetAttachedOrganizations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetAttachedOrganizationsResponse _result = ((RalviVik.WAFServices.Clients.GetAttachedOrganizationsResponse)(base.EndInvoke("GetAttachedOrganizations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "ServerLogin" with the request in slot 0. The method returns as soon as
            /// BeginInvoke returns, and the IAsyncResult must later be passed to EndServerLogin.
            /// </summary>
            public System.IAsyncResult BeginServerLogin(RalviVik.WAFServices.Clients.ServerLoginRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ServerLogin", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a ServerLogin call begun by BeginServerLogin, passing a zero-length array
            /// and casting EndInvoke's result to ServerLoginResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.ServerLoginResponse EndServerLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.ServerLoginResponse _result = ((RalviVik.WAFServices.Clients.ServerLoginResponse)(base.EndInvoke("ServerLogin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetAvailableOrganizations". A fresh argument array per call keeps
            /// overlapping requests apart; the returned IAsyncResult is the key for
            /// EndGetAvailableOrganizations.
            /// </summary>
            public System.IAsyncResult BeginGetAvailableOrganizations(RalviVik.WAFServices.Clients.GetAvailableOrganizationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetAvailableOrganizations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetAvailableOrganizations call and returns the reply cast to
            /// GetAvailableOrganizationsResponse; the name literal matches
            /// BeginGetAvailableOrganizations.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetAvailableOrganizationsResponse EndGetAvailableOrganizations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetAvailableOrganizationsResponse _result = ((RalviVik.WAFServices.Clients.GetAvailableOrganizationsResponse)(base.EndInvoke("GetAvailableOrganizations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetOrganizationHeaders" without blocking. This Begin method also backs the
            /// blocking GetOrganizationHeaders below, which passes null for both callback and
            /// state.
            /// </summary>
            public System.IAsyncResult BeginGetOrganizationHeaders(RalviVik.WAFServices.Clients.GetOrganizationHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOrganizationHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetOrganizationHeaders call. Both asynchronous callers and the blocking
            /// wrapper end up here, so the cast to GetOrganizationHeadersResponse defines the type
            /// both receive.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOrganizationHeadersResponse EndGetOrganizationHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetOrganizationHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetOrganizationHeadersResponse)(base.EndInvoke("GetOrganizationHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Blocking form of GetOrganizationHeaders: BeginGetOrganizationHeaders with null
            /// callback and state, immediately followed by EndGetOrganizationHeaders on the same
            /// IAsyncResult, so the caller waits for the response.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOrganizationHeadersResponse GetOrganizationHeaders(RalviVik.WAFServices.Clients.GetOrganizationHeadersRequest request) {
                return this.EndGetOrganizationHeaders(this.BeginGetOrganizationHeaders(request, null, null));
            }
            
            /// <summary>
            /// Starts "GetOrganizations", putting the request at index 0 and forwarding callback
            /// and state. The IAsyncResult belongs to EndGetOrganizations.
            /// </summary>
            public System.IAsyncResult BeginGetOrganizations(RalviVik.WAFServices.Clients.GetOrganizationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOrganizations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetOrganizations call; EndInvoke's result is cast to
            /// GetOrganizationsResponse, and a null reply stays null.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOrganizationsResponse EndGetOrganizations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetOrganizationsResponse _result = ((RalviVik.WAFServices.Clients.GetOrganizationsResponse)(base.EndInvoke("GetOrganizations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "CreateOrganization". The request is passed by the same slot-0 convention as
            /// every other Begin method in this class, and the method returns without waiting.
            /// </summary>
            public System.IAsyncResult BeginCreateOrganization(RalviVik.WAFServices.Clients.CreateOrganizationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateOrganization", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a CreateOrganization call begun with BeginCreateOrganization; the cast
            /// fixes the return type to CreateOrganizationResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.CreateOrganizationResponse EndCreateOrganization(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.CreateOrganizationResponse _result = ((RalviVik.WAFServices.Clients.CreateOrganizationResponse)(base.EndInvoke("CreateOrganization", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "UpdateOrganization" and returns its IAsyncResult. The literal here and in
            /// EndUpdateOrganization must agree for the pair to refer to one operation.
            /// </summary>
            public System.IAsyncResult BeginUpdateOrganization(RalviVik.WAFServices.Clients.UpdateOrganizationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateOrganization", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes an UpdateOrganization call, passing no arguments back in and returning
            /// EndInvoke's result as UpdateOrganizationResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.UpdateOrganizationResponse EndUpdateOrganization(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.UpdateOrganizationResponse _result = ((RalviVik.WAFServices.Clients.UpdateOrganizationResponse)(base.EndInvoke("UpdateOrganization", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetServerHeaders" with a fresh one-slot array. The caller decides whether to
            /// wait on the IAsyncResult, poll it, or rely on the callback before calling
            /// EndGetServerHeaders.
            /// </summary>
            public System.IAsyncResult BeginGetServerHeaders(RalviVik.WAFServices.Clients.GetServerHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetServerHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetServerHeaders call; an IAsyncResult from any other Begin method does
            /// not belong here. The response is cast to GetServerHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetServerHeadersResponse EndGetServerHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetServerHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetServerHeadersResponse)(base.EndInvoke("GetServerHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetServers". callback and asyncState go to BeginInvoke exactly as received,
            /// and the request sits in slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetServers(RalviVik.WAFServices.Clients.GetServersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetServers", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetServers call and returns EndInvoke's object as GetServersResponse; a
            /// reply of another type raises InvalidCastException on the cast.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetServersResponse EndGetServers(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetServersResponse _result = ((RalviVik.WAFServices.Clients.GetServersResponse)(base.EndInvoke("GetServers", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetDatabaseConnectionHeaders" without waiting and returns the IAsyncResult
            /// that EndGetDatabaseConnectionHeaders needs.
            /// </summary>
            public System.IAsyncResult BeginGetDatabaseConnectionHeaders(RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDatabaseConnectionHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetDatabaseConnectionHeaders call. The zero-length array carries nothing
            /// back; the typed result is the cast to GetDatabaseConnectionHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersResponse EndGetDatabaseConnectionHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersResponse)(base.EndInvoke("GetDatabaseConnectionHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetDatabaseConnections" with the request in slot 0 of a newly allocated
            /// array, so no state is shared with other pending calls.
            /// </summary>
            public System.IAsyncResult BeginGetDatabaseConnections(RalviVik.WAFServices.Clients.GetDatabaseConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDatabaseConnections", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetDatabaseConnections call begun with BeginGetDatabaseConnections and
            /// returns the result cast to GetDatabaseConnectionsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetDatabaseConnectionsResponse EndGetDatabaseConnections(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetDatabaseConnectionsResponse _result = ((RalviVik.WAFServices.Clients.GetDatabaseConnectionsResponse)(base.EndInvoke("GetDatabaseConnections", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveDatabaseConnection". The request object is forwarded as given in slot 0,
            /// and the call is pending until EndSaveDatabaseConnection collects it.
            /// </summary>
            public System.IAsyncResult BeginSaveDatabaseConnection(RalviVik.WAFServices.Clients.SaveDatabaseConnectionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveDatabaseConnection", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveDatabaseConnection call; the name literal matches the Begin side,
            /// and the return value is EndInvoke's object cast to SaveDatabaseConnectionResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveDatabaseConnectionResponse EndSaveDatabaseConnection(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveDatabaseConnectionResponse _result = ((RalviVik.WAFServices.Clients.SaveDatabaseConnectionResponse)(base.EndInvoke("SaveDatabaseConnection", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetStorageLocationHeaders" and returns immediately with the IAsyncResult,
            /// forwarding callback and asyncState untouched.
            /// </summary>
            public System.IAsyncResult BeginGetStorageLocationHeaders(RalviVik.WAFServices.Clients.GetStorageLocationHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetStorageLocationHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetStorageLocationHeaders call, casting the reply to
            /// GetStorageLocationHeadersResponse; null passes through the cast unchanged.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetStorageLocationHeadersResponse EndGetStorageLocationHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetStorageLocationHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetStorageLocationHeadersResponse)(base.EndInvoke("GetStorageLocationHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetStorageLocations". Each call builds its own argument array, so
            /// simultaneous Begin calls on this channel do not interfere through it.
            /// </summary>
            public System.IAsyncResult BeginGetStorageLocations(RalviVik.WAFServices.Clients.GetStorageLocationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetStorageLocations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetStorageLocations call. The IAsyncResult must be from
            /// BeginGetStorageLocations, and the response type is fixed by the cast to
            /// GetStorageLocationsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetStorageLocationsResponse EndGetStorageLocations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetStorageLocationsResponse _result = ((RalviVik.WAFServices.Clients.GetStorageLocationsResponse)(base.EndInvoke("GetStorageLocations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveStorageLocation" with the request at index 0 and returns the handle for
            /// EndSaveStorageLocation.
            /// </summary>
            public System.IAsyncResult BeginSaveStorageLocation(RalviVik.WAFServices.Clients.SaveStorageLocationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveStorageLocation", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveStorageLocation call and returns EndInvoke's result as
            /// SaveStorageLocationResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveStorageLocationResponse EndSaveStorageLocation(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveStorageLocationResponse _result = ((RalviVik.WAFServices.Clients.SaveStorageLocationResponse)(base.EndInvoke("SaveStorageLocation", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetFileConnectionHeaders" asynchronously; the string literal is what
            /// identifies the operation to BeginInvoke, not the C# method name.
            /// </summary>
            public System.IAsyncResult BeginGetFileConnectionHeaders(RalviVik.WAFServices.Clients.GetFileConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetFileConnectionHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetFileConnectionHeaders call using the same literal as
            /// BeginGetFileConnectionHeaders and casting the result to
            /// GetFileConnectionHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetFileConnectionHeadersResponse EndGetFileConnectionHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetFileConnectionHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetFileConnectionHeadersResponse)(base.EndInvoke("GetFileConnectionHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetFileConnections", passing the request in slot 0 and the caller's callback
            /// and state through unchanged.
            /// </summary>
            public System.IAsyncResult BeginGetFileConnections(RalviVik.WAFServices.Clients.GetFileConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetFileConnections", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetFileConnections call; a reply that is not a
            /// GetFileConnectionsResponse raises InvalidCastException on the cast.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetFileConnectionsResponse EndGetFileConnections(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetFileConnectionsResponse _result = ((RalviVik.WAFServices.Clients.GetFileConnectionsResponse)(base.EndInvoke("GetFileConnections", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveFileConnection" and returns at once. The IAsyncResult is the only link
            /// to the pending call and goes to EndSaveFileConnection.
            /// </summary>
            public System.IAsyncResult BeginSaveFileConnection(RalviVik.WAFServices.Clients.SaveFileConnectionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveFileConnection", _args, callback, asyncState);
                return _result;
            }
            
            public RalviVik.WAFServices.Clients.SaveFileConnectionResponse EndSaveFileConnection(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveFileConnectionResponse _result = ((RalviVik.WAFServices.Clients.SaveFileConnectionResponse)(base.EndInvoke("SaveFileConnection", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetSMTPConnectionHeaders" with a fresh one-element argument array holding
            /// the request.
            /// </summary>
            public System.IAsyncResult BeginGetSMTPConnectionHeaders(RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSMTPConnectionHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSMTPConnectionHeaders call; the empty array reflects that nothing but
            /// the return value comes back, cast to GetSMTPConnectionHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersResponse EndGetSMTPConnectionHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersResponse)(base.EndInvoke("GetSMTPConnectionHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetSMTPConnections". callback may be null when the caller intends to call
            /// EndGetSMTPConnections directly on the returned IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginGetSMTPConnections(RalviVik.WAFServices.Clients.GetSMTPConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSMTPConnections", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSMTPConnections call and returns the result as
            /// GetSMTPConnectionsResponse; a null reply stays null.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSMTPConnectionsResponse EndGetSMTPConnections(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSMTPConnectionsResponse _result = ((RalviVik.WAFServices.Clients.GetSMTPConnectionsResponse)(base.EndInvoke("GetSMTPConnections", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveSMTPConnection" with the request at index 0 and returns without waiting
            /// for the reply.
            /// </summary>
            public System.IAsyncResult BeginSaveSMTPConnection(RalviVik.WAFServices.Clients.SaveSMTPConnectionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveSMTPConnection", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveSMTPConnection call; the IAsyncResult must come from
            /// BeginSaveSMTPConnection, and the result is cast to SaveSMTPConnectionResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveSMTPConnectionResponse EndSaveSMTPConnection(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveSMTPConnectionResponse _result = ((RalviVik.WAFServices.Clients.SaveSMTPConnectionResponse)(base.EndInvoke("SaveSMTPConnection", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetSolrConnectionHeaders" and returns the IAsyncResult used later by
            /// EndGetSolrConnectionHeaders.
            /// </summary>
            public System.IAsyncResult BeginGetSolrConnectionHeaders(RalviVik.WAFServices.Clients.GetSolrConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSolrConnectionHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSolrConnectionHeaders call, casting EndInvoke's object to
            /// GetSolrConnectionHeadersResponse before returning it.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSolrConnectionHeadersResponse EndGetSolrConnectionHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSolrConnectionHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetSolrConnectionHeadersResponse)(base.EndInvoke("GetSolrConnectionHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetSolrConnections"; the request is forwarded unchanged in slot 0, and
            /// callback and state are passed straight to BeginInvoke.
            /// </summary>
            public System.IAsyncResult BeginGetSolrConnections(RalviVik.WAFServices.Clients.GetSolrConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSolrConnections", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSolrConnections call; the literal must match BeginGetSolrConnections,
            /// and the reply is typed by the cast to GetSolrConnectionsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSolrConnectionsResponse EndGetSolrConnections(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSolrConnectionsResponse _result = ((RalviVik.WAFServices.Clients.GetSolrConnectionsResponse)(base.EndInvoke("GetSolrConnections", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveSolrConnection" using a newly allocated one-element array, so no
            /// argument storage is shared between calls.
            /// </summary>
            public System.IAsyncResult BeginSaveSolrConnection(RalviVik.WAFServices.Clients.SaveSolrConnectionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveSolrConnection", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveSolrConnection call and returns EndInvoke's result cast to
            /// SaveSolrConnectionResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveSolrConnectionResponse EndSaveSolrConnection(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveSolrConnectionResponse _result = ((RalviVik.WAFServices.Clients.SaveSolrConnectionResponse)(base.EndInvoke("SaveSolrConnection", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetWebConnectionHeaders". This Begin method also serves the blocking
            /// GetWebConnectionHeaders wrapper, which calls it with null callback and state.
            /// </summary>
            public System.IAsyncResult BeginGetWebConnectionHeaders(RalviVik.WAFServices.Clients.GetWebConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWebConnectionHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetWebConnectionHeaders call for both asynchronous callers and the
            /// blocking wrapper, casting the reply to GetWebConnectionHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetWebConnectionHeadersResponse EndGetWebConnectionHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetWebConnectionHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetWebConnectionHeadersResponse)(base.EndInvoke("GetWebConnectionHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Blocking form of GetWebConnectionHeaders: it starts the call without a callback and
            /// ends it straight away on the same IAsyncResult, so the current thread waits for the
            /// GetWebConnectionHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetWebConnectionHeadersResponse GetWebConnectionHeaders(RalviVik.WAFServices.Clients.GetWebConnectionHeadersRequest request) {
                return this.EndGetWebConnectionHeaders(this.BeginGetWebConnectionHeaders(request, null, null));
            }
            
            /// <summary>
            /// Starts "GetWebConnections" with the request at index 0 and returns the IAsyncResult
            /// for EndGetWebConnections.
            /// </summary>
            public System.IAsyncResult BeginGetWebConnections(RalviVik.WAFServices.Clients.GetWebConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWebConnections", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetWebConnections call, returning the reply cast to
            /// GetWebConnectionsResponse; an object of another type raises InvalidCastException.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetWebConnectionsResponse EndGetWebConnections(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetWebConnectionsResponse _result = ((RalviVik.WAFServices.Clients.GetWebConnectionsResponse)(base.EndInvoke("GetWebConnections", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetIntellixConnectionHeaders" without blocking; callback and asyncState are
            /// forwarded as received.
            /// </summary>
            public System.IAsyncResult BeginGetIntellixConnectionHeaders(RalviVik.WAFServices.Clients.GetIntellixConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetIntellixConnectionHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetIntellixConnectionHeaders call begun with the matching Begin method;
            /// the response is cast to GetIntellixConnectionHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetIntellixConnectionHeadersResponse EndGetIntellixConnectionHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetIntellixConnectionHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetIntellixConnectionHeadersResponse)(base.EndInvoke("GetIntellixConnectionHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetIntellixConnections", placing the request in slot 0 of a fresh array and
            /// returning the pending call's IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginGetIntellixConnections(RalviVik.WAFServices.Clients.GetIntellixConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetIntellixConnections", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetIntellixConnections call; the zero-length array brings nothing back,
            /// and the return value is cast to GetIntellixConnectionsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetIntellixConnectionsResponse EndGetIntellixConnections(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetIntellixConnectionsResponse _result = ((RalviVik.WAFServices.Clients.GetIntellixConnectionsResponse)(base.EndInvoke("GetIntellixConnections", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "CheckDatabaseConnectionAccess". The method returns as soon as BeginInvoke
            /// does; the outcome is available only through EndCheckDatabaseConnectionAccess.
            /// </summary>
            public System.IAsyncResult BeginCheckDatabaseConnectionAccess(RalviVik.WAFServices.Clients.CheckDatabaseConnectionAccessRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CheckDatabaseConnectionAccess", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a CheckDatabaseConnectionAccess call and returns EndInvoke's result as
            /// CheckDatabaseConnectionAccessResponse; null passes through.
            /// </summary>
            public RalviVik.WAFServices.Clients.CheckDatabaseConnectionAccessResponse EndCheckDatabaseConnectionAccess(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.CheckDatabaseConnectionAccessResponse _result = ((RalviVik.WAFServices.Clients.CheckDatabaseConnectionAccessResponse)(base.EndInvoke("CheckDatabaseConnectionAccess", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetSampleData" with the request in slot 0; the returned IAsyncResult must
            /// later go to EndGetSampleData.
            /// </summary>
            public System.IAsyncResult BeginGetSampleData(RalviVik.WAFServices.Clients.GetSampleDataRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSampleData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSampleData call, using the same literal as the Begin side and casting
            /// to GetSampleDataResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSampleDataResponse EndGetSampleData(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSampleDataResponse _result = ((RalviVik.WAFServices.Clients.GetSampleDataResponse)(base.EndInvoke("GetSampleData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetRegularExpressions", forwarding the caller's callback and state and
            /// returning immediately.
            /// </summary>
            public System.IAsyncResult BeginGetRegularExpressions(RalviVik.WAFServices.Clients.GetRegularExpressionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetRegularExpressions", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetRegularExpressions call; the cast to GetRegularExpressionsResponse
            /// defines the returned type.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetRegularExpressionsResponse EndGetRegularExpressions(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetRegularExpressionsResponse _result = ((RalviVik.WAFServices.Clients.GetRegularExpressionsResponse)(base.EndInvoke("GetRegularExpressions", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetLastChangedItems". The blocking GetLastChangedItems below also goes
            /// through this method, passing null for callback and state.
            /// </summary>
            public System.IAsyncResult BeginGetLastChangedItems(RalviVik.WAFServices.Clients.GetLastChangedItemsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetLastChangedItems", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetLastChangedItems call for both the asynchronous path and the blocking
            /// wrapper, returning the reply cast to GetLastChangedItemsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetLastChangedItemsResponse EndGetLastChangedItems(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetLastChangedItemsResponse _result = ((RalviVik.WAFServices.Clients.GetLastChangedItemsResponse)(base.EndInvoke("GetLastChangedItems", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Blocking form of GetLastChangedItems: Begin and End are chained on one IAsyncResult
            /// with no callback, so the caller's thread waits until the response is available.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetLastChangedItemsResponse GetLastChangedItems(RalviVik.WAFServices.Clients.GetLastChangedItemsRequest request) {
                return this.EndGetLastChangedItems(this.BeginGetLastChangedItems(request, null, null));
            }
            
            /// <summary>
            /// Starts "GetWAFSettings" with a fresh one-element array holding the request.
            /// </summary>
            public System.IAsyncResult BeginGetWAFSettings(RalviVik.WAFServices.Clients.GetWAFSettingsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWAFSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetWAFSettings call; the IAsyncResult must come from
            /// BeginGetWAFSettings, and the reply is cast to GetWAFSettingsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetWAFSettingsResponse EndGetWAFSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetWAFSettingsResponse _result = ((RalviVik.WAFServices.Clients.GetWAFSettingsResponse)(base.EndInvoke("GetWAFSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetWebInstanceHeaders" and returns the IAsyncResult for
            /// EndGetWebInstanceHeaders without waiting.
            /// </summary>
            public System.IAsyncResult BeginGetWebInstanceHeaders(RalviVik.WAFServices.Clients.GetWebInstanceHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWebInstanceHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetWebInstanceHeaders call, returning EndInvoke's object cast to
            /// GetWebInstanceHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetWebInstanceHeadersResponse EndGetWebInstanceHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetWebInstanceHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetWebInstanceHeadersResponse)(base.EndInvoke("GetWebInstanceHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetWebInstances", with the request at index 0 and callback and state
            /// forwarded unchanged.
            /// </summary>
            public System.IAsyncResult BeginGetWebInstances(RalviVik.WAFServices.Clients.GetWebInstancesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWebInstances", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetWebInstances call; a reply of another type would raise
            /// InvalidCastException on the cast to GetWebInstancesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetWebInstancesResponse EndGetWebInstances(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetWebInstancesResponse _result = ((RalviVik.WAFServices.Clients.GetWebInstancesResponse)(base.EndInvoke("GetWebInstances", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveWebInstance". Each call allocates its own argument array, and the
            /// request is stored in it as given.
            /// </summary>
            public System.IAsyncResult BeginSaveWebInstance(RalviVik.WAFServices.Clients.SaveWebInstanceRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveWebInstance", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveWebInstance call begun by BeginSaveWebInstance and returns the reply
            /// as SaveWebInstanceResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveWebInstanceResponse EndSaveWebInstance(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveWebInstanceResponse _result = ((RalviVik.WAFServices.Clients.SaveWebInstanceResponse)(base.EndInvoke("SaveWebInstance", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteWebInstances" and returns at once; the operation's reply is collected
            /// by EndDeleteWebInstances.
            /// </summary>
            public System.IAsyncResult BeginDeleteWebInstances(RalviVik.WAFServices.Clients.DeleteWebInstancesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteWebInstances", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteWebInstances call; the name literal matches the Begin side, and
            /// the result is cast to DeleteWebInstancesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteWebInstancesResponse EndDeleteWebInstances(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteWebInstancesResponse _result = ((RalviVik.WAFServices.Clients.DeleteWebInstancesResponse)(base.EndInvoke("DeleteWebInstances", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetWebInstancesAsXML" with the request in slot 0 of a new array.
            /// </summary>
            public System.IAsyncResult BeginGetWebInstancesAsXML(RalviVik.WAFServices.Clients.GetWebInstancesAsXMLRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWebInstancesAsXML", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetWebInstancesAsXML call, casting EndInvoke's result to
            /// GetWebInstancesAsXMLResponse; null stays null.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetWebInstancesAsXMLResponse EndGetWebInstancesAsXML(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetWebInstancesAsXMLResponse _result = ((RalviVik.WAFServices.Clients.GetWebInstancesAsXMLResponse)(base.EndInvoke("GetWebInstancesAsXML", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetDocumentTypes", passing callback and asyncState through and returning the
            /// IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginGetDocumentTypes(RalviVik.WAFServices.Clients.GetDocumentTypesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDocumentTypes", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetDocumentTypes call; the IAsyncResult must be from
            /// BeginGetDocumentTypes, and the reply is cast to GetDocumentTypesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetDocumentTypesResponse EndGetDocumentTypes(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetDocumentTypesResponse _result = ((RalviVik.WAFServices.Clients.GetDocumentTypesResponse)(base.EndInvoke("GetDocumentTypes", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetGlobalDocumentTypes" without blocking; the request is carried at index 0.
            /// </summary>
            public System.IAsyncResult BeginGetGlobalDocumentTypes(RalviVik.WAFServices.Clients.GetGlobalDocumentTypesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetGlobalDocumentTypes", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetGlobalDocumentTypes call and returns the result as
            /// GetGlobalDocumentTypesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetGlobalDocumentTypesResponse EndGetGlobalDocumentTypes(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetGlobalDocumentTypesResponse _result = ((RalviVik.WAFServices.Clients.GetGlobalDocumentTypesResponse)(base.EndInvoke("GetGlobalDocumentTypes", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveDocumentType" and hands back the IAsyncResult that EndSaveDocumentType
            /// expects.
            /// </summary>
            public System.IAsyncResult BeginSaveDocumentType(RalviVik.WAFServices.Clients.SaveDocumentTypeRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveDocumentType", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveDocumentType call; the zero-length array carries nothing back, and
            /// the reply is cast to SaveDocumentTypeResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveDocumentTypeResponse EndSaveDocumentType(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveDocumentTypeResponse _result = ((RalviVik.WAFServices.Clients.SaveDocumentTypeResponse)(base.EndInvoke("SaveDocumentType", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteDocumentTypes", with the request in a freshly allocated one-slot
            /// array.
            /// </summary>
            public System.IAsyncResult BeginDeleteDocumentTypes(RalviVik.WAFServices.Clients.DeleteDocumentTypesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteDocumentTypes", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteDocumentTypes call begun by the matching Begin method, casting the
            /// reply to DeleteDocumentTypesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteDocumentTypesResponse EndDeleteDocumentTypes(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteDocumentTypesResponse _result = ((RalviVik.WAFServices.Clients.DeleteDocumentTypesResponse)(base.EndInvoke("DeleteDocumentTypes", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "CountSmartConnects" and returns immediately; callback may be null if the
            /// caller will end the call itself.
            /// </summary>
            public System.IAsyncResult BeginCountSmartConnects(RalviVik.WAFServices.Clients.CountSmartConnectsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CountSmartConnects", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a CountSmartConnects call, returning EndInvoke's result cast to
            /// CountSmartConnectsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.CountSmartConnectsResponse EndCountSmartConnects(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.CountSmartConnectsResponse _result = ((RalviVik.WAFServices.Clients.CountSmartConnectsResponse)(base.EndInvoke("CountSmartConnects", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetSmartConnect" with the request at index 0 and returns the handle for
            /// EndGetSmartConnect.
            /// </summary>
            public System.IAsyncResult BeginGetSmartConnect(RalviVik.WAFServices.Clients.GetSmartConnectRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSmartConnect", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSmartConnect call; the literal matches BeginGetSmartConnect, and the
            /// reply is typed as GetSmartConnectResponse by the cast.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSmartConnectResponse EndGetSmartConnect(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSmartConnectResponse _result = ((RalviVik.WAFServices.Clients.GetSmartConnectResponse)(base.EndInvoke("GetSmartConnect", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetSmartConnectHeaders". The blocking GetSmartConnectHeaders below calls
            /// this with null callback and state.
            /// </summary>
            public System.IAsyncResult BeginGetSmartConnectHeaders(RalviVik.WAFServices.Clients.GetSmartConnectHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSmartConnectHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSmartConnectHeaders call for both the asynchronous path and the
            /// blocking wrapper, casting to GetSmartConnectHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSmartConnectHeadersResponse EndGetSmartConnectHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSmartConnectHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetSmartConnectHeadersResponse)(base.EndInvoke("GetSmartConnectHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Blocking form of GetSmartConnectHeaders: it starts the call without a callback and
            /// passes the IAsyncResult straight to EndGetSmartConnectHeaders, so the thread waits
            /// for the reply.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSmartConnectHeadersResponse GetSmartConnectHeaders(RalviVik.WAFServices.Clients.GetSmartConnectHeadersRequest request) {
                return this.EndGetSmartConnectHeaders(this.BeginGetSmartConnectHeaders(request, null, null));
            }
            
            /// <summary>
            /// Starts "GetSmartConnects". The blocking GetSmartConnects below reuses this method
            /// with null callback and state.
            /// </summary>
            public System.IAsyncResult BeginGetSmartConnects(RalviVik.WAFServices.Clients.GetSmartConnectsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSmartConnects", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSmartConnects call and returns the reply cast to
            /// GetSmartConnectsResponse; null passes through.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSmartConnectsResponse EndGetSmartConnects(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSmartConnectsResponse _result = ((RalviVik.WAFServices.Clients.GetSmartConnectsResponse)(base.EndInvoke("GetSmartConnects", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Blocking form of GetSmartConnects: BeginGetSmartConnects and EndGetSmartConnects run
            /// back to back on one IAsyncResult, so the caller does not return until the response
            /// is available.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSmartConnectsResponse GetSmartConnects(RalviVik.WAFServices.Clients.GetSmartConnectsRequest request) {
                return this.EndGetSmartConnects(this.BeginGetSmartConnects(request, null, null));
            }
            
            /// <summary>
            /// Blocking form of GetSearchDialogs: it calls BeginGetSearchDialogs with null callback
            /// and state and immediately passes the result to EndGetSearchDialogs, both of which
            /// use the "GetSearchDialogs" literal.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSearchDialogsResponse GetSearchDialogs(RalviVik.WAFServices.Clients.GetSearchDialogsRequest request) {
                return this.EndGetSearchDialogs(this.BeginGetSearchDialogs(request, null, null));
            }
            
            /// <summary>
            /// Blocking form of GetInfoDialogs, chaining BeginGetInfoDialogs into EndGetInfoDialogs
            /// on the same IAsyncResult so the GetInfoDialogsResponse is returned only once the
            /// call has completed.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetInfoDialogsResponse GetInfoDialogs(RalviVik.WAFServices.Clients.GetInfoDialogsRequest request) {
                return this.EndGetInfoDialogs(this.BeginGetInfoDialogs(request, null, null));
            }
            
            /// <summary>
            /// Blocking form of GetStoreDialogs: the Begin call gets no callback or state, and
            /// EndGetStoreDialogs is called on its result straight away, so the caller waits for
            /// the GetStoreDialogsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetStoreDialogsResponse GetStoreDialogs(RalviVik.WAFServices.Clients.GetStoreDialogsRequest request) {
                return this.EndGetStoreDialogs(this.BeginGetStoreDialogs(request, null, null));
            }
            
            /// <summary>
            /// Starts "SaveSmartConnect" with the request at index 0 and returns the pending call's
            /// IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginSaveSmartConnect(RalviVik.WAFServices.Clients.SaveSmartConnectRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveSmartConnect", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveSmartConnect call; the IAsyncResult must come from
            /// BeginSaveSmartConnect, and the reply is cast to SaveSmartConnectResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveSmartConnectResponse EndSaveSmartConnect(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveSmartConnectResponse _result = ((RalviVik.WAFServices.Clients.SaveSmartConnectResponse)(base.EndInvoke("SaveSmartConnect", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteSmartConnects", forwarding callback and state unchanged and returning
            /// at once.
            /// </summary>
            public System.IAsyncResult BeginDeleteSmartConnects(RalviVik.WAFServices.Clients.DeleteSmartConnectsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteSmartConnects", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteSmartConnects call and returns EndInvoke's result as
            /// DeleteSmartConnectsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteSmartConnectsResponse EndDeleteSmartConnects(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteSmartConnectsResponse _result = ((RalviVik.WAFServices.Clients.DeleteSmartConnectsResponse)(base.EndInvoke("DeleteSmartConnects", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetFileCabinetProfileHeaders" with a new one-element argument array.
            /// </summary>
            public System.IAsyncResult BeginGetFileCabinetProfileHeaders(RalviVik.WAFServices.Clients.GetFileCabinetProfileHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetFileCabinetProfileHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetFileCabinetProfileHeaders call, casting the reply to
            /// GetFileCabinetProfileHeadersResponse; another type raises InvalidCastException.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetFileCabinetProfileHeadersResponse EndGetFileCabinetProfileHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetFileCabinetProfileHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetFileCabinetProfileHeadersResponse)(base.EndInvoke("GetFileCabinetProfileHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetFileCabinetProfiles" and returns the IAsyncResult to be passed to
            /// EndGetFileCabinetProfiles.
            /// </summary>
            public System.IAsyncResult BeginGetFileCabinetProfiles(RalviVik.WAFServices.Clients.GetFileCabinetProfilesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetFileCabinetProfiles", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetFileCabinetProfiles call; the name literal matches the Begin side,
            /// and the result is cast to GetFileCabinetProfilesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetFileCabinetProfilesResponse EndGetFileCabinetProfiles(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetFileCabinetProfilesResponse _result = ((RalviVik.WAFServices.Clients.GetFileCabinetProfilesResponse)(base.EndInvoke("GetFileCabinetProfiles", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveFileCabinetProfile" with the request stored as given in slot 0.
            /// </summary>
            public System.IAsyncResult BeginSaveFileCabinetProfile(RalviVik.WAFServices.Clients.SaveFileCabinetProfileRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveFileCabinetProfile", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveFileCabinetProfile call and returns the reply cast to
            /// SaveFileCabinetProfileResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveFileCabinetProfileResponse EndSaveFileCabinetProfile(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveFileCabinetProfileResponse _result = ((RalviVik.WAFServices.Clients.SaveFileCabinetProfileResponse)(base.EndInvoke("SaveFileCabinetProfile", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteFileCabinetProfiles" without waiting; completion is collected through
            /// EndDeleteFileCabinetProfiles.
            /// </summary>
            public System.IAsyncResult BeginDeleteFileCabinetProfiles(RalviVik.WAFServices.Clients.DeleteFileCabinetProfilesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteFileCabinetProfiles", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteFileCabinetProfiles call begun with the matching Begin method,
            /// returning DeleteFileCabinetProfilesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteFileCabinetProfilesResponse EndDeleteFileCabinetProfiles(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteFileCabinetProfilesResponse _result = ((RalviVik.WAFServices.Clients.DeleteFileCabinetProfilesResponse)(base.EndInvoke("DeleteFileCabinetProfiles", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetFileCabinetHeaders", passing the request at index 0 and the caller's
            /// callback and state through.
            /// </summary>
            public System.IAsyncResult BeginGetFileCabinetHeaders(RalviVik.WAFServices.Clients.GetFileCabinetHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetFileCabinetHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetFileCabinetHeaders call; the zero-length array brings nothing back,
            /// and the reply is cast to GetFileCabinetHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetFileCabinetHeadersResponse EndGetFileCabinetHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetFileCabinetHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetFileCabinetHeadersResponse)(base.EndInvoke("GetFileCabinetHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetFileCabinets" and returns the IAsyncResult immediately.
            /// </summary>
            public System.IAsyncResult BeginGetFileCabinets(RalviVik.WAFServices.Clients.GetFileCabinetsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetFileCabinets", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetFileCabinets call, returning EndInvoke's result as
            /// GetFileCabinetsResponse; null passes through the cast.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetFileCabinetsResponse EndGetFileCabinets(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetFileCabinetsResponse _result = ((RalviVik.WAFServices.Clients.GetFileCabinetsResponse)(base.EndInvoke("GetFileCabinets", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveFileCabinet" with a fresh argument array so overlapping calls stay
            /// separate.
            /// </summary>
            public System.IAsyncResult BeginSaveFileCabinet(RalviVik.WAFServices.Clients.SaveFileCabinetRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveFileCabinet", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveFileCabinet call; the IAsyncResult must be from
            /// BeginSaveFileCabinet, and the result is cast to SaveFileCabinetResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveFileCabinetResponse EndSaveFileCabinet(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveFileCabinetResponse _result = ((RalviVik.WAFServices.Clients.SaveFileCabinetResponse)(base.EndInvoke("SaveFileCabinet", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteFileCabinets", returning the handle EndDeleteFileCabinets needs.
            /// </summary>
            public System.IAsyncResult BeginDeleteFileCabinets(RalviVik.WAFServices.Clients.DeleteFileCabinetsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteFileCabinets", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteFileCabinets call and returns the reply as
            /// DeleteFileCabinetsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteFileCabinetsResponse EndDeleteFileCabinets(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteFileCabinetsResponse _result = ((RalviVik.WAFServices.Clients.DeleteFileCabinetsResponse)(base.EndInvoke("DeleteFileCabinets", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetSearchDialogHeaders" with the request at index 0.
            /// </summary>
            public System.IAsyncResult BeginGetSearchDialogHeaders(RalviVik.WAFServices.Clients.GetSearchDialogHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSearchDialogHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSearchDialogHeaders call; the cast defines the return type
            /// GetSearchDialogHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSearchDialogHeadersResponse EndGetSearchDialogHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSearchDialogHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetSearchDialogHeadersResponse)(base.EndInvoke("GetSearchDialogHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetSearchDialog" (singular), which is a separate operation from
            /// "GetSearchDialogs"; the literals must not be swapped between the two pairs.
            /// </summary>
            public System.IAsyncResult BeginGetSearchDialog(RalviVik.WAFServices.Clients.GetSearchDialogRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSearchDialog", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSearchDialog call and returns the reply cast to
            /// GetSearchDialogResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSearchDialogResponse EndGetSearchDialog(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSearchDialogResponse _result = ((RalviVik.WAFServices.Clients.GetSearchDialogResponse)(base.EndInvoke("GetSearchDialog", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetSearchDialogs" (plural). The blocking GetSearchDialogs above is built on
            /// this method with null callback and state.
            /// </summary>
            public System.IAsyncResult BeginGetSearchDialogs(RalviVik.WAFServices.Clients.GetSearchDialogsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSearchDialogs", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetSearchDialogs call for both asynchronous callers and the blocking
            /// wrapper, casting to GetSearchDialogsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetSearchDialogsResponse EndGetSearchDialogs(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetSearchDialogsResponse _result = ((RalviVik.WAFServices.Clients.GetSearchDialogsResponse)(base.EndInvoke("GetSearchDialogs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveSearchDialog" and returns at once with the IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginSaveSearchDialog(RalviVik.WAFServices.Clients.SaveSearchDialogRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveSearchDialog", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveSearchDialog call; the literal matches the Begin side, and the reply
            /// is cast to SaveSearchDialogResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveSearchDialogResponse EndSaveSearchDialog(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveSearchDialogResponse _result = ((RalviVik.WAFServices.Clients.SaveSearchDialogResponse)(base.EndInvoke("SaveSearchDialog", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteSearchDialogs" with the request in slot 0 and callback and state
            /// forwarded.
            /// </summary>
            public System.IAsyncResult BeginDeleteSearchDialogs(RalviVik.WAFServices.Clients.DeleteSearchDialogsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteSearchDialogs", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteSearchDialogs call and returns EndInvoke's result as
            /// DeleteSearchDialogsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteSearchDialogsResponse EndDeleteSearchDialogs(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteSearchDialogsResponse _result = ((RalviVik.WAFServices.Clients.DeleteSearchDialogsResponse)(base.EndInvoke("DeleteSearchDialogs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetStoreDialogHeaders" without waiting and returns the IAsyncResult for
            /// EndGetStoreDialogHeaders.
            /// </summary>
            public System.IAsyncResult BeginGetStoreDialogHeaders(RalviVik.WAFServices.Clients.GetStoreDialogHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetStoreDialogHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetStoreDialogHeaders call, casting the reply to
            /// GetStoreDialogHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetStoreDialogHeadersResponse EndGetStoreDialogHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetStoreDialogHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetStoreDialogHeadersResponse)(base.EndInvoke("GetStoreDialogHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetStoreDialog" (singular), a different operation from "GetStoreDialogs";
            /// each pair keeps its own literal.
            /// </summary>
            public System.IAsyncResult BeginGetStoreDialog(RalviVik.WAFServices.Clients.GetStoreDialogRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetStoreDialog", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetStoreDialog call and returns the result cast to
            /// GetStoreDialogResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetStoreDialogResponse EndGetStoreDialog(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetStoreDialogResponse _result = ((RalviVik.WAFServices.Clients.GetStoreDialogResponse)(base.EndInvoke("GetStoreDialog", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetStoreDialogs" (plural); the blocking GetStoreDialogs above relies on this
            /// method with null callback and state.
            /// </summary>
            public System.IAsyncResult BeginGetStoreDialogs(RalviVik.WAFServices.Clients.GetStoreDialogsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetStoreDialogs", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetStoreDialogs call for both asynchronous and blocking callers,
            /// returning GetStoreDialogsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetStoreDialogsResponse EndGetStoreDialogs(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetStoreDialogsResponse _result = ((RalviVik.WAFServices.Clients.GetStoreDialogsResponse)(base.EndInvoke("GetStoreDialogs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveStoreDialog" using a fresh one-element array for the request.
            /// </summary>
            public System.IAsyncResult BeginSaveStoreDialog(RalviVik.WAFServices.Clients.SaveStoreDialogRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveStoreDialog", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveStoreDialog call; the IAsyncResult must come from
            /// BeginSaveStoreDialog, and the reply is cast to SaveStoreDialogResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveStoreDialogResponse EndSaveStoreDialog(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveStoreDialogResponse _result = ((RalviVik.WAFServices.Clients.SaveStoreDialogResponse)(base.EndInvoke("SaveStoreDialog", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteStoreDialogs" and returns the pending call's IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginDeleteStoreDialogs(RalviVik.WAFServices.Clients.DeleteStoreDialogsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteStoreDialogs", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteStoreDialogs call and returns the reply as
            /// DeleteStoreDialogsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteStoreDialogsResponse EndDeleteStoreDialogs(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteStoreDialogsResponse _result = ((RalviVik.WAFServices.Clients.DeleteStoreDialogsResponse)(base.EndInvoke("DeleteStoreDialogs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetResultListHeaders". The blocking GetResultListHeaders below goes through
            /// this method too.
            /// </summary>
            public System.IAsyncResult BeginGetResultListHeaders(RalviVik.WAFServices.Clients.GetResultListHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetResultListHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetResultListHeaders call for both the asynchronous path and the
            /// blocking wrapper, casting to GetResultListHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetResultListHeadersResponse EndGetResultListHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetResultListHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetResultListHeadersResponse)(base.EndInvoke("GetResultListHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Blocking form of GetResultListHeaders: Begin is called with no callback or state and
            /// End immediately on its IAsyncResult, so the caller waits for the response.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetResultListHeadersResponse GetResultListHeaders(RalviVik.WAFServices.Clients.GetResultListHeadersRequest request) {
                return this.EndGetResultListHeaders(this.BeginGetResultListHeaders(request, null, null));
            }
            
            /// <summary>
            /// Starts "GetResultList" (singular), separate from "GetResultLists"; the request goes
            /// in slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetResultList(RalviVik.WAFServices.Clients.GetResultListRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetResultList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetResultList call and returns the reply cast to GetResultListResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetResultListResponse EndGetResultList(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetResultListResponse _result = ((RalviVik.WAFServices.Clients.GetResultListResponse)(base.EndInvoke("GetResultList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetResultLists" (plural) and returns the IAsyncResult for EndGetResultLists.
            /// </summary>
            public System.IAsyncResult BeginGetResultLists(RalviVik.WAFServices.Clients.GetResultListsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetResultLists", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetResultLists call; the literal matches the Begin side, and the reply
            /// is cast to GetResultListsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetResultListsResponse EndGetResultLists(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetResultListsResponse _result = ((RalviVik.WAFServices.Clients.GetResultListsResponse)(base.EndInvoke("GetResultLists", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetTreeViewHeaders", forwarding callback and state as given.
            /// </summary>
            public System.IAsyncResult BeginGetTreeViewHeaders(RalviVik.WAFServices.Clients.GetTreeViewHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetTreeViewHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetTreeViewHeaders call and returns EndInvoke's result as
            /// GetTreeViewHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetTreeViewHeadersResponse EndGetTreeViewHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetTreeViewHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetTreeViewHeadersResponse)(base.EndInvoke("GetTreeViewHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetTreeView" (singular), with the request at index 0 of a fresh array.
            /// </summary>
            public System.IAsyncResult BeginGetTreeView(RalviVik.WAFServices.Clients.GetTreeViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetTreeView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetTreeView call, casting the reply to GetTreeViewResponse; null passes
            /// through.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetTreeViewResponse EndGetTreeView(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetTreeViewResponse _result = ((RalviVik.WAFServices.Clients.GetTreeViewResponse)(base.EndInvoke("GetTreeView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetTreeViews" (plural) without blocking.
            /// </summary>
            public System.IAsyncResult BeginGetTreeViews(RalviVik.WAFServices.Clients.GetTreeViewsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetTreeViews", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetTreeViews call; the IAsyncResult must be from BeginGetTreeViews, and
            /// the reply is cast to GetTreeViewsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetTreeViewsResponse EndGetTreeViews(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetTreeViewsResponse _result = ((RalviVik.WAFServices.Clients.GetTreeViewsResponse)(base.EndInvoke("GetTreeViews", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetInfoDialogHeaders" and returns immediately with the IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginGetInfoDialogHeaders(RalviVik.WAFServices.Clients.GetInfoDialogHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetInfoDialogHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetInfoDialogHeaders call and returns the reply as
            /// GetInfoDialogHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetInfoDialogHeadersResponse EndGetInfoDialogHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetInfoDialogHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetInfoDialogHeadersResponse)(base.EndInvoke("GetInfoDialogHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetInfoDialog" (singular), a different operation from "GetInfoDialogs".
            /// </summary>
            public System.IAsyncResult BeginGetInfoDialog(RalviVik.WAFServices.Clients.GetInfoDialogRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetInfoDialog", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetInfoDialog call, returning EndInvoke's result cast to
            /// GetInfoDialogResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetInfoDialogResponse EndGetInfoDialog(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetInfoDialogResponse _result = ((RalviVik.WAFServices.Clients.GetInfoDialogResponse)(base.EndInvoke("GetInfoDialog", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetInfoDialogs" (plural); the blocking GetInfoDialogs above calls this with
            /// null callback and state.
            /// </summary>
            public System.IAsyncResult BeginGetInfoDialogs(RalviVik.WAFServices.Clients.GetInfoDialogsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetInfoDialogs", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetInfoDialogs call for both asynchronous and blocking callers, casting
            /// to GetInfoDialogsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetInfoDialogsResponse EndGetInfoDialogs(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetInfoDialogsResponse _result = ((RalviVik.WAFServices.Clients.GetInfoDialogsResponse)(base.EndInvoke("GetInfoDialogs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetTaskListHeaders" with the request in slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetTaskListHeaders(RalviVik.WAFServices.Clients.GetTaskListHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetTaskListHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetTaskListHeaders call and returns the reply as
            /// GetTaskListHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetTaskListHeadersResponse EndGetTaskListHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetTaskListHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetTaskListHeadersResponse)(base.EndInvoke("GetTaskListHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetTaskList" (singular), separate from "GetTaskLists"; each call allocates
            /// its own argument array.
            /// </summary>
            public System.IAsyncResult BeginGetTaskList(RalviVik.WAFServices.Clients.GetTaskListRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetTaskList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetTaskList call; the literal matches BeginGetTaskList, and the reply is
            /// cast to GetTaskListResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetTaskListResponse EndGetTaskList(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetTaskListResponse _result = ((RalviVik.WAFServices.Clients.GetTaskListResponse)(base.EndInvoke("GetTaskList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetTaskLists" (plural) and returns the IAsyncResult for EndGetTaskLists.
            /// </summary>
            public System.IAsyncResult BeginGetTaskLists(RalviVik.WAFServices.Clients.GetTaskListsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetTaskLists", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetTaskLists call and returns EndInvoke's result as
            /// GetTaskListsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetTaskListsResponse EndGetTaskLists(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetTaskListsResponse _result = ((RalviVik.WAFServices.Clients.GetTaskListsResponse)(base.EndInvoke("GetTaskLists", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveTaskList", forwarding callback and state unchanged.
            /// </summary>
            public System.IAsyncResult BeginSaveTaskList(RalviVik.WAFServices.Clients.SaveTaskListRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveTaskList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveTaskList call, casting the reply to SaveTaskListResponse; another
            /// type raises InvalidCastException.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveTaskListResponse EndSaveTaskList(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveTaskListResponse _result = ((RalviVik.WAFServices.Clients.SaveTaskListResponse)(base.EndInvoke("SaveTaskList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteTaskLists" and returns without waiting.
            /// </summary>
            public System.IAsyncResult BeginDeleteTaskLists(RalviVik.WAFServices.Clients.DeleteTaskListsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteTaskLists", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteTaskLists call; the IAsyncResult must be from
            /// BeginDeleteTaskLists, and the reply is cast to DeleteTaskListsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteTaskListsResponse EndDeleteTaskLists(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteTaskListsResponse _result = ((RalviVik.WAFServices.Clients.DeleteTaskListsResponse)(base.EndInvoke("DeleteTaskLists", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "ChangeUserPassword", a separate operation from "ChangeOnlineLoginPassword",
            /// with the request in slot 0.
            /// </summary>
            public System.IAsyncResult BeginChangeUserPassword(RalviVik.WAFServices.Clients.ChangeUserPasswordRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ChangeUserPassword", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a ChangeUserPassword call and returns the reply as
            /// ChangeUserPasswordResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.ChangeUserPasswordResponse EndChangeUserPassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.ChangeUserPasswordResponse _result = ((RalviVik.WAFServices.Clients.ChangeUserPasswordResponse)(base.EndInvoke("ChangeUserPassword", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetPictures" and returns the IAsyncResult for EndGetPictures.
            /// </summary>
            public System.IAsyncResult BeginGetPictures(RalviVik.WAFServices.Clients.GetPicturesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetPictures", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetPictures call, returning EndInvoke's result cast to
            /// GetPicturesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetPicturesResponse EndGetPictures(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetPicturesResponse _result = ((RalviVik.WAFServices.Clients.GetPicturesResponse)(base.EndInvoke("GetPictures", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SetPicture" with the request at index 0 of a fresh array.
            /// </summary>
            public System.IAsyncResult BeginSetPicture(RalviVik.WAFServices.Clients.SetPictureRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SetPicture", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SetPicture call; the literal matches the Begin side, and the reply is
            /// cast to SetPictureResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SetPictureResponse EndSetPicture(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SetPictureResponse _result = ((RalviVik.WAFServices.Clients.SetPictureResponse)(base.EndInvoke("SetPicture", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetUserHeaders"; the blocking GetUserHeaders below is built on this method.
            /// </summary>
            public System.IAsyncResult BeginGetUserHeaders(RalviVik.WAFServices.Clients.GetUserHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetUserHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetUserHeaders call for both the asynchronous path and the blocking
            /// wrapper, casting to GetUserHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetUserHeadersResponse EndGetUserHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetUserHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetUserHeadersResponse)(base.EndInvoke("GetUserHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Blocking form of GetUserHeaders: it starts the call without a callback and ends it
            /// immediately on the same IAsyncResult, so the caller waits for the response.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetUserHeadersResponse GetUserHeaders(RalviVik.WAFServices.Clients.GetUserHeadersRequest request) {
                return this.EndGetUserHeaders(this.BeginGetUserHeaders(request, null, null));
            }
            
            /// <summary>
            /// Starts "GetUsers", forwarding callback and state and returning the IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginGetUsers(RalviVik.WAFServices.Clients.GetUsersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetUsers", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetUsers call and returns the reply as GetUsersResponse; null passes
            /// through the cast.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetUsersResponse EndGetUsers(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetUsersResponse _result = ((RalviVik.WAFServices.Clients.GetUsersResponse)(base.EndInvoke("GetUsers", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveUser" with the request stored as given in slot 0.
            /// </summary>
            public System.IAsyncResult BeginSaveUser(RalviVik.WAFServices.Clients.SaveUserRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveUser", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveUser call; the IAsyncResult must come from BeginSaveUser, and the
            /// reply is cast to SaveUserResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveUserResponse EndSaveUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveUserResponse _result = ((RalviVik.WAFServices.Clients.SaveUserResponse)(base.EndInvoke("SaveUser", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteUsers" and returns at once.
            /// </summary>
            public System.IAsyncResult BeginDeleteUsers(RalviVik.WAFServices.Clients.DeleteUsersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteUsers", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteUsers call and returns EndInvoke's result as DeleteUsersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteUsersResponse EndDeleteUsers(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteUsersResponse _result = ((RalviVik.WAFServices.Clients.DeleteUsersResponse)(base.EndInvoke("DeleteUsers", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetTrustedUserHeaders" with a fresh one-element array.
            /// </summary>
            public System.IAsyncResult BeginGetTrustedUserHeaders(RalviVik.WAFServices.Clients.GetTrustedUserHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetTrustedUserHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetTrustedUserHeaders call, casting the reply to
            /// GetTrustedUserHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetTrustedUserHeadersResponse EndGetTrustedUserHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetTrustedUserHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetTrustedUserHeadersResponse)(base.EndInvoke("GetTrustedUserHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetTrustedUsers" and returns the handle EndGetTrustedUsers needs.
            /// </summary>
            public System.IAsyncResult BeginGetTrustedUsers(RalviVik.WAFServices.Clients.GetTrustedUsersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetTrustedUsers", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetTrustedUsers call; the literal matches the Begin side, and the reply
            /// is cast to GetTrustedUsersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetTrustedUsersResponse EndGetTrustedUsers(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetTrustedUsersResponse _result = ((RalviVik.WAFServices.Clients.GetTrustedUsersResponse)(base.EndInvoke("GetTrustedUsers", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetRoleHeaders" with the request in slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetRoleHeaders(RalviVik.WAFServices.Clients.GetRoleHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetRoleHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetRoleHeaders call and returns the reply as GetRoleHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetRoleHeadersResponse EndGetRoleHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetRoleHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetRoleHeadersResponse)(base.EndInvoke("GetRoleHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetRoles", forwarding callback and state as received.
            /// </summary>
            public System.IAsyncResult BeginGetRoles(RalviVik.WAFServices.Clients.GetRolesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetRoles", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetRoles call, returning EndInvoke's result cast to GetRolesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetRolesResponse EndGetRoles(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetRolesResponse _result = ((RalviVik.WAFServices.Clients.GetRolesResponse)(base.EndInvoke("GetRoles", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveRole" and returns the IAsyncResult immediately.
            /// </summary>
            public System.IAsyncResult BeginSaveRole(RalviVik.WAFServices.Clients.SaveRoleRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveRole", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveRole call; the IAsyncResult must be from BeginSaveRole, and the
            /// reply is cast to SaveRoleResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveRoleResponse EndSaveRole(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveRoleResponse _result = ((RalviVik.WAFServices.Clients.SaveRoleResponse)(base.EndInvoke("SaveRole", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteRoles" with the request at index 0.
            /// </summary>
            public System.IAsyncResult BeginDeleteRoles(RalviVik.WAFServices.Clients.DeleteRolesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteRoles", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteRoles call and returns the reply as DeleteRolesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteRolesResponse EndDeleteRoles(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteRolesResponse _result = ((RalviVik.WAFServices.Clients.DeleteRolesResponse)(base.EndInvoke("DeleteRoles", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Blocking form of GetOCRTemplates: BeginGetOCRTemplates with null callback and state,
            /// followed at once by EndGetOCRTemplates on the same IAsyncResult.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOCRTemplatesResponse GetOCRTemplates(RalviVik.WAFServices.Clients.GetOCRTemplatesRequest request) {
                return this.EndGetOCRTemplates(this.BeginGetOCRTemplates(request, null, null));
            }
            
            /// <summary>
            /// Blocking form of HasLicenseInstalled, chaining its Begin and End methods so the
            /// caller receives the HasLicenseInstalledResponse only after the call completes.
            /// </summary>
            public RalviVik.WAFServices.Clients.HasLicenseInstalledResponse HasLicenseInstalled(RalviVik.WAFServices.Clients.HasLicenseInstalledRequest request) {
                return this.EndHasLicenseInstalled(this.BeginHasLicenseInstalled(request, null, null));
            }
            
            /// <summary>
            /// Blocking form of HasAdminRight: no callback or state is supplied, and
            /// EndHasAdminRight is called directly on the returned IAsyncResult.
            /// </summary>
            public RalviVik.WAFServices.Clients.HasAdminRightResponse HasAdminRight(RalviVik.WAFServices.Clients.HasAdminRightRequest request) {
                return this.EndHasAdminRight(this.BeginHasAdminRight(request, null, null));
            }
            
            /// <summary>
            /// Starts "SaveOutlookConfiguration" with the request in a fresh one-slot array.
            /// </summary>
            public System.IAsyncResult BeginSaveOutlookConfiguration(RalviVik.WAFServices.Clients.SaveOutlookConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveOutlookConfiguration", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveOutlookConfiguration call, casting the reply to
            /// SaveOutlookConfigurationResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveOutlookConfigurationResponse EndSaveOutlookConfiguration(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveOutlookConfigurationResponse _result = ((RalviVik.WAFServices.Clients.SaveOutlookConfigurationResponse)(base.EndInvoke("SaveOutlookConfiguration", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteOutlookConfigurations" and returns without waiting.
            /// </summary>
            public System.IAsyncResult BeginDeleteOutlookConfigurations(RalviVik.WAFServices.Clients.DeleteOutlookConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteOutlookConfigurations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteOutlookConfigurations call; the literal matches the Begin side,
            /// and the reply is cast to DeleteOutlookConfigurationsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteOutlookConfigurationsResponse EndDeleteOutlookConfigurations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteOutlookConfigurationsResponse _result = ((RalviVik.WAFServices.Clients.DeleteOutlookConfigurationsResponse)(base.EndInvoke("DeleteOutlookConfigurations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetOutlookAccessHeaders", forwarding callback and state unchanged.
            /// </summary>
            public System.IAsyncResult BeginGetOutlookAccessHeaders(RalviVik.WAFServices.Clients.GetOutlookAccessHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOutlookAccessHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetOutlookAccessHeaders call and returns the reply as
            /// GetOutlookAccessHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOutlookAccessHeadersResponse EndGetOutlookAccessHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetOutlookAccessHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetOutlookAccessHeadersResponse)(base.EndInvoke("GetOutlookAccessHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetOutlookAccessSettings" with the request at index 0.
            /// </summary>
            public System.IAsyncResult BeginGetOutlookAccessSettings(RalviVik.WAFServices.Clients.GetOutlookAccessSettingsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetOutlookAccessSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetOutlookAccessSettings call, returning EndInvoke's result cast to
            /// GetOutlookAccessSettingsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetOutlookAccessSettingsResponse EndGetOutlookAccessSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetOutlookAccessSettingsResponse _result = ((RalviVik.WAFServices.Clients.GetOutlookAccessSettingsResponse)(base.EndInvoke("GetOutlookAccessSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveOutlookAccessSetting" and returns the IAsyncResult for
            /// EndSaveOutlookAccessSetting.
            /// </summary>
            public System.IAsyncResult BeginSaveOutlookAccessSetting(RalviVik.WAFServices.Clients.SaveOutlookAccessSettingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveOutlookAccessSetting", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveOutlookAccessSetting call; the IAsyncResult must be from the
            /// matching Begin method, and the reply is cast to SaveOutlookAccessSettingResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveOutlookAccessSettingResponse EndSaveOutlookAccessSetting(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveOutlookAccessSettingResponse _result = ((RalviVik.WAFServices.Clients.SaveOutlookAccessSettingResponse)(base.EndInvoke("SaveOutlookAccessSetting", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteOutlookAccessSettings" with a fresh argument array.
            /// </summary>
            public System.IAsyncResult BeginDeleteOutlookAccessSettings(RalviVik.WAFServices.Clients.DeleteOutlookAccessSettingsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteOutlookAccessSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteOutlookAccessSettings call and returns the reply as
            /// DeleteOutlookAccessSettingsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteOutlookAccessSettingsResponse EndDeleteOutlookAccessSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteOutlookAccessSettingsResponse _result = ((RalviVik.WAFServices.Clients.DeleteOutlookAccessSettingsResponse)(base.EndInvoke("DeleteOutlookAccessSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetPrinterConfigurationHeaders" and returns immediately.
            /// </summary>
            public System.IAsyncResult BeginGetPrinterConfigurationHeaders(RalviVik.WAFServices.Clients.GetPrinterConfigurationHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetPrinterConfigurationHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetPrinterConfigurationHeaders call, casting the reply to
            /// GetPrinterConfigurationHeadersResponse; null passes through.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetPrinterConfigurationHeadersResponse EndGetPrinterConfigurationHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetPrinterConfigurationHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetPrinterConfigurationHeadersResponse)(base.EndInvoke("GetPrinterConfigurationHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetPrinterConfigurations" with the request in slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetPrinterConfigurations(RalviVik.WAFServices.Clients.GetPrinterConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetPrinterConfigurations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetPrinterConfigurations call; the literal matches the Begin side, and
            /// the reply is cast to GetPrinterConfigurationsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetPrinterConfigurationsResponse EndGetPrinterConfigurations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetPrinterConfigurationsResponse _result = ((RalviVik.WAFServices.Clients.GetPrinterConfigurationsResponse)(base.EndInvoke("GetPrinterConfigurations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SavePrinterConfiguration", forwarding callback and state.
            /// </summary>
            public System.IAsyncResult BeginSavePrinterConfiguration(RalviVik.WAFServices.Clients.SavePrinterConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SavePrinterConfiguration", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SavePrinterConfiguration call and returns the reply as
            /// SavePrinterConfigurationResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SavePrinterConfigurationResponse EndSavePrinterConfiguration(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SavePrinterConfigurationResponse _result = ((RalviVik.WAFServices.Clients.SavePrinterConfigurationResponse)(base.EndInvoke("SavePrinterConfiguration", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeletePrinterConfigurations" and returns the pending call's IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginDeletePrinterConfigurations(RalviVik.WAFServices.Clients.DeletePrinterConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeletePrinterConfigurations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeletePrinterConfigurations call, returning EndInvoke's result cast to
            /// DeletePrinterConfigurationsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeletePrinterConfigurationsResponse EndDeletePrinterConfigurations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeletePrinterConfigurationsResponse _result = ((RalviVik.WAFServices.Clients.DeletePrinterConfigurationsResponse)(base.EndInvoke("DeletePrinterConfigurations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetProcessDefinitions" with the request at index 0 of a new array.
            /// </summary>
            public System.IAsyncResult BeginGetProcessDefinitions(RalviVik.WAFServices.Clients.GetProcessDefinitionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetProcessDefinitions", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetProcessDefinitions call; the IAsyncResult must come from
            /// BeginGetProcessDefinitions, and the reply is cast to GetProcessDefinitionsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetProcessDefinitionsResponse EndGetProcessDefinitions(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetProcessDefinitionsResponse _result = ((RalviVik.WAFServices.Clients.GetProcessDefinitionsResponse)(base.EndInvoke("GetProcessDefinitions", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetImportConfigurationHeaders" without waiting.
            /// </summary>
            public System.IAsyncResult BeginGetImportConfigurationHeaders(RalviVik.WAFServices.Clients.GetImportConfigurationHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetImportConfigurationHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetImportConfigurationHeaders call and returns the reply as
            /// GetImportConfigurationHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetImportConfigurationHeadersResponse EndGetImportConfigurationHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetImportConfigurationHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetImportConfigurationHeadersResponse)(base.EndInvoke("GetImportConfigurationHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetImportConfigurations" and returns the IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginGetImportConfigurations(RalviVik.WAFServices.Clients.GetImportConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetImportConfigurations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetImportConfigurations call, casting the reply to
            /// GetImportConfigurationsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetImportConfigurationsResponse EndGetImportConfigurations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetImportConfigurationsResponse _result = ((RalviVik.WAFServices.Clients.GetImportConfigurationsResponse)(base.EndInvoke("GetImportConfigurations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveImportConfiguration" with the request in slot 0.
            /// </summary>
            public System.IAsyncResult BeginSaveImportConfiguration(RalviVik.WAFServices.Clients.SaveImportConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveImportConfiguration", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveImportConfiguration call; the literal matches the Begin side, and
            /// the reply is cast to SaveImportConfigurationResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveImportConfigurationResponse EndSaveImportConfiguration(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveImportConfigurationResponse _result = ((RalviVik.WAFServices.Clients.SaveImportConfigurationResponse)(base.EndInvoke("SaveImportConfiguration", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteImportConfigurations", forwarding callback and state unchanged.
            /// </summary>
            public System.IAsyncResult BeginDeleteImportConfigurations(RalviVik.WAFServices.Clients.DeleteImportConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteImportConfigurations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteImportConfigurations call and returns the reply as
            /// DeleteImportConfigurationsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteImportConfigurationsResponse EndDeleteImportConfigurations(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteImportConfigurationsResponse _result = ((RalviVik.WAFServices.Clients.DeleteImportConfigurationsResponse)(base.EndInvoke("DeleteImportConfigurations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetImapConnectionHeaders" with a fresh one-element array.
            /// </summary>
            public System.IAsyncResult BeginGetImapConnectionHeaders(RalviVik.WAFServices.Clients.GetImapConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetImapConnectionHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetImapConnectionHeaders call, returning EndInvoke's result cast to
            /// GetImapConnectionHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetImapConnectionHeadersResponse EndGetImapConnectionHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetImapConnectionHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetImapConnectionHeadersResponse)(base.EndInvoke("GetImapConnectionHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetImapConnections" and returns immediately with the IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginGetImapConnections(RalviVik.WAFServices.Clients.GetImapConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetImapConnections", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetImapConnections call; the IAsyncResult must be from
            /// BeginGetImapConnections, and the reply is cast to GetImapConnectionsResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetImapConnectionsResponse EndGetImapConnections(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetImapConnectionsResponse _result = ((RalviVik.WAFServices.Clients.GetImapConnectionsResponse)(base.EndInvoke("GetImapConnections", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveImapConnection" with the request at index 0.
            /// </summary>
            public System.IAsyncResult BeginSaveImapConnection(RalviVik.WAFServices.Clients.SaveImapConnectionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveImapConnection", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveImapConnection call and returns the reply as
            /// SaveImapConnectionResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveImapConnectionResponse EndSaveImapConnection(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveImapConnectionResponse _result = ((RalviVik.WAFServices.Clients.SaveImapConnectionResponse)(base.EndInvoke("SaveImapConnection", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteImapConnections", forwarding callback and state.
            /// </summary>
            public System.IAsyncResult BeginDeleteImapConnections(RalviVik.WAFServices.Clients.DeleteImapConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteImapConnections", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteImapConnections call, casting the reply to
            /// DeleteImapConnectionsResponse; null passes through.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteImapConnectionsResponse EndDeleteImapConnections(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteImapConnectionsResponse _result = ((RalviVik.WAFServices.Clients.DeleteImapConnectionsResponse)(base.EndInvoke("DeleteImapConnections", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetImapServers" and returns the handle for EndGetImapServers.
            /// </summary>
            public System.IAsyncResult BeginGetImapServers(RalviVik.WAFServices.Clients.GetImapServersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetImapServers", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetImapServers call; the literal matches the Begin side, and the reply
            /// is cast to GetImapServersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetImapServersResponse EndGetImapServers(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetImapServersResponse _result = ((RalviVik.WAFServices.Clients.GetImapServersResponse)(base.EndInvoke("GetImapServers", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetDWRequestLiteHeaders" with the request in slot 0 of a fresh array.
            /// </summary>
            public System.IAsyncResult BeginGetDWRequestLiteHeaders(RalviVik.WAFServices.Clients.GetDWRequestLiteHeadersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDWRequestLiteHeaders", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetDWRequestLiteHeaders call and returns the reply as
            /// GetDWRequestLiteHeadersResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetDWRequestLiteHeadersResponse EndGetDWRequestLiteHeaders(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetDWRequestLiteHeadersResponse _result = ((RalviVik.WAFServices.Clients.GetDWRequestLiteHeadersResponse)(base.EndInvoke("GetDWRequestLiteHeaders", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "GetDWRequestLites" without waiting.
            /// </summary>
            public System.IAsyncResult BeginGetDWRequestLites(RalviVik.WAFServices.Clients.GetDWRequestLitesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDWRequestLites", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a GetDWRequestLites call, returning EndInvoke's result cast to
            /// GetDWRequestLitesResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.GetDWRequestLitesResponse EndGetDWRequestLites(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.GetDWRequestLitesResponse _result = ((RalviVik.WAFServices.Clients.GetDWRequestLitesResponse)(base.EndInvoke("GetDWRequestLites", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "SaveDWRequestLite" and returns the IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginSaveDWRequestLite(RalviVik.WAFServices.Clients.SaveDWRequestLiteRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveDWRequestLite", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a SaveDWRequestLite call; the IAsyncResult must be from
            /// BeginSaveDWRequestLite, and the reply is cast to SaveDWRequestLiteResponse.
            /// </summary>
            public RalviVik.WAFServices.Clients.SaveDWRequestLiteResponse EndSaveDWRequestLite(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.SaveDWRequestLiteResponse _result = ((RalviVik.WAFServices.Clients.SaveDWRequestLiteResponse)(base.EndInvoke("SaveDWRequestLite", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts "DeleteDWRequestLites" with the request at index 0, forwarding callback and
            /// state.
            /// </summary>
            public System.IAsyncResult BeginDeleteDWRequestLites(RalviVik.WAFServices.Clients.DeleteDWRequestLitesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteDWRequestLites", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a DeleteDWRequestLites call and returns the reply as
            /// DeleteDWRequestLitesResponse; an object of another type raises InvalidCastException
            /// on the cast.
            /// </summary>
            public RalviVik.WAFServices.Clients.DeleteDWRequestLitesResponse EndDeleteDWRequestLites(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.Clients.DeleteDWRequestLitesResponse _result = ((RalviVik.WAFServices.Clients.DeleteDWRequestLitesResponse)(base.EndInvoke("DeleteDWRequestLites", _args, result)));
                return _result;
            }
            
        }
    }
}
