/*
 * Declares the client contract for a WAF service. It covers session identity and login, file
 * cabinet dialogs, configuration, servers, web baskets, web instances, printer configurations,
 * roles, users, rights, locks and relations. Every operation returns void and passes its outcome
 * to an Action callback that receives the matching completed-event arguments, so callers must
 * continue their work inside that callback. Most lookups come as a pair: a Headers method and a
 * full method that take the same query type. The callback's position varies, so check each
 * signature before calling.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using RalviVik.WAFServices;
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

namespace RalviVik.Silverlight.WAFClient
{
    public interface IWAFService
    {
        #region - SERVICEINFO -

        string Organization
        {
            get;
        }

        Guid OrganizationID
        {
            get;
        }

        string UserName
        {
            get;
        }

        Guid UserID
        {
            get;
        }

        /// <summary>
        /// Unlike the other identity properties, this one is writable, so code outside the
        /// implementation can also change the login state it reports.
        /// </summary>
        bool IsLoggedIn
        {
            get;
            set;
        }

        #endregion

        #region - LOGIN -

        /// <summary>
        /// Here the callback comes last, after the credentials; in most other methods it comes
        /// first.
        /// </summary>
        void Login(string username, string password, string organization, Action<LoginCompletedEventArgs> callback);
        void LoginWithToken(string loginToken, Action<LoginWithTokenCompletedEventArgs> callback);
        void LogOff(Action<AsyncCompletedEventArgs> callback);
        /// <summary>
        /// The callback receives a WAFServiceState instead of completed-event arguments.
        /// </summary>
        void Ping(Action<WAFServiceState> a);
        void CreateLoginToken(Action<CreateLoginTokenCompletedEventArgs> callback, TokenDetails tokenDetails);

        #endregion

        #region - FILECABINET -

        // - GET FILECABINET

        void GetFileCabinetHeaders(Action<GetFileCabinetHeadersCompletedEventArgs> callback);
        /// <summary>
        /// Overload of the query-less call above, for callers that need to filter cabinets.
        /// </summary>
        void GetFileCabinetHeaders(Action<GetFileCabinetHeadersCompletedEventArgs> callback, FileCabinetQuery fcQuery);
        void GetFileCabinets(Action<GetFileCabinetsCompletedEventArgs> callback, FileCabinetQuery query);

        // - STORE DIALOG

        void GetStoreDialogHeaders(Action<GetStoreDialogHeadersCompletedEventArgs> callback, StoreDialogQuery sdQuery);
        /// <summary>
        /// Unlike its Headers partner, this takes the Guid of one dialog plus a flag value that
        /// chooses which parts of the dialog's content to include. The result list, task list,
        /// search and tree view getters below follow the same shape.
        /// </summary>
        void GetStoreDialog(Action<GetStoreDialogCompletedEventArgs> callback, Guid id, StoreDialogContentFilterFlag flags);

        // - RESULT LIST

        void GetResultListHeaders(Action<GetResultListHeadersCompletedEventArgs> callback, ResultListQuery query);
        void GetResultList(Action<GetResultListCompletedEventArgs> callback, Guid guid, ResultListDialogContentFilterFlag flags);

        // - TASK LIST

        void GetTaskListHeaders(Action<GetTaskListHeadersCompletedEventArgs> callback, TaskListQuery query);
        void GetTaskList(Action<GetTaskListCompletedEventArgs> callback, Guid dialogGuid, TaskListContentFilterFlag flags);

        // - SEARCH DIALOG

        void GetSearchDialogHeaders(Action<GetSearchDialogHeadersCompletedEventArgs> callback, SearchDialogQuery query);
        void GetSearchDialog(Action<GetSearchDialogCompletedEventArgs> callback, Guid dialogGuid, SearchDialogContentFilterFlag flags);

        // - TREEVIEW

        void GetTreeViewHeaders(Action<GetTreeViewHeadersCompletedEventArgs> callback, TreeViewQuery query);
        void GetTreeDialog(Action<GetTreeViewCompletedEventArgs> callback, Guid dialogGuid, TreeViewContentFilterFlag flags);

        #endregion FILECABINET -

        #region - CONFIGURATION -

        // - STORAGE LOCATIONS

        void GetStorageLocationHeaders(Action<GetStorageLocationHeadersCompletedEventArgs> callback, StorageLocationQuery query);
        void GetStorageLocations(Action<GetStorageLocationsCompletedEventArgs> callback, StorageLocationQuery query);

        // - DATABASE CONNECTIONS

        void GetDatabaseConnectionHeaders(Action<GetDatabaseConnectionHeadersCompletedEventArgs> callback, DatabaseConnectionQuery query);
        void GetDatabaseConnections(Action<GetDatabaseConnectionsCompletedEventArgs> callback, DatabaseConnectionQuery query);
        // - INTELLIXCONNECTION
        void GetIntellixConnectionHeaders(Action<GetIntellixConnectionHeadersCompletedEventArgs> callback, IntellixConnectionQuery query);
        void GetIntellixConnections(Action<GetIntellixConnectionsCompletedEventArgs> callback, IntellixConnectionQuery query);
        #endregion - CONFIGURATION -

        #region - SERVERS -

        // - SERVER

        void GetServerHeaders(Action<GetServerHeadersCompletedEventArgs> callback, ServerQuery query);
        void GetServers(Action<GetServersCompletedEventArgs> callback, ServerQuery query);

        #endregion - SERVERS -

        #region - WEB BASKETS -

        // - WEB BASKET

        void GetWebBaskets(Action<GetWebBasketsCompletedEventArgs> callback, WebBasketQuery query);

        #endregion - WEB BASKETS -

        #region - _WEB -

        void GetWebInstanceHeaders(Action<GetWebInstanceHeadersCompletedEventArgs> callback, WebInstanceQuery query);
        void GetWebInstances(Action<GetWebInstancesCompletedEventArgs> callback, WebInstanceQuery query);
        #endregion _WEB -

        #region - PRINTERCONFIGURATION -
        /// <summary>
        /// The query type is qualified through Jobs.Config because that namespace has no using
        /// directive here.
        /// </summary>
        void GetPrinterConfigurationHeaders(Action<GetPrinterConfigurationHeadersCompletedEventArgs> callback, Jobs.Config.PrinterConfigurationQuery query);
        void GetPrinterConfigurations(Action<GetPrinterConfigurationsCompletedEventArgs> callback, Jobs.Config.PrinterConfigurationQuery query);
        #endregion

        #region - ROLEASSIGNMENT -
        /// <summary>
        /// Despite its name, this delivers role headers (GetRoleHeadersCompletedEventArgs); the
        /// overload below omits the query.
        /// </summary>
        void GetRoles(Action<GetRoleHeadersCompletedEventArgs> callback, RoleQuery query);

        void GetRoles(Action<GetRoleHeadersCompletedEventArgs> callback);

        /// <summary>
        /// Like GetRoles, this delivers header arguments and has a query-less overload.
        /// </summary>
        void GetUsers(Action<GetUserHeadersCompletedEventArgs> callback, UserQuery query);

        void GetUsers(Action<GetUserHeadersCompletedEventArgs> callback);

        /// <summary>
        /// The target is identified by its settings type and ID; the callback comes last.
        /// </summary>
        void HasAdminRight(RelationSettingsType sType, Guid sID, Action<HasAdminRightCompletedEventArgs> callback);

        /// <summary>
        /// Checks a single DWFunctionalRights value; the callback comes first.
        /// </summary>
        void HasRight(Action<HasRightCompletedEventArgs> callback, DWFunctionalRights right);
        #endregion - ROLEASSIGNMENT -

        /// <summary>
        /// Takes a whole collection of locks, while ClearLock below takes a single LockItem; both
        /// take the callback last.
        /// </summary>
        void LockSettings(ObservableCollection<LockItem> locks, Action<LockSettingsCompletedEventArgs> callback);
        void ClearLock(LockItem lockItem, Action<AsyncCompletedEventArgs> callback);

        void GetRelationships(Action<GetRelationshipsCompletedEventArgs> callback, RelationshipQuery query);
        /// <summary>
        /// The source setting is named by both its ID and its RelationSettingsType, and the
        /// collection passed in is the set of relations to put in place.
        /// </summary>
        void ReplaceRelations(Action<AsyncCompletedEventArgs> callback, Guid sourceID, RelationSettingsType sourceType, ObservableCollection<Relationship> relations);
        /// <summary>
        /// Variant that carries two separate relation collections, each paired with its own Guid:
        /// one for the user ID and one for the org-admin role ID.
        /// </summary>
        void ReplaceRelationsNoUserManageRight(Action<AsyncCompletedEventArgs> callback, Guid sourceID, RelationSettingsType sourceType, ObservableCollection<Relationship> userRelations, Guid userID, ObservableCollection<Relationship> orgAdminRelations, Guid orgAdminRoleID);
    }
}
