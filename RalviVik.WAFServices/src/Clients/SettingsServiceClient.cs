using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
namespace RalviVik.WAFServices.Clients
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService
    {
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginLoginDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndLoginDelegate;
        
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginLoginWithTokenDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndLoginWithTokenDelegate;
        
        private System.Threading.SendOrPostCallback onLoginWithTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginLoginWithWindowsAuthenticationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndLoginWithWindowsAuthenticationDelegate;
        
        private System.Threading.SendOrPostCallback onLoginWithWindowsAuthenticationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginLoginWithOnlineAuthenticationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndLoginWithOnlineAuthenticationDelegate;
        
        private System.Threading.SendOrPostCallback onLoginWithOnlineAuthenticationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginCreateLoginTokenDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndCreateLoginTokenDelegate;
        
        private System.Threading.SendOrPostCallback onCreateLoginTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginLogoffDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndLogoffDelegate;
        
        private System.Threading.SendOrPostCallback onLogoffCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginPingDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndPingDelegate;
        
        private System.Threading.SendOrPostCallback onPingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginAttachOnlineLoginDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndAttachOnlineLoginDelegate;
        
        private System.Threading.SendOrPostCallback onAttachOnlineLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeAttachOnlineLoginDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeAttachOnlineLoginDelegate;
        
        private System.Threading.SendOrPostCallback onDeAttachOnlineLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginExistOnlineLoginDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndExistOnlineLoginDelegate;
        
        private System.Threading.SendOrPostCallback onExistOnlineLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginRenameOnlineLoginDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndRenameOnlineLoginDelegate;
        
        private System.Threading.SendOrPostCallback onRenameOnlineLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOnlineLoginEMailsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOnlineLoginEMailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOnlineLoginEMailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOnlineLoginFileCabinetsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOnlineLoginFileCabinetsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOnlineLoginFileCabinetsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginChangeOnlineLoginPasswordDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndChangeOnlineLoginPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangeOnlineLoginPasswordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOnlineLoginsByEMailDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOnlineLoginsByEMailDelegate;
        
        private System.Threading.SendOrPostCallback onGetOnlineLoginsByEMailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetAttachedOrganizationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetAttachedOrganizationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAttachedOrganizationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginServerLoginDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndServerLoginDelegate;
        
        private System.Threading.SendOrPostCallback onServerLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetAvailableOrganizationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetAvailableOrganizationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAvailableOrganizationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOrganizationHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOrganizationHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetOrganizationHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOrganizationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOrganizationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOrganizationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginCreateOrganizationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndCreateOrganizationDelegate;
        
        private System.Threading.SendOrPostCallback onCreateOrganizationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginUpdateOrganizationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndUpdateOrganizationDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateOrganizationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetServerHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetServerHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetServerHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetServersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetServersDelegate;
        
        private System.Threading.SendOrPostCallback onGetServersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetDatabaseConnectionHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetDatabaseConnectionHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetDatabaseConnectionHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetDatabaseConnectionsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetDatabaseConnectionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDatabaseConnectionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveDatabaseConnectionDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveDatabaseConnectionDelegate;
        
        private System.Threading.SendOrPostCallback onSaveDatabaseConnectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetStorageLocationHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetStorageLocationHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetStorageLocationHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetStorageLocationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetStorageLocationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetStorageLocationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveStorageLocationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveStorageLocationDelegate;
        
        private System.Threading.SendOrPostCallback onSaveStorageLocationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetFileConnectionHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetFileConnectionHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetFileConnectionHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetFileConnectionsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetFileConnectionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetFileConnectionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveFileConnectionDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveFileConnectionDelegate;
        
        private System.Threading.SendOrPostCallback onSaveFileConnectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetSMTPConnectionHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetSMTPConnectionHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetSMTPConnectionHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetSMTPConnectionsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetSMTPConnectionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSMTPConnectionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveSMTPConnectionDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveSMTPConnectionDelegate;
        
        private System.Threading.SendOrPostCallback onSaveSMTPConnectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetSolrConnectionHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetSolrConnectionHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetSolrConnectionHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetSolrConnectionsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetSolrConnectionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSolrConnectionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveSolrConnectionDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveSolrConnectionDelegate;
        
        private System.Threading.SendOrPostCallback onSaveSolrConnectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetWebConnectionHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetWebConnectionHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetWebConnectionHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetWebConnectionsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetWebConnectionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetWebConnectionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetIntellixConnectionHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetIntellixConnectionHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetIntellixConnectionHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetIntellixConnectionsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetIntellixConnectionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetIntellixConnectionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginCheckDatabaseConnectionAccessDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndCheckDatabaseConnectionAccessDelegate;
        
        private System.Threading.SendOrPostCallback onCheckDatabaseConnectionAccessCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetSampleDataDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetSampleDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetSampleDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetRegularExpressionsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetRegularExpressionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetRegularExpressionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetLastChangedItemsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetLastChangedItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLastChangedItemsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetWAFSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetWAFSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetWAFSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetWebInstanceHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetWebInstanceHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetWebInstanceHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetWebInstancesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetWebInstancesDelegate;
        
        private System.Threading.SendOrPostCallback onGetWebInstancesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveWebInstanceDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveWebInstanceDelegate;
        
        private System.Threading.SendOrPostCallback onSaveWebInstanceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteWebInstancesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteWebInstancesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteWebInstancesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetWebInstancesAsXMLDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetWebInstancesAsXMLDelegate;
        
        private System.Threading.SendOrPostCallback onGetWebInstancesAsXMLCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetDocumentTypesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetDocumentTypesDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentTypesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetGlobalDocumentTypesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetGlobalDocumentTypesDelegate;
        
        private System.Threading.SendOrPostCallback onGetGlobalDocumentTypesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveDocumentTypeDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveDocumentTypeDelegate;
        
        private System.Threading.SendOrPostCallback onSaveDocumentTypeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteDocumentTypesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteDocumentTypesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteDocumentTypesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginCountSmartConnectsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndCountSmartConnectsDelegate;
        
        private System.Threading.SendOrPostCallback onCountSmartConnectsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetSmartConnectDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetSmartConnectDelegate;
        
        private System.Threading.SendOrPostCallback onGetSmartConnectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetSmartConnectHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetSmartConnectHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetSmartConnectHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveSmartConnectDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveSmartConnectDelegate;
        
        private System.Threading.SendOrPostCallback onSaveSmartConnectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteSmartConnectsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteSmartConnectsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSmartConnectsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetFileCabinetProfileHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetFileCabinetProfileHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetFileCabinetProfileHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetFileCabinetProfilesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetFileCabinetProfilesDelegate;
        
        private System.Threading.SendOrPostCallback onGetFileCabinetProfilesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveFileCabinetProfileDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveFileCabinetProfileDelegate;
        
        private System.Threading.SendOrPostCallback onSaveFileCabinetProfileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteFileCabinetProfilesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteFileCabinetProfilesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteFileCabinetProfilesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetFileCabinetHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetFileCabinetHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetFileCabinetHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetFileCabinetsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetFileCabinetsDelegate;
        
        private System.Threading.SendOrPostCallback onGetFileCabinetsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveFileCabinetDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveFileCabinetDelegate;
        
        private System.Threading.SendOrPostCallback onSaveFileCabinetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteFileCabinetsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteFileCabinetsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteFileCabinetsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetSearchDialogHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetSearchDialogHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetSearchDialogHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetSearchDialogDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetSearchDialogDelegate;
        
        private System.Threading.SendOrPostCallback onGetSearchDialogCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetSearchDialogsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetSearchDialogsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSearchDialogsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveSearchDialogDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveSearchDialogDelegate;
        
        private System.Threading.SendOrPostCallback onSaveSearchDialogCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteSearchDialogsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteSearchDialogsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSearchDialogsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetStoreDialogHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetStoreDialogHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetStoreDialogHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetStoreDialogDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetStoreDialogDelegate;
        
        private System.Threading.SendOrPostCallback onGetStoreDialogCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetStoreDialogsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetStoreDialogsDelegate;
        
        private System.Threading.SendOrPostCallback onGetStoreDialogsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveStoreDialogDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveStoreDialogDelegate;
        
        private System.Threading.SendOrPostCallback onSaveStoreDialogCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteStoreDialogsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteStoreDialogsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteStoreDialogsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetResultListHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetResultListHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetResultListHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetResultListDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetResultListDelegate;
        
        private System.Threading.SendOrPostCallback onGetResultListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetResultListsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetResultListsDelegate;
        
        private System.Threading.SendOrPostCallback onGetResultListsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetTreeViewHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetTreeViewHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetTreeViewHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetTreeViewDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetTreeViewDelegate;
        
        private System.Threading.SendOrPostCallback onGetTreeViewCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetTreeViewsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetTreeViewsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTreeViewsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetInfoDialogHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetInfoDialogHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetInfoDialogHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetInfoDialogDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetInfoDialogDelegate;
        
        private System.Threading.SendOrPostCallback onGetInfoDialogCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetInfoDialogsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetInfoDialogsDelegate;
        
        private System.Threading.SendOrPostCallback onGetInfoDialogsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetTaskListHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetTaskListHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetTaskListHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetTaskListDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetTaskListDelegate;
        
        private System.Threading.SendOrPostCallback onGetTaskListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetTaskListsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetTaskListsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTaskListsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveTaskListDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveTaskListDelegate;
        
        private System.Threading.SendOrPostCallback onSaveTaskListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteTaskListsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteTaskListsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteTaskListsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginChangeUserPasswordDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndChangeUserPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangeUserPasswordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetPicturesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetPicturesDelegate;
        
        private System.Threading.SendOrPostCallback onGetPicturesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSetPictureDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSetPictureDelegate;
        
        private System.Threading.SendOrPostCallback onSetPictureCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetUserHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetUserHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetUsersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetUsersDelegate;
        
        private System.Threading.SendOrPostCallback onGetUsersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveUserDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveUserDelegate;
        
        private System.Threading.SendOrPostCallback onSaveUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteUsersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteUsersDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteUsersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetTrustedUserHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetTrustedUserHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetTrustedUserHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetTrustedUsersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetTrustedUsersDelegate;
        
        private System.Threading.SendOrPostCallback onGetTrustedUsersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetRoleHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetRoleHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetRoleHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetRolesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetRolesDelegate;
        
        private System.Threading.SendOrPostCallback onGetRolesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveRoleDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveRoleDelegate;
        
        private System.Threading.SendOrPostCallback onSaveRoleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteRolesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteRolesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteRolesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetGeneralProfileHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetGeneralProfileHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetGeneralProfileHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetGeneralProfilesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetGeneralProfilesDelegate;
        
        private System.Threading.SendOrPostCallback onGetGeneralProfilesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetGroupHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetGroupHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetGroupsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveGroupDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveGroupDelegate;
        
        private System.Threading.SendOrPostCallback onSaveGroupCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteGroupsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteGroupsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginExistRelationshipDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndExistRelationshipDelegate;
        
        private System.Threading.SendOrPostCallback onExistRelationshipCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginAddRelationshipsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndAddRelationshipsDelegate;
        
        private System.Threading.SendOrPostCallback onAddRelationshipsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginRemoveRelationshipsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndRemoveRelationshipsDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveRelationshipsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetRelationshipsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetRelationshipsDelegate;
        
        private System.Threading.SendOrPostCallback onGetRelationshipsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginReplaceRelationshipsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndReplaceRelationshipsDelegate;
        
        private System.Threading.SendOrPostCallback onReplaceRelationshipsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetWebBasketLocationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetWebBasketLocationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetWebBasketLocationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveBasketLocationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveBasketLocationDelegate;
        
        private System.Threading.SendOrPostCallback onSaveBasketLocationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteBasketLocationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteBasketLocationsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteBasketLocationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetWebBasketsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetWebBasketsDelegate;
        
        private System.Threading.SendOrPostCallback onGetWebBasketsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveWebBasketDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveWebBasketDelegate;
        
        private System.Threading.SendOrPostCallback onSaveWebBasketCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteWebBasketsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteWebBasketsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteWebBasketsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetRulesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetRulesDelegate;
        
        private System.Threading.SendOrPostCallback onGetRulesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveRuleDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveRuleDelegate;
        
        private System.Threading.SendOrPostCallback onSaveRuleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteRulesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteRulesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteRulesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetNotificationSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetNotificationSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetNotificationSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveNotificationSettingDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveNotificationSettingDelegate;
        
        private System.Threading.SendOrPostCallback onSaveNotificationSettingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteNotificationSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteNotificationSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteNotificationSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetMFPWorkflowsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetMFPWorkflowsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMFPWorkflowsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveMFPWorkflowDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveMFPWorkflowDelegate;
        
        private System.Threading.SendOrPostCallback onSaveMFPWorkflowCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteMFPWorkflowsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteMFPWorkflowsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteMFPWorkflowsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetMFPDevicesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetMFPDevicesDelegate;
        
        private System.Threading.SendOrPostCallback onGetMFPDevicesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveMFPDeviceDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveMFPDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onSaveMFPDeviceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteMFPDevicesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteMFPDevicesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteMFPDevicesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveMFPInstanceSettingDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveMFPInstanceSettingDelegate;
        
        private System.Threading.SendOrPostCallback onSaveMFPInstanceSettingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteMFPInstanceSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteMFPInstanceSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteMFPInstanceSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOCRHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOCRHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetOCRHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOCRTemplatesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOCRTemplatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetOCRTemplatesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveOCRTemplateDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveOCRTemplateDelegate;
        
        private System.Threading.SendOrPostCallback onSaveOCRTemplateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteOCRTemplatesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteOCRTemplatesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteOCRTemplatesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginHasRightDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndHasRightDelegate;
        
        private System.Threading.SendOrPostCallback onHasRightCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginHasLicenseInstalledDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndHasLicenseInstalledDelegate;
        
        private System.Threading.SendOrPostCallback onHasLicenseInstalledCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginUpdateLicenseDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndUpdateLicenseDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateLicenseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetLicensesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetLicensesDelegate;
        
        private System.Threading.SendOrPostCallback onGetLicensesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginHasAdminRightDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndHasAdminRightDelegate;
        
        private System.Threading.SendOrPostCallback onHasAdminRightCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginHasUsageRightDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndHasUsageRightDelegate;
        
        private System.Threading.SendOrPostCallback onHasUsageRightCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginLockSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndLockSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onLockSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginClearLockDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndClearLockDelegate;
        
        private System.Threading.SendOrPostCallback onClearLockCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginClearLocksDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndClearLocksDelegate;
        
        private System.Threading.SendOrPostCallback onClearLocksCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginIsOnlineInstallationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndIsOnlineInstallationDelegate;
        
        private System.Threading.SendOrPostCallback onIsOnlineInstallationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginExistResourceRelationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndExistResourceRelationDelegate;
        
        private System.Threading.SendOrPostCallback onExistResourceRelationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginAddResourceRelationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndAddResourceRelationsDelegate;
        
        private System.Threading.SendOrPostCallback onAddResourceRelationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginRemoveResourceRelationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndRemoveResourceRelationsDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveResourceRelationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetResourceRelationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetResourceRelationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetResourceRelationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginReplaceResourceRelationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndReplaceResourceRelationsDelegate;
        
        private System.Threading.SendOrPostCallback onReplaceResourceRelationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOutlookConfigurationHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOutlookConfigurationHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutlookConfigurationHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOutlookConfigurationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOutlookConfigurationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutlookConfigurationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveOutlookConfigurationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveOutlookConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onSaveOutlookConfigurationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteOutlookConfigurationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteOutlookConfigurationsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteOutlookConfigurationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOutlookAccessHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOutlookAccessHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutlookAccessHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetOutlookAccessSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetOutlookAccessSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutlookAccessSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveOutlookAccessSettingDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveOutlookAccessSettingDelegate;
        
        private System.Threading.SendOrPostCallback onSaveOutlookAccessSettingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteOutlookAccessSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteOutlookAccessSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteOutlookAccessSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetPrinterConfigurationHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetPrinterConfigurationHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetPrinterConfigurationHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetPrinterConfigurationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetPrinterConfigurationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetPrinterConfigurationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSavePrinterConfigurationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSavePrinterConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onSavePrinterConfigurationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeletePrinterConfigurationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeletePrinterConfigurationsDelegate;
        
        private System.Threading.SendOrPostCallback onDeletePrinterConfigurationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetProcessDefinitionsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetProcessDefinitionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetProcessDefinitionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetImportConfigurationHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetImportConfigurationHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetImportConfigurationHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetImportConfigurationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetImportConfigurationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetImportConfigurationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveImportConfigurationDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveImportConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onSaveImportConfigurationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteImportConfigurationsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteImportConfigurationsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteImportConfigurationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetImapConnectionHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetImapConnectionHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetImapConnectionHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetImapConnectionsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetImapConnectionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetImapConnectionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveImapConnectionDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveImapConnectionDelegate;
        
        private System.Threading.SendOrPostCallback onSaveImapConnectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteImapConnectionsDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteImapConnectionsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteImapConnectionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetImapServersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetImapServersDelegate;
        
        private System.Threading.SendOrPostCallback onGetImapServersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetDWRequestLiteHeadersDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetDWRequestLiteHeadersDelegate;
        
        private System.Threading.SendOrPostCallback onGetDWRequestLiteHeadersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginGetDWRequestLitesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndGetDWRequestLitesDelegate;
        
        private System.Threading.SendOrPostCallback onGetDWRequestLitesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginSaveDWRequestLiteDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndSaveDWRequestLiteDelegate;
        
        private System.Threading.SendOrPostCallback onSaveDWRequestLiteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginDeleteDWRequestLitesDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndDeleteDWRequestLitesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteDWRequestLitesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <summary>
        /// Occurs when the Login operation completes.
        /// </summary>
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        /// <summary>
        /// Occurs when the LoginWithToken operation completes.
        /// </summary>
        public event System.EventHandler<LoginWithTokenCompletedEventArgs> LoginWithTokenCompleted;
        
        /// <summary>
        /// Occurs when the LoginWithWindowsAuthentication operation completes.
        /// </summary>
        public event System.EventHandler<LoginWithWindowsAuthenticationCompletedEventArgs> LoginWithWindowsAuthenticationCompleted;
        
        /// <summary>
        /// Occurs when the LoginWithOnlineAuthentication operation completes.
        /// </summary>
        public event System.EventHandler<LoginWithOnlineAuthenticationCompletedEventArgs> LoginWithOnlineAuthenticationCompleted;
        
        /// <summary>
        /// Occurs when the CreateLoginToken operation completes.
        /// </summary>
        public event System.EventHandler<CreateLoginTokenCompletedEventArgs> CreateLoginTokenCompleted;
        
        /// <summary>
        /// Occurs when the Logoff operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoffCompleted;
        
        /// <summary>
        /// Occurs when the Ping operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PingCompleted;
        
        /// <summary>
        /// Occurs when the AttachOnlineLogin operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AttachOnlineLoginCompleted;
        
        /// <summary>
        /// Occurs when the DeAttachOnlineLogin operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeAttachOnlineLoginCompleted;
        
        /// <summary>
        /// Occurs when the ExistOnlineLogin operation completes.
        /// </summary>
        public event System.EventHandler<ExistOnlineLoginCompletedEventArgs> ExistOnlineLoginCompleted;
        
        /// <summary>
        /// Occurs when the RenameOnlineLogin operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RenameOnlineLoginCompleted;
        
        /// <summary>
        /// Occurs when the GetOnlineLoginEMails operation completes.
        /// </summary>
        public event System.EventHandler<GetOnlineLoginEMailsCompletedEventArgs> GetOnlineLoginEMailsCompleted;
        
        /// <summary>
        /// Occurs when the GetOnlineLoginFileCabinets operation completes.
        /// </summary>
        public event System.EventHandler<GetOnlineLoginFileCabinetsCompletedEventArgs> GetOnlineLoginFileCabinetsCompleted;
        
        /// <summary>
        /// Occurs when the ChangeOnlineLoginPassword operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeOnlineLoginPasswordCompleted;
        
        /// <summary>
        /// Occurs when the GetOnlineLoginsByEMail operation completes.
        /// </summary>
        public event System.EventHandler<GetOnlineLoginsByEMailCompletedEventArgs> GetOnlineLoginsByEMailCompleted;
        
        /// <summary>
        /// Occurs when the GetAttachedOrganizations operation completes.
        /// </summary>
        public event System.EventHandler<GetAttachedOrganizationsCompletedEventArgs> GetAttachedOrganizationsCompleted;
        
        /// <summary>
        /// Occurs when the ServerLogin operation completes.
        /// </summary>
        public event System.EventHandler<ServerLoginCompletedEventArgs> ServerLoginCompleted;
        
        /// <summary>
        /// Occurs when the GetAvailableOrganizations operation completes.
        /// </summary>
        public event System.EventHandler<GetAvailableOrganizationsCompletedEventArgs> GetAvailableOrganizationsCompleted;
        
        /// <summary>
        /// Occurs when the GetOrganizationHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetOrganizationHeadersCompletedEventArgs> GetOrganizationHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetOrganizations operation completes.
        /// </summary>
        public event System.EventHandler<GetOrganizationsCompletedEventArgs> GetOrganizationsCompleted;
        
        /// <summary>
        /// Occurs when the CreateOrganization operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateOrganizationCompleted;
        
        /// <summary>
        /// Occurs when the UpdateOrganization operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateOrganizationCompleted;
        
        /// <summary>
        /// Occurs when the GetServerHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetServerHeadersCompletedEventArgs> GetServerHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetServers operation completes.
        /// </summary>
        public event System.EventHandler<GetServersCompletedEventArgs> GetServersCompleted;
        
        /// <summary>
        /// Occurs when the GetDatabaseConnectionHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetDatabaseConnectionHeadersCompletedEventArgs> GetDatabaseConnectionHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetDatabaseConnections operation completes.
        /// </summary>
        public event System.EventHandler<GetDatabaseConnectionsCompletedEventArgs> GetDatabaseConnectionsCompleted;
        
        /// <summary>
        /// Occurs when the SaveDatabaseConnection operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveDatabaseConnectionCompleted;
        
        /// <summary>
        /// Occurs when the GetStorageLocationHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetStorageLocationHeadersCompletedEventArgs> GetStorageLocationHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetStorageLocations operation completes.
        /// </summary>
        public event System.EventHandler<GetStorageLocationsCompletedEventArgs> GetStorageLocationsCompleted;
        
        /// <summary>
        /// Occurs when the SaveStorageLocation operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveStorageLocationCompleted;
        
        /// <summary>
        /// Occurs when the GetFileConnectionHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetFileConnectionHeadersCompletedEventArgs> GetFileConnectionHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetFileConnections operation completes.
        /// </summary>
        public event System.EventHandler<GetFileConnectionsCompletedEventArgs> GetFileConnectionsCompleted;
        
        /// <summary>
        /// Occurs when the SaveFileConnection operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveFileConnectionCompleted;
        
        /// <summary>
        /// Occurs when the GetSMTPConnectionHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetSMTPConnectionHeadersCompletedEventArgs> GetSMTPConnectionHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetSMTPConnections operation completes.
        /// </summary>
        public event System.EventHandler<GetSMTPConnectionsCompletedEventArgs> GetSMTPConnectionsCompleted;
        
        /// <summary>
        /// Occurs when the SaveSMTPConnection operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveSMTPConnectionCompleted;
        
        /// <summary>
        /// Occurs when the GetSolrConnectionHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetSolrConnectionHeadersCompletedEventArgs> GetSolrConnectionHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetSolrConnections operation completes.
        /// </summary>
        public event System.EventHandler<GetSolrConnectionsCompletedEventArgs> GetSolrConnectionsCompleted;
        
        /// <summary>
        /// Occurs when the SaveSolrConnection operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveSolrConnectionCompleted;
        
        /// <summary>
        /// Occurs when the GetWebConnectionHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetWebConnectionHeadersCompletedEventArgs> GetWebConnectionHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetWebConnections operation completes.
        /// </summary>
        public event System.EventHandler<GetWebConnectionsCompletedEventArgs> GetWebConnectionsCompleted;
        
        /// <summary>
        /// Occurs when the GetIntellixConnectionHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetIntellixConnectionHeadersCompletedEventArgs> GetIntellixConnectionHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetIntellixConnections operation completes.
        /// </summary>
        public event System.EventHandler<GetIntellixConnectionsCompletedEventArgs> GetIntellixConnectionsCompleted;
        
        /// <summary>
        /// Occurs when the CheckDatabaseConnectionAccess operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CheckDatabaseConnectionAccessCompleted;
        
        /// <summary>
        /// Occurs when the GetSampleData operation completes.
        /// </summary>
        public event System.EventHandler<GetSampleDataCompletedEventArgs> GetSampleDataCompleted;
        
        /// <summary>
        /// Occurs when the GetRegularExpressions operation completes.
        /// </summary>
        public event System.EventHandler<GetRegularExpressionsCompletedEventArgs> GetRegularExpressionsCompleted;
        
        /// <summary>
        /// Occurs when the GetLastChangedItems operation completes.
        /// </summary>
        public event System.EventHandler<GetLastChangedItemsCompletedEventArgs> GetLastChangedItemsCompleted;
        
        /// <summary>
        /// Occurs when the GetWAFSettings operation completes.
        /// </summary>
        public event System.EventHandler<GetWAFSettingsCompletedEventArgs> GetWAFSettingsCompleted;
        
        /// <summary>
        /// Occurs when the GetWebInstanceHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetWebInstanceHeadersCompletedEventArgs> GetWebInstanceHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetWebInstances operation completes.
        /// </summary>
        public event System.EventHandler<GetWebInstancesCompletedEventArgs> GetWebInstancesCompleted;
        
        /// <summary>
        /// Occurs when the SaveWebInstance operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWebInstanceCompleted;
        
        /// <summary>
        /// Occurs when the DeleteWebInstances operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWebInstancesCompleted;
        
        /// <summary>
        /// Occurs when the GetWebInstancesAsXML operation completes.
        /// </summary>
        public event System.EventHandler<GetWebInstancesAsXMLCompletedEventArgs> GetWebInstancesAsXMLCompleted;
        
        /// <summary>
        /// Occurs when the GetDocumentTypes operation completes.
        /// </summary>
        public event System.EventHandler<GetDocumentTypesCompletedEventArgs> GetDocumentTypesCompleted;
        
        /// <summary>
        /// Occurs when the GetGlobalDocumentTypes operation completes.
        /// </summary>
        public event System.EventHandler<GetGlobalDocumentTypesCompletedEventArgs> GetGlobalDocumentTypesCompleted;
        
        /// <summary>
        /// Occurs when the SaveDocumentType operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveDocumentTypeCompleted;
        
        /// <summary>
        /// Occurs when the DeleteDocumentTypes operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteDocumentTypesCompleted;
        
        /// <summary>
        /// Occurs when the CountSmartConnects operation completes.
        /// </summary>
        public event System.EventHandler<CountSmartConnectsCompletedEventArgs> CountSmartConnectsCompleted;
        
        /// <summary>
        /// Occurs when the GetSmartConnect operation completes.
        /// </summary>
        public event System.EventHandler<GetSmartConnectCompletedEventArgs> GetSmartConnectCompleted;
        
        /// <summary>
        /// Occurs when the GetSmartConnectHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetSmartConnectHeadersCompletedEventArgs> GetSmartConnectHeadersCompleted;
        
        /// <summary>
        /// Occurs when the SaveSmartConnect operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveSmartConnectCompleted;
        
        /// <summary>
        /// Occurs when the DeleteSmartConnects operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSmartConnectsCompleted;
        
        /// <summary>
        /// Occurs when the GetFileCabinetProfileHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetFileCabinetProfileHeadersCompletedEventArgs> GetFileCabinetProfileHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetFileCabinetProfiles operation completes.
        /// </summary>
        public event System.EventHandler<GetFileCabinetProfilesCompletedEventArgs> GetFileCabinetProfilesCompleted;
        
        /// <summary>
        /// Occurs when the SaveFileCabinetProfile operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveFileCabinetProfileCompleted;
        
        /// <summary>
        /// Occurs when the DeleteFileCabinetProfiles operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteFileCabinetProfilesCompleted;
        
        /// <summary>
        /// Occurs when the GetFileCabinetHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetFileCabinetHeadersCompletedEventArgs> GetFileCabinetHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetFileCabinets operation completes.
        /// </summary>
        public event System.EventHandler<GetFileCabinetsCompletedEventArgs> GetFileCabinetsCompleted;
        
        /// <summary>
        /// Occurs when the SaveFileCabinet operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveFileCabinetCompleted;
        
        /// <summary>
        /// Occurs when the DeleteFileCabinets operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteFileCabinetsCompleted;
        
        /// <summary>
        /// Occurs when the GetSearchDialogHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetSearchDialogHeadersCompletedEventArgs> GetSearchDialogHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetSearchDialog operation completes.
        /// </summary>
        public event System.EventHandler<GetSearchDialogCompletedEventArgs> GetSearchDialogCompleted;
        
        /// <summary>
        /// Occurs when the GetSearchDialogs operation completes.
        /// </summary>
        public event System.EventHandler<GetSearchDialogsCompletedEventArgs> GetSearchDialogsCompleted;
        
        /// <summary>
        /// Occurs when the SaveSearchDialog operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveSearchDialogCompleted;
        
        /// <summary>
        /// Occurs when the DeleteSearchDialogs operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSearchDialogsCompleted;
        
        /// <summary>
        /// Occurs when the GetStoreDialogHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetStoreDialogHeadersCompletedEventArgs> GetStoreDialogHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetStoreDialog operation completes.
        /// </summary>
        public event System.EventHandler<GetStoreDialogCompletedEventArgs> GetStoreDialogCompleted;
        
        /// <summary>
        /// Occurs when the GetStoreDialogs operation completes.
        /// </summary>
        public event System.EventHandler<GetStoreDialogsCompletedEventArgs> GetStoreDialogsCompleted;
        
        /// <summary>
        /// Occurs when the SaveStoreDialog operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveStoreDialogCompleted;
        
        /// <summary>
        /// Occurs when the DeleteStoreDialogs operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteStoreDialogsCompleted;
        
        /// <summary>
        /// Occurs when the GetResultListHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetResultListHeadersCompletedEventArgs> GetResultListHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetResultList operation completes.
        /// </summary>
        public event System.EventHandler<GetResultListCompletedEventArgs> GetResultListCompleted;
        
        /// <summary>
        /// Occurs when the GetResultLists operation completes.
        /// </summary>
        public event System.EventHandler<GetResultListsCompletedEventArgs> GetResultListsCompleted;
        
        /// <summary>
        /// Occurs when the GetTreeViewHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetTreeViewHeadersCompletedEventArgs> GetTreeViewHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetTreeView operation completes.
        /// </summary>
        public event System.EventHandler<GetTreeViewCompletedEventArgs> GetTreeViewCompleted;
        
        /// <summary>
        /// Occurs when the GetTreeViews operation completes.
        /// </summary>
        public event System.EventHandler<GetTreeViewsCompletedEventArgs> GetTreeViewsCompleted;
        
        /// <summary>
        /// Occurs when the GetInfoDialogHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetInfoDialogHeadersCompletedEventArgs> GetInfoDialogHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetInfoDialog operation completes.
        /// </summary>
        public event System.EventHandler<GetInfoDialogCompletedEventArgs> GetInfoDialogCompleted;
        
        /// <summary>
        /// Occurs when the GetInfoDialogs operation completes.
        /// </summary>
        public event System.EventHandler<GetInfoDialogsCompletedEventArgs> GetInfoDialogsCompleted;
        
        /// <summary>
        /// Occurs when the GetTaskListHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetTaskListHeadersCompletedEventArgs> GetTaskListHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetTaskList operation completes.
        /// </summary>
        public event System.EventHandler<GetTaskListCompletedEventArgs> GetTaskListCompleted;
        
        /// <summary>
        /// Occurs when the GetTaskLists operation completes.
        /// </summary>
        public event System.EventHandler<GetTaskListsCompletedEventArgs> GetTaskListsCompleted;
        
        /// <summary>
        /// Occurs when the SaveTaskList operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveTaskListCompleted;
        
        /// <summary>
        /// Occurs when the DeleteTaskLists operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteTaskListsCompleted;
        
        /// <summary>
        /// Occurs when the ChangeUserPassword operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeUserPasswordCompleted;
        
        /// <summary>
        /// Occurs when the GetPictures operation completes.
        /// </summary>
        public event System.EventHandler<GetPicturesCompletedEventArgs> GetPicturesCompleted;
        
        /// <summary>
        /// Occurs when the SetPicture operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPictureCompleted;
        
        /// <summary>
        /// Occurs when the GetUserHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetUserHeadersCompletedEventArgs> GetUserHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetUsers operation completes.
        /// </summary>
        public event System.EventHandler<GetUsersCompletedEventArgs> GetUsersCompleted;
        
        /// <summary>
        /// Occurs when the SaveUser operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveUserCompleted;
        
        /// <summary>
        /// Occurs when the DeleteUsers operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteUsersCompleted;
        
        /// <summary>
        /// Occurs when the GetTrustedUserHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetTrustedUserHeadersCompletedEventArgs> GetTrustedUserHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetTrustedUsers operation completes.
        /// </summary>
        public event System.EventHandler<GetTrustedUsersCompletedEventArgs> GetTrustedUsersCompleted;
        
        /// <summary>
        /// Occurs when the GetRoleHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetRoleHeadersCompletedEventArgs> GetRoleHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetRoles operation completes.
        /// </summary>
        public event System.EventHandler<GetRolesCompletedEventArgs> GetRolesCompleted;
        
        /// <summary>
        /// Occurs when the SaveRole operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRoleCompleted;
        
        /// <summary>
        /// Occurs when the DeleteRoles operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRolesCompleted;
        
        /// <summary>
        /// Occurs when the GetGeneralProfileHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetGeneralProfileHeadersCompletedEventArgs> GetGeneralProfileHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetGeneralProfiles operation completes.
        /// </summary>
        public event System.EventHandler<GetGeneralProfilesCompletedEventArgs> GetGeneralProfilesCompleted;
        
        /// <summary>
        /// Occurs when the GetGroupHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetGroupHeadersCompletedEventArgs> GetGroupHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetGroups operation completes.
        /// </summary>
        public event System.EventHandler<GetGroupsCompletedEventArgs> GetGroupsCompleted;
        
        /// <summary>
        /// Occurs when the SaveGroup operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveGroupCompleted;
        
        /// <summary>
        /// Occurs when the DeleteGroups operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGroupsCompleted;
        
        /// <summary>
        /// Occurs when the ExistRelationship operation completes.
        /// </summary>
        public event System.EventHandler<ExistRelationshipCompletedEventArgs> ExistRelationshipCompleted;
        
        /// <summary>
        /// Occurs when the AddRelationships operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRelationshipsCompleted;
        
        /// <summary>
        /// Occurs when the RemoveRelationships operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveRelationshipsCompleted;
        
        /// <summary>
        /// Occurs when the GetRelationships operation completes.
        /// </summary>
        public event System.EventHandler<GetRelationshipsCompletedEventArgs> GetRelationshipsCompleted;
        
        /// <summary>
        /// Occurs when the ReplaceRelationships operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceRelationshipsCompleted;
        
        /// <summary>
        /// Occurs when the GetWebBasketLocations operation completes.
        /// </summary>
        public event System.EventHandler<GetWebBasketLocationsCompletedEventArgs> GetWebBasketLocationsCompleted;
        
        /// <summary>
        /// Occurs when the SaveBasketLocation operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveBasketLocationCompleted;
        
        /// <summary>
        /// Occurs when the DeleteBasketLocations operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteBasketLocationsCompleted;
        
        /// <summary>
        /// Occurs when the GetWebBaskets operation completes.
        /// </summary>
        public event System.EventHandler<GetWebBasketsCompletedEventArgs> GetWebBasketsCompleted;
        
        /// <summary>
        /// Occurs when the SaveWebBasket operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWebBasketCompleted;
        
        /// <summary>
        /// Occurs when the DeleteWebBaskets operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWebBasketsCompleted;
        
        /// <summary>
        /// Occurs when the GetRules operation completes.
        /// </summary>
        public event System.EventHandler<GetRulesCompletedEventArgs> GetRulesCompleted;
        
        /// <summary>
        /// Occurs when the SaveRule operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRuleCompleted;
        
        /// <summary>
        /// Occurs when the DeleteRules operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRulesCompleted;
        
        /// <summary>
        /// Occurs when the GetNotificationSettings operation completes.
        /// </summary>
        public event System.EventHandler<GetNotificationSettingsCompletedEventArgs> GetNotificationSettingsCompleted;
        
        /// <summary>
        /// Occurs when the SaveNotificationSetting operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveNotificationSettingCompleted;
        
        /// <summary>
        /// Occurs when the DeleteNotificationSettings operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteNotificationSettingsCompleted;
        
        /// <summary>
        /// Occurs when the GetMFPWorkflows operation completes.
        /// </summary>
        public event System.EventHandler<GetMFPWorkflowsCompletedEventArgs> GetMFPWorkflowsCompleted;
        
        /// <summary>
        /// Occurs when the SaveMFPWorkflow operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveMFPWorkflowCompleted;
        
        /// <summary>
        /// Occurs when the DeleteMFPWorkflows operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMFPWorkflowsCompleted;
        
        /// <summary>
        /// Occurs when the GetMFPDevices operation completes.
        /// </summary>
        public event System.EventHandler<GetMFPDevicesCompletedEventArgs> GetMFPDevicesCompleted;
        
        /// <summary>
        /// Occurs when the SaveMFPDevice operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveMFPDeviceCompleted;
        
        /// <summary>
        /// Occurs when the DeleteMFPDevices operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMFPDevicesCompleted;
        
        /// <summary>
        /// Occurs when the SaveMFPInstanceSetting operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveMFPInstanceSettingCompleted;
        
        /// <summary>
        /// Occurs when the DeleteMFPInstanceSettings operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMFPInstanceSettingsCompleted;
        
        /// <summary>
        /// Occurs when the GetOCRHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetOCRHeadersCompletedEventArgs> GetOCRHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetOCRTemplates operation completes.
        /// </summary>
        public event System.EventHandler<GetOCRTemplatesCompletedEventArgs> GetOCRTemplatesCompleted;
        
        /// <summary>
        /// Occurs when the SaveOCRTemplate operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveOCRTemplateCompleted;
        
        /// <summary>
        /// Occurs when the DeleteOCRTemplates operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteOCRTemplatesCompleted;
        
        /// <summary>
        /// Occurs when the HasRight operation completes.
        /// </summary>
        public event System.EventHandler<HasRightCompletedEventArgs> HasRightCompleted;
        
        /// <summary>
        /// Occurs when the HasLicenseInstalled operation completes.
        /// </summary>
        public event System.EventHandler<HasLicenseInstalledCompletedEventArgs> HasLicenseInstalledCompleted;
        
        /// <summary>
        /// Occurs when the UpdateLicense operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateLicenseCompleted;
        
        /// <summary>
        /// Occurs when the GetLicenses operation completes.
        /// </summary>
        public event System.EventHandler<GetLicensesCompletedEventArgs> GetLicensesCompleted;
        
        /// <summary>
        /// Occurs when the HasAdminRight operation completes.
        /// </summary>
        public event System.EventHandler<HasAdminRightCompletedEventArgs> HasAdminRightCompleted;
        
        /// <summary>
        /// Occurs when the HasUsageRight operation completes.
        /// </summary>
        public event System.EventHandler<HasUsageRightCompletedEventArgs> HasUsageRightCompleted;
        
        /// <summary>
        /// Occurs when the LockSettings operation completes.
        /// </summary>
        public event System.EventHandler<LockSettingsCompletedEventArgs> LockSettingsCompleted;
        
        /// <summary>
        /// Occurs when the ClearLock operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearLockCompleted;
        
        /// <summary>
        /// Occurs when the ClearLocks operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearLocksCompleted;
        
        /// <summary>
        /// Occurs when the IsOnlineInstallation operation completes.
        /// </summary>
        public event System.EventHandler<IsOnlineInstallationCompletedEventArgs> IsOnlineInstallationCompleted;
        
        /// <summary>
        /// Occurs when the ExistResourceRelation operation completes.
        /// </summary>
        public event System.EventHandler<ExistResourceRelationCompletedEventArgs> ExistResourceRelationCompleted;
        
        /// <summary>
        /// Occurs when the AddResourceRelations operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddResourceRelationsCompleted;
        
        /// <summary>
        /// Occurs when the RemoveResourceRelations operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveResourceRelationsCompleted;
        
        /// <summary>
        /// Occurs when the GetResourceRelations operation completes.
        /// </summary>
        public event System.EventHandler<GetResourceRelationsCompletedEventArgs> GetResourceRelationsCompleted;
        
        /// <summary>
        /// Occurs when the ReplaceResourceRelations operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceResourceRelationsCompleted;
        
        /// <summary>
        /// Occurs when the GetOutlookConfigurationHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetOutlookConfigurationHeadersCompletedEventArgs> GetOutlookConfigurationHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetOutlookConfigurations operation completes.
        /// </summary>
        public event System.EventHandler<GetOutlookConfigurationsCompletedEventArgs> GetOutlookConfigurationsCompleted;
        
        /// <summary>
        /// Occurs when the SaveOutlookConfiguration operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveOutlookConfigurationCompleted;
        
        /// <summary>
        /// Occurs when the DeleteOutlookConfigurations operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteOutlookConfigurationsCompleted;
        
        /// <summary>
        /// Occurs when the GetOutlookAccessHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetOutlookAccessHeadersCompletedEventArgs> GetOutlookAccessHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetOutlookAccessSettings operation completes.
        /// </summary>
        public event System.EventHandler<GetOutlookAccessSettingsCompletedEventArgs> GetOutlookAccessSettingsCompleted;
        
        /// <summary>
        /// Occurs when the SaveOutlookAccessSetting operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveOutlookAccessSettingCompleted;
        
        /// <summary>
        /// Occurs when the DeleteOutlookAccessSettings operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteOutlookAccessSettingsCompleted;
        
        /// <summary>
        /// Occurs when the GetPrinterConfigurationHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetPrinterConfigurationHeadersCompletedEventArgs> GetPrinterConfigurationHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetPrinterConfigurations operation completes.
        /// </summary>
        public event System.EventHandler<GetPrinterConfigurationsCompletedEventArgs> GetPrinterConfigurationsCompleted;
        
        /// <summary>
        /// Occurs when the SavePrinterConfiguration operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SavePrinterConfigurationCompleted;
        
        /// <summary>
        /// Occurs when the DeletePrinterConfigurations operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeletePrinterConfigurationsCompleted;
        
        /// <summary>
        /// Occurs when the GetProcessDefinitions operation completes.
        /// </summary>
        public event System.EventHandler<GetProcessDefinitionsCompletedEventArgs> GetProcessDefinitionsCompleted;
        
        /// <summary>
        /// Occurs when the GetImportConfigurationHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetImportConfigurationHeadersCompletedEventArgs> GetImportConfigurationHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetImportConfigurations operation completes.
        /// </summary>
        public event System.EventHandler<GetImportConfigurationsCompletedEventArgs> GetImportConfigurationsCompleted;
        
        /// <summary>
        /// Occurs when the SaveImportConfiguration operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveImportConfigurationCompleted;
        
        /// <summary>
        /// Occurs when the DeleteImportConfigurations operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteImportConfigurationsCompleted;
        
        /// <summary>
        /// Occurs when the GetImapConnectionHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetImapConnectionHeadersCompletedEventArgs> GetImapConnectionHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetImapConnections operation completes.
        /// </summary>
        public event System.EventHandler<GetImapConnectionsCompletedEventArgs> GetImapConnectionsCompleted;
        
        /// <summary>
        /// Occurs when the SaveImapConnection operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveImapConnectionCompleted;
        
        /// <summary>
        /// Occurs when the DeleteImapConnections operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteImapConnectionsCompleted;
        
        /// <summary>
        /// Occurs when the GetImapServers operation completes.
        /// </summary>
        public event System.EventHandler<GetImapServersCompletedEventArgs> GetImapServersCompleted;
        
        /// <summary>
        /// Occurs when the GetDWRequestLiteHeaders operation completes.
        /// </summary>
        public event System.EventHandler<GetDWRequestLiteHeadersCompletedEventArgs> GetDWRequestLiteHeadersCompleted;
        
        /// <summary>
        /// Occurs when the GetDWRequestLites operation completes.
        /// </summary>
        public event System.EventHandler<GetDWRequestLitesCompletedEventArgs> GetDWRequestLitesCompleted;
        
        /// <summary>
        /// Occurs when the SaveDWRequestLite operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveDWRequestLiteCompleted;
        
        /// <summary>
        /// Occurs when the DeleteDWRequestLites operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteDWRequestLitesCompleted;
        
        /// <summary>
        /// Occurs when the Open operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <summary>
        /// Occurs when the Close operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
    }
}
