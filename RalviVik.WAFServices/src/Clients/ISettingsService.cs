namespace RalviVik.WAFServices.Clients {
    
    /// <summary>
    /// The settings service contract as the proxy calls it: a Begin/End pair for each operation,
    /// and a synchronous form besides for the operations the desktop SmartConnect plug-in calls.
    /// The faults are those the service declares for each operation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.ralvivik.com/services/settings", ConfigurationName="RalviVik.WAFServices.Clients.ISettingsService")]
    public interface ISettingsService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/Login", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/LoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWLoginException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/LoginDWLoginExceptionFault")]
        RalviVik.WAFServices.Clients.LoginResponse Login(RalviVik.WAFServices.Clients.LoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/Login", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/LoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWLoginException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/LoginDWLoginExceptionFault")]
        System.IAsyncResult BeginLogin(RalviVik.WAFServices.Clients.LoginRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.LoginResponse EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithToken", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWLoginException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithTokenDWLoginExceptionFault")]
        RalviVik.WAFServices.Clients.LoginWithTokenResponse LoginWithToken(RalviVik.WAFServices.Clients.LoginWithTokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithToken", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWLoginException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithTokenDWLoginExceptionFault")]
        System.IAsyncResult BeginLoginWithToken(RalviVik.WAFServices.Clients.LoginWithTokenRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.LoginWithTokenResponse EndLoginWithToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithWindowsAuthentication", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithWindowsAuthenticationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWLoginException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithWindowsAuthenticationDWLoginExceptionFault")]
        System.IAsyncResult BeginLoginWithWindowsAuthentication(RalviVik.WAFServices.Clients.LoginWithWindowsAuthenticationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.LoginWithWindowsAuthenticationResponse EndLoginWithWindowsAuthentication(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithOnlineAuthentication", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithOnlineAuthenticationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWLoginException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithOnlineAuthenticationDWLoginExceptionFault")]
        System.IAsyncResult BeginLoginWithOnlineAuthentication(RalviVik.WAFServices.Clients.LoginWithOnlineAuthenticationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.LoginWithOnlineAuthenticationResponse EndLoginWithOnlineAuthentication(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/CreateLoginToken", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/CreateLoginTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/CreateLoginTokenDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.CreateLoginTokenResponse CreateLoginToken(RalviVik.WAFServices.Clients.CreateLoginTokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/CreateLoginToken", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/CreateLoginTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/CreateLoginTokenDWSessionExceptionFault")]
        System.IAsyncResult BeginCreateLoginToken(RalviVik.WAFServices.Clients.CreateLoginTokenRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.CreateLoginTokenResponse EndCreateLoginToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/Logoff", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/LogoffResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/LogoffDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.LogoffResponse Logoff(RalviVik.WAFServices.Clients.LogoffRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/Logoff", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/LogoffResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/LogoffDWSessionExceptionFault")]
        System.IAsyncResult BeginLogoff(RalviVik.WAFServices.Clients.LogoffRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.LogoffResponse EndLogoff(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/Ping", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/PingDWSessionExceptionFault")]
        System.IAsyncResult BeginPing(RalviVik.WAFServices.Clients.PingRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.PingResponse EndPing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/AttachOnlineLogin", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/AttachOnlineLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/AttachOnlineLoginDWSessionExceptionFault")]
        System.IAsyncResult BeginAttachOnlineLogin(RalviVik.WAFServices.Clients.AttachOnlineLoginRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.AttachOnlineLoginResponse EndAttachOnlineLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeAttachOnlineLogin", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeAttachOnlineLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeAttachOnlineLoginDWSessionExceptionFault")]
        System.IAsyncResult BeginDeAttachOnlineLogin(RalviVik.WAFServices.Clients.DeAttachOnlineLoginRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeAttachOnlineLoginResponse EndDeAttachOnlineLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/ExistOnlineLogin", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/ExistOnlineLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ExistOnlineLoginDWSessionExceptionFault")]
        System.IAsyncResult BeginExistOnlineLogin(RalviVik.WAFServices.Clients.ExistOnlineLoginRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.ExistOnlineLoginResponse EndExistOnlineLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/RenameOnlineLogin", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/RenameOnlineLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/RenameOnlineLoginDWSessionExceptionFault")]
        System.IAsyncResult BeginRenameOnlineLogin(RalviVik.WAFServices.Clients.RenameOnlineLoginRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.RenameOnlineLoginResponse EndRenameOnlineLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginEMails", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginEMailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginEMailsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginEMailsDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginGetOnlineLoginEMails(RalviVik.WAFServices.Clients.GetOnlineLoginEMailsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOnlineLoginEMailsResponse EndGetOnlineLoginEMails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginFileCabinets", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginFileCabinetsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginFileCabinetsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginFileCabinetsDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginGetOnlineLoginFileCabinets(RalviVik.WAFServices.Clients.GetOnlineLoginFileCabinetsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOnlineLoginFileCabinetsResponse EndGetOnlineLoginFileCabinets(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/ChangeOnlineLoginPassword", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/ChangeOnlineLoginPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ChangeOnlineLoginPasswordDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ChangeOnlineLoginPasswordDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginChangeOnlineLoginPassword(RalviVik.WAFServices.Clients.ChangeOnlineLoginPasswordRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.ChangeOnlineLoginPasswordResponse EndChangeOnlineLoginPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginsByEMail", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginsByEMailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOnlineLoginsByEMailDWSessionExceptionFault")]
        System.IAsyncResult BeginGetOnlineLoginsByEMail(RalviVik.WAFServices.Clients.GetOnlineLoginsByEMailRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOnlineLoginsByEMailResponse EndGetOnlineLoginsByEMail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetAttachedOrganizations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetAttachedOrganizationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetAttachedOrganizationsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetAttachedOrganizationsDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetAttachedOrganizationsDWRightExceptionFault")]
        System.IAsyncResult BeginGetAttachedOrganizations(RalviVik.WAFServices.Clients.GetAttachedOrganizationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetAttachedOrganizationsResponse EndGetAttachedOrganizations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/ServerLogin", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/ServerLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWLoginException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ServerLoginDWLoginExceptionFault")]
        System.IAsyncResult BeginServerLogin(RalviVik.WAFServices.Clients.ServerLoginRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.ServerLoginResponse EndServerLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetAvailableOrganizations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetAvailableOrganizationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetAvailableOrganizationsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetAvailableOrganizations(RalviVik.WAFServices.Clients.GetAvailableOrganizationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetAvailableOrganizationsResponse EndGetAvailableOrganizations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOrganizationHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOrganizationHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOrganizationHeadersDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetOrganizationHeadersResponse GetOrganizationHeaders(RalviVik.WAFServices.Clients.GetOrganizationHeadersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOrganizationHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOrganizationHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOrganizationHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetOrganizationHeaders(RalviVik.WAFServices.Clients.GetOrganizationHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOrganizationHeadersResponse EndGetOrganizationHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOrganizations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOrganizationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOrganizationsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetOrganizations(RalviVik.WAFServices.Clients.GetOrganizationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOrganizationsResponse EndGetOrganizations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/CreateOrganization", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/CreateOrganizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/CreateOrganizationDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/CreateOrganizationDWRightExceptionFault")]
        System.IAsyncResult BeginCreateOrganization(RalviVik.WAFServices.Clients.CreateOrganizationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.CreateOrganizationResponse EndCreateOrganization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/UpdateOrganization", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/UpdateOrganizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/UpdateOrganizationDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/UpdateOrganizationDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/UpdateOrganizationDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginUpdateOrganization(RalviVik.WAFServices.Clients.UpdateOrganizationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.UpdateOrganizationResponse EndUpdateOrganization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetServerHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetServerHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetServerHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetServerHeaders(RalviVik.WAFServices.Clients.GetServerHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetServerHeadersResponse EndGetServerHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetServers", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetServersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetServersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetServers(RalviVik.WAFServices.Clients.GetServersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetServersResponse EndGetServers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetDatabaseConnectionHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetDatabaseConnectionHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetDatabaseConnectionHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetDatabaseConnectionHeaders(RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersResponse EndGetDatabaseConnectionHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetDatabaseConnections", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetDatabaseConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetDatabaseConnectionsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetDatabaseConnections(RalviVik.WAFServices.Clients.GetDatabaseConnectionsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetDatabaseConnectionsResponse EndGetDatabaseConnections(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDatabaseConnection", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDatabaseConnectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDatabaseConnectionDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDatabaseConnectionDWRightExceptionFault")]
        System.IAsyncResult BeginSaveDatabaseConnection(RalviVik.WAFServices.Clients.SaveDatabaseConnectionRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveDatabaseConnectionResponse EndSaveDatabaseConnection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStorageLocationHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetStorageLocationHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStorageLocationHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetStorageLocationHeaders(RalviVik.WAFServices.Clients.GetStorageLocationHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetStorageLocationHeadersResponse EndGetStorageLocationHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStorageLocations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetStorageLocationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStorageLocationsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetStorageLocations(RalviVik.WAFServices.Clients.GetStorageLocationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetStorageLocationsResponse EndGetStorageLocations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveStorageLocation", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveStorageLocationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveStorageLocationDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveStorageLocationDWRightExceptionFault")]
        System.IAsyncResult BeginSaveStorageLocation(RalviVik.WAFServices.Clients.SaveStorageLocationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveStorageLocationResponse EndSaveStorageLocation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileConnectionHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileConnectionHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileConnectionHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetFileConnectionHeaders(RalviVik.WAFServices.Clients.GetFileConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetFileConnectionHeadersResponse EndGetFileConnectionHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileConnections", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileConnectionsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetFileConnections(RalviVik.WAFServices.Clients.GetFileConnectionsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetFileConnectionsResponse EndGetFileConnections(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileConnection", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileConnectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileConnectionDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileConnectionDWRightExceptionFault")]
        System.IAsyncResult BeginSaveFileConnection(RalviVik.WAFServices.Clients.SaveFileConnectionRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveFileConnectionResponse EndSaveFileConnection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSMTPConnectionHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSMTPConnectionHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSMTPConnectionHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSMTPConnectionHeaders(RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersResponse EndGetSMTPConnectionHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSMTPConnections", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSMTPConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSMTPConnectionsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSMTPConnections(RalviVik.WAFServices.Clients.GetSMTPConnectionsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSMTPConnectionsResponse EndGetSMTPConnections(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSMTPConnection", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSMTPConnectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSMTPConnectionDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSMTPConnectionDWRightExceptionFault")]
        System.IAsyncResult BeginSaveSMTPConnection(RalviVik.WAFServices.Clients.SaveSMTPConnectionRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveSMTPConnectionResponse EndSaveSMTPConnection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSolrConnectionHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSolrConnectionHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSolrConnectionHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSolrConnectionHeaders(RalviVik.WAFServices.Clients.GetSolrConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSolrConnectionHeadersResponse EndGetSolrConnectionHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSolrConnections", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSolrConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSolrConnectionsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSolrConnections(RalviVik.WAFServices.Clients.GetSolrConnectionsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSolrConnectionsResponse EndGetSolrConnections(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSolrConnection", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSolrConnectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSolrConnectionDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSolrConnectionDWRightExceptionFault")]
        System.IAsyncResult BeginSaveSolrConnection(RalviVik.WAFServices.Clients.SaveSolrConnectionRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveSolrConnectionResponse EndSaveSolrConnection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebConnectionHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebConnectionHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebConnectionHeadersDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetWebConnectionHeadersResponse GetWebConnectionHeaders(RalviVik.WAFServices.Clients.GetWebConnectionHeadersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebConnectionHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebConnectionHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebConnectionHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetWebConnectionHeaders(RalviVik.WAFServices.Clients.GetWebConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetWebConnectionHeadersResponse EndGetWebConnectionHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebConnections", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebConnectionsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetWebConnections(RalviVik.WAFServices.Clients.GetWebConnectionsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetWebConnectionsResponse EndGetWebConnections(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetIntellixConnectionHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetIntellixConnectionHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetIntellixConnectionHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetIntellixConnectionHeaders(RalviVik.WAFServices.Clients.GetIntellixConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetIntellixConnectionHeadersResponse EndGetIntellixConnectionHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetIntellixConnections", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetIntellixConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetIntellixConnectionsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetIntellixConnections(RalviVik.WAFServices.Clients.GetIntellixConnectionsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetIntellixConnectionsResponse EndGetIntellixConnections(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/CheckDatabaseConnectionAccess", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/CheckDatabaseConnectionAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/CheckDatabaseConnectionAccessDWSessionExceptionFault")]
        System.IAsyncResult BeginCheckDatabaseConnectionAccess(RalviVik.WAFServices.Clients.CheckDatabaseConnectionAccessRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.CheckDatabaseConnectionAccessResponse EndCheckDatabaseConnectionAccess(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSampleData", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSampleDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSampleDataDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSampleData(RalviVik.WAFServices.Clients.GetSampleDataRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSampleDataResponse EndGetSampleData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetRegularExpressions", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetRegularExpressionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetRegularExpressionsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetRegularExpressions(RalviVik.WAFServices.Clients.GetRegularExpressionsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetRegularExpressionsResponse EndGetRegularExpressions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetLastChangedItems", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetLastChangedItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetLastChangedItemsDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetLastChangedItemsResponse GetLastChangedItems(RalviVik.WAFServices.Clients.GetLastChangedItemsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetLastChangedItems", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetLastChangedItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetLastChangedItemsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetLastChangedItems(RalviVik.WAFServices.Clients.GetLastChangedItemsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetLastChangedItemsResponse EndGetLastChangedItems(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWAFSettings", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetWAFSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWAFSettingsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetWAFSettings(RalviVik.WAFServices.Clients.GetWAFSettingsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetWAFSettingsResponse EndGetWAFSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebInstanceHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebInstanceHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebInstanceHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetWebInstanceHeaders(RalviVik.WAFServices.Clients.GetWebInstanceHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetWebInstanceHeadersResponse EndGetWebInstanceHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebInstances", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebInstancesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebInstancesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetWebInstances(RalviVik.WAFServices.Clients.GetWebInstancesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetWebInstancesResponse EndGetWebInstances(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveWebInstance", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveWebInstanceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveWebInstanceDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveWebInstanceDWRightExceptionFault")]
        System.IAsyncResult BeginSaveWebInstance(RalviVik.WAFServices.Clients.SaveWebInstanceRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveWebInstanceResponse EndSaveWebInstance(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebInstances", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebInstancesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebInstancesDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebInstancesDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebInstancesDWRightExceptionFault")]
        System.IAsyncResult BeginDeleteWebInstances(RalviVik.WAFServices.Clients.DeleteWebInstancesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteWebInstancesResponse EndDeleteWebInstances(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebInstancesAsXML", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebInstancesAsXMLResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebInstancesAsXMLDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebInstancesAsXMLDWSessionExceptionFault")]
        System.IAsyncResult BeginGetWebInstancesAsXML(RalviVik.WAFServices.Clients.GetWebInstancesAsXMLRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetWebInstancesAsXMLResponse EndGetWebInstancesAsXML(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetDocumentTypes", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetDocumentTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetDocumentTypesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetDocumentTypes(RalviVik.WAFServices.Clients.GetDocumentTypesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetDocumentTypesResponse EndGetDocumentTypes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetGlobalDocumentTypes", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetGlobalDocumentTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetGlobalDocumentTypesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetGlobalDocumentTypes(RalviVik.WAFServices.Clients.GetGlobalDocumentTypesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetGlobalDocumentTypesResponse EndGetGlobalDocumentTypes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDocumentType", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDocumentTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDocumentTypeDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDocumentTypeDWRightExceptionFault")]
        System.IAsyncResult BeginSaveDocumentType(RalviVik.WAFServices.Clients.SaveDocumentTypeRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveDocumentTypeResponse EndSaveDocumentType(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteDocumentTypes", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteDocumentTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteDocumentTypesDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteDocumentTypesDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteDocumentTypesDWRightExceptionFault")]
        System.IAsyncResult BeginDeleteDocumentTypes(RalviVik.WAFServices.Clients.DeleteDocumentTypesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteDocumentTypesResponse EndDeleteDocumentTypes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/CountSmartConnects", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/CountSmartConnectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/CountSmartConnectsDWSessionExceptionFault")]
        System.IAsyncResult BeginCountSmartConnects(RalviVik.WAFServices.Clients.CountSmartConnectsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.CountSmartConnectsResponse EndCountSmartConnects(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnect", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSmartConnect(RalviVik.WAFServices.Clients.GetSmartConnectRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSmartConnectResponse EndGetSmartConnect(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectHeadersDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetSmartConnectHeadersResponse GetSmartConnectHeaders(RalviVik.WAFServices.Clients.GetSmartConnectHeadersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSmartConnectHeaders(RalviVik.WAFServices.Clients.GetSmartConnectHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSmartConnectHeadersResponse EndGetSmartConnectHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnects", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectsDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetSmartConnectsResponse GetSmartConnects(RalviVik.WAFServices.Clients.GetSmartConnectsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnects", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSmartConnects(RalviVik.WAFServices.Clients.GetSmartConnectsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSmartConnectsResponse EndGetSmartConnects(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSmartConnect", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSmartConnectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSmartConnectDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSmartConnectDWRightExceptionFault")]
        System.IAsyncResult BeginSaveSmartConnect(RalviVik.WAFServices.Clients.SaveSmartConnectRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveSmartConnectResponse EndSaveSmartConnect(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSmartConnects", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSmartConnectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSmartConnectsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSmartConnectsLockExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSmartConnectsDWRightExceptionFault")]
        System.IAsyncResult BeginDeleteSmartConnects(RalviVik.WAFServices.Clients.DeleteSmartConnectsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteSmartConnectsResponse EndDeleteSmartConnects(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetProfileHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetProfileHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetProfileHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetFileCabinetProfileHeaders(RalviVik.WAFServices.Clients.GetFileCabinetProfileHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetFileCabinetProfileHeadersResponse EndGetFileCabinetProfileHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetProfiles", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetProfilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetProfilesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetFileCabinetProfiles(RalviVik.WAFServices.Clients.GetFileCabinetProfilesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetFileCabinetProfilesResponse EndGetFileCabinetProfiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetProfile", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetProfileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetProfileDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetProfileDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetProfileDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginSaveFileCabinetProfile(RalviVik.WAFServices.Clients.SaveFileCabinetProfileRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveFileCabinetProfileResponse EndSaveFileCabinetProfile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetProfiles", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetProfilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetProfilesDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetProfilesDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetProfilesDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetProfilesLockExceptionFault")]
        System.IAsyncResult BeginDeleteFileCabinetProfiles(RalviVik.WAFServices.Clients.DeleteFileCabinetProfilesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteFileCabinetProfilesResponse EndDeleteFileCabinetProfiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetFileCabinetHeaders(RalviVik.WAFServices.Clients.GetFileCabinetHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetFileCabinetHeadersResponse EndGetFileCabinetHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinets", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetFileCabinets(RalviVik.WAFServices.Clients.GetFileCabinetsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetFileCabinetsResponse EndGetFileCabinets(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinet", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetLockExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetDWRightExceptionFault")]
        System.IAsyncResult BeginSaveFileCabinet(RalviVik.WAFServices.Clients.SaveFileCabinetRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveFileCabinetResponse EndSaveFileCabinet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinets", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWDependenceException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetsDWDependenceExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetsDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteFileCabinetsLockExceptionFault")]
        System.IAsyncResult BeginDeleteFileCabinets(RalviVik.WAFServices.Clients.DeleteFileCabinetsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteFileCabinetsResponse EndDeleteFileCabinets(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSearchDialogHeaders(RalviVik.WAFServices.Clients.GetSearchDialogHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSearchDialogHeadersResponse EndGetSearchDialogHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialog", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSearchDialog(RalviVik.WAFServices.Clients.GetSearchDialogRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSearchDialogResponse EndGetSearchDialog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogs", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogsDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetSearchDialogsResponse GetSearchDialogs(RalviVik.WAFServices.Clients.GetSearchDialogsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogs", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetSearchDialogs(RalviVik.WAFServices.Clients.GetSearchDialogsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetSearchDialogsResponse EndGetSearchDialogs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSearchDialog", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSearchDialogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSearchDialogDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSearchDialogDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveSearchDialogDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginSaveSearchDialog(RalviVik.WAFServices.Clients.SaveSearchDialogRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveSearchDialogResponse EndSaveSearchDialog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSearchDialogs", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSearchDialogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSearchDialogsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSearchDialogsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSearchDialogsDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSearchDialogsLockExceptionFault")]
        System.IAsyncResult BeginDeleteSearchDialogs(RalviVik.WAFServices.Clients.DeleteSearchDialogsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteSearchDialogsResponse EndDeleteSearchDialogs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetStoreDialogHeaders(RalviVik.WAFServices.Clients.GetStoreDialogHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetStoreDialogHeadersResponse EndGetStoreDialogHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialog", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogDWSessionExceptionFault")]
        System.IAsyncResult BeginGetStoreDialog(RalviVik.WAFServices.Clients.GetStoreDialogRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetStoreDialogResponse EndGetStoreDialog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogs", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogsDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetStoreDialogsResponse GetStoreDialogs(RalviVik.WAFServices.Clients.GetStoreDialogsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogs", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetStoreDialogs(RalviVik.WAFServices.Clients.GetStoreDialogsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetStoreDialogsResponse EndGetStoreDialogs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveStoreDialog", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveStoreDialogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveStoreDialogDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveStoreDialogDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveStoreDialogDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginSaveStoreDialog(RalviVik.WAFServices.Clients.SaveStoreDialogRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveStoreDialogResponse EndSaveStoreDialog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteStoreDialogs", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteStoreDialogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteStoreDialogsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteStoreDialogsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteStoreDialogsDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteStoreDialogsLockExceptionFault")]
        System.IAsyncResult BeginDeleteStoreDialogs(RalviVik.WAFServices.Clients.DeleteStoreDialogsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteStoreDialogsResponse EndDeleteStoreDialogs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultListHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultListHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultListHeadersDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetResultListHeadersResponse GetResultListHeaders(RalviVik.WAFServices.Clients.GetResultListHeadersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultListHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultListHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultListHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetResultListHeaders(RalviVik.WAFServices.Clients.GetResultListHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetResultListHeadersResponse EndGetResultListHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultList", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultListDWSessionExceptionFault")]
        System.IAsyncResult BeginGetResultList(RalviVik.WAFServices.Clients.GetResultListRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetResultListResponse EndGetResultList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultLists", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultListsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetResultListsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetResultLists(RalviVik.WAFServices.Clients.GetResultListsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetResultListsResponse EndGetResultLists(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTreeViewHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetTreeViewHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTreeViewHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetTreeViewHeaders(RalviVik.WAFServices.Clients.GetTreeViewHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetTreeViewHeadersResponse EndGetTreeViewHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTreeView", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetTreeViewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTreeViewDWSessionExceptionFault")]
        System.IAsyncResult BeginGetTreeView(RalviVik.WAFServices.Clients.GetTreeViewRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetTreeViewResponse EndGetTreeView(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTreeViews", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetTreeViewsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTreeViewsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetTreeViews(RalviVik.WAFServices.Clients.GetTreeViewsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetTreeViewsResponse EndGetTreeViews(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetInfoDialogHeaders(RalviVik.WAFServices.Clients.GetInfoDialogHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetInfoDialogHeadersResponse EndGetInfoDialogHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialog", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogDWSessionExceptionFault")]
        System.IAsyncResult BeginGetInfoDialog(RalviVik.WAFServices.Clients.GetInfoDialogRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetInfoDialogResponse EndGetInfoDialog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogs", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogsDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetInfoDialogsResponse GetInfoDialogs(RalviVik.WAFServices.Clients.GetInfoDialogsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogs", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetInfoDialogs(RalviVik.WAFServices.Clients.GetInfoDialogsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetInfoDialogsResponse EndGetInfoDialogs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTaskListHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetTaskListHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTaskListHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetTaskListHeaders(RalviVik.WAFServices.Clients.GetTaskListHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetTaskListHeadersResponse EndGetTaskListHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTaskList", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetTaskListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTaskListDWSessionExceptionFault")]
        System.IAsyncResult BeginGetTaskList(RalviVik.WAFServices.Clients.GetTaskListRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetTaskListResponse EndGetTaskList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTaskLists", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetTaskListsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTaskListsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetTaskLists(RalviVik.WAFServices.Clients.GetTaskListsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetTaskListsResponse EndGetTaskLists(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveTaskList", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveTaskListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveTaskListDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveTaskListDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveTaskListDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginSaveTaskList(RalviVik.WAFServices.Clients.SaveTaskListRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveTaskListResponse EndSaveTaskList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteTaskLists", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteTaskListsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteTaskListsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteTaskListsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteTaskListsDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteTaskListsLockExceptionFault")]
        System.IAsyncResult BeginDeleteTaskLists(RalviVik.WAFServices.Clients.DeleteTaskListsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteTaskListsResponse EndDeleteTaskLists(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/ChangeUserPassword", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/ChangeUserPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ChangeUserPasswordDWSessionExceptionFault")]
        System.IAsyncResult BeginChangeUserPassword(RalviVik.WAFServices.Clients.ChangeUserPasswordRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.ChangeUserPasswordResponse EndChangeUserPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetPictures", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetPicturesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetPicturesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetPictures(RalviVik.WAFServices.Clients.GetPicturesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetPicturesResponse EndGetPictures(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SetPicture", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SetPictureResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SetPictureDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SetPictureDWRightExceptionFault")]
        System.IAsyncResult BeginSetPicture(RalviVik.WAFServices.Clients.SetPictureRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SetPictureResponse EndSetPicture(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetUserHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetUserHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetUserHeadersDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetUserHeadersResponse GetUserHeaders(RalviVik.WAFServices.Clients.GetUserHeadersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetUserHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetUserHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetUserHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetUserHeaders(RalviVik.WAFServices.Clients.GetUserHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetUserHeadersResponse EndGetUserHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetUsers", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetUsersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetUsers(RalviVik.WAFServices.Clients.GetUsersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetUsersResponse EndGetUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveUser", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveUserDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveUserDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveUserDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginSaveUser(RalviVik.WAFServices.Clients.SaveUserRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveUserResponse EndSaveUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteUsers", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteUsersDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteUsersDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteUsersDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWDependenceException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteUsersDWDependenceExceptionFault")]
        System.IAsyncResult BeginDeleteUsers(RalviVik.WAFServices.Clients.DeleteUsersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteUsersResponse EndDeleteUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTrustedUserHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetTrustedUserHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTrustedUserHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetTrustedUserHeaders(RalviVik.WAFServices.Clients.GetTrustedUserHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetTrustedUserHeadersResponse EndGetTrustedUserHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTrustedUsers", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetTrustedUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetTrustedUsersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetTrustedUsers(RalviVik.WAFServices.Clients.GetTrustedUsersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetTrustedUsersResponse EndGetTrustedUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetRoleHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetRoleHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetRoleHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetRoleHeaders(RalviVik.WAFServices.Clients.GetRoleHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetRoleHeadersResponse EndGetRoleHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetRoles", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetRolesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetRolesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetRoles(RalviVik.WAFServices.Clients.GetRolesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetRolesResponse EndGetRoles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveRole", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveRoleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveRoleDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveRoleDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveRoleDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginSaveRole(RalviVik.WAFServices.Clients.SaveRoleRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveRoleResponse EndSaveRole(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRoles", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRolesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRolesDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRolesDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRolesDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWDependenceException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRolesDWDependenceExceptionFault")]
        System.IAsyncResult BeginDeleteRoles(RalviVik.WAFServices.Clients.DeleteRolesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteRolesResponse EndDeleteRoles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetGeneralProfileHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetGeneralProfileHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetGeneralProfileHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetGeneralProfileHeaders(RalviVik.WAFServices.Clients.GetGeneralProfileHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetGeneralProfileHeadersResponse EndGetGeneralProfileHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetGeneralProfiles", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetGeneralProfilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetGeneralProfilesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetGeneralProfiles(RalviVik.WAFServices.Clients.GetGeneralProfilesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetGeneralProfilesResponse EndGetGeneralProfiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetGroupHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetGroupHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetGroupHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetGroupHeaders(RalviVik.WAFServices.Clients.GetGroupHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetGroupHeadersResponse EndGetGroupHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetGroups", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetGroupsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetGroups(RalviVik.WAFServices.Clients.GetGroupsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetGroupsResponse EndGetGroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveGroup", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveGroupDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveGroupDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveGroupDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginSaveGroup(RalviVik.WAFServices.Clients.SaveGroupRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveGroupResponse EndSaveGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteGroups", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteGroupsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteGroupsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteGroupsDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWDependenceException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteGroupsDWDependenceExceptionFault")]
        System.IAsyncResult BeginDeleteGroups(RalviVik.WAFServices.Clients.DeleteGroupsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteGroupsResponse EndDeleteGroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/ExistRelationship", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/ExistRelationshipResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ExistRelationshipDWSessionExceptionFault")]
        System.IAsyncResult BeginExistRelationship(RalviVik.WAFServices.Clients.ExistRelationshipRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.ExistRelationshipResponse EndExistRelationship(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/AddRelationships", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/AddRelationshipsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/AddRelationshipsDWSessionExceptionFault")]
        System.IAsyncResult BeginAddRelationships(RalviVik.WAFServices.Clients.AddRelationshipsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.AddRelationshipsResponse EndAddRelationships(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/RemoveRelationships", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/RemoveRelationshipsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/RemoveRelationshipsDWSessionExceptionFault")]
        System.IAsyncResult BeginRemoveRelationships(RalviVik.WAFServices.Clients.RemoveRelationshipsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.RemoveRelationshipsResponse EndRemoveRelationships(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetRelationships", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetRelationshipsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetRelationshipsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetRelationships(RalviVik.WAFServices.Clients.GetRelationshipsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetRelationshipsResponse EndGetRelationships(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/ReplaceRelationships", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/ReplaceRelationshipsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ReplaceRelationshipsDWSessionExceptionFault")]
        System.IAsyncResult BeginReplaceRelationships(RalviVik.WAFServices.Clients.ReplaceRelationshipsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.ReplaceRelationshipsResponse EndReplaceRelationships(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebBasketLocations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebBasketLocationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebBasketLocationsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetWebBasketLocations(RalviVik.WAFServices.Clients.GetWebBasketLocationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetWebBasketLocationsResponse EndGetWebBasketLocations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveBasketLocation", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveBasketLocationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveBasketLocationDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveBasketLocationDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveBasketLocationDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginSaveBasketLocation(RalviVik.WAFServices.Clients.SaveBasketLocationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveBasketLocationResponse EndSaveBasketLocation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteBasketLocations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteBasketLocationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteBasketLocationsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteBasketLocationsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteBasketLocationsDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWDependenceException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteBasketLocationsDWDependenceExceptionFault")]
        System.IAsyncResult BeginDeleteBasketLocations(RalviVik.WAFServices.Clients.DeleteBasketLocationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteBasketLocationsResponse EndDeleteBasketLocations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebBaskets", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebBasketsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetWebBasketsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetWebBaskets(RalviVik.WAFServices.Clients.GetWebBasketsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetWebBasketsResponse EndGetWebBaskets(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveWebBasket", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveWebBasketResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveWebBasketDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveWebBasketDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveWebBasketDWNotFoundInDatabaseExceptionFault")]
        System.IAsyncResult BeginSaveWebBasket(RalviVik.WAFServices.Clients.SaveWebBasketRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveWebBasketResponse EndSaveWebBasket(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebBaskets", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebBasketsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebBasketsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebBasketsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebBasketsDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteWebBasketsLockExceptionFault")]
        System.IAsyncResult BeginDeleteWebBaskets(RalviVik.WAFServices.Clients.DeleteWebBasketsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteWebBasketsResponse EndDeleteWebBaskets(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetRules", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetRulesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetRulesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetRules(RalviVik.WAFServices.Clients.GetRulesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetRulesResponse EndGetRules(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveRule", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveRuleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveRuleDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveRuleDWRightExceptionFault")]
        System.IAsyncResult BeginSaveRule(RalviVik.WAFServices.Clients.SaveRuleRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveRuleResponse EndSaveRule(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRules", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRulesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRulesDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRulesDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteRulesLockExceptionFault")]
        System.IAsyncResult BeginDeleteRules(RalviVik.WAFServices.Clients.DeleteRulesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteRulesResponse EndDeleteRules(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetNotificationSettings", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetNotificationSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetNotificationSettingsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetNotificationSettings(RalviVik.WAFServices.Clients.GetNotificationSettingsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetNotificationSettingsResponse EndGetNotificationSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveNotificationSetting", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveNotificationSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveNotificationSettingDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveNotificationSettingDWRightExceptionFault")]
        System.IAsyncResult BeginSaveNotificationSetting(RalviVik.WAFServices.Clients.SaveNotificationSettingRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveNotificationSettingResponse EndSaveNotificationSetting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteNotificationSettings", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteNotificationSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteNotificationSettingsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteNotificationSettingsDWRightExceptionFault")]
        System.IAsyncResult BeginDeleteNotificationSettings(RalviVik.WAFServices.Clients.DeleteNotificationSettingsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteNotificationSettingsResponse EndDeleteNotificationSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetMFPWorkflows", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetMFPWorkflowsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetMFPWorkflowsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetMFPWorkflows(RalviVik.WAFServices.Clients.GetMFPWorkflowsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetMFPWorkflowsResponse EndGetMFPWorkflows(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPWorkflow", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPWorkflowResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPWorkflowDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPWorkflowDWSessionExceptionFault")]
        System.IAsyncResult BeginSaveMFPWorkflow(RalviVik.WAFServices.Clients.SaveMFPWorkflowRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveMFPWorkflowResponse EndSaveMFPWorkflow(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPWorkflows", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPWorkflowsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPWorkflowsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPWorkflowsDWRightExceptionFault")]
        System.IAsyncResult BeginDeleteMFPWorkflows(RalviVik.WAFServices.Clients.DeleteMFPWorkflowsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteMFPWorkflowsResponse EndDeleteMFPWorkflows(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetMFPDevices", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetMFPDevicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetMFPDevicesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetMFPDevices(RalviVik.WAFServices.Clients.GetMFPDevicesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetMFPDevicesResponse EndGetMFPDevices(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPDevice", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPDeviceDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPDeviceDWSessionExceptionFault")]
        System.IAsyncResult BeginSaveMFPDevice(RalviVik.WAFServices.Clients.SaveMFPDeviceRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveMFPDeviceResponse EndSaveMFPDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPDevices", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPDevicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPDevicesDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWDependenceException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPDevicesDWDependenceExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPDevicesDWRightExceptionFault")]
        System.IAsyncResult BeginDeleteMFPDevices(RalviVik.WAFServices.Clients.DeleteMFPDevicesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteMFPDevicesResponse EndDeleteMFPDevices(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPInstanceSetting", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPInstanceSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPInstanceSettingDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveMFPInstanceSettingDWRightExceptionFault")]
        System.IAsyncResult BeginSaveMFPInstanceSetting(RalviVik.WAFServices.Clients.SaveMFPInstanceSettingRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveMFPInstanceSettingResponse EndSaveMFPInstanceSetting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPInstanceSettings", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPInstanceSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWDependenceException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPInstanceSettingsDWDependenceExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPInstanceSettingsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteMFPInstanceSettingsDWRightExceptionFault")]
        System.IAsyncResult BeginDeleteMFPInstanceSettings(RalviVik.WAFServices.Clients.DeleteMFPInstanceSettingsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteMFPInstanceSettingsResponse EndDeleteMFPInstanceSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetOCRHeaders(RalviVik.WAFServices.Clients.GetOCRHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOCRHeadersResponse EndGetOCRHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRTemplates", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRTemplatesDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.GetOCRTemplatesResponse GetOCRTemplates(RalviVik.WAFServices.Clients.GetOCRTemplatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRTemplates", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRTemplatesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetOCRTemplates(RalviVik.WAFServices.Clients.GetOCRTemplatesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOCRTemplatesResponse EndGetOCRTemplates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOCRTemplate", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOCRTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOCRTemplateDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOCRTemplateDWRightExceptionFault")]
        System.IAsyncResult BeginSaveOCRTemplate(RalviVik.WAFServices.Clients.SaveOCRTemplateRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveOCRTemplateResponse EndSaveOCRTemplate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOCRTemplates", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOCRTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOCRTemplatesDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOCRTemplatesDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWDependenceException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOCRTemplatesDWDependenceExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOCRTemplatesLockExceptionFault")]
        System.IAsyncResult BeginDeleteOCRTemplates(RalviVik.WAFServices.Clients.DeleteOCRTemplatesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteOCRTemplatesResponse EndDeleteOCRTemplates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasRight", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/HasRightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasRightDWSessionExceptionFault")]
        System.IAsyncResult BeginHasRight(RalviVik.WAFServices.Clients.HasRightRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.HasRightResponse EndHasRight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasLicenseInstalled", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/HasLicenseInstalledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasLicenseInstalledDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.HasLicenseInstalledResponse HasLicenseInstalled(RalviVik.WAFServices.Clients.HasLicenseInstalledRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasLicenseInstalled", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/HasLicenseInstalledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasLicenseInstalledDWSessionExceptionFault")]
        System.IAsyncResult BeginHasLicenseInstalled(RalviVik.WAFServices.Clients.HasLicenseInstalledRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.HasLicenseInstalledResponse EndHasLicenseInstalled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/UpdateLicense", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/UpdateLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/UpdateLicenseDWSessionExceptionFault")]
        System.IAsyncResult BeginUpdateLicense(RalviVik.WAFServices.Clients.UpdateLicenseRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.UpdateLicenseResponse EndUpdateLicense(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetLicenses", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetLicensesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetLicensesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetLicenses(RalviVik.WAFServices.Clients.GetLicensesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetLicensesResponse EndGetLicenses(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasAdminRight", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/HasAdminRightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasAdminRightDWSessionExceptionFault")]
        RalviVik.WAFServices.Clients.HasAdminRightResponse HasAdminRight(RalviVik.WAFServices.Clients.HasAdminRightRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasAdminRight", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/HasAdminRightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasAdminRightDWSessionExceptionFault")]
        System.IAsyncResult BeginHasAdminRight(RalviVik.WAFServices.Clients.HasAdminRightRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.HasAdminRightResponse EndHasAdminRight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasUsageRight", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/HasUsageRightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/HasUsageRightDWSessionExceptionFault")]
        System.IAsyncResult BeginHasUsageRight(RalviVik.WAFServices.Clients.HasUsageRightRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.HasUsageRightResponse EndHasUsageRight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/LockSettings", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/LockSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/LockSettingsDWSessionExceptionFault")]
        System.IAsyncResult BeginLockSettings(RalviVik.WAFServices.Clients.LockSettingsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.LockSettingsResponse EndLockSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/ClearLock", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/ClearLockResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ClearLockDWSessionExceptionFault")]
        System.IAsyncResult BeginClearLock(RalviVik.WAFServices.Clients.ClearLockRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.ClearLockResponse EndClearLock(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/ClearLocks", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/ClearLocksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ClearLocksDWSessionExceptionFault")]
        System.IAsyncResult BeginClearLocks(RalviVik.WAFServices.Clients.ClearLocksRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.ClearLocksResponse EndClearLocks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/IsOnlineInstallation", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/IsOnlineInstallationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/IsOnlineInstallationDWSessionExceptionFault")]
        System.IAsyncResult BeginIsOnlineInstallation(RalviVik.WAFServices.Clients.IsOnlineInstallationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.IsOnlineInstallationResponse EndIsOnlineInstallation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/ExistResourceRelation", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/ExistResourceRelationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ExistResourceRelationDWSessionExceptionFault")]
        System.IAsyncResult BeginExistResourceRelation(RalviVik.WAFServices.Clients.ExistResourceRelationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.ExistResourceRelationResponse EndExistResourceRelation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/AddResourceRelations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/AddResourceRelationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/AddResourceRelationsDWSessionExceptionFault")]
        System.IAsyncResult BeginAddResourceRelations(RalviVik.WAFServices.Clients.AddResourceRelationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.AddResourceRelationsResponse EndAddResourceRelations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/RemoveResourceRelations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/RemoveResourceRelationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/RemoveResourceRelationsDWSessionExceptionFault")]
        System.IAsyncResult BeginRemoveResourceRelations(RalviVik.WAFServices.Clients.RemoveResourceRelationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.RemoveResourceRelationsResponse EndRemoveResourceRelations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetResourceRelations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetResourceRelationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetResourceRelationsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetResourceRelations(RalviVik.WAFServices.Clients.GetResourceRelationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetResourceRelationsResponse EndGetResourceRelations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/ReplaceResourceRelations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/ReplaceResourceRelationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/ReplaceResourceRelationsDWSessionExceptionFault")]
        System.IAsyncResult BeginReplaceResourceRelations(RalviVik.WAFServices.Clients.ReplaceResourceRelationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.ReplaceResourceRelationsResponse EndReplaceResourceRelations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookConfigurationHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookConfigurationHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookConfigurationHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetOutlookConfigurationHeaders(RalviVik.WAFServices.Clients.GetOutlookConfigurationHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOutlookConfigurationHeadersResponse EndGetOutlookConfigurationHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookConfigurations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookConfigurationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookConfigurationsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetOutlookConfigurations(RalviVik.WAFServices.Clients.GetOutlookConfigurationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOutlookConfigurationsResponse EndGetOutlookConfigurations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOutlookConfiguration", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOutlookConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOutlookConfigurationDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOutlookConfigurationDWSessionExceptionFault")]
        System.IAsyncResult BeginSaveOutlookConfiguration(RalviVik.WAFServices.Clients.SaveOutlookConfigurationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveOutlookConfigurationResponse EndSaveOutlookConfiguration(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOutlookConfigurations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOutlookConfigurationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOutlookConfigurationsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOutlookConfigurationsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOutlookConfigurationsLockExceptionFault")]
        System.IAsyncResult BeginDeleteOutlookConfigurations(RalviVik.WAFServices.Clients.DeleteOutlookConfigurationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteOutlookConfigurationsResponse EndDeleteOutlookConfigurations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookAccessHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookAccessHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookAccessHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetOutlookAccessHeaders(RalviVik.WAFServices.Clients.GetOutlookAccessHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOutlookAccessHeadersResponse EndGetOutlookAccessHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookAccessSettings", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookAccessSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetOutlookAccessSettingsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetOutlookAccessSettings(RalviVik.WAFServices.Clients.GetOutlookAccessSettingsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetOutlookAccessSettingsResponse EndGetOutlookAccessSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOutlookAccessSetting", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOutlookAccessSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOutlookAccessSettingDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveOutlookAccessSettingDWSessionExceptionFault")]
        System.IAsyncResult BeginSaveOutlookAccessSetting(RalviVik.WAFServices.Clients.SaveOutlookAccessSettingRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveOutlookAccessSettingResponse EndSaveOutlookAccessSetting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOutlookAccessSettings", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOutlookAccessSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOutlookAccessSettingsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOutlookAccessSettingsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteOutlookAccessSettingsLockExceptionFault")]
        System.IAsyncResult BeginDeleteOutlookAccessSettings(RalviVik.WAFServices.Clients.DeleteOutlookAccessSettingsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteOutlookAccessSettingsResponse EndDeleteOutlookAccessSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurationHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurationHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurationHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetPrinterConfigurationHeaders(RalviVik.WAFServices.Clients.GetPrinterConfigurationHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetPrinterConfigurationHeadersResponse EndGetPrinterConfigurationHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurationsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetPrinterConfigurations(RalviVik.WAFServices.Clients.GetPrinterConfigurationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetPrinterConfigurationsResponse EndGetPrinterConfigurations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SavePrinterConfiguration", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SavePrinterConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SavePrinterConfigurationDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SavePrinterConfigurationDWRightExceptionFault")]
        System.IAsyncResult BeginSavePrinterConfiguration(RalviVik.WAFServices.Clients.SavePrinterConfigurationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SavePrinterConfigurationResponse EndSavePrinterConfiguration(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurationsLockExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurationsDWNotFoundInDatabaseExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurationsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurationsDWSessionExceptionFault")]
        System.IAsyncResult BeginDeletePrinterConfigurations(RalviVik.WAFServices.Clients.DeletePrinterConfigurationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeletePrinterConfigurationsResponse EndDeletePrinterConfigurations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetProcessDefinitions", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetProcessDefinitionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetProcessDefinitionsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetProcessDefinitions(RalviVik.WAFServices.Clients.GetProcessDefinitionsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetProcessDefinitionsResponse EndGetProcessDefinitions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetImportConfigurationHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetImportConfigurationHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetImportConfigurationHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetImportConfigurationHeaders(RalviVik.WAFServices.Clients.GetImportConfigurationHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetImportConfigurationHeadersResponse EndGetImportConfigurationHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetImportConfigurations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetImportConfigurationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetImportConfigurationsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetImportConfigurations(RalviVik.WAFServices.Clients.GetImportConfigurationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetImportConfigurationsResponse EndGetImportConfigurations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveImportConfiguration", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveImportConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveImportConfigurationDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveImportConfigurationDWRightExceptionFault")]
        System.IAsyncResult BeginSaveImportConfiguration(RalviVik.WAFServices.Clients.SaveImportConfigurationRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveImportConfigurationResponse EndSaveImportConfiguration(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteImportConfigurations", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteImportConfigurationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteImportConfigurationsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteImportConfigurationsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteImportConfigurationsLockExceptionFault")]
        System.IAsyncResult BeginDeleteImportConfigurations(RalviVik.WAFServices.Clients.DeleteImportConfigurationsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteImportConfigurationsResponse EndDeleteImportConfigurations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetImapConnectionHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetImapConnectionHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetImapConnectionHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetImapConnectionHeaders(RalviVik.WAFServices.Clients.GetImapConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetImapConnectionHeadersResponse EndGetImapConnectionHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetImapConnections", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetImapConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetImapConnectionsDWSessionExceptionFault")]
        System.IAsyncResult BeginGetImapConnections(RalviVik.WAFServices.Clients.GetImapConnectionsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetImapConnectionsResponse EndGetImapConnections(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveImapConnection", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveImapConnectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveImapConnectionDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveImapConnectionDWRightExceptionFault")]
        System.IAsyncResult BeginSaveImapConnection(RalviVik.WAFServices.Clients.SaveImapConnectionRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveImapConnectionResponse EndSaveImapConnection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteImapConnections", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteImapConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteImapConnectionsDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteImapConnectionsDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteImapConnectionsLockExceptionFault")]
        System.IAsyncResult BeginDeleteImapConnections(RalviVik.WAFServices.Clients.DeleteImapConnectionsRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteImapConnectionsResponse EndDeleteImapConnections(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetImapServers", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetImapServersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetImapServersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetImapServers(RalviVik.WAFServices.Clients.GetImapServersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetImapServersResponse EndGetImapServers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetDWRequestLiteHeaders", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetDWRequestLiteHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetDWRequestLiteHeadersDWSessionExceptionFault")]
        System.IAsyncResult BeginGetDWRequestLiteHeaders(RalviVik.WAFServices.Clients.GetDWRequestLiteHeadersRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetDWRequestLiteHeadersResponse EndGetDWRequestLiteHeaders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetDWRequestLites", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/GetDWRequestLitesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/GetDWRequestLitesDWSessionExceptionFault")]
        System.IAsyncResult BeginGetDWRequestLites(RalviVik.WAFServices.Clients.GetDWRequestLitesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.GetDWRequestLitesResponse EndGetDWRequestLites(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDWRequestLite", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDWRequestLiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDWRequestLiteDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/SaveDWRequestLiteDWRightExceptionFault")]
        System.IAsyncResult BeginSaveDWRequestLite(RalviVik.WAFServices.Clients.SaveDWRequestLiteRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.SaveDWRequestLiteResponse EndSaveDWRequestLite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteDWRequestLites", ReplyAction="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteDWRequestLitesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteDWRequestLitesDWSessionExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteDWRequestLitesDWRightExceptionFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException), Action="http://dev.ralvivik.com/services/settings/ISettingsService/DeleteDWRequestLitesLockExceptionFault")]
        System.IAsyncResult BeginDeleteDWRequestLites(RalviVik.WAFServices.Clients.DeleteDWRequestLitesRequest request, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.Clients.DeleteDWRequestLitesResponse EndDeleteDWRequestLites(System.IAsyncResult result);
        
    }
}
