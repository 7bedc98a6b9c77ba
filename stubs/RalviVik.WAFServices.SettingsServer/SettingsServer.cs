// Stands in for the WAF settings server (the product's server, not in the tree): sessions for one
// configured user, opened with the credentials or with a login token it issued, file cabinets and
// search and store dialogs to save and read, info dialogs, users and roles to read, SmartConnect and printer
// configurations to list, get, save, lock and delete, the relationships that assign settings to users
// and roles, all kept in memory, and when SmartConnect configurations last changed. The configured user
// is the organisation's administrator and holds every functional right. The licence operation
// always answers that no licence is installed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.Locks;
using RalviVik.WAFServices.DataContracts.OCR;
using RalviVik.WAFServices.DataContracts.Organization;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.WAFServices.DataContracts.WebBaskets;
using RalviVik.WAFServices.Exceptions;

namespace RalviVik.WAFServices.SettingsServer
{
    /// <summary>Settings of one kind, keyed by their header's Guid and matched to queries by the header.</summary>
    internal class Store<TItem, THeader> where TItem : IDWHeaderSetting<THeader> where THeader : IDWQuerySetting, IGuidSetting
    {
        private readonly Dictionary<Guid, TItem> items = new Dictionary<Guid, TItem>();

        public ObservableCollection<TItem> Items(IDWQuery query)
        {
            lock (items)
                return new ObservableCollection<TItem>(items.Values.Where(i => query == null || i.IsSuitedToQuery(query)));
        }

        public ObservableCollection<THeader> Headers(IDWQuery query)
        {
            return new ObservableCollection<THeader>(Items(query).Select(i => i.Header));
        }

        public void Save(TItem item)
        {
            if (item.Header.Guid == Guid.Empty)
                item.Header.Guid = Guid.NewGuid();
            lock (items)
                items[item.Header.Guid] = item;
        }

