/*
 * Declares the WCF contract for reading and saving system-wide settings: servers, database
 * connections, document storage, file, SMTP, Solr, web and Intellix connections. Most areas have a
 * header getter and a full getter that take the same query type, and several also have a Save that
 * takes the full object plus SaveFlags. Every operation takes a ClientServiceSession as its first
 * argument. Reads declare only the session fault. Saves, the Intellix install and the Intellix
 * delete also declare the rights fault.
 */
using RalviVik.WAFServices.DataContracts.Organization;
using RalviVik.WAFServices.DataContracts.Servers;
using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.WAFServices.DataContracts.SystemSettings;
using RalviVik.WAFServices.Exceptions;
using System.Collections.Generic;
using System.ServiceModel;

namespace RalviVik.WAFServices
{
    /// <summary>
    /// The Namespace and Name values identify the contract on the wire, so changing them breaks
    /// clients built against it. The two ServiceKnownType entries for the derived file connection
    /// types let the serializer send those subclasses where FileConnection is declared, as in
    /// GetFileConnections and SaveFileConnection. Without them, a derived instance fails to
    /// serialize.
    /// </summary>
    [ServiceContract(Namespace = "http://dev.ralvivik.com/services/settings", Name = "system")]
    [ServiceKnownType(typeof(DelimitedFileConnection))]
    [ServiceKnownType(typeof(FixedWidthFileConnection))]
    [ServiceKnownType(typeof(FileConnection))]
    public interface ISystemSettingsService
    {
        #region Servers

        /// <summary>
        /// Gets the server headers.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="query">The query.</param>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<ServerHeader> GetServerHeaders(ClientServiceSession session, ServerQuery query);

        /// <summary>
        /// Takes the same ServerQuery as GetServerHeaders but returns ServerSettings. The Servers
        /// region has no save operation, so servers can only be read through this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<ServerSettings> GetServers(ClientServiceSession session, ServerQuery query);

        #endregion

        #region Database connection

        /// <summary>
        /// Pairs with GetDatabaseConnections: both take a DatabaseConnectionQuery, but this one
        /// returns DatabaseConnectionHeader items.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<DatabaseConnectionHeader> GetDatabaseConnectionHeaders(ClientServiceSession session, DatabaseConnectionQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<DatabaseConnection> GetDatabaseConnections(ClientServiceSession session, DatabaseConnectionQuery query);

        /// <summary>
        /// Unlike the getters, this operation also declares DWRightException, so callers must
        /// handle a rights fault as well as a session fault. The SaveFlags argument is passed
        /// through unchanged by the contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void SaveDatabaseConnection(ClientServiceSession session, DatabaseConnection connection, SaveFlags flags);

        #endregion

        #region Document storage

        /// <summary>
        /// Uses the same request shape as the other header getters: a session plus a
        /// region-specific query, returning a list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<StorageLocationHeader> GetStorageLocationHeaders(ClientServiceSession session, StorageLocationQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<StorageLocation> GetStorageLocations(ClientServiceSession session, StorageLocationQuery query);

        /// <summary>
        /// Follows the same save pattern as SaveDatabaseConnection: full object, SaveFlags and a
        /// declared rights fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void SaveStorageLocation(ClientServiceSession session, StorageLocation location, SaveFlags flags);

        #endregion

        #region File connections

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<FileConnectionHeader> GetFileConnectionHeaders(ClientServiceSession session, FileConnectionQuery query);

        /// <summary>
        /// The returned list is typed as FileConnection, but it may carry DelimitedFileConnection
        /// or FixedWidthFileConnection instances, which the known types on the interface allow.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<FileConnection> GetFileConnections(ClientServiceSession session, FileConnectionQuery query);

        /// <summary>
        /// The connection argument may be any of the known FileConnection subclasses, so a
        /// server-side change must handle each of them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void SaveFileConnection(ClientServiceSession session, FileConnection connection, SaveFlags flags);

        #endregion

        #region SMTP connection

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<SMTPConnectionHeader> GetSMTPConnectionHeaders(ClientServiceSession session, SMTPConnectionQuery query);

        /// <summary>
        /// Returns full SMTPConnection objects for the same query type that
        /// GetSMTPConnectionHeaders takes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<SMTPConnection> GetSMTPConnections(ClientServiceSession session, SMTPConnectionQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void SaveSMTPConnection(ClientServiceSession session, SMTPConnection connection, SaveFlags flags);

        #endregion

        #region Solr Connection

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<SolrConnectionHeader> GetSolrConnectionHeaders(ClientServiceSession session, SolrConnectionQuery query);

        /// <summary>
        /// Like the other connection areas, Solr has a matching header getter and a save operation
        /// that declares the rights fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<SolrConnection> GetSolrConnections(ClientServiceSession session, SolrConnectionQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void SaveSolrConnection(ClientServiceSession session, SolrConnection connection, SaveFlags flags);

        #endregion

        #region Web connection

        /// <summary>
        /// Gets the web connection headers.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="query">The query.</param>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<DataContracts.Web.WebConnectionHeader> GetWebConnectionHeaders(ClientServiceSession session, DataContracts.Web.WebConnectionQuery query);

        /// <summary>
        /// The web types are qualified with the DataContracts.Web namespace because the file has no
        /// using directive for it. The Web connection region declares no save operation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<DataContracts.Web.WebConnection> GetWebConnections(ClientServiceSession session, DataContracts.Web.WebConnectionQuery query);

        #endregion

        #region Intellix connection

        /// <summary>
        /// The Intellix region has no save operation. Intellix connections are changed through
        /// InstallIntellixConnection and DeleteIntellixConnections instead, which also declare
        /// LockException.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<IntellixConnectionHeader> GetIntellixConnectionHeaders(ClientServiceSession session, IntellixConnectionQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<IntellixConnection> GetIntellixConnections(ClientServiceSession session, IntellixConnectionQuery query);

        #endregion

        /// <summary>
        ///     Executes intelligent indexing installation 
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="options">The installation options.</param>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(LockException))]
        [FaultContract(typeof(DWRightException))]
        void InstallIntellixConnection(ClientServiceSession session, IntellixInstallationsOptions options);

        /// <summary>
        ///     Deletes the intelligent indexing connections.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="query">The query.</param>
        /// <param name="flags">The flags.</param>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(LockException))]
        [FaultContract(typeof(DWRightException))]
        void DeleteIntellixConnections(ClientServiceSession session, IntellixConnectionQuery query, DeleteFlags flags);
                       
        /// <summary>
        /// Returns nothing, so a caller sees either normal completion or a fault, and only the
        /// session fault is declared as typed. The connection is passed as a whole object rather
        /// than selected by a query.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        void CheckDatabaseConnectionAccess(ClientServiceSession session, DatabaseConnection connection);

        /// <summary>
        /// Takes a full DatabaseConnection and a SQL string from the caller and returns a
        /// dictionary from string keys to lists of strings. Only the session fault is declared for
        /// it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        Dictionary<string, List<string>> GetSampleData(ClientServiceSession session, DatabaseConnection connection, string testSQL);
    }
}
