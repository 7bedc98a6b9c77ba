// Stands in for the WAF settings server (the product's server, not in the tree): sessions for one
// configured user, opened with the credentials or with a login token it issued, file cabinets and
// search and store dialogs to save and read, info dialogs, users and roles to read, SmartConnect and printer
// configurations to list, get, save, lock and delete, all kept in memory, and when SmartConnect
// configurations last changed. The licence operation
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
using RalviVik.WAFServices.DataContracts.Organization;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.UserManagement;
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

        public HasLicenseInstalledResponse HasLicenseInstalled(HasLicenseInstalledRequest request)
        {
            CheckSession(request.session);
            return new HasLicenseInstalledResponse(false);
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

        /// <summary>Locks each setting not locked by another session; a setting locked by another session answers LockedByOther.</summary>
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
                    responses.Add(new LockResponse { LockSettingID = item.SettingID, Response = other ? DWLockedResponse.LockedByOther : DWLockedResponse.Okay });
                }
            return new LockSettingsResponse(responses);
        }

        public ClearLockResponse ClearLock(ClearLockRequest request)
        {
            string id = CheckSession(request.session);
            string holder;
            lock (locks)
                if (locks.TryGetValue(request._lock.SettingID, out holder) && holder == id)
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
