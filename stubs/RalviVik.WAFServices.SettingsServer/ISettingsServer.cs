// Stands in for the WAF settings server's contract (the product's server, not in the tree): the
// operations of the client's ISettingsService that the jobs call, in their synchronous form, with the
// same contract namespace, actions and message contracts (taken from RalviVik.WAFServices.Clients).
using System.ServiceModel;
using RalviVik.WAFServices.Clients;

namespace RalviVik.WAFServices.SettingsServer
{
    [ServiceContract(Namespace = "http://dev.ralvivik.com/services/settings", Name = "ISettingsService")]
    public interface ISettingsServer
    {
        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/Login", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/LoginResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWLoginException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/LoginDWLoginExceptionFault")]
        LoginResponse Login(LoginRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithToken", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithTokenResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWLoginException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/LoginWithTokenDWLoginExceptionFault")]
        LoginWithTokenResponse LoginWithToken(LoginWithTokenRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/CreateLoginToken", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/CreateLoginTokenResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/CreateLoginTokenDWSessionExceptionFault")]
        CreateLoginTokenResponse CreateLoginToken(CreateLoginTokenRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/Logoff", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/LogoffResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/LogoffDWSessionExceptionFault")]
        LogoffResponse Logoff(LogoffRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/Ping", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/PingResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/PingDWSessionExceptionFault")]
        PingResponse Ping(PingRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/HasLicenseInstalled", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/HasLicenseInstalledResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/HasLicenseInstalledDWSessionExceptionFault")]
        HasLicenseInstalledResponse HasLicenseInstalled(HasLicenseInstalledRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/HasRight", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/HasRightResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/HasRightDWSessionExceptionFault")]
        HasRightResponse HasRight(HasRightRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetHeaders", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetHeadersResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetHeadersDWSessionExceptionFault")]
        GetFileCabinetHeadersResponse GetFileCabinetHeaders(GetFileCabinetHeadersRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinets", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetFileCabinetsDWSessionExceptionFault")]
        GetFileCabinetsResponse GetFileCabinets(GetFileCabinetsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinet", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetDWSessionExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetDWNotFoundInDatabaseExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.LockException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetLockExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveFileCabinetDWRightExceptionFault")]
        SaveFileCabinetResponse SaveFileCabinet(SaveFileCabinetRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetWebBaskets", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetWebBasketsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetWebBasketsDWSessionExceptionFault")]
        GetWebBasketsResponse GetWebBaskets(GetWebBasketsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogHeaders", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogHeadersResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogHeadersDWSessionExceptionFault")]
        GetSearchDialogHeadersResponse GetSearchDialogHeaders(GetSearchDialogHeadersRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogs", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogsDWSessionExceptionFault")]
        GetSearchDialogsResponse GetSearchDialogs(GetSearchDialogsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialog", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSearchDialogDWSessionExceptionFault")]
        GetSearchDialogResponse GetSearchDialog(GetSearchDialogRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveSearchDialog", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveSearchDialogResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveSearchDialogDWSessionExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveSearchDialogDWRightExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveSearchDialogDWNotFoundInDatabaseExceptionFault")]
        SaveSearchDialogResponse SaveSearchDialog(SaveSearchDialogRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogHeaders", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogHeadersResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogHeadersDWSessionExceptionFault")]
        GetStoreDialogHeadersResponse GetStoreDialogHeaders(GetStoreDialogHeadersRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialog", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetStoreDialogDWSessionExceptionFault")]
        GetStoreDialogResponse GetStoreDialog(GetStoreDialogRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveStoreDialog", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveStoreDialogResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveStoreDialogDWSessionExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveStoreDialogDWRightExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveStoreDialogDWNotFoundInDatabaseExceptionFault")]
        SaveStoreDialogResponse SaveStoreDialog(SaveStoreDialogRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogHeaders", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogHeadersResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogHeadersDWSessionExceptionFault")]
        GetInfoDialogHeadersResponse GetInfoDialogHeaders(GetInfoDialogHeadersRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialog", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetInfoDialogDWSessionExceptionFault")]
        GetInfoDialogResponse GetInfoDialog(GetInfoDialogRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetUserHeaders", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetUserHeadersResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetUserHeadersDWSessionExceptionFault")]
        GetUserHeadersResponse GetUserHeaders(GetUserHeadersRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetUsers", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetUsersResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetUsersDWSessionExceptionFault")]
        GetUsersResponse GetUsers(GetUsersRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetRoleHeaders", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetRoleHeadersResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetRoleHeadersDWSessionExceptionFault")]
        GetRoleHeadersResponse GetRoleHeaders(GetRoleHeadersRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetRoles", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetRolesResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetRolesDWSessionExceptionFault")]
        GetRolesResponse GetRoles(GetRolesRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetRelationships", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetRelationshipsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetRelationshipsDWSessionExceptionFault")]
        GetRelationshipsResponse GetRelationships(GetRelationshipsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/ReplaceRelationships", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/ReplaceRelationshipsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/ReplaceRelationshipsDWSessionExceptionFault")]
        ReplaceRelationshipsResponse ReplaceRelationships(ReplaceRelationshipsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRHeaders", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRHeadersResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetOCRHeadersDWSessionExceptionFault")]
        GetOCRHeadersResponse GetOCRHeaders(GetOCRHeadersRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetLastChangedItems", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetLastChangedItemsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetLastChangedItemsDWSessionExceptionFault")]
        GetLastChangedItemsResponse GetLastChangedItems(GetLastChangedItemsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectHeaders", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectHeadersResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectHeadersDWSessionExceptionFault")]
        GetSmartConnectHeadersResponse GetSmartConnectHeaders(GetSmartConnectHeadersRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnect", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectDWSessionExceptionFault")]
        GetSmartConnectResponse GetSmartConnect(GetSmartConnectRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnects", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetSmartConnectsDWSessionExceptionFault")]
        GetSmartConnectsResponse GetSmartConnects(GetSmartConnectsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveSmartConnect", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveSmartConnectResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveSmartConnectDWSessionExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SaveSmartConnectDWRightExceptionFault")]
        SaveSmartConnectResponse SaveSmartConnect(SaveSmartConnectRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSmartConnects", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSmartConnectsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSmartConnectsDWSessionExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.LockException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSmartConnectsLockExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/DeleteSmartConnectsDWRightExceptionFault")]
        DeleteSmartConnectsResponse DeleteSmartConnects(DeleteSmartConnectsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurationHeaders", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurationHeadersResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurationHeadersDWSessionExceptionFault")]
        GetPrinterConfigurationHeadersResponse GetPrinterConfigurationHeaders(GetPrinterConfigurationHeadersRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurations", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurationsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/GetPrinterConfigurationsDWSessionExceptionFault")]
        GetPrinterConfigurationsResponse GetPrinterConfigurations(GetPrinterConfigurationsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SavePrinterConfiguration", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/SavePrinterConfigurationResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SavePrinterConfigurationDWSessionExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/SavePrinterConfigurationDWRightExceptionFault")]
        SavePrinterConfigurationResponse SavePrinterConfiguration(SavePrinterConfigurationRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurations", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurationsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.LockException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurationsLockExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurationsDWNotFoundInDatabaseExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWRightException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurationsDWRightExceptionFault")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/DeletePrinterConfigurationsDWSessionExceptionFault")]
        DeletePrinterConfigurationsResponse DeletePrinterConfigurations(DeletePrinterConfigurationsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/LockSettings", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/LockSettingsResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/LockSettingsDWSessionExceptionFault")]
        LockSettingsResponse LockSettings(LockSettingsRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/ClearLock", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/ClearLockResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/ClearLockDWSessionExceptionFault")]
        ClearLockResponse ClearLock(ClearLockRequest request);

        [OperationContract(Action = "http://dev.ralvivik.com/services/settings/ISettingsService/ClearLocks", ReplyAction = "http://dev.ralvivik.com/services/settings/ISettingsService/ClearLocksResponse")]
        [FaultContract(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/settings/ISettingsService/ClearLocksDWSessionExceptionFault")]
        ClearLocksResponse ClearLocks(ClearLocksRequest request);
    }
}