        public void Delete(IDWQuery query)
        {
            lock (items)
                foreach (TItem item in Items(query))
                    items.Remove(item.Header.Guid);
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SettingsServer : ISettingsServer
    {
        private readonly string userName, password, organization;
        private readonly Guid userGuid = Guid.NewGuid(), organizationGuid = Guid.NewGuid();
        private readonly Dictionary<string, ClientServiceSession> sessions = new Dictionary<string, ClientServiceSession>();
        private readonly Dictionary<Guid, string> locks = new Dictionary<Guid, string>();
        private readonly Store<DWFileCabinet, FileCabinetHeader> fileCabinets = new Store<DWFileCabinet, FileCabinetHeader>();
        private readonly Store<SearchDialog, SearchDialogHeader> searchDialogs = new Store<SearchDialog, SearchDialogHeader>();
        private readonly Store<StoreDialog, StoreDialogHeader> storeDialogs = new Store<StoreDialog, StoreDialogHeader>();
        private readonly Store<InfoDialog, InfoDialogHeader> infoDialogs = new Store<InfoDialog, InfoDialogHeader>();
        // Login tokens issued by CreateLoginToken: a single-usage token is gone once used, any token once its lifetime (when given) is over.
        private readonly Dictionary<string, Tuple<TokenType, DateTime>> tokens = new Dictionary<string, Tuple<TokenType, DateTime>>();
        private readonly Store<DWUser, UserHeader> users = new Store<DWUser, UserHeader>();
        private readonly Store<Role, RoleHeader> roles = new Store<Role, RoleHeader>();
        private readonly Store<SmartConnectConfiguration, SmartConnectHeader> smartConnects = new Store<SmartConnectConfiguration, SmartConnectHeader>();
        private readonly Store<PrinterConfiguration, PrinterConfigurationHeader> printerConfigurations = new Store<PrinterConfiguration, PrinterConfigurationHeader>();
        // Who may administer or use which setting, as ReplaceRelationships gives it.
        private readonly List<Relationship> relationships = new List<Relationship>();

        public SettingsServer(string userName, string password, string organization)
        {
            this.userName = userName;
            this.password = password;
            this.organization = organization;
            users.Save(new DWUser { Header = new UserHeader { Guid = userGuid, Name = userName, Active = true } });
        }

        private string CheckSession(ClientServiceSession session)
        {
            if (session == null || session.SessionID == null)
                throw DWSessionException.GetNullException();
            lock (sessions)
                if (!sessions.ContainsKey(session.SessionID))
                    throw DWSessionException.GetNotRegisteredException(session.SessionID);
            return session.SessionID;
        }

        /// <summary>The user of an open session, else null.</summary>
        private string UserOf(string sessionID)
        {
            ClientServiceSession session;
            lock (sessions)
                return sessions.TryGetValue(sessionID, out session) ? session.User : null;
        }

        public LoginResponse Login(LoginRequest request)
        {
            if (request.userName != userName)
                throw DWLoginException.GetException(request.userName, LoginFailedReason.UserNotFound);
            if (request.password != password || (request.organization ?? organization) != organization)
                throw DWLoginException.GetException(request.userName, LoginFailedReason.MistypedCredentials);
            return new LoginResponse(OpenSession());
        }

        private ClientServiceSession OpenSession()
        {
            var session = new ClientServiceSession(Guid.NewGuid().ToString("N"), organization, organizationGuid, userName, userGuid);
            lock (sessions)
                sessions[session.SessionID] = session;
            return session;
        }

        public LoginWithTokenResponse LoginWithToken(LoginWithTokenRequest request)
        {
            Tuple<TokenType, DateTime> token;
            lock (tokens)
            {
                if (request.token == null || !tokens.TryGetValue(request.token, out token) || token.Item2 < DateTime.UtcNow)
                    throw DWLoginException.GetException("token", LoginFailedReason.MistypedCredentials);
                if (token.Item1 == TokenType.SingleUsage)
                    tokens.Remove(request.token);
            }
            return new LoginWithTokenResponse(OpenSession());
        }

        public CreateLoginTokenResponse CreateLoginToken(CreateLoginTokenRequest request)
        {
            CheckSession(request.session);
            var details = request.details ?? new TokenDetails();
            string token = Guid.NewGuid().ToString("N");
            lock (tokens)
                tokens[token] = Tuple.Create(details.Usage, details.Lifetime > TimeSpan.Zero ? DateTime.UtcNow + details.Lifetime : DateTime.MaxValue);
            return new CreateLoginTokenResponse(token);
        }

        public LogoffResponse Logoff(LogoffRequest request)
        {
            string id = CheckSession(request.session);
            lock (sessions)
                sessions.Remove(id);
            lock (locks)
                foreach (Guid guid in locks.Where(l => l.Value == id).Select(l => l.Key).ToList())
                    locks.Remove(guid);
            return new LogoffResponse();
        }

        public PingResponse Ping(PingRequest request)
        {
            CheckSession(request.session);
            return new PingResponse();
        }

        public HasLicenseInstalledResponse HasLicenseInstalled(HasLicenseInstalledRequest request)
        {
            CheckSession(request.session);
            return new HasLicenseInstalledResponse(false);
        }

        /// <summary>
        /// The user the stand-in is started with is the organisation's administrator and holds every functional
        /// right; no operation grants one to anyone else.
        /// </summary>
        public HasRightResponse HasRight(HasRightRequest request)
        {
            return new HasRightResponse(UserOf(CheckSession(request.session)) == userName);
        }

        public GetFileCabinetHeadersResponse GetFileCabinetHeaders(GetFileCabinetHeadersRequest request)
        {
            CheckSession(request.session);
            return new GetFileCabinetHeadersResponse(fileCabinets.Headers(request.query));
        }

        public GetFileCabinetsResponse GetFileCabinets(GetFileCabinetsRequest request)
        {
            CheckSession(request.session);
            return new GetFileCabinetsResponse(fileCabinets.Items(request.query));
        }

        public SaveFileCabinetResponse SaveFileCabinet(SaveFileCabinetRequest request)
        {
            CheckSession(request.session);
            fileCabinets.Save(request.settings);
            return new SaveFileCabinetResponse();
        }

        /// <summary>No operation saves a web basket here, so there are none.</summary>
        public GetWebBasketsResponse GetWebBaskets(GetWebBasketsRequest request)
        {
            CheckSession(request.session);
            return new GetWebBasketsResponse(new ObservableCollection<WebBasket>());
        }

        public GetSearchDialogHeadersResponse GetSearchDialogHeaders(GetSearchDialogHeadersRequest request)
        {
            CheckSession(request.session);
            return new GetSearchDialogHeadersResponse(searchDialogs.Headers(request.query));
        }

        public GetSearchDialogsResponse GetSearchDialogs(GetSearchDialogsRequest request)
        {
            CheckSession(request.session);
            return new GetSearchDialogsResponse(searchDialogs.Items(request.query));
        }

        public GetSearchDialogResponse GetSearchDialog(GetSearchDialogRequest request)
        {
            CheckSession(request.session);
            return new GetSearchDialogResponse(searchDialogs.Items(null).FirstOrDefault(d => d.Header.Guid == request.guid));
        }

        public SaveSearchDialogResponse SaveSearchDialog(SaveSearchDialogRequest request)
        {
            CheckSession(request.session);
            searchDialogs.Save(request.settings);
            return new SaveSearchDialogResponse();
        }

        public GetStoreDialogHeadersResponse GetStoreDialogHeaders(GetStoreDialogHeadersRequest request)
        {
            CheckSession(request.session);
            return new GetStoreDialogHeadersResponse(storeDialogs.Headers(request.query));
        }

        public GetStoreDialogResponse GetStoreDialog(GetStoreDialogRequest request)
        {
            CheckSession(request.session);
            return new GetStoreDialogResponse(storeDialogs.Items(null).FirstOrDefault(d => d.Header.Guid == request.guid));
        }

        public SaveStoreDialogResponse SaveStoreDialog(SaveStoreDialogRequest request)
        {
            CheckSession(request.session);
            storeDialogs.Save(request.settings);
            return new SaveStoreDialogResponse();
        }

        public GetInfoDialogHeadersResponse GetInfoDialogHeaders(GetInfoDialogHeadersRequest request)
        {
            CheckSession(request.session);
            return new GetInfoDialogHeadersResponse(infoDialogs.Headers(request.query));
        }

        public GetInfoDialogResponse GetInfoDialog(GetInfoDialogRequest request)
        {
            CheckSession(request.session);
            return new GetInfoDialogResponse(infoDialogs.Items(null).FirstOrDefault(d => d.Header.Guid == request.guid));
        }

        public GetUserHeadersResponse GetUserHeaders(GetUserHeadersRequest request)
        {
            CheckSession(request.session);
            return new GetUserHeadersResponse(users.Headers(request.query));
        }

        public GetUsersResponse GetUsers(GetUsersRequest request)
        {
            CheckSession(request.session);
            return new GetUsersResponse(users.Items(request.query));
        }

        public GetRoleHeadersResponse GetRoleHeaders(GetRoleHeadersRequest request)
        {
            CheckSession(request.session);
            return new GetRoleHeadersResponse(roles.Headers(request.query));
        }

        public GetRolesResponse GetRoles(GetRolesRequest request)
        {
            CheckSession(request.session);
            return new GetRolesResponse(roles.Items(request.query));
        }

        private static bool Matches(RelationshipQuery query, Relationship relation)
        {
            if (query == null)
                return true;
            List<Guid> sources = query.ExtractSourceFilter(), targets = query.ExtractTargetFilter();
            return (sources == null || sources.Contains(relation.SourceID)) && (query.SourceType == null || query.SourceType == relation.SourceType)
                && (targets == null || targets.Contains(relation.TargetID)) && (query.TargetType == null || query.TargetType == relation.TargetType)
                && (query.Right == null || query.Right == relation.Right);
        }

        public GetRelationshipsResponse GetRelationships(GetRelationshipsRequest request)
        {
            CheckSession(request.session);
            lock (relationships)
                return new GetRelationshipsResponse(new ObservableCollection<Relationship>(relationships.Where(r => Matches(request.query, r))));
        }

        /// <summary>The relationships the query matches give way to the ones given.</summary>
        public ReplaceRelationshipsResponse ReplaceRelationships(ReplaceRelationshipsRequest request)
        {
            CheckSession(request.session);
            lock (relationships)
            {
                relationships.RemoveAll(r => Matches(request.replaceQuery, r));
                relationships.AddRange(request.relations ?? new ObservableCollection<Relationship>());
            }
            return new ReplaceRelationshipsResponse();
        }

        /// <summary>No operation saves an OCR template here, so there are none.</summary>
        public GetOCRHeadersResponse GetOCRHeaders(GetOCRHeadersRequest request)
        {
            CheckSession(request.session);
            return new GetOCRHeadersResponse(new ObservableCollection<OCRConfigHeader>());
        }

        private DateTime smartConnectsChanged = DateTime.UtcNow;

        public GetLastChangedItemsResponse GetLastChangedItems(GetLastChangedItemsRequest request)
        {
            CheckSession(request.session);
            return new GetLastChangedItemsResponse(new Dictionary<RalviVik.WAFServices.DataContracts.SettingsService.RensaRex, DateTime> { { RalviVik.WAFServices.DataContracts.SettingsService.RensaRex.SmartConnect, smartConnectsChanged } });
        }

        public GetSmartConnectHeadersResponse GetSmartConnectHeaders(GetSmartConnectHeadersRequest request)
        {
            CheckSession(request.session);
            return new GetSmartConnectHeadersResponse(smartConnects.Headers(request.query));
        }

        public GetSmartConnectResponse GetSmartConnect(GetSmartConnectRequest request)
        {
            CheckSession(request.session);
            return new GetSmartConnectResponse(smartConnects.Items(null).FirstOrDefault(c => c.Header.Guid == request.guid));
        }

        public GetSmartConnectsResponse GetSmartConnects(GetSmartConnectsRequest request)
        {
            CheckSession(request.session);
            return new GetSmartConnectsResponse(smartConnects.Items(request.query));
        }

        public SaveSmartConnectResponse SaveSmartConnect(SaveSmartConnectRequest request)
        {
            CheckSession(request.session);
            smartConnects.Save(request.config);
            smartConnectsChanged = DateTime.UtcNow;
            return new SaveSmartConnectResponse();
        }

        public DeleteSmartConnectsResponse DeleteSmartConnects(DeleteSmartConnectsRequest request)
        {
            CheckSession(request.session);
            smartConnects.Delete(request.query);
            smartConnectsChanged = DateTime.UtcNow;
            return new DeleteSmartConnectsResponse();
        }

        public GetPrinterConfigurationHeadersResponse GetPrinterConfigurationHeaders(GetPrinterConfigurationHeadersRequest request)
        {
            CheckSession(request.session);
            return new GetPrinterConfigurationHeadersResponse(printerConfigurations.Headers(request.query));
        }

        public GetPrinterConfigurationsResponse GetPrinterConfigurations(GetPrinterConfigurationsRequest request)
        {
            CheckSession(request.session);
            return new GetPrinterConfigurationsResponse(printerConfigurations.Items(request.query));
        }

        public SavePrinterConfigurationResponse SavePrinterConfiguration(SavePrinterConfigurationRequest request)
        {
            CheckSession(request.session);
            printerConfigurations.Save(request.settings);
            return new SavePrinterConfigurationResponse();
        }

        public DeletePrinterConfigurationsResponse DeletePrinterConfigurations(DeletePrinterConfigurationsRequest request)
        {
            CheckSession(request.session);
            printerConfigurations.Delete(request.query);
            return new DeletePrinterConfigurationsResponse();
        }

        /// <summary>
        /// Locks each setting not locked by another session; a setting locked by another session answers LockedByOther
        /// with the holder's user name, which the configurators compare with their own.
        /// </summary>
        public LockSettingsResponse LockSettings(LockSettingsRequest request)
        {
            string id = CheckSession(request.session);
            var responses = new ObservableCollection<LockResponse>();
            lock (locks)
                foreach (LockItem item in request.locks)
                {
                    string holder;
                    bool other = locks.TryGetValue(item.SettingID, out holder) && holder != id;
                    if (!other)
                        locks[item.SettingID] = id;
                    responses.Add(new LockResponse { LockSettingID = item.SettingID, Response = other ? DWLockedResponse.LockedByOther : DWLockedResponse.Okay, ServerMessage = other ? UserOf(holder) : null });
                }
            return new LockSettingsResponse(responses);
        }

        /// <summary>Clears a lock its user holds, from this session or an earlier one that was left open.</summary>
        public ClearLockResponse ClearLock(ClearLockRequest request)
        {
            string user = UserOf(CheckSession(request.session));
            string holder;
            lock (locks)
                if (locks.TryGetValue(request._lock.SettingID, out holder) && UserOf(holder) == user)
                    locks.Remove(request._lock.SettingID);
            return new ClearLockResponse();
        }

        public ClearLocksResponse ClearLocks(ClearLocksRequest request)
        {
            string id = CheckSession(request.session);
            lock (locks)
                foreach (Guid guid in locks.Where(l => l.Value == id).Select(l => l.Key).ToList())
                    locks.Remove(guid);
            return new ClearLocksResponse();
        }
    }
}
