/*
 * Stands in for the WAF service with canned data. On construction it deserializes file cabinet
 * headers, store dialog headers and store dialogs from XML resources of this assembly, then
 * indexes the dialogs by their Guid. The header requests hand back those collections, and
 * GetStoreDialog looks up the index; each builds completed-call event args and invokes the
 * callback synchronously. Identity members return fixed names and a logged-in state, and
 * LoginWithToken builds a session from those same names. None of the shown members consult query
 * arguments or filter flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using RalviVik.Silverlight.WAFClient;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.Locks;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.WAFServices;
using RalviVik.WAFServices.DataContracts.SystemSettings;
using RalviVik.WAFServices.DataContracts.Servers;
using RalviVik.WAFServices.DataContracts.WebBaskets;
using RalviVik.WAFServices.DataContracts.Web;

namespace RalviVik.Printer.Configurator.Design
{
    public class MockWAFService : IWAFService
    {
        /// <summary>
        /// fileName names a file inside the assembly's xml folder.
        /// It is turned into a "component" resource URI, so each file must be built as a resource
        /// of this assembly.
        /// </summary>
        private T DeserializeConfig<T>(string fileName)
        {
            // The serializer is built for the exact type T, so each file's root element must be
            // the one XmlSerializer expects for that type. For the ObservableCollection types
            // loaded below, that is the array-style root named after the item type.
            XmlSerializer deserializer = new XmlSerializer(typeof(T));
            return (T)deserializer.Deserialize(System.Xml.XmlReader.Create(System.Windows.Application.GetResourceStream(new Uri(string.Format("/RalviVik.Printer.Configurator.Design;component/xml/{0}", fileName), UriKind.Relative)).Stream));
        }

        /// <summary>
        /// These file names are passed to DeserializeConfig, which resolves each one inside the xml
        /// resource folder.
        /// </summary>
        protected const string FCHeadersXML = "FCHeaders.xml";
        protected const string SDHeadersXML = "SDHeaders.xml";
        protected const string DialogsXML = "StoreDialogs.xml";

        //data
        protected ObservableCollection<FileCabinetHeader> FCHeaders { get; set; }
        protected ObservableCollection<StoreDialogHeader> SDHeaders { get; set; }
        protected ObservableCollection<StoreDialog> DialogList { get; set; }
        /// <summary>
        /// This index over DialogList is keyed by each dialog's Guid. GetStoreDialog reads only
        /// this index, never DialogList.
        /// </summary>
        protected Dictionary<Guid, StoreDialog> Dialogs { get; set; }

        /// <summary>
        /// Dialogs has to exist before GetMockDataFromXML runs, because that method adds into it.
        /// The other three collections created here are replaced by the deserialized ones as soon
        /// as loading succeeds.
        /// </summary>
        public MockWAFService()
        {
            FCHeaders = new ObservableCollection<FileCabinetHeader>();
            SDHeaders = new ObservableCollection<StoreDialogHeader>();
            DialogList = new ObservableCollection<StoreDialog>();
            Dialogs = new Dictionary<Guid, StoreDialog>();

            // Loading runs inside the constructor, so a missing or malformed resource makes
            // constructing this class, and any subclass such as DesignTimeService, throw.
            GetMockDataFromXML();
        }

        private void GetMockDataFromXML()
        {
            FCHeaders = DeserializeConfig<ObservableCollection<FileCabinetHeader>>(FCHeadersXML);
            SDHeaders = DeserializeConfig<ObservableCollection<StoreDialogHeader>>(SDHeadersXML);
            DialogList = DeserializeConfig<ObservableCollection<StoreDialog>>(DialogsXML);

            // Dictionary.Add throws on a repeated key, so two dialogs with the same Guid in
            // StoreDialogs.xml make the constructor fail rather than one dialog replacing the
            // other.
            foreach (StoreDialog dialog in DialogList)
            {
                Dialogs.Add(dialog.Guid, dialog);
            }
        }

        /// <summary>
        /// Returns without invoking the callback, as the other empty members in this class do.
        /// </summary>
        public void ClearLock(LockItem lockItem, Action<AsyncCompletedEventArgs> callback)
        {
        }

        public Guid UserID
        {
            // Each read returns a freshly generated Guid, so two reads will not normally compare
            // equal. A caller that needs a stable user id has to keep the first value it reads.
            get { return Guid.NewGuid(); }
        }

        public void GetFileCabinetHeaders(Action<GetFileCabinetHeadersCompletedEventArgs> callback, FileCabinetQuery fcQuery)
        {   
        }

        public void GetFileCabinetHeaders(Action<GetFileCabinetHeadersCompletedEventArgs> callback)
        {
            // The results array holds the collection as its only element. It is followed by a null
            // error, false for cancelled and a null user state, which is the argument order the
            // completed-args constructors take. The callback runs before this method returns.
            var args = new GetFileCabinetHeadersCompletedEventArgs(new object[]{FCHeaders}, null, false, null);
            callback(args);
        }

        public void GetFileCabinets(Action<GetFileCabinetsCompletedEventArgs> callback, FileCabinetQuery query)
        {   
        }

        public void GetResultList(Action<GetResultListCompletedEventArgs> callback, Guid guid, ResultListDialogContentFilterFlag flags)
        {   
        }

        public void GetResultListHeaders(Action<GetResultListHeadersCompletedEventArgs> callback, ResultListQuery query)
        {   
        }

        public void GetRoles(Action<GetRoleHeadersCompletedEventArgs> callback, RoleQuery query)
        {   
        }

        public void GetRoles(Action<GetRoleHeadersCompletedEventArgs> callback)
        {   
        }

        public void GetStoreDialog(Action<GetStoreDialogCompletedEventArgs> callback, Guid id, StoreDialogContentFilterFlag flags)
        {
            StoreDialog result = null;
            Exception exp = null;
            // The flags argument is ignored, so the full stored dialog comes back whatever content
            // filter is requested. An unknown id yields a null result and a plain Exception inside
            // the args, rather than a thrown exception.
            if (Dialogs.ContainsKey(id))
            {
                result = Dialogs[id];
            }
            else
            {
                exp = new Exception("Missing dialog");
            }
            var args = new GetStoreDialogCompletedEventArgs(new object[] { result }, exp, false, null);
            callback(args);
        }

        public void GetStoreDialogHeaders(Action<GetStoreDialogHeadersCompletedEventArgs> callback, StoreDialogQuery sdQuery)
        {
            // The query is ignored, so every header deserialized from SDHeaders.xml is returned.
            var args = new GetStoreDialogHeadersCompletedEventArgs(new object[] { SDHeaders}, null, false, null);
            callback(args);
        }

        public void GetTaskListHeaders(Action<GetTaskListHeadersCompletedEventArgs> callback, TaskListQuery query)
        {   
        }

        public void GetUsers(Action<GetUserHeadersCompletedEventArgs> callback, UserQuery query)
        {
        }

        public void GetUsers(Action<GetUserHeadersCompletedEventArgs> callback)
        {   
        }

        public void HasAdminRight(RelationSettingsType sType, Guid sID, Action<HasAdminRightCompletedEventArgs> callback)
        {   
        }

        public void HasRight(Action<HasRightCompletedEventArgs> callback, DWFunctionalRights right)
        {   
        }

        public bool IsLoggedIn
        {
            // Always reports a logged-in state, and the setter discards assigned values, so
            // nothing can change what later reads return.
            get { return true; }
            set
            {
            }
        }

        public void LockSettings(System.Collections.ObjectModel.ObservableCollection<LockItem> locks, Action<LockSettingsCompletedEventArgs> callback)
        {   
        }

        public void LogOff(Action<AsyncCompletedEventArgs> callback)
        {   
        }

        public void Login(string username, string password, string organization, Action<LoginCompletedEventArgs> callback)
        {   
        }

        public void LoginWithToken(string loginToken, Action<LoginWithTokenCompletedEventArgs> callback)
        {
            // The token is not checked; it only seeds the ClientServiceSession. Organization and
            // user get the same fixed names that the Organization and UserName properties return.
            // OrganizationGuid, however, is a new random value on each call and is unrelated to
            // OrganizationID, which returns Guid.Empty.
            ClientServiceSession clientSession = new ClientServiceSession(loginToken);
            clientSession.Organization = "Sample Company";
            clientSession.OrganizationGuid = Guid.NewGuid();
            clientSession.User = "admin";
            var args = new LoginWithTokenCompletedEventArgs(new object[]{clientSession}, null, false, null);
            callback(args);
        }

        

        public string Organization
        {
            get { return "Sample Company"; }
        }

        public Guid OrganizationID
        {
            get { return Guid.Empty; }
        }

        public void Ping(Action<WAFServiceState> a)
        {
            // The callback is invoked at once with a state built from null, with no round trip to
            // any server.
            a(new WAFServiceState(null));
        }

        public string UserName
        {
            get { return "admin"; }
        }


        public void CreateLoginToken(Action<CreateLoginTokenCompletedEventArgs> callback, TokenDetails tokenDetails)
        {
            throw new NotImplementedException();
        }

        public void GetDatabaseConnectionHeaders(Action<GetDatabaseConnectionHeadersCompletedEventArgs> callback, DatabaseConnectionQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetDatabaseConnections(Action<GetDatabaseConnectionsCompletedEventArgs> callback, DatabaseConnectionQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetSearchDialog(Action<GetSearchDialogCompletedEventArgs> callback, Guid dialogGuid, SearchDialogContentFilterFlag flags)
        {
            throw new NotImplementedException();
        }

        public void GetSearchDialogHeaders(Action<GetSearchDialogHeadersCompletedEventArgs> callback, SearchDialogQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetServerHeaders(Action<GetServerHeadersCompletedEventArgs> callback, ServerQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetServers(Action<GetServersCompletedEventArgs> callback, ServerQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetStorageLocationHeaders(Action<GetStorageLocationHeadersCompletedEventArgs> callback, StorageLocationQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetStorageLocations(Action<GetStorageLocationsCompletedEventArgs> callback, StorageLocationQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetTaskList(Action<GetTaskListCompletedEventArgs> callback, Guid dialogGuid, TaskListContentFilterFlag flags)
        {
            throw new NotImplementedException();
        }

        public void GetTreeDialog(Action<GetTreeViewCompletedEventArgs> callback, Guid dialogGuid, TreeViewContentFilterFlag flags)
        {
            throw new NotImplementedException();
        }

        public void GetTreeViewHeaders(Action<GetTreeViewHeadersCompletedEventArgs> callback, TreeViewQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetWebBaskets(Action<GetWebBasketsCompletedEventArgs> callback, WebBasketQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetWebInstanceHeaders(Action<GetWebInstanceHeadersCompletedEventArgs> callback, WebInstanceQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetWebInstances(Action<GetWebInstancesCompletedEventArgs> callback, WebInstanceQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetRelationships(Action<GetRelationshipsCompletedEventArgs> callback, RelationshipQuery query)
        {
            throw new NotImplementedException();
        }

        public void ReplaceRelations(Action<AsyncCompletedEventArgs> callback, Guid sourceID, RelationSettingsType sourceType, ObservableCollection<Relationship> relations)
        {
            throw new NotImplementedException();
        }

        public void ReplaceRelationsNoUserManageRight(Action<AsyncCompletedEventArgs> callback, Guid sourceID, RelationSettingsType sourceType, ObservableCollection<Relationship> userRelations, Guid userID, ObservableCollection<Relationship> orgAdminRelations, Guid orgAdminRoleID)
        {
            throw new NotImplementedException();
        }

        public void SetCulture(Action<GetRelationshipsCompletedEventArgs> callback, string culture)
        {
        }

        public void GetIntellixConnectionHeaders(Action<GetIntellixConnectionHeadersCompletedEventArgs> callback, IntellixConnectionQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetIntellixConnections(Action<GetIntellixConnectionsCompletedEventArgs> callback, IntellixConnectionQuery query)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// These query-based printer configuration members are the IWAFService forms.
        /// DesignTimeService serves its XML-backed configurations through its own separate
        /// GetPrinterConfigurations and GetPrinterConfiguration overloads, which take only
        /// callbacks and ids.
        /// </summary>
        public void GetPrinterConfigurationHeaders(Action<GetPrinterConfigurationHeadersCompletedEventArgs> callback, RalviVik.Jobs.Config.PrinterConfigurationQuery query)
        {
            throw new NotImplementedException();
        }

        public void GetPrinterConfigurations(Action<GetPrinterConfigurationsCompletedEventArgs> callback, RalviVik.Jobs.Config.PrinterConfigurationQuery query)
        {
            throw new NotImplementedException();
        }
    }
}
