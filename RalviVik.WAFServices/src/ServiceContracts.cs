/*
 * Declares WCF service contracts for authentication, MFP workflows and devices, Outlook
 * configurations and quick-access settings, DWRequestLite settings, e-mail import and IMAP
 * settings, and content lookups. Every operation declared here is request-reply, and its messages
 * carry the data contracts imported above. Apart from the login calls and GetVersionInfo, each
 * operation takes a ClientServiceSession as its first argument. Settings contracts follow a
 * recurring shape: list headers or full items for a query, save one item with SaveFlags, and
 * delete what a query matches with DeleteFlags. FaultContract attributes list the typed faults a
 * client may catch for each operation.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RalviVik.EMailArchivingService.Settings;
using RalviVik.WAFServices.DataContracts.ConnectToMFP;
using RalviVik.WAFServices.DataContracts.ConnectToOutlook;
using RalviVik.WAFServices.DataContracts.DWRequestLite;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.WAFServices.DataContracts.SystemSettings;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices
{
  /// <summary>
  /// Setting Name fixes the contract name that clients see, so the interface can be renamed without
  /// changing the wire contract. This namespace is shared with the four other named contracts
  /// below.
  /// </summary>
  [ServiceContract(Namespace = "http://dev.ralvivik.example/services/settings", Name = "authentication")]
  public interface IAuthenticationService
  {
    /// <summary>
    /// Each login style is its own named operation because a WCF contract cannot overload operation
    /// names. All of them return a ClientServiceSession and declare only DWLoginException.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWLoginException))]
    ClientServiceSession Login(
      string userName,
      string password,
      string organization);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWLoginException))]
    ClientServiceSession LoginWithToken(string token);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWLoginException))]
    ClientServiceSession LoginWithWindowsAuthentication(string organization);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWLoginException))]
    ClientServiceSession LoginWithOnlineAuthentication(string login, string password, string organization);

    /// <summary>
    /// This operation takes an existing session, so it declares DWSessionException rather than the
    /// login fault.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    string CreateLoginToken(ClientServiceSession session, TokenDetails details);

    /// <summary>
    /// Although void, these operations are request-reply because IsOneWay is not set. The client
    /// therefore waits for the reply, and a session fault still reaches it; for Ping, that reply or
    /// fault is the only outcome.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    void Logoff(ClientServiceSession session);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    void Ping(ClientServiceSession session);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    void AttachOnlineLogin(ClientServiceSession session, string login, string password, bool createIfMissing);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    void DeAttachOnlineLogin(ClientServiceSession session, string login, string password);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    bool ExistOnlineLogin(ClientServiceSession session, string login);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    void RenameOnlineLogin(ClientServiceSession session, string oldLogin, string password, string newLogin);

    /// <summary>
    /// Dictionary results cross the wire as collections of key/value entries keyed by Guid. These
    /// lookups also declare DWNotFoundInDatabaseException alongside the session fault.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWNotFoundInDatabaseException))]
    Dictionary<Guid, string> GetOnlineLoginEMails(ClientServiceSession session, string login);

    /// <summary>
    /// The value type nests a list of FileCabinetHeader under each Guid key.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWNotFoundInDatabaseException))]
    Dictionary<Guid, List<FileCabinetHeader>> GetOnlineLoginFileCabinets(ClientServiceSession session, string login, string password);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWNotFoundInDatabaseException))]
    void ChangeOnlineLoginPassword(ClientServiceSession session, string login, string newPassword);

    /// <summary>
    /// Unlike GetOnlineLoginEMails, this lookup declares no not-found fault, so DWSessionException
    /// is its only typed fault.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<string> GetOnlineLoginsByEMail(ClientServiceSession session, string email);

    /// <summary>
    /// This is the only operation in this contract that declares DWRightException.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWNotFoundInDatabaseException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    List<OrganizationHeader> GetAttachedOrganizations(ClientServiceSession session, string login);

    /// <summary>
    /// Takes a DWProductTypes value where Login takes an organization.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWLoginException))]
    ClientServiceSession ServerLogin(
      string userName,
      string password,
      DWProductTypes serverType);

    /// <summary>
    /// This is the only operation here with no parameters and no declared fault, so any failure
    /// reaches the client as an untyped fault.
    /// </summary>
    [OperationContract]
    VersionInfo GetVersionInfo();
  }

  /// <summary>
  /// ServiceKnownType registers MFPPrintSetting and MFPScanSetting with the serializer for every
  /// operation of this contract. Instances of them can then travel wherever a declared member has a
  /// base or object type.
  /// </summary>
  [ServiceContract(Namespace = "http://dev.ralvivik.example/services/settings", Name = "connecttomfp")]
  [ServiceKnownType(typeof(MFPPrintSetting))]
  [ServiceKnownType(typeof(MFPScanSetting))]
  public interface IConnectToMFPService
  {
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<MFPWorkflow> GetMFPWorkflows(ClientServiceSession session, MFPWorkflowQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    void SaveMFPWorkflow(ClientServiceSession session, MFPWorkflow settings, SaveFlags flags);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    void DeleteMFPWorkflows(ClientServiceSession session, MFPWorkflowQuery query, DeleteFlags flags);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<Device> GetMFPDevices(ClientServiceSession session, MFPDeviceQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    void SaveMFPDevice(ClientServiceSession session, Device settings, SaveFlags flags);

    /// <summary>
    /// Device deletes declare DWDependenceException in addition to the rights and session faults,
    /// as does DeleteMFPInstanceSettings below; the workflow delete does not.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWDependenceException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    void DeleteMFPDevices(ClientServiceSession session, MFPDeviceQuery query, DeleteFlags flags);

    /// <summary>
    /// Besides the setting and flags, this save takes a Guid webInstance, sent as a separate
    /// parameter rather than inside the setting.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    void SaveMFPInstanceSetting(ClientServiceSession session, MFPInstanceSetting settings, Guid webInstance, SaveFlags flags);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWDependenceException))]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    void DeleteMFPInstanceSettings(ClientServiceSession session, MFPInstanceSettingQuery query, DeleteFlags flags);

  }

  /// <summary>
  /// Two parallel families share this contract: configurations selected by ConnectToOutlookQuery
  /// and quick-access settings selected by ConnectToOutlookQuickAccessQuery. Each family has header
  /// and full listings, a single-item save and a query-based delete.
  /// </summary>
  [ServiceContract(Namespace = "http://dev.ralvivik.example/services/settings", Name = "connecttooutlook")]
  public interface IConnectToOutlookService
  {
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<OutlookConfigurationHeader> GetOutlookConfigurationHeaders(ClientServiceSession session, ConnectToOutlookQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<Configuration> GetOutlookConfigurations(ClientServiceSession session, ConnectToOutlookQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    void SaveOutlookConfiguration(ClientServiceSession session, Configuration setting, SaveFlags flags);

    /// <summary>
    /// Deletes here also declare LockException, which no save in this contract declares.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.LockException))]
    void DeleteOutlookConfigurations(ClientServiceSession session, ConnectToOutlookQuery query, DeleteFlags flags);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<QuickAccessSettingHeader> GetOutlookAccessHeaders(ClientServiceSession session, ConnectToOutlookQuickAccessQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<QuickAccessSetting> GetOutlookAccessSettings(ClientServiceSession session, ConnectToOutlookQuickAccessQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    void SaveOutlookAccessSetting(ClientServiceSession session, QuickAccessSetting setting, SaveFlags flags);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.LockException))]
    void DeleteOutlookAccessSettings(ClientServiceSession session, ConnectToOutlookQuickAccessQuery query, DeleteFlags flags);
  }

  /// <summary>
  /// No Name is set, so the contract name comes from the interface name, and renaming the interface
  /// changes the contract clients bind to. Operations of IWebBasketContent become part of this
  /// contract through inheritance.
  /// </summary>
  [ServiceContract(Namespace = "http://dev.ralvivik.example/services")]
  public interface IContentService : IWebBasketContent
  {
    /// <summary>
    /// Under the default wrapped style, operation and parameter names become message element names,
    /// so renaming fileCabinet, field or startsWithCondition breaks existing clients.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<string> GetSelectListData(ClientServiceSession session, Guid fileCabinet, Guid field, string startsWithCondition);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<Tuple<string, string>> GetDocTypeSuggestions(ClientServiceSession session, string cultureName);
  }

  /// <summary>
  /// Same shape as the Outlook contract: headers and full items for one DWRequestLiteQuery, a save
  /// with SaveFlags, and a delete with DeleteFlags that may also fault with LockException.
  /// </summary>
  [ServiceContract(Namespace = "http://dev.ralvivik.example/services/settings", Name = "dwrequestlite")]
  public interface IDWRequestService
  {
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<DWRequestLiteHeader> GetDWRequestLiteHeaders(ClientServiceSession session, DWRequestLiteQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<DWRequestLite> GetDWRequestLites(ClientServiceSession session, DWRequestLiteQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    void SaveDWRequestLite(ClientServiceSession session, DWRequestLite setting, SaveFlags flags);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.LockException))]
    void DeleteDWRequestLites(ClientServiceSession session, DWRequestLiteQuery query, DeleteFlags flags);
  }

  /// <summary>
  /// Groups three kinds of settings: import configurations and IMAP connections, each with header
  /// and full listings, and IMAP servers, which have a full listing only.
  /// </summary>
  [ServiceContract(Namespace = "http://dev.ralvivik.example/services/settings", Name = "emailarchiving")]
  public interface IEMailArchivingService
  {
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<ImportConfigurationHeader> GetImportConfigurationHeaders(ClientServiceSession session, ImportConfigurationQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<ImportConfiguration> GetImportConfigurations(ClientServiceSession session, ImportConfigurationQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    void SaveImportConfiguration(ClientServiceSession session, ImportConfiguration setting, SaveFlags flags);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.LockException))]
    void DeleteImportConfigurations(ClientServiceSession session, ImportConfigurationQuery query, DeleteFlags flags);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<ImapConnectionHeader> GetImapConnectionHeaders(ClientServiceSession session, ImapConnectionQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<ImapConnection> GetImapConnections(ClientServiceSession session, ImapConnectionQuery query);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    void SaveImapConnection(ClientServiceSession session, ImapConnection setting, SaveFlags flags);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.LockException))]
    void DeleteImapConnections(ClientServiceSession session, ImapConnectionQuery query, DeleteFlags flags);

    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    List<ImapServer> GetImapServers(ClientServiceSession session, ImapServerQuery query);

    /// <summary>
    /// SaveIMAPServer and DeleteIMAPServers keep the uppercase IMAP spelling, while the other
    /// operations use Imap. The method name becomes the operation name, so this casing is part of
    /// the wire contract.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.DWNotFoundInDatabaseException))]
    void SaveIMAPServer(ClientServiceSession session, ImapServer setting, SaveFlags flags);

    /// <summary>
    /// This is the only operation in this document that declares four fault types. It also declares
    /// the not-found fault, which the other deletes in this contract do not.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Exceptions.DWSessionException))]
    [FaultContract(typeof(Exceptions.DWRightException))]
    [FaultContract(typeof(Exceptions.LockException))]
    [FaultContract(typeof(Exceptions.DWNotFoundInDatabaseException))]
    void DeleteIMAPServers(ClientServiceSession session, ImapServerQuery query, DeleteFlags flags);
  }
}
